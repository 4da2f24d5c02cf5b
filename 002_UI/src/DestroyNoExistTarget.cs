using UnityEngine;

/// <summary>
/// Ends the effect on this object once the watched object is gone or inactive. Effects are pooled,
/// so the watcher removes itself when the effect is put away.
/// </summary>
public class DestroyNoExistTarget : MonoBehaviour
{
    private GameObject target;
    private bool watching = false;

    public void SetTarget(GameObject target)
    {
        this.target = target;
        watching = true;
    }

    void FixedUpdate()
    {
        if (watching == false)
        {
            return;
        }
        if (target == null || target.activeInHierarchy == false)
        {
            watching = false;
            Effect.BaseEffect effect = GetComponent<Effect.BaseEffect>();
            if (effect != null)
            {
                effect.Finish();
            }
            else
            {
                Destroy(gameObject);
            }
        }
    }

    void OnDisable()
    {
        Destroy(this);
    }
}
