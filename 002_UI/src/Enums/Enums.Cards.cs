/*
 * Groups the game's enumerations into nested classes by area: card metadata, common shop and
 * mission values, in-game modes and map object placement. It also supplies the card filter tests,
 * where true means the card is culled. The DataFilter overload forwards each colour, All, Armor
 * and Accessory value to the ClassFilter overload, which reads only the card metadata's CharType
 * and Class. Favorite is the one case it handles itself, from the card's schema data.
 */
namespace Enums
{
    public class CardMeta
    {
        public enum ClassFilter
        {
            Red,
            Green,
            Blue,
            Gray,
            All,
            Armor,
            Accessory,
        }

        /// <summary>
        /// Same members in the same order as ClassFilter plus Favorite; the DataFilter overload
        /// maps them by name in its switch, not by numeric value.
        /// </summary>
        public enum DataFilter
        {
            Red,
            Green,
            Blue,
            Gray,
            All,
            Armor,
            Accessory,
            Favorite,
        }

        public enum ClassType
        { 
            Sword,
            Lance,
            Hammer,
            Normal,
            Pistol,
            Rifle,
            HeavyGun,
            Range,
            None
        }

        [System.Runtime.InteropServices.ComVisible(true)]
        public enum CardType
        {
            Pirate,
            Weapon,
            Armor,
            Accessory,
            Exp,
            Gold,
            Cash,
            MagicBeer,
            Rudder,
            Pack,
            Piece,
            Etc,
            Scroll,
            Box,
            RandomBox,
            SkillBook,
            Skin,
            Ticket,
            Unknown,
            /// <summary>
            /// None shares Unknown's underlying value, so the two compare equal and cannot be told
            /// apart at run time.
            /// </summary>
            None = Unknown,
        }

        /// <summary>
        /// With any filter other than All, a card whose type is not Weapon, Pirate, Armor or
        /// Accessory is culled at once, and All culls nothing. Each colour then culls Armor and
        /// Accessory and keeps only two classes: Red Sword and Pistol, Blue Rifle and Lance, Green
        /// Hammer and HeavyGun, Gray Normal and Range. For example, a Weapon with Class Lance is
        /// culled under Red but kept under Blue.
        /// </summary>
        public static bool IsCulledByFilter(ClassFilter filter, Metadata.Card metadata)
        {
            // 우선 필터되는 제외 카테고리랑 다른 필터?
            if(filter != ClassFilter.All && metadata.CharType != CardType.Weapon 
                && metadata.CharType != CardType.Pirate 
                && metadata.CharType != CardType.Armor
                && metadata.CharType != CardType.Accessory)
                return true;
                
            // All has no case here, so it reaches the final false once the first check is skipped.
            switch(filter)
            {
                case ClassFilter.Red:
                    if(metadata.CharType == CardType.Armor || metadata.CharType == CardType.Accessory)
                        return true;

                    if(metadata.Class != ClassType.Sword && metadata.Class != ClassType.Pistol)
                        return true;
                    break;
                case ClassFilter.Blue:
                    if(metadata.CharType == CardType.Armor || metadata.CharType == CardType.Accessory)
                        return true;

                    if(metadata.Class != ClassType.Rifle && metadata.Class != ClassType.Lance)
                        return true;
                    break;
                case ClassFilter.Green:
                    if(metadata.CharType == CardType.Armor || metadata.CharType == CardType.Accessory)
                        return true;

                    if(metadata.Class != ClassType.Hammer && metadata.Class != ClassType.HeavyGun)
                        return true;
                    break;
                case ClassFilter.Gray:
                    if(metadata.CharType == CardType.Armor || metadata.CharType == CardType.Accessory)
                        return true;

                    if(metadata.Class != ClassType.Normal && metadata.Class != ClassType.Range)
                        return true;
                    break;
                 // Armor and Accessory keep only their own card type and ignore Class entirely.
                 case ClassFilter.Armor:
                    if(metadata.CharType != CardType.Armor)
                        return true;
                    break;
                case ClassFilter.Accessory:
                    if(metadata.CharType != CardType.Accessory)
                        return true;
                    break;
            }

            return false;
        }

