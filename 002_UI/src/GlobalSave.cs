/*
 * Loads game-wide settings from an XML text asset into static nested classes, and keeps one shared
 * object of session state for the client. Config.Load fetches the asset from a resource bundle and
 * parses it. It then passes the document root to each nested class's static Load in a fixed
 * sequence, and each of those reads the attributes of one named child element into int, float,
 * enum or string fields. The values are static, so any code can read them once Load returns;
 * before that they hold their defaults. GlobalSave stores itself as Instance when constructed and
 * holds PvP, reward, boost and counter state, with small methods to read, bump and reset its
 * counters.
 */
using UnityEngine;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;

using Schema.Data;
using System;

using UnityEngine.UI;
using CodeStage.AntiCheat.Storage;
using System.Linq.Expressions;

/// <summary>
/// 글로벌 Config
/// </summary>
public class Config : MonoBehaviour {
    /// <summary>
    /// Static handle assigned by the constructor; each construction overwrites it, so it points at
    /// the most recently constructed Config.
    /// </summary>
    public static Config Instance;

    /// <summary>
    /// 기본 생성자
    /// </summary>
    public Config() {
        // Setting the handle in the constructor makes it usable as soon as the object exists,
        // before any Unity callback runs.
        Instance = this;
    }

    /// <summary>
    /// Config Field
    /// </summary>
    // 운영용
    public static string Server = string.Empty;

    /// <summary>
    /// IP Property
    /// </summary>
    public string IP { get; private set; }
    /// <summary>
    /// Port Property
    /// </summary>
    public short Port { get; private set; }

    /// <summary>
    /// Load
    /// </summary>
    public void Load() {
        // Reads every section in the order below. Any exception from a loader stops the method at
        // that point, whether from a missing element, a missing attribute or non-numeric text.
        // Sections after it keep their previous values, and IP and Port are not assigned.
        Util.Debug.Log("Config Load ");
        // Keeps the device display from dimming or sleeping. It is set before any loading, so it
        // takes effect even if parsing fails later.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;

        // The as cast yields null when the asset is missing or is not a TextAsset, and reading
        // text.bytes two lines down then throws a NullReferenceException.
        var text = ResourceManagerNew.Instance.Load("data_tables.unity3d","Config") as TextAsset;
        Util.Debug.Log("Config Load - ResLoadComplete ");
        var doc = new System.Xml.XmlDocument();
        // Loading from a byte stream lets XmlDocument work out the text encoding from the bytes
        // themselves.
        doc.Load(new System.IO.MemoryStream(text.bytes));
        var xmlNode = doc.DocumentElement;
        // Without a root element nothing below runs, so every section keeps its defaults and IP
        // and Port stay unset.
        if (xmlNode == null)
            return;

        // Each section loader receives the same root and looks up its own child element by name,
        // so no loader depends on another's result. The order matters only when one throws,
        // because every later section is then skipped.
        Currency.Load(xmlNode);
        Util.Debug.Log("Config Load - Currency ");

        Key.Load(xmlNode);
        Util.Debug.Log("Config Load - Key ");

        PlunderRudder.Load(xmlNode);
        Util.Debug.Log("Config Load - PlunderRudder ");

        Ticket.Load(xmlNode);
        Util.Debug.Log("Config Load - Ticket ");

        Training.Load(xmlNode);
        Util.Debug.Log("Config Load - Training ");

        Pirates.Load(xmlNode);
        Util.Debug.Log("Config Load - Pirates ");

        Inventory.Load(xmlNode);
        Util.Debug.Log("Config Load - Inventory ");

        Auto.Load(xmlNode);
        Util.Debug.Log("Config Load - Auto ");

        Awake.Load(xmlNode);
        Util.Debug.Log("Config Load - Awake ");

        WorldMap.Load(xmlNode);
        Util.Debug.Log("Config Load - WorldMap ");

        RangeAttack.Load(xmlNode);
        Util.Debug.Log("Config Load - RangeAttack ");

        OpenLevel.Load(xmlNode);
        Util.Debug.Log("Config Load - OpenLevel ");

        Colosseum.Load(xmlNode);
        Util.Debug.Log("Config Load - Colosseum ");

        NameChange.Load(xmlNode);
        Util.Debug.Log("Config Load - NameChange ");

        Plunder.Load(xmlNode);
        Util.Debug.Log("Config Load - Plunder ");

        StringLength.Load(xmlNode);
        Util.Debug.Log("Config Load - StringLength ");

        PirateStatus.Load(xmlNode);
        Util.Debug.Log("Config Load - PirateStatus ");

        ItemStatus.Load(xmlNode);
        Util.Debug.Log("Config Load - ItemStatus ");

        Boost.Load(xmlNode);
        Util.Debug.Log("Config Load - Boost ");

        Replay.Load(xmlNode);
        Util.Debug.Log("Config Load - Replay ");

        Daily.Load(xmlNode);
        Util.Debug.Log("Config Load - Daily ");

        Revival.Load(xmlNode);
        Util.Debug.Log("Config Load - Revival ");

        // Version reads an element whose name differs from the class name, so renaming the class
        // does not change which XML element it uses.
        Version.Load(xmlNode);
        Util.Debug.Log("Config Load - Version ");

        Guild.Load(xmlNode);
        Util.Debug.Log("Config Load - Guild ");

        Enhance.Load(xmlNode);
        Util.Debug.Log("Config Load - Enhance ");

        Event.Load(xmlNode);
        Util.Debug.Log("Config Load - WorldmapPvp ");

		WorldmapPvP.Load(xmlNode);
		Util.Debug.Log("Config Load - Cannon ");

		Cannon.Load(xmlNode);
		Util.Debug.Log("Config Load - Fever ");

		Fever.Load(xmlNode);
		Util.Debug.Log("Config Load - BossStar ");

		BossStar.Load(xmlNode);
		Util.Debug.Log("Config Load - Ground ");

		// Ground is the last section; the address values below are read only after it succeeds.
		Ground.Load(xmlNode);

        IP = string.Empty;
        Port = 7882;
        // Reads the server address from the attributes of the Address element. A missing element
        // or attribute throws a NullReferenceException here.
        IP = xmlNode["Address"].Attributes["IP"].Value;
        // Int16.Parse accepts only -32768 to 32767, so a larger number in the data throws
        // OverflowException, and non-numeric text throws FormatException.
        Port = Int16.Parse(xmlNode["Address"].Attributes["Port"].Value);

        Util.Debug.Log("Config Load- done ");
    }

