// Message classes that Client.Unity.Serializer reads and writes (the protobuf schema of
// the messages exchanged with the game server). Fields are numbered by the serializer.

namespace Message.Module.Port
{
    /// <summary>
    /// Returns a TrainingSlot and a Currency along with Result. UpgradeTrainingSlot uses the same
    /// three-code enum shape, but the two enums are distinct types.
    /// </summary>
    public class AddTrainingSlot : global::ProtoBuf.Extensible
    {
        public global::Schema.Data.TrainingSlot Slot { get; set; }
        public global::Schema.Data.Currency Currency { get; set; }
        public global::Message.Module.Port.AddTrainingSlot.ErrorCode Result { get; set; }
        public enum ErrorCode
        {
            Ok = 0,
            NotEnoughCurrency = 1,
            ErrorArgument = 2,
        }
    }
    public class AddTrapSlot : global::ProtoBuf.Extensible
    {
        /// <summary>
        /// Ok is the only member, so any nonzero value prints as a number. EquipSkin, Evolution,
        /// FirePirates, LearnShipSkill, RefreshTrapSlot, SaveShip, SaveShips, SelectPreset,
        /// UnequipItem, UpdateTrainingPirate, UseBoostItem, UseBoxItem, UseRandomBoxItem and
        /// UseSkillBook share this form.
        /// </summary>
        public global::Message.Module.Port.AddTrapSlot.ErrorCode Result { get; set; }
        public enum ErrorCode
        {
            Ok = 0,
        }
    }
    public class AssembleCard : global::ProtoBuf.Extensible
    {
        public global::Message.Module.Port.AssembleCard.ErrorCode Result { get; set; }
        /// <summary>
        /// No member has the value 1. Codes start at Banned = 2 and run to 9, with UnknownError at
        /// 99, so a cast of 1 yields a value with no name.
        /// </summary>
        public enum ErrorCode
        {
            Ok = 0,
            Banned = 2,
            SlotNotFound = 3,
            AlreadyAssembled = 4,
            CurNotExist = 5,
            CurInsufficient = 6,
            NotEnoughMaterial = 7,
            CardCountNotEnough = 8,
            WeMatchCombineError = 9,
            UnknownError = 99,
        }
    }
    public class Awake : global::ProtoBuf.Extensible
    {
        public int UID { get; set; }
        public global::Message.Module.Port.Awake.ErrorCode Result { get; set; }
        /// <summary>
        /// CurAwake and PreAwake are both reported, so a caller can compare the values before and
        /// after. Currency comes back beside them.
        /// </summary>
        public int CurAwake { get; set; }
        public int PreAwake { get; set; }
        public global::Schema.Data.Currency Currency { get; set; }
        /// <summary>
        /// As in AssembleCard, 1 is unnamed and Banned and SlotNotFound are 2 and 3. From 4 on the
        /// names differ, with AwakeEnd through AlreadyAwake taking 4 to 7.
        /// </summary>
        public enum ErrorCode
        {
            Ok = 0,
            Banned = 2,
            SlotNotFound = 3,
            AwakeEnd = 4,
            StampNotMatch = 5,
            CanTNotEnough = 6,
            AlreadyAwake = 7,
            UnknownError = 99,
        }
    }
    public class CancelTrainingPirate : global::ProtoBuf.Extensible
    {
        public int SlotUID { get; set; }
        public global::Schema.Data.Character Character { get; set; }
        public global::Message.Module.Port.CancelTrainingPirate.ErrorCode Result { get; set; }
        /// <summary>
        /// CombineEmpty is 2, after Fail at 1; a new instance reads as Ok.
        /// </summary>
        public enum ErrorCode
        {
            Ok = 0,
            Fail = 1,
            CombineEmpty = 2,
        }
    }
    public class Combine : global::ProtoBuf.Extensible
    {
        public int Rank { get; set; }
        public System.Collections.Generic.List<int> Materials { get; set; } = new System.Collections.Generic.List<int>();
        public global::Message.Module.Port.Combine.ErrorCode Result { get; set; }
        public global::Schema.Data.Currency Currency { get; set; }
        public global::Schema.Data.Character Character { get; set; }
        /// <summary>
        /// Two naming sets share this one enum. Unknown and Ok are both 0, so an unset Result
        /// equals Ok as well as Unknown. The Error* names run from 2 to 9, plus Failure at 99. The
        /// second set runs from NotBoth at 100 to UnknownError at 108. Similar names carry
        /// different numbers, for example ErrorNotEnoughCurrency 7 and NotEnoughCurrency 105, so a
        /// test for either must name both.
        /// </summary>
        public enum ErrorCode
        {
            Unknown = 0,
            ErrorArgument = 2,
            ErrorDisabled = 3,
            ErrorNotEnoughMaterial = 4,
            ErrorCantFindCharacter = 5,
            ErrorNotCombinable = 6,
            ErrorNotEnoughCurrency = 7,
            ErrorNotFoundMaterial = 8,
            ErrorAlreadyCharacter = 9,
            Failure = 99,
            Ok = 0,
            NotBoth = 100,
            UpgradePprKeyNotEnough = 101,
            MaterialsNotEnough = 102,
            WeRankNotValid = 103,
            CombineIngredientError = 104,
            NotEnoughCurrency = 105,
            AlreadyCombined = 106,
            MaterialsError = 107,
            UnknownError = 108,
        }
    }
    /// <summary>
    /// This enum has the same ten members and numbers as the first set of Combine.ErrorCode, but no
    /// Ok and nothing from 100 up. Casting a Combine code such as 105 into it gives a value with no
    /// name, and 0 reads only as Unknown.
    /// </summary>
    public class CombineEx : global::ProtoBuf.Extensible
    {
        public int Rank { get; set; }
        public System.Collections.Generic.List<int> Materials { get; set; } = new System.Collections.Generic.List<int>();
        public global::Message.Module.Port.CombineEx.ErrorCode Result { get; set; }
        public global::Schema.Data.Currency Currency { get; set; }
        public global::Schema.Data.Character Character { get; set; }
        public enum ErrorCode
        {
            Unknown = 0,
            ErrorArgument = 2,
            ErrorDisabled = 3,
            ErrorNotEnoughMaterial = 4,
            ErrorCantFindCharacter = 5,
            ErrorNotCombinable = 6,
            ErrorNotEnoughCurrency = 7,
            ErrorNotFoundMaterial = 8,
            ErrorAlreadyCharacter = 9,
            Failure = 99,
        }
    }
    public class CompleteTrainingPirate : global::ProtoBuf.Extensible
    {
        public int SlotUID { get; set; }
        public bool Premium { get; set; }
        public global::Schema.Data.Character Character { get; set; }
        public global::Message.Module.Port.CompleteTrainingPirate.ErrorCode Result { get; set; }
        /// <summary>
        /// The same names carry different numbers than in Combine.ErrorCode. ErrorArgument is 1 and
        /// ErrorAlreadyCharacter 2 here, against 2 and 9 there, and Failure is 3 rather than 99.
        /// </summary>
        public enum ErrorCode
        {
            Unknown = 0,
            ErrorArgument = 1,
            ErrorAlreadyCharacter = 2,
            Failure = 3,
        }
    }
    /// <summary>
    /// EnhanceLevel and ResultLevel are separate ints. Premium and ScrollCount sit beside TargetUID
    /// and ScrollUID.
    /// </summary>
    public class EnhanceAccessory : global::ProtoBuf.Extensible
    {
        public int TargetUID { get; set; }
        public int ScrollUID { get; set; }
        /// <summary>
        /// Result is typed as Schema.Enums.ErrorCode itself, not the nested .Type used by
        /// Authentication.CancelWithdraw and Withdraw.
        /// </summary>
        public global::Schema.Enums.ErrorCode Result { get; set; }
        public int EnhanceLevel { get; set; }
        public int ResultLevel { get; set; }
        public global::Schema.Data.Currency Currency { get; set; }
        public bool Premium { get; set; }
        public int ScrollCount { get; set; }
    }
    /// <summary>
    /// EnhanceArmor, EnhanceItem and EnhanceWeapon declare no properties, unlike EnhanceAccessory.
    /// </summary>
    public class EnhanceArmor : global::ProtoBuf.Extensible
    {
    }
    public class EnhanceItem : global::ProtoBuf.Extensible
    {
    }
    public class EnhanceWeapon : global::ProtoBuf.Extensible
    {
    }
    /// <summary>
    /// EquipAccessory, EquipArmor and EquipWeapon share one shape: CharacterUID, ItemUID and a
    /// Result. Their codes are Ok 0 and NotFound 2, with 1 unnamed.
    /// </summary>
    public class EquipAccessory : global::ProtoBuf.Extensible
    {
        public int CharacterUID { get; set; }
        public int ItemUID { get; set; }
        public global::Message.Module.Port.EquipAccessory.ErrorCode Result { get; set; }
        public enum ErrorCode
        {
            Ok = 0,
            NotFound = 2,
        }
    }
    public class EquipArmor : global::ProtoBuf.Extensible
    {
        public int CharacterUID { get; set; }
        public int ItemUID { get; set; }
        public global::Message.Module.Port.EquipArmor.ErrorCode Result { get; set; }
        public enum ErrorCode
        {
            Ok = 0,
            NotFound = 2,
        }
    }
    public class EquipEvolution : global::ProtoBuf.Extensible
    {
        public int SourceUID { get; set; }
        public int MaterialUID { get; set; }
        public global::Message.Module.Port.EquipEvolution.ErrorCode Result { get; set; }
        /// <summary>
        /// NotFound is declared before NotEnoughCurrency, but the values are set explicitly to 2
        /// and 1, so declaration order has no effect. EvolutionEx.ErrorCode uses the same
        /// numbering.
        /// </summary>
        public enum ErrorCode
        {
            Ok = 0,
            NotFound = 2,
            NotEnoughCurrency = 1,
        }
    }
    public class EquipSkin : global::ProtoBuf.Extensible
    {
        public global::Message.Module.Port.EquipSkin.ErrorCode Result { get; set; }
        public enum ErrorCode
        {
            Ok = 0,
        }
    }
    public class EquipWeapon : global::ProtoBuf.Extensible
    {
        public int CharacterUID { get; set; }
        public int ItemUID { get; set; }
        public global::Message.Module.Port.EquipWeapon.ErrorCode Result { get; set; }
        public enum ErrorCode
        {
            Ok = 0,
            NotFound = 2,
        }
    }
    public class Evolution : global::ProtoBuf.Extensible
    {
        public global::Message.Module.Port.Evolution.ErrorCode Result { get; set; }
        public enum ErrorCode
        {
            Ok = 0,
        }
    }
    public class EvolutionEx : global::ProtoBuf.Extensible
    {
        /// <summary>
        /// Type is a Schema.Enums.CharType.Type. UID and the Materials list, which starts empty,
        /// sit beside it.
        /// </summary>
        public global::Schema.Enums.CharType.Type Type { get; set; }
        public int UID { get; set; }
        public System.Collections.Generic.List<int> Materials { get; set; } = new System.Collections.Generic.List<int>();
        public global::Message.Module.Port.EvolutionEx.ErrorCode Result { get; set; }
        public enum ErrorCode
        {
            Ok = 0,
            NotFound = 2,
            NotEnoughCurrency = 1,
        }
    }
    public class FirePirates : global::ProtoBuf.Extensible
    {
        public global::Message.Module.Port.FirePirates.ErrorCode Result { get; set; }
        public enum ErrorCode
        {
            Ok = 0,
        }
    }
    public class LearnShipSkill : global::ProtoBuf.Extensible
    {
        public global::Message.Module.Port.LearnShipSkill.ErrorCode Result { get; set; }
        public enum ErrorCode
        {
            Ok = 0,
        }
    }
    /// <summary>
    /// Declares no properties.
    /// </summary>
    public class LoadWorldPvPReplay : global::ProtoBuf.Extensible
    {
    }
    public class RefreshTrapSlot : global::ProtoBuf.Extensible
    {
        public global::Message.Module.Port.RefreshTrapSlot.ErrorCode Result { get; set; }
        public enum ErrorCode
        {
            Ok = 0,
        }
    }
    public class RollbackAwake : global::ProtoBuf.Extensible
    {
        public int UID { get; set; }
        public global::Message.Module.Port.RollbackAwake.ErrorCode Result { get; set; }
        public enum ErrorCode
        {
            Ok = 0,
            NotFound = 2,
        }
    }
    public class SaveShip : global::ProtoBuf.Extensible
    {
        public global::Message.Module.Port.SaveShip.ErrorCode Result { get; set; }
        /// <summary>
        /// Carries a whole Schema.Data.Preset alongside Result, while SaveShips carries only a
        /// Result.
        /// </summary>
        public global::Schema.Data.Preset Preset { get; set; }
        public enum ErrorCode
        {
            Ok = 0,
        }
    }
    public class SaveShips : global::ProtoBuf.Extensible
    {
        public global::Message.Module.Port.SaveShips.ErrorCode Result { get; set; }
        public enum ErrorCode
        {
            Ok = 0,
        }
    }
    public class SelectPreset : global::ProtoBuf.Extensible
    {
        public global::Message.Module.Port.SelectPreset.ErrorCode Result { get; set; }
        /// <summary>
        /// Slot is an int, the same type as UserInfo.SelectedPresetSlot.
        /// </summary>
        public int Slot { get; set; }
        public enum ErrorCode
        {
            Ok = 0,
        }
    }
    /// <summary>
    /// Carries CharacterUID and the Favorite flag, with no Result.
    /// </summary>
    public class ToggleFavorite : global::ProtoBuf.Extensible
    {
        public int CharacterUID { get; set; }
        public bool Favorite { get; set; }
    }
    public class TrainingPirate : global::ProtoBuf.Extensible
    {
        public int SlotUID { get; set; }
        public int CharacterUID { get; set; }
        /// <summary>
        /// Slot holds a whole TrainingSlot beside the SlotUID and CharacterUID ints. ErrorArgument
        /// is 1 here, not 2 as in AddTrainingSlot.
        /// </summary>
        public global::Schema.Data.TrainingSlot Slot { get; set; }
        public global::Message.Module.Port.TrainingPirate.ErrorCode Result { get; set; }
        public enum ErrorCode
        {
            Ok = 0,
            ErrorArgument = 1,
        }
    }
    /// <summary>
    /// Declares no properties; its type alone identifies it.
    /// </summary>
    public class Transcendence : global::ProtoBuf.Extensible
    {
    }
    public class UnequipItem : global::ProtoBuf.Extensible
    {
        public global::Message.Module.Port.UnequipItem.ErrorCode Result { get; set; }
        public enum ErrorCode
        {
            Ok = 0,
        }
    }
    public class UpdateTrainingPirate : global::ProtoBuf.Extensible
    {
        public global::Message.Module.Port.UpdateTrainingPirate.ErrorCode Result { get; set; }
        public enum ErrorCode
        {
            Ok = 0,
        }
    }
    public class UpgradeCannon : global::ProtoBuf.Extensible
    {
        /// <summary>
        /// Accuracy, Impact and Power are ints, the same type as UserInfo's CannonAccuracy,
        /// CannonImpact and CannonPower.
        /// </summary>
        public int Accuracy { get; set; }
        public int Impact { get; set; }
        public int Power { get; set; }
        public global::Message.Module.Port.UpgradeCannon.ErrorCode Result { get; set; }
        public enum ErrorCode
        {
            Ok = 0,
            NotEnoughCurrency = 1,
        }
    }
    public class UpgradeTrainingSlot : global::ProtoBuf.Extensible
    {
        public int SlotUID { get; set; }
        public global::Schema.Data.TrainingSlot Slot { get; set; }
        public global::Schema.Data.Currency Currency { get; set; }
        public global::Message.Module.Port.UpgradeTrainingSlot.ErrorCode Result { get; set; }
        /// <summary>
        /// Uses the same numbers as AddTrainingSlot.ErrorCode: Ok 0, NotEnoughCurrency 1 and
        /// ErrorArgument 2.
        /// </summary>
        public enum ErrorCode
        {
            Ok = 0,
            NotEnoughCurrency = 1,
            ErrorArgument = 2,
        }
    }
    public class UpgradeTrap : global::ProtoBuf.Extensible
    {
        public int Id { get; set; }
        public global::Message.Module.Port.UpgradeTrap.ErrorCode Result { get; set; }
        /// <summary>
        /// NotEnoughCurrency is 1, as in UpgradeCannon and UpgradeTrainingSlot.
        /// </summary>
        public enum ErrorCode
        {
            Ok = 0,
            NotEnoughCurrency = 1,
        }
    }
    public class UseBoostItem : global::ProtoBuf.Extensible
    {
        public global::Message.Module.Port.UseBoostItem.ErrorCode Result { get; set; }
        public enum ErrorCode
        {
            Ok = 0,
        }
    }
    public class UseBoxItem : global::ProtoBuf.Extensible
    {
        public global::Message.Module.Port.UseBoxItem.ErrorCode Result { get; set; }
        public enum ErrorCode
        {
            Ok = 0,
        }
    }
    public class UseExpItem : global::ProtoBuf.Extensible
    {
        /// <summary>
        /// Uses the same CharacterUID and ItemUID pair as the Equip messages, and the same Ok 0 and
        /// NotFound 2 codes with 1 unnamed.
        /// </summary>
        public int CharacterUID { get; set; }
        public int ItemUID { get; set; }
        public global::Message.Module.Port.UseExpItem.ErrorCode Result { get; set; }
        public enum ErrorCode
        {
            Ok = 0,
            NotFound = 2,
        }
    }
    public class UseRandomBoxItem : global::ProtoBuf.Extensible
    {
        public global::Message.Module.Port.UseRandomBoxItem.ErrorCode Result { get; set; }
        public enum ErrorCode
        {
            Ok = 0,
        }
    }
    public class UseSkillBook : global::ProtoBuf.Extensible
    {
        public global::Message.Module.Port.UseSkillBook.ErrorCode Result { get; set; }
        public enum ErrorCode
        {
            Ok = 0,
        }
    }
}