        /// <summary>
        /// Takes the full card data so that Favorite can read the schema flag; every other value is
        /// decided by the metadata alone.
        /// </summary>
        public static bool IsCulledByFilter(DataFilter filter, Data.Card data)
        {
            switch(filter)
            {
                case DataFilter.Red: return IsCulledByFilter(ClassFilter.Red, data.metadata);
                case DataFilter.Green: return IsCulledByFilter(ClassFilter.Green, data.metadata);
                case DataFilter.Blue: return IsCulledByFilter(ClassFilter.Blue, data.metadata);
                case DataFilter.Gray: return IsCulledByFilter(ClassFilter.Gray, data.metadata);
                case DataFilter.All: return IsCulledByFilter(ClassFilter.All, data.metadata);
                case DataFilter.Armor: return IsCulledByFilter(ClassFilter.Armor, data.metadata);
                case DataFilter.Accessory: return IsCulledByFilter(ClassFilter.Accessory, data.metadata);
                // Culls cards whose Favorite flag is false and skips the card type check, so a
                // favourite of any type, even Gold, is kept.
                case DataFilter.Favorite: return !data.schemadata.Favorite;
            }
            // Reached only for a value outside the declared members, and such a card is kept.
            return false;
        }

        public enum Stance {
            Melee,
            Range,
            Fly,
            Attack,
            Hp,
            Balance,
        }

        public enum CollectionType 
        {
            None,
            Pirate,
            Equip,
            Skin,
        }

        public enum InventoryType 
        {
            Pirate,
            Item,
            Other,
        }

        public enum Source 
        {
            Unknown,
            Server,
            Client,
        }

        public enum AI 
        {
            Stay,
            ReturnHome,
            Wander,
            Search,
            GoDesirePos,
            SearchAdvantage,
            Hover,
        }
    }

    public class Common 
    {
        public enum Market
        {
            None,
            AppStore,
            GooglePlay,
            NaverApp,
            ONEstore,
        }

        public enum LimitType
        {
            None,
            Account,
            Season,
            Month,
        }

        public enum MissionType 
        {
            Daily,
            Weekly,
            Monthly
        }

        public enum MissionCategory
        {
            WorldMapPvP,
            Colosseum,
            Evolution,
            WantedPoint,
            Compose,
            Region,
            Hgihkurd,
            GetPirate,
            GetWeapon,
            GetArmor,
            GetGold,
            Awake,
            Enhance,
            EvolutionItem,
            Card,
        }

        public enum Currency
        {
            None,
            Gold,
            Cash,
            Rudder,
            MagicBeer,
        }

        public enum Shop
        {
            None,
            Gold,
            MagicBeer,
            Rudder,
            Ticket,
            PirateInventory,
            ItemInventory,
            Cash,
            Card,

        }
    }

    public partial class Ingame
    {
        public enum GameMode
        {
            Tutorial,
            LogBook,
            RegionBattleNormal,
            RegionBattleExtension,
            RegionBattlePVP,
            RegionReplayPVP,
            Sail,
            Hgihkurd,
            PoleFishing,
            Colosseum,
            PlunderTreasure,
            PlunderSearch,
            PlunderFree,
            Ground,
            Arena,
            Unknown,
        }

        public enum Guide
        {
            Unknown,
	        BuyShip,
	        Colosseum,
	        Highkurd,
        }

        public enum MapType
        {
            Battle,
            Coin,
        }

        public enum FailType 
        {
            NotFail,
            Fail,
            NotEnoughGunpowder,
            NeedHire,
            NeedBoardPireates,
            NeedEquipWeapon,
            NeedUpgradeCannon,
            NeedLevelUp,
            NeedRankUp,
            NeedAwake,
            NeedEpicHire,
        }

        public enum CannonMode 
        {
            Normal,
            Point,
        }

        public enum Situation 
        {
            Landing,
            Kill,
        }
    }

    public class MapObj 
    {
        public enum DisposeType
        {
            Bottom,
            Side,
            Top,
            Link,
            Sky
        }
    }
}
