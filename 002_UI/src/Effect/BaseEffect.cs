using UnityEngine;
using System;
using Metadata;
using Util;

namespace Effect
{
    /// <summary>
    /// An effect instance that places itself at a caster, target or vector, fires TimeEvents in
    /// TargetTime order, and returns to the EffectManager pool when it finishes.
    /// </summary>
    public class BaseEffect : MonoBehaviour
    {
        /// <summary>
        /// 이펙트의 계층 구조 설정 타입.
        /// </summary>
        public enum EffectHierarchyType
        {
            ///<summary>
            /// 캐릭터의 위치에 생성 후 캐릭터를 따라다니는 타입
            ///</summary>
            FollowCasterObject,
            ///<summary>
            /// 대상의 위치에 생성 후 대상을 따라다니는 타입
            ///</summary>
            FollowTargetObject,
            ///<summary>
            /// 캐릭터의 위치에 소환 후 위치 유지 타입
            ///</summary>
            AppearCasterObjectPosition,
            ///<summary>
            /// 대상의 위치에 소환 후 위치 유지 타입
            ///</summary>
            AppearTargetObjectPosition,
            ///<summary>
            /// 자신의 위치에 소환 후 위치 유지 타입
            ///</summary>
            AppearVectorPosition,
        }

        /// <summary>
        /// 이펙트 재생 중 특정 시점에 발생하는 이벤트 정보.
        /// </summary>
        [System.Serializable]
        public class TimeEvent
        {
            [SerializeField]
            public string Name;
            [SerializeField]
            public float TargetTime;
            [SerializeField]
            public UnityEngine.Object[] ObjectValus;
            [SerializeField]
            public string[] StringValus;
            [SerializeField]
            public float[] FloatValus;

            /// <summary>
            /// Set in Awake so a receiver handed a TimeEvent can reach the effect that raised it.
            /// </summary>
            public BaseEffect Effect;
        }

        [SerializeField]
        Util.SyncPosition sync = null;

        [SerializeField]
        protected EffectHierarchyType HierarchyType = EffectHierarchyType.FollowCasterObject;

        /// <summary>
        /// TimeEvent 객체들.
        /// </summary>
        [SerializeField]
        private TimeEvent[] TimeEvents = null;

        /// <summary>
        /// Extra components kept on the prefab; this class only stores them.
        /// </summary>
        [SerializeField]
        public MonoBehaviour[] ChildObjects = null;

        /// <summary>
        /// Zero means no time limit, so the effect ends only when its particles and sounds stop.
        /// </summary>
        [SerializeField]
        float lifeTime = 0;

        [SerializeField]
        public bool IsRotatable = false;
        [SerializeField]
        public bool IsScalable = false;

        #region STATE_FACTOR

        /// <summary>
        /// 이펙트 이벤트 수신자.
        /// </summary>
        protected EffectEventReceiver receiver = null;

        /// <summary>
        /// 이펙트 이벤트의 발동 주체.
        /// </summary>
        public object Caster;

        /// <summary>
        /// 이펙트 이벤트의 목표.
        /// </summary>
        public GameObject Target;

        /// <summary>
        /// 이펙트 매칭 된 값들.
        /// </summary>
        protected int[] Values = null;

        /// <summary>
        /// 이펙트에 속한 파티클들.
        /// </summary>
        [SerializeField]
        protected ParticleSystem[] particles = null;

        /// <summary>
        /// 이펙트에 속한 오디오들.
        /// </summary>
        [SerializeField]
        protected AudioSource[] audioSorces = null;

        /// <summary>
        /// 이펙트의 재생 시간.
        /// </summary>
        protected float EffectTime = 0;

        /// <summary>
        /// 수행되어야 할 TimeEvents의 Index.
        /// </summary>
        protected int CurTimeEventIndex = 0;

        /// <summary>
        /// 애니매이션, 해당 컴포넌트를 사용하기 위해서는 Effect Prefab에 Animator가 설정 되어 있어야만 합니다.
        /// </summary>
        [SerializeField]
        private Animator animator = null;

        /// <summary>
        /// EditorGUI에서 Collecting을 수행하였는지 여부.
        /// 수행하지 않았으면 Start에서 컴포넌트를 수집합니다.
        /// </summary>
        [SerializeField]
        private bool isComponentCollectedOnEditor = false;

        /// <summary>
        /// isSync records whether Init ever bound sync to an object, so Finish turns sync off only
        /// for effects that used it.
        /// </summary>
        private bool isSync = false;
        private bool isStarted = false;
        private GameObject syncObject = null;
        /// <summary>
        /// True for the Appear types: the position is copied once and sync is then turned off, so
        /// the effect does not follow the object.
        /// </summary>
        private bool syncOnece = false;
        private Vector3 syncDistance = Vector3.zero;
        /// <summary>
        /// Local position of the source prefab, restored in Finish so a pooled instance starts from
        /// the prefab's layout when reused.
        /// </summary>
        private Vector3 prefabPos = Vector3.zero;
        #endregion STATE_FACTOR

