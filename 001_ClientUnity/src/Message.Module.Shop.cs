// Message classes that Client.Unity.Serializer reads and writes (the protobuf schema of
// the messages exchanged with the game server). Fields are numbered by the serializer.

namespace Message.Module.Shop
{
    /// <summary>
    /// Boost pairs an Id with a Result. Like every class here it derives from ProtoBuf.Extensible,
    /// which keeps fields this class does not declare. A message that is decoded and then
    /// re-encoded therefore does not drop them.
    /// </summary>
    public class Boost : global::ProtoBuf.Extensible
    {
        public int Id { get; set; }
        public global::Message.Module.Shop.Boost.ErrorCode Result { get; set; }
        /// <summary>
        /// Done = 0 is the only member and also the C# default, so a reply that omits Result
        /// decodes as Done.
        /// </summary>
        public enum ErrorCode
        {
            Done = 0,
        }
    }
    public class BuyCannon : global::ProtoBuf.Extensible
    {
        public global::Message.Module.Shop.BuyCannon.ErrorCode Result { get; set; }
        public enum ErrorCode
        {
            Done = 0,
        }
    }
    public class BuyDecoration : global::ProtoBuf.Extensible
    {
        public global::Message.Module.Shop.BuyDecoration.ErrorCode Result { get; set; }
        public int Id { get; set; }
        public enum ErrorCode
        {
            Done = 0,
            /// <summary>
            /// These enum numbers are what the serializer writes, so a member may be renamed but
            /// its number must not change or be reused, or the other side reads a different
            /// outcome.
            /// </summary>
            NotEnoughCurrency = 1,
        }
    }
    public class BuyMastTheme : global::ProtoBuf.Extensible
    {
        public global::Message.Module.Shop.BuyMastTheme.ErrorCode Result { get; set; }
        public int Id { get; set; }
        /// <summary>
        /// Currency has no initializer, so it stays null until assigned or decoded; check it before
        /// reading balances.
        /// </summary>
        public global::Schema.Data.Currency Currency { get; set; }
        public enum ErrorCode
        {
            Done = 0,
            NotEnoughGold = 1,
        }
    }
    public class BuyShip : global::ProtoBuf.Extensible
    {
        public int Id { get; set; }
        public global::Message.Module.Shop.BuyShip.ErrorCode Result { get; set; }
        public enum ErrorCode
        {
            Done = 0,
            NotEnoughCurrency = 1,
        }
    }
    public class BuyShopItem : global::ProtoBuf.Extensible
    {
        public global::Message.Module.Shop.BuyShopItem.ErrorCode Result { get; set; }
        public int Id { get; set; }
        public global::Schema.Data.Currency Currency { get; set; }
        public enum ErrorCode
        {
            Done = 0,
            /// <summary>
            /// This has the same number 1 as NotEnoughCurrency in BuyShip, but the nested enums are
            /// distinct types, so comparing them needs a cast.
            /// </summary>
            ErrorNotEnoughCurrency = 1,
        }
    }
    public class ChangeName : global::ProtoBuf.Extensible
    {
        public string Name { get; set; }
        public global::Message.Module.Shop.ChangeName.ErrorCode Result { get; set; }
        public enum ErrorCode
        {
            Done = 0,
            NotEnoughCurrency = 1,
        }
    }
    public class DailyRewardTimeLeap : global::ProtoBuf.Extensible
    {
        public global::Message.Module.Shop.DailyRewardTimeLeap.ErrorCode Result { get; set; }
        /// <summary>
        /// Rewards starts as an empty list, so it is never null after construction. protobuf-net
        /// adds decoded items to the existing list, so decoding twice into one instance appends
        /// rather than replaces.
        /// </summary>
        public System.Collections.Generic.List<global::Schema.Data.Character> Rewards { get; set; } = new System.Collections.Generic.List<global::Schema.Data.Character>();
        public enum ErrorCode
        {
            Done = 0,
            NotEnoughCash = 1,
            AlreadyReceived = 2,
        }
    }
    public class PurchaseItem : global::ProtoBuf.Extensible
    {
        public global::Schema.Enums.Market.Type Market { get; set; }
        /// <summary>
        /// Infos holds free Key/Value string pairs and the list allows repeated keys, so a reader
        /// that builds a dictionary from it has to pick which entry wins.
        /// </summary>
        public System.Collections.Generic.List<global::Message.Module.Shop.PurchaseItem.Info> Infos { get; set; } = new System.Collections.Generic.List<global::Message.Module.Shop.PurchaseItem.Info>();
        public System.Collections.Generic.List<global::Schema.Data.Character> Rewards { get; set; } = new System.Collections.Generic.List<global::Schema.Data.Character>();
        /// <summary>
        /// Result uses the shared Schema.Enums.ErrorCode.Type rather than a nested ErrorCode enum
        /// like the other shop messages.
        /// </summary>
        public global::Schema.Enums.ErrorCode.Type Result { get; set; }
        public global::Schema.Data.Currency Currency { get; set; }
        public class Info : global::ProtoBuf.Extensible
        {
            public string Key { get; set; }
            public string Value { get; set; }
        }
    }
    public class RetryBoost : global::ProtoBuf.Extensible
    {
        public global::Message.Module.Shop.RetryBoost.ErrorCode Result { get; set; }
        public global::Schema.Data.Currency Currency { get; set; }
        public global::Schema.Data.Character NewCharacter { get; set; }
        /// <summary>
        /// DeleteCharacter is a plain int, so an unset value and 0 decode alike.
        /// </summary>
        public int DeleteCharacter { get; set; }
        public System.Collections.Generic.List<global::Schema.Data.RetryBoost> Retries { get; set; } = new System.Collections.Generic.List<global::Schema.Data.RetryBoost>();
        public enum ErrorCode
        {
            Done = 0,
            /// <summary>
            /// No member takes 1, and Max sits at 99; keep the gap and these numbers as they are,
            /// since they are the values sent.
            /// </summary>
            NotExist = 2,
            AlreadyMax = 3,
            Reach = 4,
            OutofRetry = 5,
            NotRetry = 6,
            NotExistFriend = 7,
            InvalidSlot = 8,
            Max = 99,
        }
    }
    public class ReviveCollection : global::ProtoBuf.Extensible
    {
        public int Id { get; set; }
        public global::Message.Module.Shop.ReviveCollection.ErrorCode Result { get; set; }
        public global::Schema.Data.Currency Currency { get; set; }
        public global::Schema.Data.Character Character { get; set; }
        public enum ErrorCode
        {
            Done = 0,
            NotItem = 1,
            NotReward = 2,
            Reach = 3,
            InvalidSlot = 4,
            Max = 99,
        }
    }
}
