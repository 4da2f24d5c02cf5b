/*
 * Scrolls the main texture of every material on the renderer continuously. It converts a speed in
 * texture pixels per second into UV units per second and keeps the offset wrapped within 0 to 1 on
 * each axis.
 */
using UnityEngine;

namespace Util
{
    public class UVAnimation : MonoBehaviour
    {
        [SerializeField]
        private Vector2 playPixelSpeed = Vector2.zero;

        private Vector2 playSpeed = Vector2.zero;
        private Vector2 curnetTile = Vector2.zero;

        private Material[] materials;

        void Start()
        {
            // Renderer.materials returns per-renderer instances, so the scrolling affects only
            // this renderer.
            materials = this.gameObject.GetComponent<Renderer>().materials;
            for (int i = 0; i < materials.Length; ++i)
            {
                Material mat = materials[i];
                if (mat == null)
                    continue;

                var tex = mat.GetTexture("_MainTex");

                // Each material overwrites playSpeed, so the texture size of the last non-null
                // material sets the speed for all of them. For example, 128 px/s on a 256-wide
                // texture gives 0.5 UV per second, or one full loop every two seconds.
                playSpeed.x = playPixelSpeed.x / tex.width;
                playSpeed.y = playPixelSpeed.y / tex.height;
            }
        }

        void Update()
        {
            curnetTile.x += playSpeed.x * Time.deltaTime;
            curnetTile.y += playSpeed.y * Time.deltaTime;

            // Subtracting or adding one keeps the fractional overshoot, so the motion stays
            // continuous across the seam; negative speeds wrap upward from 0 instead.
            if (playSpeed.x > 0 && curnetTile.x >= 1.0f)
                curnetTile.x = curnetTile.x - 1.0f;
            else if (playSpeed.x < 0 && curnetTile.x <= 0)
                curnetTile.x = curnetTile.x + 1.0f;
            if (playSpeed.y > 0 && curnetTile.y >= 1.0f)
                curnetTile.y = curnetTile.y - 1.0f;
            else if (playSpeed.y < 0 && curnetTile.y <= 0)
                curnetTile.y = curnetTile.y + 1.0f;

            for (int i = 0; i < materials.Length; ++i)
            {
                Material mat = materials[i];
                if (mat == null)
                    continue;

                // The same offset goes to every material, so they all scroll in step.
                mat.SetTextureOffset("_MainTex", curnetTile);
            }
        }
    }
}
