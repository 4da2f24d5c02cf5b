/*
 * Steps a renderer's main texture through a sprite-sheet grid of tileNum columns by rows, at fps
 * frames per second, by moving the texture offset. Start scales every material's main texture to
 * one cell. Update then moves one cell along x at a time, wrapping to the next row, and back to
 * the first row after the last.
 */
using UnityEngine;

namespace Util
{
    public class TileAnimation : MonoBehaviour
    {       
        [SerializeField]
        private float fps = 1.0f;

        [SerializeField]
        private Vector2 tileNum = Vector2.zero;

        private Vector2 curnetTile;
        private Vector2 tileSize;
        private float frameTime = 1.0f;
        private float timer;

        private Material[] materials;

        void Start()
        {
            frameTime = 1.0f / fps;
            // Starting the timer at one frame period makes the first step happen one frame period
            // after Start.
            timer += frameTime;

            tileSize.x = 1.0f / tileNum.x;
            tileSize.y = 1.0f / tileNum.y;

            // Renderer.materials returns per-renderer instances, so the tiling affects only this
            // renderer.
            materials = this.gameObject.GetComponent<Renderer>().materials;
            for (int i = 0; i < materials.Length; ++i)
            {
                Material mat = materials[i];
                if (mat == null)
                    continue;

                mat.SetTextureScale("_MainTex", tileSize);
            }
        }

        void Update()
        {
            timer -= Time.deltaTime;
            if (timer < 0)
            {
                // Adding frameTime keeps the leftover time instead of resetting it, but each
                // Update moves at most one cell, even after a long frame.
                timer += frameTime;
                // With tileNum 4 by 2, x runs 0, 0.25, 0.5 and 0.75, then returns to 0 while y
                // moves to 0.5; after the second row, y wraps back to 0.
                curnetTile.x += tileSize.x;
                if (curnetTile.x >= 1.0f)
                {
                    curnetTile.x = 0.0f;
                    
                    curnetTile.y += tileSize.y;
                    if (curnetTile.y >= 1.0f)
                        curnetTile.y = 0.0f;
                }

                for (int i = 0; i < materials.Length; ++i)
                {
                    Material mat = materials[i];
                    if (mat == null)
                        continue;

                    mat.SetTextureOffset("_MainTex", curnetTile);
                }
            }
        }
    }
}
