/*
 * Holds an array of effect prefabs and creates effects from them by index. The two shorter
 * CreateEffect overloads both fill in defaults and forward to the full one: a position-only call
 * passes null caster and target, and a caster/target call passes a zero position. The full
 * overload returns null for a bad index or a missing prefab. Otherwise it instantiates the prefab,
 * initialises the copy and activates it. The pack is itself a BaseEffect, but its lifecycle
 * overrides do nothing and it never reports itself finished.
 */
using UnityEngine;

namespace Effect
{
    public class EffectPack : BaseEffect
    {
        [SerializeField]
        BaseEffect[] effectPrefaps;
        public bool isSucceedEffectOption = false;

        /// <summary>
        /// Returns the prefab without instantiating it, or null when the index is outside the
        /// array.
        /// </summary>
        public BaseEffect GetEffectPrefap(int index)
        {
            if (index < 0 || index >= effectPrefaps.Length)
            {
                return null;
            }

            return effectPrefaps[index];
        }

        public BaseEffect CreateEffect(int index, Vector3 pos, EffectEventReceiver receiver = null, int[] values = null)
        {
            return CreateEffect(index, (GameObject)null, (GameObject)null, pos, receiver, values);
        }

        public BaseEffect CreateEffect(int index, GameObject caster, GameObject target, 
            EffectEventReceiver receiver = null, int[] values = null)
        {
            return CreateEffect(index, caster, target, Vector3.zero, receiver, values);
        }

        public BaseEffect CreateEffect(int index, GameObject caster, GameObject target, Vector3 pos,
            EffectEventReceiver receiver = null, int[] values = null)
        {
            if (index >= effectPrefaps.Length || index < 0)
            {
                return null;
            }

            if (effectPrefaps[index] == null)
            {
                return null;
            }

            // Each call makes a fresh copy; the prefab in the array is never changed.
            BaseEffect inst = Instantiate(effectPrefaps[index]);
            if (inst == null)
            {
                return null;
            }

            // The copy gets the prefab's own position as its reference position, together with the
            // caller's caster, target, position, receiver and values.
            inst.Init(effectPrefaps[index].transform.position, caster, target, pos, receiver, values);

            // Activated only after Init, so the effect's own start logic sees the initialised
            // state.
            inst.gameObject.SetActive(true);
            return inst;
        }

        /// <summary>
        /// Always false, so anything waiting for this pack to finish keeps waiting.
        /// </summary>
        public override bool CheckEffectFinish()
        {
            return false;
        }

        override public void Init(Vector3 prefabPos, GameObject caster, GameObject target, Vector3 pos,
            EffectEventReceiver receiver = null, int[] values = null)
        {

        }

        override public void Destroy()
        {

        }
        protected override void FixedUpdate()
        {
        }
        protected override void OnPreUpdate()
        {
        }
        protected override void OnStart()
        {
        }
        protected override void OnTimeEvent()
        {

        }
	}
}