        /// <summary>
        /// 이펙트 객체를 생성, 초기화 합니다.
        /// </summary>
        public static T CreateEffect<T>(T effectPrefab, Vector3 pos, EffectEventReceiver receiver = null, int[] values = null) where T : BaseEffect
        {
            // With no caster or target only the AppearVectorPosition hierarchy can succeed; the
            // follow and appear types call Destroy on a null object.
            return CreateEffect(effectPrefab, null, null, pos, receiver, values);
        }

        /// <summary>
        /// 이펙트 객체를 생성, 초기화 합니다.
        /// </summary>
        public static T CreateEffect<T>(T effectPrefab, GameObject caster, GameObject target, EffectEventReceiver receiver = null, int[] values = null) where T : BaseEffect
        {
            return CreateEffect(effectPrefab, caster, target, Vector3.zero, receiver, values);
        }

        /// <summary>
        /// 이펙트 객체를 생성, 초기화 합니다.
        /// </summary>
        public static T CreateEffect<T>(T effectPrefab, GameObject caster, GameObject target, Vector3 pos, EffectEventReceiver receiver = null, int[] values = null) where T : BaseEffect
        {
            if (effectPrefab == null)
            {
                return null;
            }

            // This path always makes a new instance and skips the pool, yet Finish still puts the
            // instance into the pool.
            T ret = UnityEngine.GameObject.Instantiate(effectPrefab) as T;

            if (ret == null)
            {
                return null;
            }

            ret.Init(effectPrefab.transform.position, caster, target, pos, receiver, values);
            ret.gameObject.SetActive(true);

            return ret;
        }

        /// <summary>
        /// 이펙트 객체를 생성, 초기화 합니다.
        /// </summary>
        public static BaseEffect CreateEffectFromPrefab(GameObject effectPrefab, Vector3 pos, EffectEventReceiver receiver = null, int[] values = null)
        {
            return CreateEffectFromPrefab(effectPrefab, null, null, pos, receiver, values);
        }


        /// <summary>
        /// 이펙트 객체를 생성, 초기화 합니다.
        /// </summary>
        public static BaseEffect CreateEffectFromPrefab(GameObject effectPrefab, GameObject caster, GameObject target, EffectEventReceiver receiver = null, int[] values = null)
        {
            return CreateEffectFromPrefab(effectPrefab, caster, target, Vector3.zero, receiver, values);
        }

        /// <summary>
        /// 이펙트 객체를 생성, 초기화 합니다.
        /// </summary>
        public static BaseEffect CreateEffectFromPrefab(GameObject effectPrefab, GameObject caster, GameObject target, Vector3 pos, EffectEventReceiver receiver = null, int[] values = null)
        {
            if (effectPrefab == null)
            {
                return null;
            }

            // The pool is keyed by effectPrefab.name, so prefabs that share a name share one
            // queue.
            BaseEffect ret = EffectManager.Instance.GetUnuseEffect(effectPrefab);

            //이펙트 prefab 정보로 pool에서 찾지 못할 경우, 새로 생성
            if (ret == null)
            {
                Util.Debug.LogWarningFormat("[EFFECT] - Can't Find UnuseEffect : {0}", effectPrefab.name);

                GameObject eff = UnityEngine.GameObject.Instantiate(effectPrefab) as GameObject;

                if (eff == null)
                {
                    return null;
                }

                ret = eff.GetComponent<BaseEffect>();

                if (ret == null)
                {
                    UnityEngine.Object.Destroy(eff);
                    return null;
                }
                else
                {
                    // The name must match the prefab so Finish returns the instance to the same
                    // queue that GetUnuseEffect reads.
                    ret.name = effectPrefab.name;
                }
            }

            // Init runs while the object may still be inactive; SetActive afterwards lets Awake
            // and Start on a fresh instance see the caster and target already set.
            ret.Init(effectPrefab.transform.position, caster, target, pos, receiver, values);

            ret.gameObject.SetActive(true);

            // Start runs only once per instance, so a reused instance sends its started notice here.
            if (ret.isStarted)
            {
                ret.OnStart();
            }

            return ret;
        }

        public void GetEffectOption(BaseEffect original)
        {
            HierarchyType = original.HierarchyType;
        }

        public void SetReceiver(EffectEventReceiver receiver = null)
        {
            this.receiver = receiver;
        }

        

        void Awake()
        {
            // Awake runs only once per instance, so the Effect back-reference survives pooling.
            // TimeEvents must be assigned, because a null array throws here.
            for (int i = 0; i < TimeEvents.Length; i++)
            {
                var timeEvent = TimeEvents[i];
                if (timeEvent == null)
                    continue;

                TimeEvents[i].Effect = this;
            }
        }