	/// <summary>
	/// Every nested section follows the same pattern: static fields filled by Load from the
	/// attributes of one child element of the root, converted with Convert.ToInt32.
	/// </summary>
	public class WorldmapPvP{
		public static int Timelimit;

		public static void Load(System.Xml.XmlNode root) {
			var attributes = root["WorldmapPvP"].Attributes;
			Timelimit = Convert.ToInt32(attributes["Timelimit"].Value);
		}
	}
    /// <summary>
    /// Reads nine integers from the Ground element, including seven separate Rank fields taken from
    /// the attributes Rank1 to Rank7.
    /// </summary>
    public class Ground {
        public static int StartLv;
        public static int UpLv;
        public static int Rank1;
        public static int Rank2;
        public static int Rank3;
        public static int Rank4;
        public static int Rank5;
        public static int Rank6;
        public static int Rank7;
        public static void Load(System.Xml.XmlNode root) {
            var attributes = root["Ground"].Attributes;
            StartLv = Convert.ToInt32(attributes["StartLv"].Value);
            UpLv = Convert.ToInt32(attributes["UpLv"].Value);
            Rank1 = Convert.ToInt32(attributes["Rank1"].Value);
            Rank2 = Convert.ToInt32(attributes["Rank2"].Value);
            Rank3 = Convert.ToInt32(attributes["Rank3"].Value);
            Rank4 = Convert.ToInt32(attributes["Rank4"].Value);
            Rank5 = Convert.ToInt32(attributes["Rank5"].Value);
            Rank6 = Convert.ToInt32(attributes["Rank6"].Value);
            Rank7 = Convert.ToInt32(attributes["Rank7"].Value);
        }
    }

