/*
 * Scatters its particle systems at start, then moves the object by vDir each physics step and
 * destroys it when its counter passes 100.
 */
using UnityEngine;

public class EffectBirdFly : MonoBehaviour
{
    [SerializeField]
    public Vector3 vDir;

    [SerializeField]
    float time = 0;

    void Start()
    {
        ParticleSystem[] arr = this.GetComponentsInChildren<ParticleSystem>();
        foreach (var ps in arr)
        {
            Vector3 pos = Vector3.zero;
            // The offset is up to one unit on x and y and also applies to a particle system on
            // this object itself.
            pos.x = Random.Range(-1f, 1f);
            pos.y = Random.Range(-1f, 1f);
            ps.transform.localPosition += pos;
        }
    }

    void FixedUpdate()
    {
        this.transform.localPosition += vDir;

        // Starting from 0, time passes 100 after about a thousand steps.
        time += 0.1f;
        if (time > 100)
        {
            UnityEngine.GameObject.Destroy(this.gameObject);
        }
    }

}
