/*
 * Keeps pools of inactive effect instances keyed by GameObject name, so effects are reused instead
 * of being created each time. GetUnuseEffect takes an instance from the pool that matches a
 * prefab's name. It fills that pool with five clones when the pool is empty or has just been
 * emptied, and it resets the instance's local transform from the prefab. UnuseEffect puts a
 * finished effect back under its own name, which is why every clone is renamed to its source's
 * name. PrepareEffect fills pools ahead of use, and DestoryUnuseEffect destroys every pooled
 * instance but keeps the keys.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Metadata;

namespace Effect
{
	/// <summary>
	/// 이펙트 객체들을 이름별 풀로 관리합니다.
	/// </summary>
	/// <see cref="UnityEngine.MonoBehaviour" />
	public class EffectManager : MonoBehaviour
	{
		/// <summary>
		/// Assigned in the constructor, so it holds the most recently constructed manager;
		/// BaseEffect reaches the pool through this field.
		/// </summary>
		public static EffectManager Instance = null;

		/// <summary>
		/// Holds prefab references for UI effects; EffectManager itself never reads or assigns
		/// these fields.
		/// </summary>
		public UIPanel UIPanelEffects = new UIPanel();

		/// <summary>
		/// Each queue holds inactive instances ready for reuse; a key stays once added, even after
		/// its queue is emptied.
		/// </summary>
		private Dictionary<string, Queue<BaseEffect>> unuse_effects = new Dictionary<string, Queue<BaseEffect>>();

		public class UIPanel
		{
			/// <summary>
			/// Each attribute names the bundle and asset for its field, and the asset name can
			/// differ from the field name, e.g. Effect1 carries Effect_PVP_Flash.
			/// </summary>
			[ResourceManagerNew.AssetBundle("effect.unity3d", "Effect_PVP_Flash", false, 1)]
			public UnityEngine.GameObject Effect1;
			[ResourceManagerNew.AssetBundle("effect.unity3d", "Effect_PVP_Flash_sub", false, 1)]
			public UnityEngine.GameObject Effect2;
			[ResourceManagerNew.AssetBundle("effect.unity3d", "Effect_PVP_Boom", false, 1)]
			public UnityEngine.GameObject Effect3;
			[ResourceManagerNew.AssetBundle("effect.unity3d", "Effect_Promotion_Employment_1", false, 1)]
			public UnityEngine.GameObject Effect_Promotion_Employment_1;
			[ResourceManagerNew.AssetBundle("effect.unity3d", "Effect_Promotion_Employment_2", false, 1)]
			public UnityEngine.GameObject Effect_Promotion_Employment_2;
			[ResourceManagerNew.AssetBundle("effect.unity3d", "Effect_Promotion_Employment_3", false, 1)]
			public UnityEngine.GameObject Effect_Promotion_Employment_3;
			[ResourceManagerNew.AssetBundle("effect.unity3d", "Effect_Promotion_Employment_4", false, 1)]
			public UnityEngine.GameObject Effect_Promotion_Employment_4;
			[ResourceManagerNew.AssetBundle("effect.unity3d", "Effect_Promotion_Employment_5", false, 1)]
			public UnityEngine.GameObject Effect_Promotion_Employment_5;
			[ResourceManagerNew.AssetBundle("effect.unity3d", "Effect_Promotion_Employment_6", false, 1)]
			public UnityEngine.GameObject Effect_Promotion_Employment_6;
			[ResourceManagerNew.AssetBundle("effect.unity3d", "Effect_Employment_1", false, 1)]
			public UnityEngine.GameObject Effect_Employment_1;
			[ResourceManagerNew.AssetBundle("effect.unity3d", "Effect_Employment_2", false, 1)]
			public UnityEngine.GameObject Effect_Employment_2;
			[ResourceManagerNew.AssetBundle("effect.unity3d", "Effect_Employment_3", false, 1)]
			public UnityEngine.GameObject Effect_Employment_3;
			[ResourceManagerNew.AssetBundle("effect.unity3d", "Effect_Employment_4", false, 1)]
			public UnityEngine.GameObject Effect_Employment_4;
			[ResourceManagerNew.AssetBundle("effect.unity3d", "Effect_Employment_5", false, 1)]
			public UnityEngine.GameObject Effect_Employment_5;
			[ResourceManagerNew.AssetBundle("effect.unity3d", "Effect_Employment_6", false, 1)]
			public UnityEngine.GameObject Effect_Employment_6;
			[ResourceManagerNew.AssetBundle("effect.unity3d", "Effect_Employment_7", false, 1)]
			public UnityEngine.GameObject Effect_Employment_7;
			[ResourceManagerNew.AssetBundle("effect.unity3d", "Effect_Awake_2", false, 1)]
			public UnityEngine.GameObject Effect_Awake_2;
			[ResourceManagerNew.AssetBundle("effect.unity3d", "Effect_Awake_3", false, 1)]
			public UnityEngine.GameObject Effect_Awake_3;
			[ResourceManagerNew.AssetBundle("effect.unity3d", "Effect_Awake_4", false, 1)]
			public UnityEngine.GameObject Effect_Awake_4;
			[ResourceManagerNew.AssetBundle("effect.unity3d", "Effect_Weapon_Reinforce_Hammer_1", false, 1)]
			public UnityEngine.GameObject Effect_Promotion_HammerNomal;
			[ResourceManagerNew.AssetBundle("effect.unity3d", "Effect_Weapon_Reinforce_Hammer_2", false, 1)]
			public UnityEngine.GameObject Effect_Promotion_HammerProtect;
			[ResourceManagerNew.AssetBundle("effect.unity3d", "Effect_Weapon_Reinforce_PlusNumber", false, 1)]
			public UnityEngine.GameObject Effect_Promotion_PlusNum;
			[ResourceManagerNew.AssetBundle("effect.unity3d", "Effect_Weapon_Reinforce_Success_1", false, 1)]
			public UnityEngine.GameObject Effect_Promotion_Success;
			[ResourceManagerNew.AssetBundle("effect.unity3d", "Effect_Weapon_Reinforce_Success_2", false, 1)]
			public UnityEngine.GameObject Effect_Promotion_GreatSuccess;
			[ResourceManagerNew.AssetBundle("effect.unity3d", "Effect_Weapon_Set", false, 1)]
			public UnityEngine.GameObject Effect_Weapon_Set;
			[ResourceManagerNew.AssetBundle("effect.unity3d", "Effect_Promotion_Coin", false, 1)]
			public UnityEngine.GameObject Effect_Promotion_Coin;
			[ResourceManagerNew.AssetBundle("effect.unity3d", "Effect_Promotion_Hammer", false, 1)]
			public UnityEngine.GameObject Effect_Promotion_Hammer;
			[ResourceManagerNew.AssetBundle("effect.unity3d", "Effect_Promotion_Employment_7", false, 1)]
			public UnityEngine.GameObject Effect_Promotion_Employment_7;
			[ResourceManagerNew.AssetBundle("effect.unity3d", "Effect_Hgihkurd_Flame", false, 1)]
			public UnityEngine.GameObject Effect_Hgihkurd_Flame;
			[ResourceManagerNew.AssetBundle("effect.unity3d", "Effect_Level_Up", false, 1)]
			public UnityEngine.GameObject Effect_Level_Up;
			[ResourceManagerNew.AssetBundle("effect.unity3d", "Effect_WantedGrade_Down", false, 1)]
			public UnityEngine.GameObject Effect_WantedGrade_Down;
            [ResourceManagerNew.AssetBundle("effect.unity3d", "Effect_Colosseum_Promotion_Normal_2", false, 1)]
            public UnityEngine.GameObject Effect_Colosseum_Promotion_Novice;
			[ResourceManagerNew.AssetBundle("effect.unity3d", "Effect_Colosseum_Promotion_Normal_2", false, 1)]
			public UnityEngine.GameObject Effect_Colosseum_Promotion_Bronze;
            [ResourceManagerNew.AssetBundle("effect.unity3d", "Effect_Colosseum_Promotion_Normal_3", false, 1)]
            public UnityEngine.GameObject Effect_Colosseum_Promotion_Silver;
            [ResourceManagerNew.AssetBundle("effect.unity3d", "Effect_Colosseum_Promotion_Normal_4", false, 1)]
            public UnityEngine.GameObject Effect_Colosseum_Promotion_Gold;
            [ResourceManagerNew.AssetBundle("effect.unity3d", "Effect_Colosseum_Promotion_Normal_5", false, 1)]
            public UnityEngine.GameObject Effect_Colosseum_Promotion_Platinum;
            [ResourceManagerNew.AssetBundle("effect.unity3d", "Effect_Colosseum_Promotion_Normal_6", false, 1)]
            public UnityEngine.GameObject Effect_Colosseum_Promotion_Diamond;
            [ResourceManagerNew.AssetBundle("effect.unity3d", "Effect_Colosseum_Promotion_Star", false, 1)]
            public UnityEngine.GameObject Effect_Colosseum_Promotion_Star;
			[ResourceManagerNew.AssetBundle("effect.unity3d", "Effect_Colosseum_Promotion_Moon", false, 1)]
			public UnityEngine.GameObject Effect_Colosseum_Promotion_Moon;
			[ResourceManagerNew.AssetBundle("effect.unity3d", "Effect_Colosseum_Promotion_Sun", false, 1)]
			public UnityEngine.GameObject Effect_Colosseum_Promotion_Sun;

            private Dictionary<string, Queue<BaseEffect>> unuse_effects = new Dictionary<string, Queue<BaseEffect>>();
		}
		
		/// <summary>
		/// A manager constructed later replaces an earlier one as the shared instance.
		/// </summary>
		public EffectManager()
		{
			Instance = this;
		}

		void Update()
		{
			int removeCount = 0;

			//remove key if queue.value null
			while (unuse_effects.ContainsValue(null))
			{
				unuse_effects.Remove(null);

				removeCount++;
			}
		}

		/// <summary>
		/// Effects that are active and out of the pool are not touched, and the next GetUnuseEffect
		/// for a cleared name refills it with five new clones.
		/// </summary>
		public void DestoryUnuseEffect()
		{
			foreach (Queue<BaseEffect> poolGroup in unuse_effects.Values)
			{
				foreach (BaseEffect eff in poolGroup)
				{
					// This destroys the whole GameObject, so no inactive objects stay in the scene
					// after the queues are cleared.
					if (eff != null)
					{
						UnityEngine.GameObject.Destroy(eff.gameObject);
					}
				}

				// The queue is cleared after the loop because a queue cannot change while it is
				// enumerated; destroyed objects left in it would fail the null check in
				// GetUnuseEffect.
				poolGroup.Clear();
			}
		}

		/// <summary>
		/// The effect can be handed out again only for a prefab with the same name, so an instance
		/// renamed after creation ends up in a different queue.
		/// </summary>
		public void UnuseEffect(BaseEffect effect)
		{
			// Deactivating here as well keeps a pooled entry inactive even when a caller returns
			// it without going through BaseEffect.Finish.
			effect.gameObject.SetActive(false);
			Queue<BaseEffect> unuse_list = GetUnuseEffectQueue(effect.name);
			unuse_list.Enqueue(effect);
		}

		//effect_name으로만 해당Pool을 검색 해옴으로, 여러 Prefab이 동일한 이름을 가지면 문제가 발생합니다.
		private Queue<BaseEffect> GetUnuseEffectQueue(string effect_name)
		{
			Queue<BaseEffect> unuse_list = null;
			// An empty queue is created on first lookup, so callers always get a queue and need no
			// null check.
			if (!unuse_effects.TryGetValue(effect_name, out unuse_list))
			{
				unuse_list = new Queue<BaseEffect>();
				unuse_effects.Add(effect_name, unuse_list);
			}
			return unuse_list;
		}

        /// <summary>
        /// Returns a pooled, inactive instance or null; CreateEffectFromPrefab then calls Init on
        /// it and activates it, or creates its own instance on null.
        /// </summary>
        public BaseEffect GetUnuseEffect(GameObject effectPrefab)
		{
            Queue<BaseEffect> unuse_list = GetUnuseEffectQueue(effectPrefab.name);

			// An empty queue gets five clones of the prefab before one is taken; a prefab without
			// BaseEffect leaves it empty.
			if (unuse_list.Count == 0)
			{
				instantiate(effectPrefab);
			}

			if (unuse_list.Count > 0)
			{
				// Example: the first request for a name creates five clones and hands one out,
				// leaving four; the fifth request takes the last one and triggers the refill
				// below.
				BaseEffect effect = unuse_list.Dequeue();

                // A pooled entry may have been destroyed since it was queued, and Unity's equality
                // check reports a destroyed object as null; it is already dequeued, an error
                // record with the prefab name is written to the network, and null makes the caller
                // create a fresh instance.
                if(effect == null || effect.gameObject == null)
                {
                    Message.Module.Synchronize.ErrorLog elog = new Message.Module.Synchronize.ErrorLog();
                    elog.Type = 6;
                    elog.Text = "EffectPool Exception";
                    if (effectPrefab != null)
                    {
                        elog.Stack = effectPrefab.name;
                    }

                    Galrolio.Network.Write(elog, false);

                    return null;
                }
                
                if(unuse_list.Count == 0)
                {
                    // The refill clones the instance just taken, not the prefab; it is still
                    // inactive, already has the pool's name and carries a BaseEffect, so the five
                    // new clones match it.
                    instantiate(effect.gameObject);
                }

                try
                {
                    // Undoes transform changes from the last use, such as the mirrored scale set
                    // by BaseEffect.Flip; BaseEffect.Finish restores only the local position.
                    effect.transform.localPosition = effectPrefab.transform.localPosition;
                    effect.transform.localScale = effectPrefab.transform.localScale;
                    effect.transform.localRotation = effectPrefab.transform.localRotation;
                }
                catch(System.Exception e)
                {
                    // A failure here is logged and reported the same way as a destroyed entry, but
                    // the instance is still returned.
                    Util.Debug.LogWarning(e);

                    Message.Module.Synchronize.ErrorLog elog = new Message.Module.Synchronize.ErrorLog();
                    elog.Type = 6;
                    elog.Text = "EffectPool Exception";
                    if (effectPrefab != null)
                    {
                        elog.Stack = effectPrefab.name;
                    }

                    Galrolio.Network.Write(elog, false);
                }
                
				return effect;
			}

			// Reached only when the queue is still empty after the fill attempt, as when the
			// prefab has no BaseEffect.
			return null;
		}

		/// <summary>
		/// Adds five inactive clones of obj under obj's name only when that pool is empty, so
		/// repeated calls for a filled pool create nothing.
		/// </summary>
		private void instantiate(GameObject obj)
		{
			if (obj == null)
			{
				return;
			}

			Queue<BaseEffect> unused_queue = null;

			string name = obj.name;

			//name으로만 비교함으로, 다른 파티클 효과지만 같은 이름인 경우 확인안되고 존재 하지 않는다고 판단 할수 있음
			if (!unuse_effects.TryGetValue(name, out unused_queue))
			{
				unused_queue = new Queue<BaseEffect>();
				unuse_effects.Add(name, unused_queue);
			}

			if (unused_queue.Count != 0)
			{
				return;
			}

			GameObject eff = UnityEngine.GameObject.Instantiate(obj) as GameObject;
			// Instantiate gives the copy a clone suffix; restoring the source name keeps
			// UnuseEffect returning it to this queue.
			eff.name = obj.name;
			BaseEffect baseEffect = null;

			baseEffect = eff.GetComponent<BaseEffect>();
			// An object without BaseEffect cannot be pooled, so its clone is destroyed.
			if (baseEffect == null)
			{
				Util.Debug.Log("baseEffect is null : " + obj.name);
				UnityEngine.GameObject.Destroy(eff);
				return;
			}

			// Deactivating at once keeps the pooled clone hidden until CreateEffectFromPrefab
			// activates it.
			baseEffect.gameObject.SetActive(false);
			unused_queue.Enqueue(baseEffect);

			// One clone above plus MAX here gives five instances per fill.
			const int MAX = 4;
			for (int i = 0; i < MAX; ++i)
			{
				// Each copy is made from the previous clone, which is already inactive, so it
				// starts inactive and has the BaseEffect checked above.
				eff = UnityEngine.GameObject.Instantiate(eff) as GameObject;
				eff.name = obj.name;

				baseEffect = eff.GetComponent<BaseEffect>();
				baseEffect.gameObject.SetActive(false);
				unused_queue.Enqueue(baseEffect);
			}
		}

		private void LoadTex(GameObject obj)
		{
			instantiate(obj);

			// Renderers are read from obj itself, not from the pooled clones.
			Renderer[] arr = obj.transform.GetComponentsInChildren<Renderer>();
			if (arr == null)
			{
				return;
			}

			for (int i = 0; i < arr.Length; i++)
			{
				// Null renderers, null material arrays and null material slots are skipped.
				if (arr[i] == null || arr[i].sharedMaterials == null)
				{
					continue;
				}

				Material[] mats = arr[i].sharedMaterials;
				for (int k = 0; k < mats.Length; ++k)
				{
					if (mats[k] == null)
					{
						continue;
					}

					Texture tex = mats[k].mainTexture;
				}
			}
		}

		internal void PrepareEffect(Metadata.Skill skill)
		{
			if (skill == null)
			{
				return;
			}

			// A null prefab is ignored by instantiate, and a prefab whose pool already has entries
			// is left as it is.
			instantiate(skill.CasterEffectPrefab);
			instantiate(skill.TargetEffectPrefab);
			instantiate(skill.EffectPackPrefab);
			instantiate(skill.MainTargetEffectPrefab);
		}

		internal void PrepareEffect(GameObject obj)
		{
			if (obj == null)
			{
				return;
			}

			// Fills the pool and then walks the object's materials.
			LoadTex(obj);
		}
    }
}
