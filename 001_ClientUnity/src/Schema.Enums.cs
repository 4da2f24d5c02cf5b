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
            Add = 6,
            Divide = 7,
            Multiply = 8,
            NoOp = 9,
            Replace = 10,
            Subtract = 11,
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
            None = 100000000,
            Unknown = 100000001,
            ValidationUndefined = 100000002,
            ValidationUnknown = 100000003,
            ValidationFailed = 100000004,
            ValidationDuplicated = 100000005,
            ValidationExpired = 100000006,
            ValidationReplayed = 100000007,
            StoreUndefined = 100000008,
            StoreUnknown = 100000009,
            StoreUnavailable = 100000010,
            StoreNetwork = 100000011,
            StoreRateLimited = 100000012,
            StoreAlreadyOwned = 100000013,
            UnknownProduct = 100000014,
            UnknownCurrency = 100000015,
            UnknownBuy = 100000016,
            UnknownSale = 100000017,
            UnknownTimeSale = 100000018,
            UnknownStamina = 100000019,
            UnknownBoost = 100000020,
            AlreadySold = 100000021,
            AlreadyEvent = 100000022,
            AlreadyBought = 100000023,
            AlreadyFull = 100000024,
            LackCost = 100000025,
            LackCapacity = 100000026,
            NotOpen = 100000027,
            OutofStock = 100000028,
            Misconduct = 100000029,
            Doping = 100000030,
            ValidationMax = 100000031,
            OK = 100000032,
            ClientTooOld = 100000033,
            AccountNameIllegal = 100000034,
            AccountNameOccupied = 100000035,
            PasswordLengthWrong = 100000036,
            PasswordIllegal = 100000037,
            WrongAccount = 100000038,
            WrongPassword = 100000039,
            CharactorNameIllegal = 100000040,
            CharactorNameOccupied = 100000041,
            CharactorIdOccupied = 100000042,
            CharacterLimited = 100000043,
            PlayerIsBlocked = 100000044,
            LowGrade = 100000045,
            GuildNameIllegal = 100000046,
            GuildNameOccupied = 100000047,
            GuildAlreadyExists = 100000048,
            GuildIsFull = 100000049,
            GuildIsDisbanding = 100000050,
            GuildNeedLeader = 100000051,
            GuildCantEditSelf = 100000052,
            IsReported = 100000053,
            IsInBlackList = 100000054,
            IsAlreadyFriend = 100000055,
            FriendListIsFull = 100000056,
            BagIsFull = 100000057,
            ItemNotExists = 100000058,
            GoodsNotFound = 100000059,
            GoldNotEnough = 100000060,
            ProtocolError = 100000061,
            CouldNotConnect = 100000062,
            UnexpectedError = 100000063,
            Game_Param_Is_Empty = 100000064,
            Game_Param_Invalid = 100000065,
            Game_Not_In_Configure = 100000066,
            Game_Data_Is_Not_Exist = 100000067,
            Game_Request_Is_Limit = 100000068,
            Game_OutofLimit = 100000069,
            Http_Param_Is_Empty = 100000070,
            Http_Param_Is_Invalid = 100000071,
            Http_Threshold_Exceeded = 100000072,
            Http_Sign_Is_Invalid = 100000073,
            Http_KeyWord_Not_Support = 100000074,
            Http_Sytem_Exception = 100000075,
            Dictionary_Null = 100000076,
            Dictionary_Null_NickName = 100000077,
            Dictionary_Null_Currency = 100000078,
            Dictionary_Null_Character = 100000079,
            Dictionary_Null_BattleShip = 100000080,
            Dictionary_Null_Cannon = 100000081,
            Dictionary_Null_Skill = 100000082,
            Mail_Not_Exist = 100000083,
            Mail_Already_Reward = 100000084,
            Mail_Not_Withdraw = 100000085,
            Mail_Already_Withdraw = 100000086,
            Skill_Not_Exist = 100000087,
            Skill_Already_Learnt = 100000088,
            Cannon_Not_Exist = 100000089,
            Inventory_AlreadyHave = 100000090,
            Inventory_Capacity_Insufficient = 100000091,
            Inventory_Decoration_CapacityInsufficient = 100000092,
            Client_ForceUpgrade = 100000093,
            Complete = 100000094,
            ErrorCodeNotSet = 100000095,
            NotEnoughCash = 100000096,
            PcStoreReceiptVerifFail = 100000097,
            DeprecatedServerApiVersion = 100000098,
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
            Member = 6,
            Supporter = 7,
            Director = 8,
            Manager = 9,
            ViceMaster = 10,
            Master = 11,
            Etc = 12,
            Jr = 13,
            Senior = 14,
            Staff = 15,
            _Invalid = 16,
            Captin = 17,
            DeputyCaptin = 18,
            FirstCommander = 19,
            Sailor = 20,
            FirstTroops = 21,
            Recruit = 22,
            Chairman = 23,
            ViceChairman = 24,
            Officer = 25,
            Pirate = 26,
            NewPirate = 27,
            GuildMaster = 28,
            SubGuildMaster = 29,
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
            Active = 1000,
            Buy = 1001,
            Sell = 1002,
            Reservation = 1003,
            Auto = 1004,
            All = 1005,
            Huawei = 1006,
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
            BlackMarket = 1000,
            GameMaster = 1001,
            Italk = 1002,
            Homepage = 1003,
            FreeGacha = 1004,
            NationBuilding = 1005,
            PlayMap = 1006,
            SOS = 1007,
            Main = 1008,
            Menu = 1009,
            Rank = 1010,
            Setting = 1011,
            Other = 1012,
            CLIENT_Android = 1013,
            CLIENT_iOS = 1014,
            CLIENT_Editor = 1015,
            CLIENT_Linux = 1016,
            CLIENT_OSX = 1017,
            CLIENT_PS3 = 1018,
            CLIENT_PS4 = 1019,
            CLIENT_Web = 1020,
            CLIENT_Windows = 1021,
            CLIENT_XBOX360 = 1022,
            CLIENT_XboxOne = 1023,
            CLIENT_Wii_U = 1024,
            SERVER = 1025,
            Unknown = 1026,
            Android = 1027,
            iOS = 1028,
            Web = 1029,
            OSX = 1030,
            Win = 1031,
            Global = 1032,
            Local = 1033,
            Tester_1 = 1034,
            QA = 1035,
            Dev = 1036,
            Cp = 1037,
            Default = 1038,
            DeviceID = 1039,
            Facebook = 1040,
            Google = 1041,
            Stove = 1042,
            Instagram = 1043,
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
            PTA0 = 5,
            PTA1 = 6,
            PTA2 = 7,
            PTA3 = 8,
            PTA4 = 9,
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
            South = 0,
            East = 1,
            West = 2,
            North = 3,
            Normal = 4,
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
