/*
 * Defines two metadata records, map objects and skills, whose fields are filled from XML attribute
 * rows. Attributes on each field say how its column is read: as the key, as localized text looked
 * up by Id, scaled by 0.01, gathered from numbered columns into an array, resolved to a type, or
 * loaded as an asset from a bundle named after another column. Each class then overrides a load
 * hook for values the attributes cannot express: MapObject turns raw growth integers into
 * fractions, and Skill splits comma-separated group columns into arrays.
 */
using Enums;
using static Enums.MapObj;
using Enums.Skill;
using DamageType = Enums.Pirate.DamageType;

namespace Metadata {
  public class MapObject : Metadata {
    [Key]
    public readonly int Id;
    [Text.TextTableAtt(TextCategory.MapObj, "Id")]
    public readonly Text Name;
    [Text.TextTableAtt(TextCategory.MapObjExplain, "Id")]
    public readonly Text Explain;
    public readonly string Effect1;
    public readonly string Effect2;
    public readonly string Effect3;
    public readonly string Spine;
    public readonly string Spine2;
    public readonly string UIImage;
    public readonly int    OpenLv;
    [TypeSpace("")]
    public readonly System.Type   Type;
    public readonly int    Count;
    /// <summary>
    /// The column holds hundredths, so a stored 150 reads as 1.5.
    /// </summary>
    [MultiPly(0.01f)]
    public readonly float  CountUp;
    /// <summary>
    /// Columns Value1 through Value10 are collected in that order, so Values[0] comes from Value1.
    /// </summary>
    [List(new string[] {"Value1","Value2","Value3","Value4","Value5","Value6","Value7","Value8","Value9","Value10"})]    
    public readonly int[]  Values;
    /// <summary>
    /// Holds the raw integer growth columns; CustomLoad converts them into ValuesUp.
    /// </summary>
    [List(new string[] {"Value1Up","Value2Up","Value3Up","Value4Up","Value5Up","Value6Up","Value7Up","Value8Up","Value9Up","Value10Up"})]    
    public readonly int[]  ValuesUpTemp;
    /// <summary>
    /// Filled by CustomLoad, one entry per ValuesUpTemp element in the same order, so ValuesUp[i]
    /// is the growth for Values[i].
    /// </summary>
    public System.Collections.Generic.List<float> ValuesUp;
    /// <summary>
    /// The third argument matches the Effect1 column, whose string names the asset loaded from the
    /// shared effect bundle; Effect2Prefab and Effect3Prefab follow the same pattern with their own
    /// columns.
    /// </summary>
    [ResourceManagerNew.SharedAssetBundle(typeof(UnityEngine.GameObject), "effect.unity3d", "Effect1", true, 1)]
    public ResourceManagerNew.SharedAssetBundle.Resource Effect1Prefab;
    [ResourceManagerNew.SharedAssetBundle(typeof(UnityEngine.GameObject), "effect.unity3d", "Effect2", true, 1)]
    public ResourceManagerNew.SharedAssetBundle.Resource Effect2Prefab;
    [ResourceManagerNew.SharedAssetBundle(typeof(UnityEngine.GameObject), "effect.unity3d", "Effect3", true, 1)]
    public ResourceManagerNew.SharedAssetBundle.Resource Effect3Prefab;
    public Spine.Unity.SkeletonDataAsset SkeletonData;
    public Spine.Unity.SkeletonDataAsset SkeletonData2;
    public UnityEngine.Sprite UIImageSprite;
    public readonly DisposeType Dispose;
    internal string TypeName;

    /// <summary>
    /// Builds a new list on each call, so running it again replaces the old values instead of
    /// adding to them. Each raw value is multiplied by 0.01, so 25 becomes 0.25 and 200 becomes
    /// 2.0.
    /// </summary>
    public override void CustomLoad(System.Xml.XmlAttributeCollection attributes) {
      ValuesUp = new System.Collections.Generic.List<float>();
      foreach (int value in ValuesUpTemp) {
        ValuesUp.Add(value * 0.01f);
      }
    }
  }
  