    /// <summary>
    /// XML attribute lookups are case-sensitive, so keepTime and nonFeverMinusTime must appear in
    /// the data spelled exactly this way, in lower camel case.
    /// </summary>
    public class Fever {
        public static int FeverStatusEffect;
        public static int keepTime;
        public static int nonFeverMinusTime;
        public static int FeverMinusTime;
        public static void Load(System.Xml.XmlNode root) {
            var attributes = root["Fever"].Attributes;
            FeverStatusEffect = Convert.ToInt32(attributes["FeverStatusEffect"].Value);
            keepTime = Convert.ToInt32(attributes["keepTime"].Value);
            nonFeverMinusTime = Convert.ToInt32(attributes["nonFeverMinusTime"].Value);
            FeverMinusTime = Convert.ToInt32(attributes["FeverMinusTime"].Value);
        }
    }

    /// <summary>
    /// Three integers read from the Cannon element; they are used as read, without scaling.
    /// </summary>
    public class Cannon {
        public static int PowerUp;
        public static int MaxPower;
        public static int PowerUpTime;
		public static void Load(System.Xml.XmlNode root) {
			var attributes = root["Cannon"].Attributes;
            PowerUp = Convert.ToInt32(attributes["PowerUp"].Value);
            MaxPower = Convert.ToInt32(attributes["MaxPower"].Value);
            PowerUpTime = Convert.ToInt32(attributes["PowerUpTime"].Value);
		}
	}

    /// <summary>
    /// Inside Currency the name Key refers to this int field, not to the sibling nested class
    /// Config.Key.
    /// </summary>
    public class Currency {
        public static int Gold;
        public static int Cash;
        public static int Key;
        public static int MagicBeer;

        public static void Load(System.Xml.XmlNode root) {
            var attributes = root["Currency"].Attributes;
            Gold = Convert.ToInt32(attributes["Gold"].Value);
            Cash = Convert.ToInt32(attributes["Cash"].Value);
            Key = Convert.ToInt32(attributes["Key"].Value);
            MagicBeer = Convert.ToInt32(attributes["MagicBeer"].Value);
        }
    }
    
    /// <summary>
    /// Seven integers from the Key element. The first three use the same attribute names as
    /// PlunderRudder and Ticket but come from a different element.
    /// </summary>
    public class Key {
        public static int StartMax;
        public static int EndMax;
        public static int Refresh;
        public static int NPC;
        public static int PVP;
        public static int Special;
        public static int Coin;

        public static void Load(System.Xml.XmlNode root) {
            var attributes = root["Key"].Attributes;
            StartMax = Convert.ToInt32(attributes["StartMax"].Value);
            EndMax = Convert.ToInt32(attributes["EndMax"].Value);
            Refresh = Convert.ToInt32(attributes["Refresh"].Value);
            NPC = Convert.ToInt32(attributes["NPC"].Value);
            // The field is spelled PVP but the attribute read is PvP. Because lookups are
            // case-sensitive, the data must use that exact spelling.
            PVP = Convert.ToInt32(attributes["PvP"].Value);
            Special = Convert.ToInt32(attributes["Special"].Value);
            Coin = Convert.ToInt32(attributes["Coin"].Value);
        }
    }

    /// <summary>
    /// Same three-attribute shape as Ticket, read from the PlunderRudder element.
    /// </summary>
    public class PlunderRudder {
        public static int StartMax;
        public static int EndMax;
        public static int Refresh;

        public static void Load(System.Xml.XmlNode root) {
            var attributes = root["PlunderRudder"].Attributes;
            StartMax = Convert.ToInt32(attributes["StartMax"].Value);
            EndMax = Convert.ToInt32(attributes["EndMax"].Value);
            Refresh = Convert.ToInt32(attributes["Refresh"].Value);
        }
    }

    /// <summary>
    /// Same three-attribute shape as PlunderRudder, read from the Ticket element.
    /// </summary>
    public class Ticket {
        public static int StartMax;
        public static int EndMax;
        public static int Refresh;

        public static void Load(System.Xml.XmlNode root) {
            var attributes = root["Ticket"].Attributes;
            StartMax = Convert.ToInt32(attributes["StartMax"].Value);
            EndMax = Convert.ToInt32(attributes["EndMax"].Value);
            Refresh = Convert.ToInt32(attributes["Refresh"].Value);
        }
    }

