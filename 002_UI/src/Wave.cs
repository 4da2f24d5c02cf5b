/*
 * Bobs the object's local y along a sine wave around baseHeight on every physics step, taking
 * height and period from the environment manager unless IgnoreEnviorment is set.
 */
using UnityEngine;

public class Wave : MonoBehaviour
{
    /// <summary>
    /// This field hides Component.transform; Start fills it with the component's own transform.
    /// </summary>
    Transform transform;
    public float baseHeight;
    [SerializeField]
    bool IgnoreEnviorment = false;

    float time = 0.0f;

    // 파도의 최고 높이
    public float waveHeight = 0.15f;
    // 파도의 주기
    public float wavePeriod = 0.1f;

    void Start()
    {
        transform = base.transform;
    }

    void FixedUpdate()
    {
        if (EnvironmentManager.Instance != null)
        {
            if (!IgnoreEnviorment)
            {
                WaveOptimize data = EnvironmentManager.Instance.GetWaveInfotmation();
                // Without wave data the object neither moves nor advances time on this step.
                if (data == null)
                    return;
                waveHeight = data.waveHeight * 0.5f;
                wavePeriod = data.wavePeriod;
            }
        }

        time += 0.04f;

        Vector3 pos = transform.localPosition;
        // wavePeriod multiplies time, so larger values oscillate faster; an environment height of
        // 0.3 becomes an amplitude of 0.15 through the halving above.
        pos.y = Mathf.Sin(time * wavePeriod) * waveHeight + (float)baseHeight;
        transform.localPosition = pos;
    }
}