        public void Init(Vector3 prefabPos, GameObject caster, GameObject target, EffectEventReceiver receiver = null, int[] values = null)
        {
            Init(prefabPos, caster, target, Vector3.zero, receiver, values);
        }

        /// <summary>
        /// A rotatable effect is turned 180 degrees about Y and has Z mirrored. A scalable effect
        /// has X mirrored. Unflipping always resets both rotation and scale, whatever the flags.
        /// </summary>
        public void Flip(bool isflip)
        {
            if (isflip == true)
            {
                if (IsRotatable == true)
                {
                    this.transform.eulerAngles = new Vector3(0f, 180f, 0f);
                    this.transform.transform.localScale = new Vector3(1f, 1f, -1f);
                }
                else if (IsScalable == true)
                {
                    this.transform.transform.localScale = new Vector3(-1f, 1f, 1f);
                }
            }
            else
            {
                this.transform.eulerAngles = new Vector3(0f, 0f, 0f);
                this.transform.transform.localScale = new Vector3(1f, 1f, 1f);
            }
        }

        /// <summary>
        /// 이펙트의 초기화를 수행합니다.
        /// </summary>
        public virtual void Init(Vector3 prefabPos, GameObject caster, GameObject target, Vector3 pos, EffectEventReceiver receiver = null, int[] values = null)
        {
            this.prefabPos = prefabPos;
            // The Distance is saved before Init changes it, so Finish can put it back for the next
            // use.
            if (sync != null)
            {
                syncDistance = sync.Distance;
            }

            // Resetting time and event index lets a pooled effect replay its TimeEvents from the
            // start.
            EffectTime = 0;
            CurTimeEventIndex = 0;

            this.receiver = receiver;

            Caster = caster;
            Target = target;
            Values = values;

            switch (HierarchyType)
            {
                case EffectHierarchyType.FollowCasterObject:
                    {
                        if (Caster == null)
                        {
                            // A follow or appear effect with no object to bind to is destroyed
                            // outright rather than pooled, and the receiver still gets
                            // OnEffectFinished.
                            Destroy();
                            return;
                        }

                        syncOnece = false;
                        syncObject = caster;
                        break;
                    }

                case EffectHierarchyType.FollowTargetObject:
                    {
                        if (Target == null)
                        {
                            Destroy();
                            return;
                        }

                        syncOnece = false;
                        syncObject = target;
                        break;
                    }

                case EffectHierarchyType.AppearCasterObjectPosition:
                    {
                        if (Caster == null)
                        {
                            Destroy();
                            return;
                        }

                        syncOnece = true;
                        syncObject = caster;
                        break;
                    }

                case EffectHierarchyType.AppearTargetObjectPosition:
                    {
                        if (Target == null)
                        {
                            Destroy();
                            return;
                        }

                        syncOnece = true;
                        syncObject = target;
                        break;
                    }

                case EffectHierarchyType.AppearVectorPosition:
                    {
                        // The offset is added to the current position, which GetUnuseEffect has
                        // already reset to the prefab's local position.
                        transform.position += pos;
                        break;
                    }
            }

            if (syncObject != null)
            {
                isSync = true;
                // pos is added to the local position, so for the caster and target types pos is an
                // offset from the object. On a fresh instance Start has not yet run, so sync is
                // looked up or added here.
                FindSync();
                sync.Init(syncObject, (transform.localPosition + pos), false);
                if (syncOnece == true)
                {
                    // Turned off after Init so the single placement done by Init is kept but no
                    // further following happens.
                    sync.enabled = false;
                }
            }
        }

        /// <summary>
        /// Takes the object's SyncPosition, adding one when it has none.
        /// </summary>
        void FindSync()
        {
            if (sync == null)
            {
                sync = gameObject.GetComponent<Util.SyncPosition>();
            }

            if (sync == null)
            {
                sync = gameObject.AddComponent<Util.SyncPosition>();
            }
        }

        void Start()
        {
            // If the editor already collected components, the serialized arrays are used as they
            // are and this lookup is skipped.
            if (isComponentCollectedOnEditor == false)
            {
                FindSync();

                particles = gameObject.GetComponentsInChildren<ParticleSystem>();
                audioSorces = gameObject.GetComponentsInChildren<AudioSource>();

                animator = GetComponent<Animator>();
            }

            // Sounds are disabled once per instance, so changing the option later has no effect on
            // pooled instances that already started.
            if (ClientOption.Instance.EffectSound == false)
            {
                for (int i = 0; i < audioSorces.Length; i++)
                {
                    audioSorces[i].enabled = false;
                }
            }

            isStarted = true;
            OnStart();
        }