    /// <summary>
    /// Two integers from the Training element.
    /// </summary>
    public class Training {
        public static int SlotId;
        public static int MaxSlot;
        
        public static void Load(System.Xml.XmlNode root) {
            var attributes = root["Training"].Attributes;
            SlotId = Convert.ToInt32(attributes["SlotId"].Value);
            MaxSlot = Convert.ToInt32(attributes["MaxSlot"].Value);
        }
    }

    /// <summary>
    /// A single integer from the Daily element.
    /// </summary>
    public class Daily {
        public static int TimeLeapCash;

        public static void Load(System.Xml.XmlNode root) {
            var attributes = root["Daily"].Attributes;
            TimeLeapCash = Convert.ToInt32(attributes["TimeLeapCash"].Value);
        }
    }

    /// <summary>
    /// Eight integers and two percentage-scaled floats from the Pirates element.
    /// </summary>
    public class Pirates {
        public static int Pirate1;
        public static int Pirate2;
        public static int Pirate3;
        public static int Pirate4;

        public static int Rank1;
        public static int Rank2;
        public static int Rank3;
        public static int Rank4;

        public static float ClassAdvantage;
        public static float ClassDisadvantage;

        public static void Load(System.Xml.XmlNode root) {
            var attributes = root["Pirates"].Attributes;
            Pirate1 = Convert.ToInt32(attributes["Pirate1"].Value);
            Pirate2 = Convert.ToInt32(attributes["Pirate2"].Value);
            Pirate3 = Convert.ToInt32(attributes["Pirate3"].Value);
            Pirate4 = Convert.ToInt32(attributes["Pirate4"].Value);

            Rank1 = Convert.ToInt32(attributes["Rank1"].Value);
            Rank2 = Convert.ToInt32(attributes["Rank2"].Value);
            Rank3 = Convert.ToInt32(attributes["Rank3"].Value);
            Rank4 = Convert.ToInt32(attributes["Rank4"].Value);

            // The data stores these as whole hundredths; for example "120" gives 1.2f. Fractional
            // text such as "1.2" makes Convert.ToInt32 throw FormatException.
            ClassAdvantage = 0.01f * Convert.ToInt32(attributes["ClassAdvantage"].Value);
            ClassDisadvantage = 0.01f * Convert.ToInt32(attributes["ClassDisadvantage"].Value);
        }
    }

    /// <summary>
    /// Four integers from the Inventory element.
    /// </summary>
    public class Inventory {
        public static int Pirate;
        public static int Item;
        public static int Other;
        public static int PirateMax;
        
        public static void Load(System.Xml.XmlNode root) {
            var attributes = root["Inventory"].Attributes;
            Pirate = Convert.ToInt32(attributes["Pirate"].Value);
            Item = Convert.ToInt32(attributes["Item"].Value);
            Other = Convert.ToInt32(attributes["Other"].Value);
            PirateMax = Convert.ToInt32(attributes["PirateMax"].Value);
        }
    }

    /// <summary>
    /// A single integer from the Auto element.
    /// </summary>
    public class Auto {
        public static int OnStar;

        public static void Load(System.Xml.XmlNode root) {
            var attributes = root["Auto"].Attributes;
            OnStar = Convert.ToInt32(attributes["OnStar"].Value);
        }
    }

    /// <summary>
    /// Two integers from the Awake element; this class shares its name with OpenLevel.Awake, which
    /// is an int field.
    /// </summary>
    public class Awake {
        public static int Beer;
        public static int Gold;
        
        public static void Load(System.Xml.XmlNode root) {
            var attributes = root["Awake"].Attributes;
            Beer = Convert.ToInt32(attributes["Beer"].Value);
            Gold = Convert.ToInt32(attributes["Gold"].Value);
        }
    }

    /// <summary>
    /// Three integers from the WorldMap element.
    /// </summary>
    public class WorldMap {
        public static int RefreshCash;
        public static int LastRegion;
        public static int GoldenCash;
        
