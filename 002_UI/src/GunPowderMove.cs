/*
 * Moves a gunpowder particle toward a target object on an eased path. When it arrives it removes
 * itself and plays a gunpowder effect at the deck panel's gunpowder icon.
 */
using UnityEngine;

public class GunPowderMove : MonoBehaviour
{
    public ParticleSystem particles;

    public GameObject Target;
    private float speed;

    bool effectCreate;

    Vector3 velocity;

    float testv;

    /// <summary>
    /// s is both the arrival distance and squared for comparison with sqrMagnitude; s = 1 means
    /// arrival within one unit.
    /// </summary>
    public void Init(GameObject t, float s = 1F)
    {
        Target = t;
        speed = s * s;
        effectCreate = false;
        // Random angle between 160° and 200°, in radians. Its sine and cosine give an initial kick
        // of 0.1 to 0.15 units that points mostly downward and tilts a little sideways.
        float vv = UnityEngine.Random.Range(160f, 200f) / 180f * 3.1415927f;
        float vs = UnityEngine.Random.Range(0.1f, 0.15f);
        velocity = new Vector3(Mathf.Sin(vv) * vs, Mathf.Cos(vv) * vs, 0);
    }

    void FixedUpdate()
    {
        if (Target == null)
        {
            Destroy(gameObject);
            return;
        }

        Vector3 vec = Target.transform.position - transform.position;
        vec.z = 0f;

        // Only x and y count, since z was zeroed above.
        if ((vec).sqrMagnitude <= speed)
        {
            if (!effectCreate)
            {
                // Unity defers the destruction to the end of the frame, so the effect below is
                // still created. effectCreate stops a second spawn before removal.
                Destroy(gameObject);

                UI.InGameDeckPanel panel;
                if (UIManager.Instance.TryGetPanel(out panel))
                {
                    Effect.BaseEffect eff = Effect.BaseEffect.CreateEffectFromPrefab(Scene.InGameScene.EffectAssetBundles.FX_Gunpowder_Circle, panel.GetGunPowder(), panel.GetGunPowder());
                }

                effectCreate = true;
            }
            return;
        }


        // Closes a fraction testv of the remaining gap each step. testv starts at 0 and eases 5%
        // of the way toward 0.15 per step, so the particle speeds up.
        transform.position += vec * (testv);
        testv += (0.15f - testv) * 0.05f;

        // The random kick loses 10% each step, so it only bends the start of the path.
        transform.position += velocity;
        velocity *= 0.9f;

    }
}
