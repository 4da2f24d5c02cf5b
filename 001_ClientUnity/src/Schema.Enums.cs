// Message classes that Client.Unity.Serializer reads and writes (the protobuf schema of
// the messages exchanged with the game server). Fields are numbered by the serializer.

namespace Schema.Enums
{
    public class Accessory : global::ProtoBuf.Extensible
    {
        public enum Type
        {
            Accessory = 1,
            Sticker = 2,
            Icon = 3,
        }
    }
    public class Achievement : global::ProtoBuf.Extensible
    {
        public enum Type
        {
            AreasCompletedEasy = 0,
            AreasCompletedExpert = 1,
            AreasCompletedHard = 2,
            AreasCompletedImpossible = 3,
            AreasCompletedMedium = 4,
            AreaUnique1Caught = 5,
            AreaUnique1Completed = 6,
            AreaUnique2Caught = 7,
            AreaUnique2Completed = 8,
            AreaUnique3Caught = 9,
            AreaUnique3Completed = 10,
            AreaUnique4Caught = 11,
            AreaUnique4Completed = 12,
            BoonsSpent = 13,
            DungeonTrueSeenCount = 14,
            FighterTakedown = 15,
            FighterWipeout = 16,
            HardcoreAreasCompletedEasy = 17,
            HardcoreAreasCompletedExpert = 18,
            HardcoreAreasCompletedHard = 19,
            Compose_Composetime = 20,
            Drunken_Pirate_Dropcoin = 21,
            EquipItem_DiffOption = 22,
            Evolution_Count = 23,
        }
    }
    public class AchievementAction : global::ProtoBuf.Extensible
    {
        public enum Type
        {
            Register = 0,
            BeginAddBoon = 1,
            CompleteAddBoon = 2,
            GetAddBoonState = 3,
            AddOnlineTime = 4,
            FightInBattleTeam = 5,
            Add = 0,
            Divide = 6,
            Multiply = 7,
            NoOp = 8,
            Replace = 9,
            Subtract = 10,
        }
    }
    public class Ads : global::ProtoBuf.Extensible
    {
        public enum Type
        {
            AshleyChangeCostume = 0,
            BoxesChest = 1,
            BoxesWood = 2,
            SpellBook = 3,
            InstantStepReward = 4,
            Boon = 5,
        }
    }
    public class Boon : global::ProtoBuf.Extensible
    {
        public enum Type
        {
            AdvancedCarriage = 0,
            AdvancedGoldBack = 1,
            AdvancedLongLoad = 100,
            AdvancedTrustEase = 101,
            AdvancedTrustPotion = 102,
            AdvancedTrustRefresh = 103,
            EnergyClock = 200,
            EnergyGiftBoxCapacity = 201,
            EnergyGiftBoxCost = 202,
            EnergyGiftBoxRefreshSpeed = 300,
            LootAshleysPouch = 400,
            LootComplicitBonus = 500,
        }
    }
    public class Boost : global::ProtoBuf.Extensible
    {
        public enum Type
        {
            Clock = 0,
            Low = 1,
            None = 2,
            Select = 3,
            Ultimate = 4,
        }
    }
    public class Box : global::ProtoBuf.Extensible
    {
        public enum Type
        {
            Chest = 0,
            Standard = 1,
            Wood = 2,
        }
    }
    public class CharType : global::ProtoBuf.Extensible
    {
        public enum Type
        {
            Beggar = 0,
            BlyndFighter = 1,
            BlyndHero = 2,
            BlyndStealth = 3,
            Dog = 4,
            GhostBlue = 5,
            GhostMid = 6,
            GhostRed = 7,
            Gill = 8,
            GreenAffection = 9,
            GreenHex = 10,
            GreenPotion = 11,
            GreenWealth = 12,
            New = 13,
            Pest = 14,
            Sonja = 15,
            StrayFighter = 16,
            StrayHero = 17,
            StrayStealth = 18,
            None = 19,
            Max = 99,
            Hero = 100,
            PIRATE = 101,
        }
    }
    public class Chat : global::ProtoBuf.Extensible
    {
        public enum Type
        {
            Global = 0,
            One = 1,
            Notify = 2,
            All = 3,
            Guild = 4,
            World = 5,
        }
    }
    public class Class : global::ProtoBuf.Extensible
    {
        public enum Type
        {
            None = 0,
            Warrior = 1,
            Mage = 2,
            Archer = 3,
            Rogue = 4,
            Paladin = 5,
            Monk = 6,
        }
    }
    public class Currency : global::ProtoBuf.Extensible
    {
        public enum Type
        {
            Copper = 0,
            Gold = 1,
            Ms = 2,
            Seeds = 3,
            ActionPoints = 4,
            TrainingPoints = 5,
            RefundTickets = 6,
        }
    }
    public class Device : global::ProtoBuf.Extensible
    {
        public enum Type
        {
            ADeviceType = 0,
            BDeviceType = 1,
            CDeviceType = 2,
            DDeviceType = 3,
            UnknownDeviceType = 4,
        }
    }
    public class ErrorCode : global::ProtoBuf.Extensible
    {
        public enum Type
        {
            Success = 0,
            Failed = 1,
            ServerError = 100,
            ServerMaintenance = 101,
            KickOff = 102,
            InvalidKey = 103,
            RetryConnect = 104,
            SendMailCodeError = 105,
            AccountEmpty = 200,
            AccountAlreadyUse = 201,
            CreateAccountFailed = 202,
            PasswordLengthOver = 203,
            PasswordNotMath = 204,
            CodeIsNotMatch = 205,
            NotExistAccount = 1000,
            NotExistZen = 1001,
            ZenAllocateInvalid = 1002,
            ZenBaseInvalid = 1003,
            ZenAlreadyUse = 1004,
            NotExistCharacter = 1005,
            NotMatchedTokenValue = 1006,
            CharacterNameEmpty = 2000,
            CharacterNameContainedBan = 2001,
            CharacterNameAlreadyUsed = 2002,
            AlreadyAdded = 2003,
            NotExistStaticData = 3000,
            NotExistBase = 3001,
            NotMatchedGameVersion = 4000,
            BlockShop = 5000,
            PlayerNotEnoughMoney = 6000,
            PlayerNotEnoughCoin = 6001,
            NotImplement = 99999999,
            None = 0,
            Unknown = 100000000,
            ValidationUndefined = 100000001,
            ValidationUnknown = 100000002,
            ValidationFailed = 100000003,
            ValidationDuplicated = 100000004,
            ValidationExpired = 100000005,
            ValidationReplayed = 100000006,
            StoreUndefined = 100000007,
            StoreUnknown = 100000008,
            StoreUnavailable = 100000009,
            StoreNetwork = 100000010,
            StoreRateLimited = 100000011,
            StoreAlreadyOwned = 100000012,
            UnknownProduct = 100000013,
            UnknownCurrency = 100000014,
            UnknownBuy = 100000015,
            UnknownSale = 100000016,
            UnknownTimeSale = 100000017,
            UnknownStamina = 100000018,
            UnknownBoost = 100000019,
            AlreadySold = 100000020,
            AlreadyEvent = 100000021,
            AlreadyBought = 100000022,
            AlreadyFull = 100000023,
            LackCost = 100000024,
            LackCapacity = 100000025,
            NotOpen = 100000026,
            OutofStock = 100000027,
            Misconduct = 100000028,
            Doping = 100000029,
            ValidationMax = 100000030,
            OK = 100000031,
            ClientTooOld = 100000032,
            AccountNameIllegal = 100000033,
            AccountNameOccupied = 100000034,
            PasswordLengthWrong = 100000035,
            PasswordIllegal = 100000036,
            WrongAccount = 100000037,
            WrongPassword = 100000038,
            CharactorNameIllegal = 100000039,
            CharactorNameOccupied = 100000040,
            CharactorIdOccupied = 100000041,
            CharacterLimited = 100000042,
            PlayerIsBlocked = 100000043,
            LowGrade = 100000044,
            GuildNameIllegal = 100000045,
            GuildNameOccupied = 100000046,
            GuildAlreadyExists = 100000047,
            GuildIsFull = 100000048,
            GuildIsDisbanding = 100000049,
            GuildNeedLeader = 100000050,
            GuildCantEditSelf = 100000051,
            IsReported = 100000052,
            IsInBlackList = 100000053,
            IsAlreadyFriend = 100000054,
            FriendListIsFull = 100000055,
            BagIsFull = 100000056,
            ItemNotExists = 100000057,
            GoodsNotFound = 100000058,
            GoldNotEnough = 100000059,
            ProtocolError = 100000060,
            CouldNotConnect = 100000061,
            UnexpectedError = 100000062,
            Game_Param_Is_Empty = 100000063,
            Game_Param_Invalid = 100000064,
            Game_Not_In_Configure = 100000065,
            Game_Data_Is_Not_Exist = 100000066,
            Game_Request_Is_Limit = 100000067,
            Game_OutofLimit = 100000068,
            Http_Param_Is_Empty = 100000069,
            Http_Param_Is_Invalid = 100000070,
            Http_Threshold_Exceeded = 100000071,
            Http_Sign_Is_Invalid = 100000072,
            Http_KeyWord_Not_Support = 100000073,
            Http_Sytem_Exception = 100000074,
            Dictionary_Null = 100000075,
            Dictionary_Null_NickName = 100000076,
            Dictionary_Null_Currency = 100000077,
            Dictionary_Null_Character = 100000078,
            Dictionary_Null_BattleShip = 100000079,
            Dictionary_Null_Cannon = 100000080,
            Dictionary_Null_Skill = 100000081,
            Mail_Not_Exist = 100000082,
            Mail_Already_Reward = 100000083,
            Mail_Not_Withdraw = 100000084,
            Mail_Already_Withdraw = 100000085,
            Skill_Not_Exist = 100000086,
            Skill_Already_Learnt = 100000087,
            Cannon_Not_Exist = 100000088,
            Inventory_AlreadyHave = 100000089,
            Inventory_Capacity_Insufficient = 100000090,
            Inventory_Decoration_CapacityInsufficient = 100000091,
            Client_ForceUpgrade = 100000092,
            Complete = 100000093,
            ErrorCodeNotSet = 100000094,
            NotEnoughCash = 100000095,
            PcStoreReceiptVerifFail = 100000096,
            DeprecatedServerApiVersion = 100000097,
        }
    }
    public class Event : global::ProtoBuf.Extensible
    {
        public enum Type
        {
            Forward = 0,
            Spawn = 1,
            Attack = 2,
            Destroy = 3,
        }
    }
    public class Grade : global::ProtoBuf.Extensible
    {
        public enum Type
        {
            None = 0,
            Newbie = 1,
            Famous = 2,
            Great = 3,
            Hero = 4,
            Legend = 5,
            Myth = 6,
            God = 7,
            Mog = 8,
            Divine = 9,
        }
    }
    public class GuildGrade : global::ProtoBuf.Extensible
    {
        public enum Type
        {
            Shipowner = 0,
            Vice = 1,
            Chief = 2,
            Captain = 3,
            Productor = 4,
            Normal = 5,
            Member = 0,
            Supporter = 6,
            Director = 7,
            Manager = 8,
            ViceMaster = 9,
            Master = 10,
            Etc = 0,
            Jr = 11,
            Senior = 12,
            Staff = 13,
            _Invalid = 14,
            Chairman = 21,
            ViceChairman = 22,
            Officer = 23,
            Pirate = 24,
            NewPirate = 25,
            Captin = 21,
            DeputyCaptin = 22,
            FirstCommander = 23,
            Sailor = 24,
            FirstTroops = 25,
            Recruit = 26,
            GuildMaster = 21,
            SubGuildMaster = 22,
        }
    }
    public class Inventory : global::ProtoBuf.Extensible
    {
        public enum Type
        {
            Generate = 0,
            Use = 1,
            Equip = 2,
            Fee = 3,
        }
    }
    public class Log : global::ProtoBuf.Extensible
    {
        public enum Category
        {
            Army = 0,
            Attack = 1,
            Battle = 2,
            Board = 3,
            Building = 4,
            Buster = 5,
            Discovery = 6,
            Division = 7,
            End = 8,
            Guild = 9,
            GuildDonation = 10,
            GuildTransfer = 11,
            Invitation = 12,
            Lab = 13,
            Market = 14,
            Materials = 15,
            Military = 16,
            Promotion = 17,
            Reapply = 18,
            Refill = 19,
            Resource = 20,
            Royalty = 21,
            Science = 22,
            Shield = 23,
            Score = 24,
            Spy = 25,
            Start = 26,
            System = 27,
            Tutorial = 28,
            UserNotice = 29,
            Withdrawal = 30,
        }
        public enum Division
        {
            Regular = 0,
            Traning = 1,
            Guild = 2,
            Slave = 3,
            Elementary = 4,
            Middle = 5,
            High = 6,
            Univ = 7,
            Graduted = 8,
            Dismissed = 9,
            Equipment = 10,
            Expedition = 11,
            LongExpedition = 12,
        }
    }
    public class Mail : global::ProtoBuf.Extensible
    {
        public enum Type
        {
            Attack = 0,
            Defense = 1,
            Spy = 2,
            Normal = 3,
            PvP = 4,
        }
    }
    public class Market : global::ProtoBuf.Extensible
    {
        public enum Type
        {
            Google = 0,
            Apple = 1,
            Samsung = 2,
            OneStore = 3,
            OneAmazon = 4,
            Test = 999,
            Active = 0,
            Buy = 1000,
            Sell = 1001,
            Reservation = 1002,
            Auto = 1003,
            All = 1004,
            Huawei = 1005,
        }
    }
    public class Mission : global::ProtoBuf.Extensible
    {
        public enum Category
        {
            Chapter = 1,
            Control = 2,
            Event = 3,
            Guild = 4,
            Quest = 5,
            Tutorial = 6,
            Special = 7,
            Daily = 8,
            Robbery = 9,
            Arena = 10,
            Challenge = 11,
            Weak = 12,
            Hero = 13,
            Diminution = 14,
            Notice = 15,
        }
        public enum Type
        {
            Area = 0,
            Story = 1,
            Boss = 2,
            Settlement = 3,
        }
    }
    public class OS : global::ProtoBuf.Extensible
    {
        public enum Type
        {
            Android = 0,
            Iphone = 1,
            Ipad = 2,
            PC = 3,
            Other = 999,
        }
    }
    public class Permission : global::ProtoBuf.Extensible
    {
        public enum Type
        {
            Admin = 0,
            GameMaster = 1,
        }
    }
    public class Platform : global::ProtoBuf.Extensible
    {
        public enum Type
        {
            None = 0,
            IOS = 1,
            ANDROID = 2,
            MAC = 3,
            WIN = 4,
            FB = 5,
            GOOGLE = 6,
            TW = 7,
            Q = 8,
            KAKAO = 9,
            LINE = 10,
            GOLINE = 11,
            UNKNOWN = 999,
            BlackMarket = 0,
            GameMaster = 1000,
            Italk = 1001,
            Homepage = 1002,
            FreeGacha = 1003,
            NationBuilding = 1004,
            PlayMap = 1005,
            SOS = 1006,
            Main = 1007,
            Menu = 1008,
            Rank = 1009,
            Setting = 1010,
            Other = 1011,
            CLIENT_Android = 0,
            CLIENT_iOS = 1012,
            CLIENT_Editor = 1013,
            CLIENT_Linux = 1014,
            CLIENT_OSX = 1015,
            CLIENT_PS3 = 1016,
            CLIENT_PS4 = 1017,
            CLIENT_Web = 1018,
            CLIENT_Windows = 1019,
            CLIENT_XBOX360 = 1020,
            CLIENT_XboxOne = 1021,
            CLIENT_Wii_U = 1022,
            SERVER = 1023,
            Unknown = 0,
            Android = 1024,
            iOS = 1025,
            Web = 1026,
            OSX = 1027,
            Win = 1028,
            Global = 1029,
            Local = 1030,
            Tester_1 = 1031,
            QA = 1032,
            Dev = 1033,
            Cp = 1034,
            Default = 1035,
            DeviceID = 1036,
            Facebook = 1037,
            Google = 1038,
            Stove = 1039,
            Instagram = 1040,
        }
    }
    public class PlayMap : global::ProtoBuf.Extensible
    {
        public enum Type
        {
            Item = 0,
            Gacha = 1,
            ComicGacha = 2,
            Quest = 3,
            GuildRaid = 4,
            NorAreaEvent = 5,
            HardAreaEvent = 6,
            BossEvent = 7,
            Exchange = 8,
            GlobalExchange = 9,
            BlackMarketExchange = 10,
            Other = 999,
        }
    }
    public class Plunder : global::ProtoBuf.Extensible
    {
        public enum Type
        {
            Main = 0,
            ImpRank = 1,
            EmpRank = 2,
            Bookmark = 3,
            Team = 4,
            PTA0 = 0,
            PTA1 = 5,
            PTA2 = 6,
            PTA3 = 7,
            PTA4 = 8,
        }
    }
    public class Product : global::ProtoBuf.Extensible
    {
        public enum Type
        {
            Gem = 0,
            Coin = 1,
            Col = 2,
            Exp = 3,
            Stamina = 4,
        }
    }
    public class PvP : global::ProtoBuf.Extensible
    {
        public enum Type
        {
            Imperial = 0,
            Emperor = 1,
            ImperialDifence = 2,
            EmperorDifence = 3,
            Friendly = 4,
        }
    }
    public class Quality : global::ProtoBuf.Extensible
    {
        public enum Type
        {
            One = 0,
            Two = 1,
            Three = 2,
            Four = 3,
            Five = 4,
            Ex = 5,
            Exs = 6,
            C = 7,
            S = 8,
        }
    }
    public class Ranking : global::ProtoBuf.Extensible
    {
        public enum Type
        {
            South = 1,
            East = 2,
            West = 3,
            North = 4,
            Normal = 0,
            Rating = 5,
            Guild = 6,
            World = 7,
        }
    }
    public class RegionEnemy : global::ProtoBuf.Extensible
    {
        public enum Type
        {
            E1 = 0,
            E2 = 1,
            E3 = 2,
            E4 = 3,
        }
    }
    public class RewardDaily : global::ProtoBuf.Extensible
    {
        public enum Type
        {
            Tier1 = 0,
            Tier2 = 1,
            Tier3 = 2,
        }
    }
    public class Shop : global::ProtoBuf.Extensible
    {
        public enum LimitType
        {
            Value00 = 0,
            Value01 = 1,
            Value02 = 2,
            Value03 = 3,
        }
        public enum Type
        {
            Catalyst = 0,
            Gold = 1,
            Cube = 2,
            Weapon = 3,
            RewardWeapon = 4,
            Currency = 5,
            Random = 6,
            Purchase = 7,
            Offer = 8,
            Google = 9,
        }
    }
    public class Stance : global::ProtoBuf.Extensible
    {
        public enum Type
        {
            Stand = 0,
            Sit = 1,
            Lay = 2,
            Kneel = 3,
            Crawl = 4,
            Sprawl = 5,
            Jump = 6,
        }
    }
}