        public static void Load(System.Xml.XmlNode root) {
            var attributes = root["WorldMap"].Attributes;
            RefreshCash = Convert.ToInt32(attributes["RefreshCash"].Value);
            LastRegion = Convert.ToInt32(attributes["LastRegion"].Value);
            GoldenCash = Convert.ToInt32(attributes["GoldenCash"].Value);
        }
    }

    /// <summary>
    /// Builds an ordered price list, where each Rank pairs a currency type with an integer price.
    /// </summary>
    public class Revival {
        public struct Rank {
            public Enums.Common.Currency Currency;
            public int Price;
        }

        /// <summary>
        /// After Load, index 0 holds the Rank1 attributes and index 4 holds Rank5, in that order.
        /// </summary>
        public static List<Rank> Ranks = new List<Rank>();

        public static void Load(System.Xml.XmlNode root) {
            var attributes = root["Revival"].Attributes;
            
            // Rank is a struct, so Add stores a copy. Assigning a new Rank to the variable
            // afterwards leaves the entries already in the list unchanged.
            var rank = new Rank();
            // Enum.Parse matches the text against member names of Enums.Common.Currency,
            // case-sensitively with this overload. It also accepts numeric text as the underlying
            // value and throws ArgumentException for any other text.
            rank.Currency = (Enums.Common.Currency)Enum.Parse(typeof(Enums.Common.Currency), attributes["Rank1Currency"].Value);
            rank.Price = Convert.ToInt32(attributes["Rank1Price"].Value);
            Ranks.Add(rank);

            rank = new Rank();
            rank.Currency = (Enums.Common.Currency)Enum.Parse(typeof(Enums.Common.Currency), attributes["Rank2Currency"].Value);
            rank.Price = Convert.ToInt32(attributes["Rank2Price"].Value);
            Ranks.Add(rank);

            rank = new Rank();
            rank.Currency = (Enums.Common.Currency)Enum.Parse(typeof(Enums.Common.Currency), attributes["Rank3Currency"].Value);
            rank.Price = Convert.ToInt32(attributes["Rank3Price"].Value);
            Ranks.Add(rank);

            rank = new Rank();
            rank.Currency = (Enums.Common.Currency)Enum.Parse(typeof(Enums.Common.Currency), attributes["Rank4Currency"].Value);
            rank.Price = Convert.ToInt32(attributes["Rank4Price"].Value);
            Ranks.Add(rank);

            rank = new Rank();
            rank.Currency = (Enums.Common.Currency)Enum.Parse(typeof(Enums.Common.Currency), attributes["Rank5Currency"].Value);
            rank.Price = Convert.ToInt32(attributes["Rank5Price"].Value);
            Ranks.Add(rank);
        }
    }

    /// <summary>
    /// Four multipliers from the RangeAttack element, each stored as whole hundredths in the data.
    /// </summary>
    public class RangeAttack {
        public static float DefRange;
        public static float DefMelee;
        public static float AtkRange;
        public static float AtkMelee;
        
        public static void Load(System.Xml.XmlNode root) {
            var attributes = root["RangeAttack"].Attributes;
            // For example DefRange="80" becomes 0.8f. The result carries normal float rounding, so
            // exact equality checks against literals may fail.
            DefRange = 0.01f * Convert.ToInt32(attributes["DefRange"].Value);
            DefMelee = 0.01f * Convert.ToInt32(attributes["DefMelee"].Value);
            AtkRange = 0.01f * Convert.ToInt32(attributes["AtkRange"].Value);
            AtkMelee = 0.01f * Convert.ToInt32(attributes["AtkMelee"].Value);
        }
    }

    /// <summary>
    /// Fourteen integers from the OpenLevel element. Inside this class, names such as Awake,
    /// Training, Plunder, Colosseum, Guild and Fever refer to these int fields rather than the
    /// sibling nested classes.
    /// </summary>
    public class OpenLevel {
        public static int Evolution;
        public static int Awake;
        public static int Combine;
        public static int Training;
        public static int Plunder;
        public static int Colosseum;
        public static int Hgihkurd;
        public static int Multishot;
        public static int Guild;
        public static int Hire;
        public static int WantedPoint;
        public static int CannonPowerUp;
        public static int Fever;
        public static int SpeedUp;