  public class Skill : Metadata {
    [Key]
    public readonly int Id;
    [Text.TextTableAtt(TextCategory.Skill, "Id")]
    public readonly Text Name;
    [Text.TextTableAtt(TextCategory.SkillExplain, "Id")]
    public readonly Text Explain;
    [Text.TextTableAtt(TextCategory.SkillExplain2, "Id")]
    public readonly Text DetailExplain;
    public readonly int Overwrite;
    public readonly string IconImg;
    public readonly int SkillGrade;
    [TypeSpace("Skill")]
    public readonly System.Type Type;
    public readonly string MoveAni;
    public readonly string TargetMoveAni;
    public readonly int Per;
    [MultiPly(0.01f)]
    public readonly float CoolTime;
    public readonly ActiveType Active;
    public readonly int ActiveValue;
    public readonly int ActiveLimit;
    public readonly SkillUseGameType PvP;
    /// <summary>
    /// Distance, Radius, Damage and PushRate, like CoolTime, are stored as hundredths and scaled by
    /// 0.01 on load.
    /// </summary>
    [MultiPly(0.01f)]
    public readonly float Distance;
    public readonly TargetType Target;
    public readonly int Targetea;
    public readonly RangeType TargetRange;
    [MultiPly(0.01f)]
    public readonly float Radius;
    public readonly DamageCancelType DamageCancel;
    public readonly DamageType DamageType;
    [MultiPly(0.01f)]
    public readonly float Damage;
    public readonly ClassResistanceApplyType Compatibility;
    [MultiPly(0.01f)]
    public readonly float PushRate;
    [ResourceManagerNew.LoadResource]
    public readonly StatusEffect CasterBuff;
    [ResourceManagerNew.LoadResource]
    public readonly StatusEffect TargetBuff;
    public readonly int VariationType;
    public readonly string SpineAni;
    public readonly string CasterEffect;
    public readonly string TargetEffect;
    public readonly string EffectPack;
    public readonly string MainTargetEffect;
    /// <summary>
    /// These four arrays are set only in PostLoad from the matching group columns, and are null
    /// when the column starts with the "0" marker.
    /// </summary>
    public string[] InvokeInGroups;
    public string[] InvokeExGroups;
    public string[] InclusionGroups;
    public string[] ExceptGroups;
    /// <summary>
    /// Five numbered columns are gathered in order, Value1 first.
    /// </summary>
    [List(new string[] { "Value1", "Value2", "Value3", "Value4", "Value5" })]
    public readonly int[] Values;
    public readonly int Dial;
    /// <summary>
    /// The icon sprite is looked up in the skill icon bundle by the name held in IconImg.
    /// </summary>
    [ResourceManagerNew.AssetBundle("skill_icon.unity3d", "IconImg", true, 1)]
    public UnityEngine.Sprite IconImgSprite;
    [ResourceManagerNew.SharedAssetBundle(typeof(UnityEngine.GameObject), "skill_prefab.unity3d", "MoveAni", true, 1)]
    public ResourceManagerNew.SharedAssetBundle.Resource MoveAnimator;
    [ResourceManagerNew.SharedAssetBundle(typeof(UnityEngine.AnimationClip), "skill_animation.unity3d", "MoveAni", true, 1)]
    public ResourceManagerNew.SharedAssetBundle.Resource MoveAniAniClip;
    [ResourceManagerNew.SharedAssetBundle(typeof(UnityEngine.GameObject), "skill_prefab.unity3d", "TargetMoveAni", true, 1)]
    public ResourceManagerNew.SharedAssetBundle.Resource GrapAnimator;
    [ResourceManagerNew.SharedAssetBundle(typeof(UnityEngine.AnimationClip), "skill_animation.unity3d", "TargetMoveAni", true, 1)]
    public ResourceManagerNew.SharedAssetBundle.Resource GrapAni;
    [ResourceManagerNew.AssetBundle("effect.unity3d", "CasterEffect", true, 3)]
    public UnityEngine.GameObject CasterEffectPrefab;
    [ResourceManagerNew.AssetBundle("effect.unity3d", "TargetEffect", true, 3)]
    public UnityEngine.GameObject TargetEffectPrefab;
    [ResourceManagerNew.AssetBundle("effect.unity3d", "EffectPack", true, 3)]
    public UnityEngine.GameObject EffectPackPrefab;
    [ResourceManagerNew.AssetBundle("effect.unity3d", "MainTargetEffect", true, 3)]
    public UnityEngine.GameObject MainTargetEffectPrefab;

    public static void Unbind() {
    }

    /// <summary>
    /// All four group columns must be present in the row, because SetGruops reads each one's Value
    /// directly.
    /// </summary>
    public override void PostLoad(System.Xml.XmlAttributeCollection attributes) {
      SetGruops(attributes, "InvokeInGroup", out InvokeInGroups);
      SetGruops(attributes, "InvokeExGroup", out InvokeExGroups);
      SetGruops(attributes, "InclusionGroup", out InclusionGroups);
      SetGruops(attributes, "ExceptGroup", out ExceptGroups);
    }

    /// <summary>
    /// Splits the column text on commas, so "A,B" gives ["A","B"] and an empty string gives a
    /// single empty entry.
    /// </summary>
    private void SetGruops(System.Xml.XmlAttributeCollection attributes, string columnName, out string[] gruops) {
      string groupsText = attributes[columnName].Value;
      gruops = groupsText.Split(',');
      // Only the first entry is checked, so both "0" and "0,A" give null, meaning no groups.
      if (gruops[0] == "0")
        gruops = null;
    }
  }
}
