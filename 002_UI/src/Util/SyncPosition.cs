using UnityEngine;

namespace Util
{
    /// <summary>
    /// Keeps this object at a target object's position plus Distance, checked every LateUpdate.
    /// Init places it at once, so disabling it right after Init leaves a one-time placement.
    /// </summary>
    public class SyncPosition : MonoBehaviour
    {
        public Vector3 Distance = Vector3.zero;

        private GameObject target;
        private bool syncRotation;

        public void Init(GameObject target)
        {
            Init(target, false);
        }

        public void Init(GameObject target, bool syncRotation)
        {
            this.target = target;
            this.syncRotation = syncRotation;
            enabled = true;
            Sync();
        }

        public void Init(GameObject target, Vector3 distance, bool syncRotation)
        {
            Distance = distance;
            Init(target, syncRotation);
        }

        void LateUpdate()
        {
            Sync();
        }

        private void Sync()
        {
            if (target == null)
            {
                return;
            }
            transform.position = target.transform.position + Distance;
            if (syncRotation)
            {
                transform.rotation = target.transform.rotation;
            }
        }
    }
}