        public static void Load(System.Xml.XmlNode root) {
            var attributes = root["OpenLevel"].Attributes;
            Evolution = Convert.ToInt32(attributes["Evolution"].Value);
            Awake = Convert.ToInt32(attributes["Awake"].Value);
            Combine = Convert.ToInt32(attributes["Combine"].Value);
            Training = Convert.ToInt32(attributes["Training"].Value);
            Plunder = Convert.ToInt32(attributes["Plunder"].Value);
            Colosseum = Convert.ToInt32(attributes["Colosseum"].Value);
            Hgihkurd = Convert.ToInt32(attributes["Hgihkurd"].Value);
            Multishot = Convert.ToInt32(attributes["Multishot"].Value);
            Guild = Convert.ToInt32(attributes["Guild"].Value);
            Hire = Convert.ToInt32(attributes["Hire"].Value);
            WantedPoint = Convert.ToInt32(attributes["WantedPoint"].Value);
            CannonPowerUp = Convert.ToInt32(attributes["CannonPowerUp"].Value);
            Fever = Convert.ToInt32(attributes["Fever"].Value);
            SpeedUp = Convert.ToInt32(attributes["SpeedUp"].Value);
        }
    }

    /// <summary>
    /// Four integers from the BossStar element.
    /// </summary>
    public class BossStar {
        public static int Region1;
        public static int Region2;
        public static int Region3;
        public static int RegionAll;

        public static void Load(System.Xml.XmlNode root) {
            var attributes = root["BossStar"].Attributes;
            Region1 = Convert.ToInt32(attributes["Region1"].Value);
            Region2 = Convert.ToInt32(attributes["Region2"].Value);
            Region3 = Convert.ToInt32(attributes["Region3"].Value);
            RegionAll = Convert.ToInt32(attributes["RegionAll"].Value);
        }
    }

    /// <summary>
    /// Two integers from the Colosseum element.
    /// </summary>
    public class Colosseum {
        public static int HonorBoost1;
        public static int HonorBoost2;
        
        public static void Load(System.Xml.XmlNode root) {
            var attributes = root["Colosseum"].Attributes;
            HonorBoost1 = Convert.ToInt32(attributes["HonorBoost1"].Value);
            HonorBoost2 = Convert.ToInt32(attributes["HonorBoost2"].Value);
        }
    }

    /// <summary>
    /// Two integers from the Guild element.
    /// </summary>
    public class Guild {
        public static int MemberLimit;
        public static int CreateGold;
        
        public static void Load(System.Xml.XmlNode root) {
            var attributes = root["Guild"].Attributes;
            MemberLimit = Convert.ToInt32(attributes["MemberLimit"].Value);
            CreateGold = Convert.ToInt32(attributes["CreateGold"].Value);
        }
    }

    /// <summary>
    /// Two integers from the NameChange element. Here Guild refers to this field, not to the
    /// Config.Guild class.
    /// </summary>
    public class NameChange {
        public static int User;
        public static int Guild;

        public static void Load(System.Xml.XmlNode root) {
            var attributes = root["NameChange"].Attributes;
            User = Convert.ToInt32(attributes["User"].Value);
            Guild = Convert.ToInt32(attributes["Guild"].Value);
        }
    }

    /// <summary>
    /// A single integer from the Plunder element.
    /// </summary>
    public class Plunder {
        public static int RefreshGold;
        
        public static void Load(System.Xml.XmlNode root) {
            var attributes = root["Plunder"].Attributes;
            RefreshGold = Convert.ToInt32(attributes["RefreshGold"].Value);
        }
    }

    /// <summary>
    /// A single integer from the Enhance element.
    /// </summary>
    public class Enhance {
        public static int Cash;
        
        public static void Load(System.Xml.XmlNode root) {
            var attributes = root["Enhance"].Attributes;
            Cash = Convert.ToInt32(attributes["Cash"].Value);
        }
    }

    /// <summary>
    /// Five integers from the StringLength element, read as given with no check between the Min and
    /// Max pairs.
    /// </summary>
    public class StringLength {
        public static int MinUserName;
        public static int MaxUserName;
        public static int MinGuildName;
        public static int MaxGuildName;
        public static int GuildNotice;
        
