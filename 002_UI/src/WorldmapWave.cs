/*
 * Animates the world-map sea backdrop while following the camera. It reparents itself under the
 * camera, shifts the background sprites against the camera's vertical movement, and scrolls the
 * wave and shadow textures by time plus the scaled camera position. When ChangeWave picks a new
 * background, it crossfades between the background sets. BGList, WaveList and ShadowList share one
 * index, the background number from the WorldMap metadata. Update calls UpdateBGChange every frame
 * to advance the fade.
 */
using UnityEngine;
using System.Collections.Generic;

public class WorldmapWave : MonoBehaviour
{
    [SerializeField]
    GameObject wave;
    [SerializeField]
    GameObject Shadow;

    float BG_Y;
    [SerializeField]
    GameObject[] BGList;

    [SerializeField]
    GameObject[] WaveList;
    [SerializeField]
    GameObject[] ShadowList;

    /// <summary>
    /// Indices into the three lists; alphaChange runs from 0 to 2 during a crossfade.
    /// </summary>
    int curBackGround;
    int prevBackGround;
    float alphaChange;

    [SerializeField]
    float shadowSpeed;
    float shadowPos;
    Vector2 wavepos = Vector2.zero;
    Vector2 campos = Vector2.zero;
    [SerializeField]
    float waveSpeedX = 0.001f;
    [SerializeField]
    float waveSpeedY = 0.001f;

    /// <summary>
    /// Filled once in Start from the first material of each wave and shadow object.
    /// </summary>
    List<Material> WaveMaterialList = new List<Material>();
    List<Material> ShadowMaterialList = new List<Material>();

    bool firstSetting = true;
    [SerializeField]
    Vector2 camRate = Vector2.zero;

    [SerializeField]
    Vector2 shadowCamRate = Vector2.zero;

    void OnDestroy()
    {
        // Destroys the shadow, background and wave objects together with this component.
        Destroy(Shadow);

        foreach (GameObject obj in BGList)
        {
            Destroy(obj);
        }

        Destroy(wave);
    }

    void Start()
    {
        // Parenting to the camera and zeroing local x and y centres the backdrop on the view while
        // keeping its z.
        this.gameObject.transform.parent = CameraManager.Instance.transform;

        Vector3 temp = this.gameObject.transform.localPosition;
        temp.x = 0f;
        temp.y = 0f;

        this.gameObject.transform.localPosition = temp;

        // BGList needs at least one entry; the first background's y becomes the base y for every
        // background in Update.
        BG_Y = BGList[0].transform.localPosition.y;

        foreach (GameObject obj in WaveList)
        {
            var meshRenderer = obj.GetComponent<MeshRenderer>();
            // Renderer.materials returns per-renderer instances, so texture offsets set in Update
            // do not change the shared material assets.
            WaveMaterialList.Add(meshRenderer.materials[0]);
        }

        foreach (GameObject obj in ShadowList)
        {
            var meshRenderer = obj.GetComponent<MeshRenderer>();
            ShadowMaterialList.Add(meshRenderer.materials[0]);
        }
    }

    public void ChangeWave(int worldmapNum)
    {
        var meta = TableDataManager.GetMetadata<Metadata.WorldMap>(worldmapNum);

        if (meta == null)
            return;

        prevBackGround = curBackGround;
        curBackGround = meta.WorldmapBackGround;

        // A different background number restarts the crossfade from 0; the same number leaves any
        // running fade untouched.
        if (prevBackGround != curBackGround)
        {
            alphaChange = 0f;
        }

        // On the first call there is no old background to fade from, so the chosen one is shown at
        // full alpha at once and every other one is hidden.
        if (firstSetting)
        {
            alphaChange = 1f;

            prevBackGround = curBackGround;

            for (int i = 0; i < BGList.Length; i++)
            {
                var alpha = 1f;
                if (i != meta.WorldmapBackGround)
                    alpha = 0f;

                var list = BGList[i].GetComponentsInChildren<SpriteRenderer>();
                foreach (SpriteRenderer sp in list)
                {
                    var color = sp.color;
                    color.a = alpha;

                    sp.color = color;
                }
            }
        }

        firstSetting = false;
         
    }

    private void UpdateBGChange()
    {
        // alphaChange grows by 0.05 per frame until it reaches 2, so a full crossfade takes about
        // 40 frames.
        if (alphaChange < 2f)
        {
            alphaChange += 0.05f;
        }

        for (int i = 0; i < BGList.Length; i++)
        {
            var alpha = 1f;
            if (i != curBackGround && i != prevBackGround)
                alpha = 0f;


            // The new background fades in while the old one stays opaque, then the old one fades
            // out. At 0.5 the new one is 0.5 and the old one 1; at 1.5 the new one is 1 and the
            // old one 0.5. When the two indices match, this branch wins.
            if (i == curBackGround)
            {
                alpha = Mathf.Min(1f, alphaChange);
            }
            else if (i == prevBackGround)
            {
                alpha = Mathf.Min(1f, 2f - alphaChange);
            }

            var list = BGList[i].GetComponentsInChildren<SpriteRenderer>();
            foreach (SpriteRenderer sp in list)
            {
                var color = sp.color;
                color.a = alpha;

                sp.color = color;
            }
        }

        // ShadowList must be at least as long as WaveList; only the current background's wave and
        // shadow stay active, and they switch at once instead of fading.
        for (int i = 0; i < WaveList.Length; i++)
        {
            if (i == curBackGround)
            {
                WaveList[i].SetActive(true);
                ShadowList[i].SetActive(true);
            }
            else
            {
                WaveList[i].SetActive(false);
                ShadowList[i].SetActive(false);
            }
        }
    }

    void Update()
    {
        wavepos.x += waveSpeedX;
        wavepos.y += waveSpeedY;

        // The scroll offset wraps by 2 to stay small; for example, 2.0005 becomes 0.0005.
        if (wavepos.x > 2f)
        {
            wavepos.x -= 2f;
        }

        if (wavepos.y > 2f)
        {
            wavepos.y -= 2f;
        }

        var pos = CameraManager.Instance.transform.localPosition;

        foreach (GameObject obj in BGList)
        {
            var objpos = obj.transform.localPosition;
            // When the camera's local y rises by 1, each background's local y falls by 1 from
            // BG_Y.
            objpos.y = -pos.y + BG_Y;
            obj.transform.localPosition = objpos;
        }

        foreach (Material material in WaveMaterialList)
        {
            // campos serves as scratch space in both material loops.
            campos.x = pos.x * camRate.x;
            campos.y = pos.y * camRate.y;

            material.SetTextureOffset("_MainTex", campos + wavepos);
        }

        // The shadow offset gains shadowSpeed every frame and is added to the camera term in x
        // only.
        shadowPos += shadowSpeed;

        foreach (Material material in ShadowMaterialList)
        {
            campos.x = pos.x * shadowCamRate.x + shadowPos;
            campos.y = pos.y * shadowCamRate.y;
            material.SetTextureOffset("_MainTex", campos);
        }

        UpdateBGChange();
    }
}
