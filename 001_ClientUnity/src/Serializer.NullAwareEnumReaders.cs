/*
 * Lets enum values be read through one uniform signature that takes an object and a ProtoReader.
 * Each static method handles exactly one enum type. It unboxes the incoming value to that enum, or
 * uses the enum's zero value when the value is null. It then passes that enum and the reader to
 * the Read overload bound by the enum's static type. The result is handed back typed as object, so
 * every method here fits the same delegate shape whatever enum it serves. The methods keep no
 * fields and share no state, so they can be called in any order and on any reader.
 */
using ProtoBuf;
using ProtoBuf.Meta;

namespace Client.Unity
{
    public sealed partial class Serializer : TypeModel
    {
        // The null-aware readers that Deserialize calls for the enum keys, as _5 and the others.
        internal static object _69(object value, ProtoReader source)
        {
            // A boxed enum is never null, so this test separates a supplied value from an absent
            // one. Both branches still hand source to Read, so the reader is used either way.
            if (value != null)
            {
                // The cast unboxes the value and also decides, at compile time, which Read
                // overload is called. A boxed object of an unrelated type throws
                // InvalidCastException here, before Read runs.
                return Read((global::Message.Module.Play.GoldenRegionStart.ErrorCode)value, source);
            }
            // For a null value, default yields (GoldenRegionStart.ErrorCode)0 even when no member
            // is declared as zero, so Read always gets a concrete enum and never null.
            return Read(default(global::Message.Module.Play.GoldenRegionStart.ErrorCode), source);
        }
        /// <summary>
        /// Works like _69, but for GunpowerRecharge.ErrorCode: a null value reaches Read as
        /// (GunpowerRecharge.ErrorCode)0.
        /// </summary>
        internal static object _71(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Message.Module.Play.GunpowerRecharge.ErrorCode)value, source);
            }
            return Read(default(global::Message.Module.Play.GunpowerRecharge.ErrorCode), source);
        }
        /// <summary>
        /// Handles HgihkurdClear.ErrorCode. The cast must name this exact nested type, because
        /// casting to another message's ErrorCode would bind a different Read overload.
        /// </summary>
        internal static object _73(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Message.Module.Play.HgihkurdClear.ErrorCode)value, source);
            }
            return Read(default(global::Message.Module.Play.HgihkurdClear.ErrorCode), source);
        }
        /// <summary>
        /// Handles HgihkurdStart.ErrorCode. A non-null value passes to Read with its numeric value
        /// unchanged; only the unboxing happens here.
        /// </summary>
        internal static object _75(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Message.Module.Play.HgihkurdStart.ErrorCode)value, source);
            }
            return Read(default(global::Message.Module.Play.HgihkurdStart.ErrorCode), source);
        }
        /// <summary>
        /// Handles RegionClear.ErrorCode. For example, a null value becomes
        /// (RegionClear.ErrorCode)0, and that zero is what Read receives alongside source.
        /// </summary>
        internal static object _77(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Message.Module.Play.RegionClear.ErrorCode)value, source);
            }
            return Read(default(global::Message.Module.Play.RegionClear.ErrorCode), source);
        }
        /// <summary>
        /// Handles RegionExtensionClear.ErrorCode. The return is whatever Read yields, typed as
        /// object, so a caller wanting the enum must cast it back.
        /// </summary>
        internal static object _79(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Message.Module.Play.RegionExtensionClear.ErrorCode)value, source);
            }
            return Read(default(global::Message.Module.Play.RegionExtensionClear.ErrorCode), source);
        }
        /// <summary>
        /// Handles RegionExtensionStart.ErrorCode with logic identical to the Clear counterpart
        /// above; only the static type in the cast differs.
        /// </summary>
        internal static object _81(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Message.Module.Play.RegionExtensionStart.ErrorCode)value, source);
            }
            return Read(default(global::Message.Module.Play.RegionExtensionStart.ErrorCode), source);
        }
        /// <summary>
        /// Handles RegionStart.ErrorCode. No state survives between calls, so consecutive methods
        /// here can be given the same source.
        /// </summary>
        internal static object _83(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Message.Module.Play.RegionStart.ErrorCode)value, source);
            }
            return Read(default(global::Message.Module.Play.RegionStart.ErrorCode), source);
        }
        /// <summary>
        /// Handles TutorialNickName.ErrorCode. A null value yields the enum's zero rather than an
        /// exception, so a missing value does not by itself cause a failure in this method.
        /// </summary>
        internal static object _85(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Message.Module.Play.TutorialNickName.ErrorCode)value, source);
            }
            return Read(default(global::Message.Module.Play.TutorialNickName.ErrorCode), source);
        }
        /// <summary>
        /// Handles WorldPvPClear.ErrorCode. The source reader is passed on as given and is never
        /// tested for null here.
        /// </summary>
        internal static object _89(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Message.Module.Play.WorldPvPClear.ErrorCode)value, source);
            }
            return Read(default(global::Message.Module.Play.WorldPvPClear.ErrorCode), source);
        }
        /// <summary>
        /// WorldPvPClearEx.ErrorCode is a separate nested type from WorldPvPClear.ErrorCode, so it
        /// needs its own method and its own Read binding.
        /// </summary>
        internal static object _91(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Message.Module.Play.WorldPvPClearEx.ErrorCode)value, source);
            }
            return Read(default(global::Message.Module.Play.WorldPvPClearEx.ErrorCode), source);
        }
        /// <summary>
        /// Handles WorldPvPRevengeClear.ErrorCode. The null test is the only branch, so each call
        /// makes exactly one Read call.
        /// </summary>
        internal static object _93(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Message.Module.Play.WorldPvPRevengeClear.ErrorCode)value, source);
            }
            return Read(default(global::Message.Module.Play.WorldPvPRevengeClear.ErrorCode), source);
        }
        /// <summary>
        /// Handles WorldPvPRevengeStart.ErrorCode. The cast runs only after the null test, because
        /// unboxing a null reference to a value type would throw NullReferenceException.
        /// </summary>
        internal static object _95(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Message.Module.Play.WorldPvPRevengeStart.ErrorCode)value, source);
            }
            return Read(default(global::Message.Module.Play.WorldPvPRevengeStart.ErrorCode), source);
        }
        /// <summary>
        /// Handles WorldPvPStart.ErrorCode, the last of the Message.Module.Play enums. The Plunder
        /// error codes below follow the same pattern.
        /// </summary>
        internal static object _97(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Message.Module.Play.WorldPvPStart.ErrorCode)value, source);
            }
            return Read(default(global::Message.Module.Play.WorldPvPStart.ErrorCode), source);
        }
        /// <summary>
        /// Handles PlunderBuff.ErrorCode. A null value becomes (PlunderBuff.ErrorCode)0, which is a
        /// legal value for any enum even if no member declares it.
        /// </summary>
        internal static object _105(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Message.Module.Plunder.PlunderBuff.ErrorCode)value, source);
            }
            return Read(default(global::Message.Module.Plunder.PlunderBuff.ErrorCode), source);
        }
        /// <summary>
        /// Handles PlunderClear.ErrorCode. Overload resolution uses the cast's compile-time type,
        /// so the cast is what routes this value to the right Read.
        /// </summary>
        internal static object _107(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Message.Module.Plunder.PlunderClear.ErrorCode)value, source);
            }
            return Read(default(global::Message.Module.Plunder.PlunderClear.ErrorCode), source);
        }
        /// <summary>
        /// Handles PlunderStart.ErrorCode. Returning object lets this method share one signature
        /// with every other method in the class.
        /// </summary>
        internal static object _109(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Message.Module.Plunder.PlunderStart.ErrorCode)value, source);
            }
            return Read(default(global::Message.Module.Plunder.PlunderStart.ErrorCode), source);
        }
        /// <summary>
        /// Despite its short name, this cast targets Message.Module.Plunder.Search.ErrorCode
        /// specifically, not any other Search type.
        /// </summary>
        internal static object _111(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Message.Module.Plunder.Search.ErrorCode)value, source);
            }
            return Read(default(global::Message.Module.Plunder.Search.ErrorCode), source);
        }
        /// <summary>
        /// Handles TakeTreasure.ErrorCode and closes the Plunder group.
        /// </summary>
        internal static object _114(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Message.Module.Plunder.TakeTreasure.ErrorCode)value, source);
            }
            return Read(default(global::Message.Module.Plunder.TakeTreasure.ErrorCode), source);
        }
        /// <summary>
        /// Handles Port.AddTrainingSlot.ErrorCode and opens the largest group. Each Port enum has
        /// its own copy of the null-or-unbox steps.
        /// </summary>
        internal static object _117(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Message.Module.Port.AddTrainingSlot.ErrorCode)value, source);
            }
            return Read(default(global::Message.Module.Port.AddTrainingSlot.ErrorCode), source);
        }
        /// <summary>
        /// Handles AddTrapSlot.ErrorCode. For a null value, Read sees (AddTrapSlot.ErrorCode)0.
        /// </summary>
        internal static object _119(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Message.Module.Port.AddTrapSlot.ErrorCode)value, source);
            }
            return Read(default(global::Message.Module.Port.AddTrapSlot.ErrorCode), source);
        }
        /// <summary>
        /// Handles AssembleCard.ErrorCode. The incoming value is only read and never assigned, so
        /// the caller's object is left as it was.
        /// </summary>
        internal static object _121(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Message.Module.Port.AssembleCard.ErrorCode)value, source);
            }
            return Read(default(global::Message.Module.Port.AssembleCard.ErrorCode), source);
        }
        /// <summary>
        /// Handles Awake.ErrorCode. RollbackAwake.ErrorCode, further down, is a different type and
        /// has its own method.
        /// </summary>
        internal static object _123(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Message.Module.Port.Awake.ErrorCode)value, source);
            }
            return Read(default(global::Message.Module.Port.Awake.ErrorCode), source);
        }
        /// <summary>
        /// Handles CancelTrainingPirate.ErrorCode. The default branch makes the zero value the
        /// fallback whenever no value is supplied.
        /// </summary>
        internal static object _125(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Message.Module.Port.CancelTrainingPirate.ErrorCode)value, source);
            }
            return Read(default(global::Message.Module.Port.CancelTrainingPirate.ErrorCode), source);
        }
        /// <summary>
        /// Handles Combine.ErrorCode. CombineEx.ErrorCode, below, is a distinct type that this
        /// method does not handle.
        /// </summary>
        internal static object _127(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Message.Module.Port.Combine.ErrorCode)value, source);
            }
            return Read(default(global::Message.Module.Port.Combine.ErrorCode), source);
        }
        /// <summary>
        /// Handles CombineEx.ErrorCode. After unboxing, all work is left to Read, and its result is
        /// returned without change.
        /// </summary>
        internal static object _129(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Message.Module.Port.CombineEx.ErrorCode)value, source);
            }
            return Read(default(global::Message.Module.Port.CombineEx.ErrorCode), source);
        }
        /// <summary>
        /// Handles CompleteTrainingPirate.ErrorCode. It is one of four training-pirate error enums
        /// here (Cancel, Complete, Training, Update), each read by its own method.
        /// </summary>
        internal static object _131(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Message.Module.Port.CompleteTrainingPirate.ErrorCode)value, source);
            }
            return Read(default(global::Message.Module.Port.CompleteTrainingPirate.ErrorCode), source);
        }
        /// <summary>
        /// Handles EquipAccessory.ErrorCode. As with the other Equip methods, a null value reaches
        /// Read as the enum's zero.
        /// </summary>
        internal static object _137(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Message.Module.Port.EquipAccessory.ErrorCode)value, source);
            }
            return Read(default(global::Message.Module.Port.EquipAccessory.ErrorCode), source);
        }
        /// <summary>
        /// Handles EquipArmor.ErrorCode. A boxed object of an unrelated type makes the cast throw
        /// before Read is reached.
        /// </summary>
        internal static object _139(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Message.Module.Port.EquipArmor.ErrorCode)value, source);
            }
            return Read(default(global::Message.Module.Port.EquipArmor.ErrorCode), source);
        }
        /// <summary>
        /// Handles EquipEvolution.ErrorCode. It is distinct from Evolution.ErrorCode and
        /// EvolutionEx.ErrorCode, which each have their own method below.
        /// </summary>
        internal static object _141(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Message.Module.Port.EquipEvolution.ErrorCode)value, source);
            }
            return Read(default(global::Message.Module.Port.EquipEvolution.ErrorCode), source);
        }
        /// <summary>
        /// Handles EquipSkin.ErrorCode. A boxed value is passed on with no range check here, so an
        /// undeclared number still reaches Read.
        /// </summary>
        internal static object _143(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Message.Module.Port.EquipSkin.ErrorCode)value, source);
            }
            return Read(default(global::Message.Module.Port.EquipSkin.ErrorCode), source);
        }
        /// <summary>
        /// Handles EquipWeapon.ErrorCode, the last of the Equip series.
        /// </summary>
        internal static object _145(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Message.Module.Port.EquipWeapon.ErrorCode)value, source);
            }
            return Read(default(global::Message.Module.Port.EquipWeapon.ErrorCode), source);
        }
        /// <summary>
        /// Handles Evolution.ErrorCode. The null test keeps the unbox from throwing
        /// NullReferenceException.
        /// </summary>
        internal static object _147(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Message.Module.Port.Evolution.ErrorCode)value, source);
            }
            return Read(default(global::Message.Module.Port.Evolution.ErrorCode), source);
        }
        /// <summary>
        /// Handles EvolutionEx.ErrorCode with the same steps, bound to the EvolutionEx overload of
        /// Read.
        /// </summary>
        internal static object _149(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Message.Module.Port.EvolutionEx.ErrorCode)value, source);
            }
            return Read(default(global::Message.Module.Port.EvolutionEx.ErrorCode), source);
        }
        /// <summary>
        /// Handles FirePirates.ErrorCode. This method neither advances nor inspects source; it only
        /// forwards it.
        /// </summary>
        internal static object _151(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Message.Module.Port.FirePirates.ErrorCode)value, source);
            }
            return Read(default(global::Message.Module.Port.FirePirates.ErrorCode), source);
        }
        /// <summary>
        /// Handles LearnShipSkill.ErrorCode. A null value maps to (LearnShipSkill.ErrorCode)0.
        /// </summary>
        internal static object _153(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Message.Module.Port.LearnShipSkill.ErrorCode)value, source);
            }
            return Read(default(global::Message.Module.Port.LearnShipSkill.ErrorCode), source);
        }
        /// <summary>
        /// Handles RefreshTrapSlot.ErrorCode, whose enum is separate from AddTrapSlot.ErrorCode and
        /// UpgradeTrap.ErrorCode.
        /// </summary>
        internal static object _156(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Message.Module.Port.RefreshTrapSlot.ErrorCode)value, source);
            }
            return Read(default(global::Message.Module.Port.RefreshTrapSlot.ErrorCode), source);
        }
        /// <summary>
        /// Handles RollbackAwake.ErrorCode. It is the counterpart of the Awake.ErrorCode method
        /// above, with identical logic.
        /// </summary>
        internal static object _158(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Message.Module.Port.RollbackAwake.ErrorCode)value, source);
            }
            return Read(default(global::Message.Module.Port.RollbackAwake.ErrorCode), source);
        }
        /// <summary>
        /// Handles SaveShip.ErrorCode. SaveShips.ErrorCode, just below, is a different type despite
        /// the similar name.
        /// </summary>
        internal static object _160(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Message.Module.Port.SaveShip.ErrorCode)value, source);
            }
            return Read(default(global::Message.Module.Port.SaveShip.ErrorCode), source);
        }
        /// <summary>
        /// Handles SaveShips.ErrorCode. Read's result is returned as object, so it fits the shared
        /// signature.
        /// </summary>
        internal static object _162(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Message.Module.Port.SaveShips.ErrorCode)value, source);
            }
            return Read(default(global::Message.Module.Port.SaveShips.ErrorCode), source);
        }
        /// <summary>
        /// Handles SelectPreset.ErrorCode. Both branches call Read, so the reader is used whether
        /// or not a value was supplied.
        /// </summary>
        internal static object _164(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Message.Module.Port.SelectPreset.ErrorCode)value, source);
            }
            return Read(default(global::Message.Module.Port.SelectPreset.ErrorCode), source);
        }
        /// <summary>
        /// Handles TrainingPirate.ErrorCode. A null value is replaced by the zero
        /// TrainingPirate.ErrorCode before the call.
        /// </summary>
        internal static object _167(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Message.Module.Port.TrainingPirate.ErrorCode)value, source);
            }
            return Read(default(global::Message.Module.Port.TrainingPirate.ErrorCode), source);
        }
        /// <summary>
        /// Handles UnequipItem.ErrorCode. A null value is read as the zero UnequipItem.ErrorCode.
        /// </summary>
        internal static object _170(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Message.Module.Port.UnequipItem.ErrorCode)value, source);
            }
            return Read(default(global::Message.Module.Port.UnequipItem.ErrorCode), source);
        }
        /// <summary>
        /// Handles UpdateTrainingPirate.ErrorCode, the last of the four training-pirate enums.
        /// </summary>
        internal static object _172(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Message.Module.Port.UpdateTrainingPirate.ErrorCode)value, source);
            }
            return Read(default(global::Message.Module.Port.UpdateTrainingPirate.ErrorCode), source);
        }
        /// <summary>
        /// Handles UpgradeCannon.ErrorCode. The Upgrade methods that follow (TrainingSlot, Trap)
        /// repeat the same steps.
        /// </summary>
        internal static object _174(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Message.Module.Port.UpgradeCannon.ErrorCode)value, source);
            }
            return Read(default(global::Message.Module.Port.UpgradeCannon.ErrorCode), source);
        }
        /// <summary>
        /// Handles UpgradeTrainingSlot.ErrorCode, which is separate from AddTrainingSlot.ErrorCode
        /// above.
        /// </summary>
        internal static object _176(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Message.Module.Port.UpgradeTrainingSlot.ErrorCode)value, source);
            }
            return Read(default(global::Message.Module.Port.UpgradeTrainingSlot.ErrorCode), source);
        }
        /// <summary>
        /// Handles UpgradeTrap.ErrorCode. Null maps to (UpgradeTrap.ErrorCode)0.
        /// </summary>
        internal static object _178(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Message.Module.Port.UpgradeTrap.ErrorCode)value, source);
            }
            return Read(default(global::Message.Module.Port.UpgradeTrap.ErrorCode), source);
        }
        /// <summary>
        /// Handles UseBoostItem.ErrorCode. The Use methods (Boost, Box, Exp, RandomBox, SkillBook)
        /// differ only in the enum type they cast to.
        /// </summary>
        internal static object _180(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Message.Module.Port.UseBoostItem.ErrorCode)value, source);
            }
            return Read(default(global::Message.Module.Port.UseBoostItem.ErrorCode), source);
        }
        /// <summary>
        /// Handles UseBoxItem.ErrorCode. UseRandomBoxItem.ErrorCode has a separate method below.
        /// </summary>
        internal static object _182(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Message.Module.Port.UseBoxItem.ErrorCode)value, source);
            }
            return Read(default(global::Message.Module.Port.UseBoxItem.ErrorCode), source);
        }
        /// <summary>
        /// Handles UseExpItem.ErrorCode with the same null-or-unbox steps.
        /// </summary>
        internal static object _184(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Message.Module.Port.UseExpItem.ErrorCode)value, source);
            }
            return Read(default(global::Message.Module.Port.UseExpItem.ErrorCode), source);
        }
        /// <summary>
        /// Handles UseRandomBoxItem.ErrorCode. A null value becomes its zero before Read.
        /// </summary>
        internal static object _186(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Message.Module.Port.UseRandomBoxItem.ErrorCode)value, source);
            }
            return Read(default(global::Message.Module.Port.UseRandomBoxItem.ErrorCode), source);
        }
        /// <summary>
        /// Handles UseSkillBook.ErrorCode, the last Port entry.
        /// </summary>
        internal static object _188(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Message.Module.Port.UseSkillBook.ErrorCode)value, source);
            }
            return Read(default(global::Message.Module.Port.UseSkillBook.ErrorCode), source);
        }
        /// <summary>
        /// Handles PostBox.OpenMail.ErrorCode, the only PostBox enum read in this class.
        /// </summary>
        internal static object _192(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Message.Module.PostBox.OpenMail.ErrorCode)value, source);
            }
            return Read(default(global::Message.Module.PostBox.OpenMail.ErrorCode), source);
        }
        /// <summary>
        /// Handles Shop.Boost.ErrorCode. It is distinct from Schema.Enums.Boost.Type, which has its
        /// own method in the schema group.
        /// </summary>
        internal static object _195(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Message.Module.Shop.Boost.ErrorCode)value, source);
            }
            return Read(default(global::Message.Module.Shop.Boost.ErrorCode), source);
        }
        /// <summary>
        /// Handles BuyCannon.ErrorCode. It is unrelated, as a type, to UpgradeCannon.ErrorCode in
        /// the Port group.
        /// </summary>
        internal static object _197(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Message.Module.Shop.BuyCannon.ErrorCode)value, source);
            }
            return Read(default(global::Message.Module.Shop.BuyCannon.ErrorCode), source);
        }
        /// <summary>
        /// Handles BuyDecoration.ErrorCode. A null value reaches Read as
        /// (BuyDecoration.ErrorCode)0.
        /// </summary>
        internal static object _199(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Message.Module.Shop.BuyDecoration.ErrorCode)value, source);
            }
            return Read(default(global::Message.Module.Shop.BuyDecoration.ErrorCode), source);
        }
        /// <summary>
        /// Handles BuyMastTheme.ErrorCode with the same two-branch shape.
        /// </summary>
        internal static object _201(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Message.Module.Shop.BuyMastTheme.ErrorCode)value, source);
            }
            return Read(default(global::Message.Module.Shop.BuyMastTheme.ErrorCode), source);
        }
        /// <summary>
        /// Handles BuyShip.ErrorCode. The cast binds the BuyShip overload of Read.
        /// </summary>
        internal static object _203(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Message.Module.Shop.BuyShip.ErrorCode)value, source);
            }
            return Read(default(global::Message.Module.Shop.BuyShip.ErrorCode), source);
        }
        /// <summary>
        /// Handles BuyShopItem.ErrorCode, the last of the Buy series.
        /// </summary>
        internal static object _205(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Message.Module.Shop.BuyShopItem.ErrorCode)value, source);
            }
            return Read(default(global::Message.Module.Shop.BuyShopItem.ErrorCode), source);
        }
        /// <summary>
        /// Handles ChangeName.ErrorCode. A null value uses the enum's zero, not a named member.
        /// </summary>
        internal static object _207(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Message.Module.Shop.ChangeName.ErrorCode)value, source);
            }
            return Read(default(global::Message.Module.Shop.ChangeName.ErrorCode), source);
        }
        /// <summary>
        /// Handles DailyRewardTimeLeap.ErrorCode. Each call makes exactly one Read call.
        /// </summary>
        internal static object _209(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Message.Module.Shop.DailyRewardTimeLeap.ErrorCode)value, source);
            }
            return Read(default(global::Message.Module.Shop.DailyRewardTimeLeap.ErrorCode), source);
        }
        /// <summary>
        /// Handles RetryBoost.ErrorCode, which is separate from Shop.Boost.ErrorCode above.
        /// </summary>
        internal static object _213(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Message.Module.Shop.RetryBoost.ErrorCode)value, source);
            }
            return Read(default(global::Message.Module.Shop.RetryBoost.ErrorCode), source);
        }
        /// <summary>
        /// Handles ReviveCollection.ErrorCode and closes the Shop group.
        /// </summary>
        internal static object _215(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Message.Module.Shop.ReviveCollection.ErrorCode)value, source);
            }
            return Read(default(global::Message.Module.Shop.ReviveCollection.ErrorCode), source);
        }
        /// <summary>
        /// Handles Social.AddFirend.ErrorCode, using the type name exactly as declared.
        /// </summary>
        internal static object _217(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Message.Module.Social.AddFirend.ErrorCode)value, source);
            }
            return Read(default(global::Message.Module.Social.AddFirend.ErrorCode), source);
        }
        /// <summary>
        /// Handles Social.RemoveFirend.ErrorCode, the counterpart of AddFirend with identical
        /// logic.
        /// </summary>
        internal static object _221(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Message.Module.Social.RemoveFirend.ErrorCode)value, source);
            }
            return Read(default(global::Message.Module.Social.RemoveFirend.ErrorCode), source);
        }
        /// <summary>
        /// Handles Synchronize.Chat.ErrorCode. It is distinct from Schema.Enums.Chat.Type, which is
        /// read by _344.
        /// </summary>
        internal static object _229(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Message.Module.Synchronize.Chat.ErrorCode)value, source);
            }
            return Read(default(global::Message.Module.Synchronize.Chat.ErrorCode), source);
        }
        /// <summary>
        /// Handles PackageReward.ErrorCode. A null value becomes (PackageReward.ErrorCode)0.
        /// </summary>
        internal static object _245(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Message.Module.Synchronize.PackageReward.ErrorCode)value, source);
            }
            return Read(default(global::Message.Module.Synchronize.PackageReward.ErrorCode), source);
        }
        /// <summary>
        /// Handles RewardAchievement.ErrorCode and opens the Reward series of Synchronize enums.
        /// </summary>
        internal static object _256(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Message.Module.Synchronize.RewardAchievement.ErrorCode)value, source);
            }
            return Read(default(global::Message.Module.Synchronize.RewardAchievement.ErrorCode), source);
        }
        /// <summary>
        /// Handles RewardAds.ErrorCode. It is separate from Schema.Enums.Ads.Type.
        /// </summary>
        internal static object _258(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Message.Module.Synchronize.RewardAds.ErrorCode)value, source);
            }
            return Read(default(global::Message.Module.Synchronize.RewardAds.ErrorCode), source);
        }
        /// <summary>
        /// Handles RewardCoupon.ErrorCode with the same unbox-or-default step.
        /// </summary>
        internal static object _260(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Message.Module.Synchronize.RewardCoupon.ErrorCode)value, source);
            }
            return Read(default(global::Message.Module.Synchronize.RewardCoupon.ErrorCode), source);
        }
        /// <summary>
        /// Handles RewardMission.ErrorCode, which is a different type from the Mission enums in the
        /// schema group.
        /// </summary>
        internal static object _263(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Message.Module.Synchronize.RewardMission.ErrorCode)value, source);
            }
            return Read(default(global::Message.Module.Synchronize.RewardMission.ErrorCode), source);
        }
        /// <summary>
        /// Handles RewardStars.ErrorCode, the last of the Reward series.
        /// </summary>
        internal static object _265(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Message.Module.Synchronize.RewardStars.ErrorCode)value, source);
            }
            return Read(default(global::Message.Module.Synchronize.RewardStars.ErrorCode), source);
        }
        /// <summary>
        /// Handles Tool.CreateCharacter.ErrorCode, the only Tool enum here.
        /// </summary>
        internal static object _274(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Message.Module.Tool.CreateCharacter.ErrorCode)value, source);
            }
            return Read(default(global::Message.Module.Tool.CreateCharacter.ErrorCode), source);
        }
        /// <summary>
        /// Handles WorldMap.RegionRefresh.ErrorCode, the last Message.Module enum. The methods
        /// below serve Schema.Enums types instead.
        /// </summary>
        internal static object _294(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Message.Module.WorldMap.RegionRefresh.ErrorCode)value, source);
            }
            return Read(default(global::Message.Module.WorldMap.RegionRefresh.ErrorCode), source);
        }
        /// <summary>
        /// Handles Schema.Enums.Accessory.Type and opens the schema group, where the enum in each
        /// container is mostly named Type rather than ErrorCode.
        /// </summary>
        internal static object _328(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Schema.Enums.Accessory.Type)value, source);
            }
            return Read(default(global::Schema.Enums.Accessory.Type), source);
        }
        /// <summary>
        /// Handles Achievement.Type. AchievementAction.Type, next, is separate.
        /// </summary>
        internal static object _330(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Schema.Enums.Achievement.Type)value, source);
            }
            return Read(default(global::Schema.Enums.Achievement.Type), source);
        }
        /// <summary>
        /// Handles AchievementAction.Type. A null value is read as its zero.
        /// </summary>
        internal static object _332(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Schema.Enums.AchievementAction.Type)value, source);
            }
            return Read(default(global::Schema.Enums.AchievementAction.Type), source);
        }
        /// <summary>
        /// Handles Ads.Type with the same two branches.
        /// </summary>
        internal static object _334(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Schema.Enums.Ads.Type)value, source);
            }
            return Read(default(global::Schema.Enums.Ads.Type), source);
        }
        /// <summary>
        /// Handles Boon.Type. The cast fixes the Read overload.
        /// </summary>
        internal static object _336(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Schema.Enums.Boon.Type)value, source);
            }
            return Read(default(global::Schema.Enums.Boon.Type), source);
        }
        /// <summary>
        /// Handles Schema.Enums.Boost.Type, not Shop.Boost.ErrorCode.
        /// </summary>
        internal static object _338(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Schema.Enums.Boost.Type)value, source);
            }
            return Read(default(global::Schema.Enums.Boost.Type), source);
        }
        /// <summary>
        /// Handles Box.Type. Null becomes (Box.Type)0.
        /// </summary>
        internal static object _340(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Schema.Enums.Box.Type)value, source);
            }
            return Read(default(global::Schema.Enums.Box.Type), source);
        }
        /// <summary>
        /// Handles CharType.Type with the same unbox-or-default step.
        /// </summary>
        internal static object _342(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Schema.Enums.CharType.Type)value, source);
            }
            return Read(default(global::Schema.Enums.CharType.Type), source);
        }
        /// <summary>
        /// Handles Schema.Enums.Chat.Type, separate from the Synchronize.Chat error code.
        /// </summary>
        internal static object _344(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Schema.Enums.Chat.Type)value, source);
            }
            return Read(default(global::Schema.Enums.Chat.Type), source);
        }
        /// <summary>
        /// Handles Class.Type. A non-null value is unboxed and passed as is.
        /// </summary>
        internal static object _346(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Schema.Enums.Class.Type)value, source);
            }
            return Read(default(global::Schema.Enums.Class.Type), source);
        }
        /// <summary>
        /// Handles Currency.Type. A null value reaches Read as its zero.
        /// </summary>
        internal static object _348(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Schema.Enums.Currency.Type)value, source);
            }
            return Read(default(global::Schema.Enums.Currency.Type), source);
        }
        /// <summary>
        /// Handles Device.Type with identical logic.
        /// </summary>
        internal static object _350(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Schema.Enums.Device.Type)value, source);
            }
            return Read(default(global::Schema.Enums.Device.Type), source);
        }
        /// <summary>
        /// Handles Schema.Enums.ErrorCode.Type, a shared schema enum distinct from every
        /// per-message ErrorCode above.
        /// </summary>
        internal static object _352(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Schema.Enums.ErrorCode.Type)value, source);
            }
            return Read(default(global::Schema.Enums.ErrorCode.Type), source);
        }
        /// <summary>
        /// Handles Event.Type. The zero value is the fallback for null.
        /// </summary>
        internal static object _354(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Schema.Enums.Event.Type)value, source);
            }
            return Read(default(global::Schema.Enums.Event.Type), source);
        }
        /// <summary>
        /// Handles Grade.Type. GuildGrade.Type, next, is a separate enum.
        /// </summary>
        internal static object _356(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Schema.Enums.Grade.Type)value, source);
            }
            return Read(default(global::Schema.Enums.Grade.Type), source);
        }
        /// <summary>
        /// Handles GuildGrade.Type with the same shape.
        /// </summary>
        internal static object _358(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Schema.Enums.GuildGrade.Type)value, source);
            }
            return Read(default(global::Schema.Enums.GuildGrade.Type), source);
        }
        /// <summary>
        /// Handles Inventory.Type. Null becomes (Inventory.Type)0.
        /// </summary>
        internal static object _360(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Schema.Enums.Inventory.Type)value, source);
            }
            return Read(default(global::Schema.Enums.Inventory.Type), source);
        }
        /// <summary>
        /// Handles Log.Category. The Log container holds two enums, Category and Division, and each
        /// gets its own method.
        /// </summary>
        internal static object _362(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Schema.Enums.Log.Category)value, source);
            }
            return Read(default(global::Schema.Enums.Log.Category), source);
        }
        /// <summary>
        /// Handles Log.Division, the second enum in Log, read the same way.
        /// </summary>
        internal static object _363(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Schema.Enums.Log.Division)value, source);
            }
            return Read(default(global::Schema.Enums.Log.Division), source);
        }
        /// <summary>
        /// Handles Mail.Type. It is unrelated, as a type, to PostBox.OpenMail.ErrorCode.
        /// </summary>
        internal static object _365(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Schema.Enums.Mail.Type)value, source);
            }
            return Read(default(global::Schema.Enums.Mail.Type), source);
        }
        /// <summary>
        /// Handles Market.Type with the usual two branches.
        /// </summary>
        internal static object _367(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Schema.Enums.Market.Type)value, source);
            }
            return Read(default(global::Schema.Enums.Market.Type), source);
        }
        /// <summary>
        /// Handles Mission.Category. Like Log, Mission has two enums read by separate methods.
        /// </summary>
        internal static object _369(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Schema.Enums.Mission.Category)value, source);
            }
            return Read(default(global::Schema.Enums.Mission.Category), source);
        }
        /// <summary>
        /// Handles Mission.Type, the second Mission enum.
        /// </summary>
        internal static object _370(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Schema.Enums.Mission.Type)value, source);
            }
            return Read(default(global::Schema.Enums.Mission.Type), source);
        }
        /// <summary>
        /// Handles OS.Type. A null value is read as its zero.
        /// </summary>
        internal static object _372(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Schema.Enums.OS.Type)value, source);
            }
            return Read(default(global::Schema.Enums.OS.Type), source);
        }
        /// <summary>
        /// Handles Permission.Type with identical logic.
        /// </summary>
        internal static object _374(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Schema.Enums.Permission.Type)value, source);
            }
            return Read(default(global::Schema.Enums.Permission.Type), source);
        }
        /// <summary>
        /// Handles Platform.Type. The cast fixes the Read overload.
        /// </summary>
        internal static object _376(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Schema.Enums.Platform.Type)value, source);
            }
            return Read(default(global::Schema.Enums.Platform.Type), source);
        }
        /// <summary>
        /// Handles PlayMap.Type. Null becomes (PlayMap.Type)0.
        /// </summary>
        internal static object _378(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Schema.Enums.PlayMap.Type)value, source);
            }
            return Read(default(global::Schema.Enums.PlayMap.Type), source);
        }
        /// <summary>
        /// Handles Schema.Enums.Plunder.Type, separate from the Plunder message error codes.
        /// </summary>
        internal static object _380(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Schema.Enums.Plunder.Type)value, source);
            }
            return Read(default(global::Schema.Enums.Plunder.Type), source);
        }
        /// <summary>
        /// Handles Product.Type with the same unbox-or-default step.
        /// </summary>
        internal static object _382(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Schema.Enums.Product.Type)value, source);
            }
            return Read(default(global::Schema.Enums.Product.Type), source);
        }
        /// <summary>
        /// Handles PvP.Type. A non-null value is unboxed and passed to Read unchanged.
        /// </summary>
        internal static object _384(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Schema.Enums.PvP.Type)value, source);
            }
            return Read(default(global::Schema.Enums.PvP.Type), source);
        }
        /// <summary>
        /// Handles Quality.Type. It is separate from Grade.Type.
        /// </summary>
        internal static object _386(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Schema.Enums.Quality.Type)value, source);
            }
            return Read(default(global::Schema.Enums.Quality.Type), source);
        }
        /// <summary>
        /// Handles Ranking.Type with the usual two branches.
        /// </summary>
        internal static object _388(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Schema.Enums.Ranking.Type)value, source);
            }
            return Read(default(global::Schema.Enums.Ranking.Type), source);
        }
        /// <summary>
        /// Handles RegionEnemy.Type. A null value reaches Read as its zero.
        /// </summary>
        internal static object _390(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Schema.Enums.RegionEnemy.Type)value, source);
            }
            return Read(default(global::Schema.Enums.RegionEnemy.Type), source);
        }
        /// <summary>
        /// Handles RewardDaily.Type with identical logic.
        /// </summary>
        internal static object _392(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Schema.Enums.RewardDaily.Type)value, source);
            }
            return Read(default(global::Schema.Enums.RewardDaily.Type), source);
        }
        /// <summary>
        /// Handles Shop.LimitType. The Shop container holds LimitType and Type, and each is read by
        /// its own method.
        /// </summary>
        internal static object _394(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Schema.Enums.Shop.LimitType)value, source);
            }
            return Read(default(global::Schema.Enums.Shop.LimitType), source);
        }
        /// <summary>
        /// Handles Shop.Type, the second Shop enum.
        /// </summary>
        internal static object _395(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Schema.Enums.Shop.Type)value, source);
            }
            return Read(default(global::Schema.Enums.Shop.Type), source);
        }
        /// <summary>
        /// Handles Stance.Type, the last method here. A null value becomes (Stance.Type)0 before
        /// Read.
        /// </summary>
        internal static object _397(object value, ProtoReader source)
        {
            if (value != null)
            {
                return Read((global::Schema.Enums.Stance.Type)value, source);
            }
            return Read(default(global::Schema.Enums.Stance.Type), source);
        }
    }
}