        public static void Load(System.Xml.XmlNode root) {
            var attributes = root["StringLength"].Attributes;
            MinUserName = Convert.ToInt32(attributes["MinUserName"].Value);
            MaxUserName = Convert.ToInt32(attributes["MaxUserName"].Value);
            MinGuildName = Convert.ToInt32(attributes["MinGuildName"].Value);
            MaxGuildName = Convert.ToInt32(attributes["MaxGuildName"].Value);
            GuildNotice = Convert.ToInt32(attributes["GuildNotice"].Value);
        }
    }

    /// <summary>
    /// Inside Replay, Version refers to this int field, not to the Config.Version class.
    /// </summary>
    public class Replay {
        public static int Version;

        /// <summary>
        /// Load
        /// </summary>
        public static void Load(System.Xml.XmlNode root) {
            var attributes = root["Replay"].Attributes;
            Version = Convert.ToInt32(attributes["Version"].Value);
        }
    }

    /// <summary>
    /// A single integer from the Boost element.
    /// </summary>
    public class Boost {
        public static int Retry;
        
        public static void Load(System.Xml.XmlNode root) {
            var attributes = root["Boost"].Attributes;
            Retry = Convert.ToInt32(attributes["Retry"].Value);
        }
    }

    /// <summary>
    /// MaxPush is scaled by 1/1000 and the other two by 1/100, so "2500" gives a push of 2.5f but a
    /// weight of 25f. The assignments are independent, so their order does not matter.
    /// </summary>
    public class PirateStatus {
        public static float MaxWeight;
        public static float MaxPush;
        public static float MaxSpeed;
        
        public static void Load(System.Xml.XmlNode root) {
            var attributes = root["PirateStatus"].Attributes;
            MaxPush = 0.001f * Convert.ToInt32(attributes["MaxPush"].Value);
            MaxWeight = 0.01f * Convert.ToInt32(attributes["MaxWeight"].Value);
            MaxSpeed = 0.01f * Convert.ToInt32(attributes["MaxSpeed"].Value);
        }
    }

    /// <summary>
    /// Uses the same scaling as PirateStatus but reads its own ItemStatus element, so the two sets
    /// of limits can differ.
    /// </summary>
    public class ItemStatus {
        public static float MaxWeight;
        public static float MaxPush;
        public static float MaxSpeed;
        
        public static void Load(System.Xml.XmlNode root) {
            var attributes = root["ItemStatus"].Attributes;
            MaxPush = 0.001f * Convert.ToInt32(attributes["MaxPush"].Value);
            MaxWeight = 0.01f * Convert.ToInt32(attributes["MaxWeight"].Value);
            MaxSpeed = 0.01f * Convert.ToInt32(attributes["MaxSpeed"].Value);
        }
    }

    /// <summary>
    /// Stores attribute text as-is with no parsing, so any text, including an empty string, is
    /// accepted.
    /// </summary>
    public class Version {
        public static string ServerVersion;
        public static string ServerCheckDate;
        public static string UpdateURL;

        public static void Load(System.Xml.XmlNode root) {
            // The element name here is not the class name; the data must contain the element
            // spelled exactly as written.
            var attributes = root["Version_PlayStore"].Attributes;
            ServerCheckDate = attributes["ServerCheckDate"].Value;
            UpdateURL = attributes["UpdateURL"].Value;
        }
    }

    /// <summary>
    /// A single integer from the Event element.
    /// </summary>
    public class Event {
        public static int PlanetArcade;

        public static void Load(System.Xml.XmlNode root) {
            var attributes = root["Event"].Attributes;
            PlanetArcade = Convert.ToInt32(attributes["PlanetArcade"].Value);
        }
    }
}

/// <summary>
/// 글로벌 세이브
/// </summary>
public class GlobalSave : MonoBehaviour {

    public enum AutoStateType {
        All,
        Exp,
        Special
    }

    [SerializeField] public Font MainFont;

    public int RegionEnemyLvPlus;
    public int RegionEnemyRankPlus;
    public int PvpSpellUserLv;

