/*
 * Manages the single background object under this component. The background is swapped either from
 * a given prefab or chosen by name. Near and far material lists are kept free of duplicates, and
 * the current wave is stored. A fade sprite's alpha is driven each fixed step from a countdown.
 * The constructor sets Instance so the static helpers can reach the live component, and they
 * return early when there is none. Each load destroys the previous background, parents the new
 * instance under this transform, then calls MaterialSetting.
 */
using UnityEngine;
using System.Collections.Generic;
public class EnvironmentManager : MonoBehaviour {

    public static EnvironmentManager Instance;


    public EnvironmentManager()
    {
        Instance = this;
    }
    [SerializeField]
    private GameObject FreebgPrefab;

    [SerializeField]
    private GameObject FogbgPrefab;
    [SerializeField]
    private GameObject SunnyPrefab;
    [SerializeField]
    private GameObject SunSetPrefab;
    [SerializeField]
    private GameObject ColosseumPrefab;

    [SerializeField]
    private GameObject GroundPrefab;

    /// <summary>
    /// MaterialList holds near materials. MaterialList_Far holds materials of sprites carrying
    /// FarColor, which is what LoadBackGroundPrefab(string) checks when it removes them.
    /// </summary>
    public List<Material> MaterialList = new List<Material>();
    public List<Material> MaterialList_Far = new List<Material>();

    [SerializeField]
    private Color EnvColor = Color.white;
    [SerializeField]
    private Color EnvColor_Far = Color.white;

    private GameObject curBackground;

    public void SetDeisreEnvColor(Color desire)
    {
    }
    void Start()
    {
    }
    /// <summary>
    /// Empties both material lists but leaves the current background in place.
    /// </summary>
    public void Clear()
    {
        MaterialList.Clear();
        MaterialList_Far.Clear();
    }

    private WaveOptimize curWaveInformation;
    public void SetCurWave(WaveOptimize wave)
    {
        curWaveInformation = wave;
    }

    public WaveOptimize GetWaveInfotmation()
    {
        return curWaveInformation;
    }
    /// <summary>
    /// Adopts an existing object as the background without destroying the previous one, unlike the
    /// load methods.
    /// </summary>
    public void SetCurBackGround(GameObject go)
    {
        curBackground = go;
        MaterialSetting();
    }
    public GameObject GetCurBackGround()
    {
        return curBackground;
    }
    public void MaterialSetting()
    {
    }

    public void LoadBackGroundPrefab(GameObject go)
    {
        // A null prefab falls back to the name overload with an empty name. That name matches none
        // of the known names, so a random Sunny or SunSet background is loaded.
        if (go == null)
        {
            LoadBackGroundPrefab(string.Empty);
            return;
        }
        if (curBackground != null)
        {
            Destroy(curBackground);
        }
        curBackground = GameObject.Instantiate(go) as GameObject;
        curBackground.transform.parent = transform;

        MaterialSetting();
    }
    public void LoadBackGroundPrefab(string prefabName)
    {
        if (curBackground != null)
        {
            // Before the old background is destroyed, each of its sprite materials is removed from
            // the list chosen by whether the sprite has FarColor. This keeps neither list holding
            // materials from the discarded object.
            SpriteRenderer[] pre = curBackground.transform.GetComponentsInChildren<SpriteRenderer>();
            foreach (SpriteRenderer sr in pre)
            {
                if (sr.gameObject.GetComponent<FarColor>() != null)
                {
                    RemoveMaterial(sr.material, true);
                }
                else
                {
                    RemoveMaterial(sr.material);
                }
            }
            Destroy(curBackground);
        }
        // Only the exact names Fog, Free, Sunset, Colosseum and Ground select a prefab. Any other
        // name, including an empty one, falls through to the random pick below.
        if (prefabName.CompareTo("Fog") == 0)
        {
            curBackground = GameObject.Instantiate(FogbgPrefab) as GameObject;
        }
        else if (prefabName.CompareTo("Free") == 0)
        {
            curBackground = GameObject.Instantiate(FreebgPrefab) as GameObject;
        }
        else if (prefabName.CompareTo("Sunset") == 0)
        {
            curBackground = GameObject.Instantiate(SunSetPrefab) as GameObject;
        }
        else if (prefabName.CompareTo("Colosseum") == 0)
        {
            curBackground = GameObject.Instantiate(ColosseumPrefab) as GameObject;
        }
        else if (prefabName.CompareTo("Ground") == 0)
        {
            curBackground = GameObject.Instantiate(GroundPrefab) as GameObject;
        }
        else if (Util.Random.IRange(0, 100) < 50)
        {
            curBackground = GameObject.Instantiate(SunnyPrefab) as GameObject;
        }
        else
        {
            curBackground = GameObject.Instantiate(SunSetPrefab) as GameObject;
        }

        curBackground.transform.parent = transform;

        MaterialSetting();
    }
    public static void AddShipMatrial(ShipObject ship)
    {
        if (Instance == null) return;

    }


    public static void RemoveShipMatrial(ShipMap ship)
    {
        if (Instance == null) return;

    }

    [SerializeField]
    private SpriteRenderer Fade;
    /// <summary>
    /// FadeTime is a countdown that FixedUpdate lowers by 0.04 per step while it is positive.
    /// </summary>
    private float FadeTime;
    public void SetFadeTime(float f)
    {
        FadeTime = f;
    }
    /// <summary>
    /// While FadeTime is positive, alpha rises 0.04 per step only while it is under 0.7. Starting
    /// from 0 it reaches about 0.72 after 18 steps. Once FadeTime runs out, alpha falls 0.04 per
    /// step until it is no longer positive. For example, SetFadeTime(1) keeps the fade rising for
    /// 25 steps.
    /// </summary>
    void FixedUpdate()
    {
        if (Fade != null)
        {
            if (FadeTime > 0)
            {
                FadeTime -= 0.04f;
                if (Fade.color.a < 0.7f)
                {
                    Color C = Fade.color;
                    C.a += 0.04f;
                    Fade.color = C;
                }
            }
            else if (Fade.color.a > 0)
            {
                Color C = Fade.color;
                C.a -= 0.04f;
                Fade.color = C;
            }
        }
    }
    /// <summary>
    /// Adds the material to the near or far list, and does nothing if that list already contains
    /// it.
    /// </summary>
    public void AddMaterial(Material m, bool IsFar = false)
    {
        if (IsFar)
        {
            if (MaterialList_Far.Contains(m)) return;
            MaterialList_Far.Add(m);
        }
        else
        {
            if (MaterialList.Contains(m)) return;
            MaterialList.Add(m);
        }


    }

    /// <summary>
    /// Removes the material from the chosen list, and does nothing if it is absent.
    /// </summary>
    public void RemoveMaterial(Material m, bool IsFar = false)
    {
        if (IsFar)
        {
            if (!MaterialList_Far.Contains(m)) return;
            MaterialList_Far.Remove(m);
        }
        else
        {
            if (!MaterialList.Contains(m)) return;
            MaterialList.Remove(m);
        }


    }

    public static void S_AddMaterial(Material m, bool IsFar = false)
    {
        if (Instance == null) return;
    }


    public static void S_RemoveMaterial(Material m, bool IsFar = false)
    {
        if (Instance == null) return;
    }
}
