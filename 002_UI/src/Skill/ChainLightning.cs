using UnityEngine;

namespace Skill
{
    public class ChainLightning : BaseSkill,ChainLightningObject.ThunderEventReciver
    {
        ChainLightningObject prefap = null;
        public ChainLightning()
        {
        }

        public override void Init(Character _Ownner, Metadata.Skill metadata)
        {
            base.Init(_Ownner, metadata);
            // The template is loaded and instantiated once per Init and kept inactive; each
            // activation clones it, so the template itself never runs.
            var temp = ResourceManagerNew.Instance.Load("skill_prefab.unity3d", "ChainLightningObject") as GameObject;
            GameObject newObject = GameObject.Instantiate(temp);
            newObject.SetActive(false);

            prefap = newObject.GetComponent<ChainLightningObject>();
        }

        public override void OnActived()
        {
            base.OnActived();

            if(ActiveInfoData.Target == null)
            {
                return;
            }

            var obj = GameObject.Instantiate<ChainLightningObject>(prefap);
            obj.gameObject.SetActive(true);

            obj.Init(this, Owner.gameObject, ActiveInfoData.Target, ActiveInfoData.Target.GetCurTeam(), Metadata.Targetea, Metadata.Distance, Metadata.Values[0]);
        }

        /// <summary>
        /// Callback from the lightning object each time the bolt reaches a character; every hit
        /// gets full damage with mixed class resistance.
        /// </summary>
        public void ThunderRechedTarger(GameObject start, Character Target)
        {
            ProcessDamage(Target, Enums.Skill.DamageCancelType.ApplyAllDamage, Enums.Skill.ClassResistanceApplyType.Mix);
        }
    }
}