        protected virtual void FixedUpdate()
        {
            // A follow effect ends as soon as its object is deactivated. Appear effects ignore
            // this because they do not follow.
            if (syncObject != null && syncOnece == false && syncObject.activeSelf == false)
            {
                Finish();
                return;
            }

            // The time advances by a fixed 0.04 per tick regardless of Time.fixedDeltaTime. So
            // lifeTime and TargetTime count ticks divided by 25: a TargetTime of 1 fires on the
            // 25th FixedUpdate.
            this.EffectTime += 0.04f;
            OnPreUpdate();

            // Several events that fall due in the same tick all fire in array order. TimeEvents
            // must be sorted by TargetTime, or a later entry holds back earlier ones.
            while (CurTimeEventIndex < TimeEvents.Length)
            {
                if (EffectTime < TimeEvents[CurTimeEventIndex].TargetTime)
                    break;

                OnTimeEvent();
                CurTimeEventIndex++;
            }

            if (CheckEffectFinish())
            {
                Finish();
            }
        }

        /// <summary>
        /// 파티클과 오디오에 걸려 있는 loop 설정을 해제합니다.
        /// </summary>
        public void OffAllLooping()
        {
            //루프가 되는 파티클을 방지
            foreach (var particle in particles)
            {
                if (particle == null)
                    continue;

                particle.loop = false;
            }


            for (int i = 0; i < audioSorces.Length; i++)
            {
                if (audioSorces[i] == null)
                    continue;
                audioSorces[i].loop = false;
            }
        }

        /// <summary>
        /// 이펙트에 설정된 애니메이션을 재생합니다.
        /// </summary>
        /// <param name="animation">애니메이션 명</param>
        public void PlayAnimation(string animation)
        {
            if (animator == null)
            {
                return;
            }

            animator.Play(animation);
        }


        #region OVERRIDES

        /// <summary>
        /// OnTimeEvent 호출 이전에 호출됨.
        /// </summary>
        protected virtual void OnPreUpdate()
        {
        }

        /// <summary>
        /// 이펙트의 종료를 체크합니다.
        /// lifeTime이 0이 아니고, 재생시간이 lifeTime을 넘었을 경우 종료.
        /// 그 외에는 재생 중인 파티클과 오디오가 하나도 없을 경우 종료.
        /// </summary>
        public virtual bool CheckEffectFinish()
        {
            if (lifeTime != 0 && EffectTime > lifeTime)
            {
                return true;
            }
            
            // Before Start has collected components, the effect is never finished except by
            // lifeTime.
            if(particles == null || audioSorces == null)
            {
                return false;
            }

            // An effect with no particles and no audio ends only by lifeTime; with lifeTime 0 it
            // never ends by itself.
            if (particles.Length == 0 && audioSorces.Length == 0)
            {
                return false;
            }

            foreach (var particle in particles)
            {
                if (particle == null)
                    continue;
                
                if (particle.isPlaying && particle.isStopped == false)
                {
                    return false;
                }
            }

            for (int i = 0; i < audioSorces.Length; i++)
            {
                AudioSource audioSrc = audioSorces[i];
                // Unlike particles, audio entries are not null-checked, so a destroyed AudioSource
                // in the array throws here.
                if (audioSrc.isPlaying)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 현재 TimeEvent 시점에 도달했음을 receiver에 알립니다.
        /// </summary>
        protected virtual void OnTimeEvent()
        {
            if (receiver == null || receiver.IsNull())
            {
                return;
            }

            // Guards subclasses that call this outside the bounded loop in FixedUpdate.
            if (CurTimeEventIndex >= TimeEvents.Length)
            {
                return;
            }

            receiver.OnEffectReachedEventTime(this, CurTimeEventIndex, TimeEvents[CurTimeEventIndex]);
        }

        /// <summary>
        /// 이펙트 시작 시점
        /// </summary>
        protected virtual void OnStart()
        {
            if (receiver == null || receiver.IsNull())
            {
                return;
            }

            receiver.OnEffectStarted(this);
        }

        public virtual void Finish()
        {
            if (receiver != null && receiver.IsNull() == false)
            {
                receiver.OnEffectFinished(this);
            }

            if (sync != null)
            {
                if (isSync)
                {
                    sync.enabled = false;
                }

                // Restores the Distance captured in Init so changes made during play do not carry
                // into the next use.
                sync.Distance = syncDistance;
            }

            // Deactivating first stops further FixedUpdate calls before the instance is queued for
            // reuse.
            gameObject.SetActive(false);
            transform.localPosition = prefabPos;
            EffectManager.Instance.UnuseEffect(this);
        }

        public virtual void Destroy()
        {
            if (receiver != null && receiver.IsNull() == false)
            {
                receiver.OnEffectFinished(this);
            }

            // Unlike Finish, this removes the object for good; the instance never returns to the
            // pool.
            GameObject.Destroy(this.gameObject);
        }

        #endregion OVERRIDES
    }
}