    public Schema.Data.Preset pvpShipData;
    public int pvpIdx;
    public int pvpRegion;
    public int pvpEnemyLevel;

    public bool newAchievement;

    /// <summary>
    /// Searched by GetPvpCharacterData, which treats a null list the same as a list with no match.
    /// </summary>
    public List<Schema.Data.Character> listPvpCharacter;

    public string friendExhibitionName;

    public bool ScriptShowBackBtn = true;

    // 자동항해 관련 설정들 
    public AutoStateType AutoState;
    public bool SuperAutoPlay;
    /// <summary>
    /// Private counter that only IncFireCharacter, GetFireCharacterCnt and ResetFireCharacterCnt
    /// touch.
    /// </summary>
    private int FireCharacterCnt = 0;

    // 로컬에서 사용하는 보물 특정횟수당 얻는 보물의 인덱스 
    private ObscuredInt CoinModeScore = 0;

    public bool isDailyRewardOn;
    public int DailyDay;
    public int DailyId;
    public bool isCashRewardOn;
    public int CashDay;
    public bool isCashRewardBuyPossible;

    public List<RetryBoost> listRetryBoost;
    public bool IsAutoBoarding;


    /// <summary>
    /// Other code in the same assembly can set this, but code outside that assembly can only read
    /// it.
    /// </summary>
    public bool Region2X { get; internal set; }

    public DateTime Region2XExpire { get; internal set; }

    public bool FirstPurchase; // 첫 결제시, 프리미엄 세팅 ( ~have ~lv , weapon charge )
    public DateTime FirstPurchaseExpire; // 프리미엄 세팅 만료 시간 
    public List<int> listPremiumPack;

    public int TutorialTip = -1;

    /// <summary>
    /// 기본 생성자
    /// </summary>
    public GlobalSave() {
        // Each construction replaces the static handle, so Instance refers to the most recently
        // created GlobalSave.
        Instance = this;
    }

    /// <summary>
    /// Instance
    /// </summary>
    public static GlobalSave Instance = null;

    /// <summary>
    /// GlobalSave Objadd
    /// </summary>
    private void Awake() {
       
    }

    /// <summary>
    /// Coin Objadd
    /// </summary>
    void Start() {
        // Start runs once, before the component's first frame update, so these resets overwrite
        // any values assigned earlier, including serialized ones.
        RegionEnemyLvPlus = 0;
        RegionEnemyRankPlus = 0;
        ScriptShowBackBtn = true;

        // Called after the resets, so option loading sees the reset values.
        ClientOption.Load();
    }

    /// <summary>
    /// Scans the list in order and returns the first entry with a matching UID. With duplicate UIDs
    /// the earliest wins, and null comes back when the list is null or nothing matches.
    /// </summary>
    public Schema.Data.Character GetPvpCharacterData(int uid) {
        if (listPvpCharacter == null) return null;

        foreach (var data in listPvpCharacter) {
            if(data.UID == uid) {
                return data;
            }
        }
        return null;
    }

    public void IncCoinModeScore(int inc) {
        // CoinModeScore is an obscured integer from the anti-cheat library; += and the int return
        // in GetCoinModeScore go through its implicit conversions.
        CoinModeScore += inc;

        UI.CoinModePanel panel;
        // The panel is refreshed only when the UI manager finds it. Otherwise the score still
        // changes, and the display picks up the value only when something refreshes it later.
        if (UIManager.Instance.TryGetPanel<UI.CoinModePanel>(out panel)) {
            panel.RefreshCoin(CoinModeScore);
        }
    }

    public int GetCoinModeScore() {
        return CoinModeScore;
    }

    public void ResetCoinModeScore() {
        // Sets the score back to zero without notifying the coin panel, unlike IncCoinModeScore.
        CoinModeScore = 0;
    }

    public int GetFireCharacterCnt() {
        return FireCharacterCnt;
    }

    public void IncFireCharacter() {
        // Adds one with no upper bound. Only ResetFireCharacterCnt brings the count back to zero.
        FireCharacterCnt++;
    }

    public void ResetFireCharacterCnt() {
        FireCharacterCnt = 0;
    }
}
