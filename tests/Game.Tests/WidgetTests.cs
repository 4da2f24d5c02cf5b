using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace Game.Tests
{
    // The widgets' and the achievement rules' own rules, run by the engine stand-in on the shipped tables.
    [Collection("StandIn")]
    public class WidgetTests
    {
        // AssetBundleManager keeps the bundles it opened; they are dropped so each test reads its own folder.
        static void Boot(string name, string bundles)
        {
            // The private static cache is reached by reflection; without clearing it, a test with
            // its own bundle folder would still read bundles cached by an earlier test.
            var loaded = typeof(AssetBundleManager).GetField("m_LoadedAssetBundles", BindingFlags.NonPublic | BindingFlags.Static);
            ((System.Collections.IDictionary)loaded.GetValue(null)).Clear();
            Runtime.Boot(Path.Combine(Path.GetTempPath(), name), bundles, 1f / 30f);
            // PlayerPrefs are wiped so nothing a widget or achievement stored in an earlier test
            // carries over.
            PlayerPrefs.DeleteAll();
            TableDataManager.Load();
        }

        static string TextOf(Component widget)
        {
            return widget.GetComponentInChildren<UnityEngine.UI.Text>().text;
        }

        // What Galrolio.Network holds to send once connected.
        static List<object> Unsent()
        {
            var pending = typeof(Galrolio.Network).GetField("pending", BindingFlags.NonPublic | BindingFlags.Static);
            return (List<object>)pending.GetValue(null);
        }

        [Fact]
        public void CoinsShowTheLevelAndSlotsSortStrongestFirst()
        {
            Boot("WidgetTests", StandIn.AssetBundlesDir());

            // The second argument is the level the coin shows: the strong card at level 5 shows
            // "5".
            var weak = Data.Card.GenerateDataWithSchemaData(101, 1, 0);
            var strong = Data.Card.GenerateDataWithSchemaData(103, 5, 1);
            var coin = UIManager.Instance.Create<UI.UICoin2D>();
            coin.Init(strong, false);
            Assert.Equal("5", TextOf(coin.levelImageText));

            // A grade-only coin has no card and no level.
            coin.InitGrade(3);
            Assert.Null(coin.Data);
            Assert.False(coin.levelImageText.gameObject.activeSelf);

            // An item's enhancement level shows only above 0.
            var item = UIManager.Instance.Create<UI.UICoinItem>();
            // A level of -1 keeps the item's level widget hidden, while 3 shows it with "3".
            item.Init(Data.Item.GenerateDataWithSchemaData(201, -1, -1), false);
            var level = item.GetComponentInChildren<UI.UIImageText>(true);
            Assert.False(level.gameObject.activeSelf);
            item.Init(Data.Item.GenerateDataWithSchemaData(201, 3, -1), false);
            Assert.True(level.gameObject.activeSelf);
            Assert.Equal("3", TextOf(level));

            var slots = new List<UI.UICoinSlot>();
            foreach (var card in new[] { weak, strong })
            {
                var slot = UIManager.Instance.Create<UI.UIMapToolCoinSlot>();
                slot.Init(card);
                slots.Add(slot);
            }
            // PowerCompare puts the stronger card first, and each slot's coin holds the same card
            // object as the slot.
            slots.Sort(UI.UICoinSlot.PowerCompare);
            Assert.Same(strong, slots[0].Data);
            Assert.Same(strong, slots[0].Coin.Data);
        }

        [Fact]
        public void ShipSlotsLockAboveTheUserLevelAndSortByIt()
        {
            Boot("WidgetTests", StandIn.AssetBundlesDir());
            var user = new GameObject("UserDataManager").AddComponent<UserDataManager>();
            user.UserLevel = 1;

            var slots = new List<UI.UIShipSlot>();
            // One slot is made for each Ship row of the shipped table.
            foreach (Metadata.Ship ship in TableDataManager.GetMetadatas<Metadata.Ship>())
            {
                var slot = UIManager.Instance.Create<UI.UIShipSlot>();
                slot.Init(ship);
                slots.Add(slot);
            }
            // lvCompareDn puts the ship with the highest opening level first.
            slots.Sort(UI.UIShipSlot.lvCompareDn);
            // Ship 2 opens at level 3, ship 1 at level 1.
            Assert.Equal(2, slots[0].GetTableId());
            Assert.True(slots[0].transform.Find("lockState").gameObject.activeSelf);
            Assert.False(slots[1].transform.Find("lockState").gameObject.activeSelf);

            user.UserLevel = 3;
            // After the level rises to the opening level, RefreshUI must hide the lock.
            slots[0].RefreshUI();
            Assert.False(slots[0].transform.Find("lockState").gameObject.activeSelf);
        }

        [Fact]
        public void ASkillSlotShowsItsSkillAndLock()
        {
            Boot("WidgetTests", StandIn.AssetBundlesDir());
            var skill = TableDataManager.GetMetadata<Metadata.Skill>(1);

            var info = UIManager.Instance.Create<UI.SkillInfo>();
            info.Init(skill, Enums.Skill.SkillSourceType.Character, true);
            Assert.Equal(skill.Name.GetText(), info.transform.Find("nameText").GetComponent<UnityEngine.UI.Text>().text);
            Assert.True(info.transform.Find("lockObject").gameObject.activeSelf);

            // A null skill leaves the name empty and the lock hidden.
            info.Init(null, Enums.Skill.SkillSourceType.Life, false);
            Assert.Equal("", info.transform.Find("nameText").GetComponent<UnityEngine.UI.Text>().text);
            Assert.False(info.transform.Find("lockObject").gameObject.activeSelf);
        }

        [Fact]
        public void AnAchievementMovesToItsNextStepOnceClaimed()
        {
            // The shipped tables plus an Achievement table of two Compose steps and one Evolution step.
            string bundles = Path.Combine(Path.GetTempPath(), "WidgetTestsBundles");
            // The folder keeps the bundle's name so that Boot finds the tables in it.
            string tables = Path.Combine(bundles, "data_tables.unity3d");
            Directory.CreateDirectory(tables);
            foreach (string file in Directory.GetFiles(Path.Combine(StandIn.AssetBundlesDir(), "data_tables.unity3d")))
                File.Copy(file, Path.Combine(tables, Path.GetFileName(file)), true);
            // Id 2 is written before Id 1, yet the current step is Id 1, so steps follow their Ids
            // and not their order in the file.
            File.WriteAllText(Path.Combine(tables, "Achievement.xml"),
                "<Achievement>" +
                "<Row Id=\"2\" Type=\"Compose_Composetime\" Icon=\"\" LvLock=\"1\" Value0=\"0\" Value1=\"5\" />" +
                "<Row Id=\"1\" Type=\"Compose_Composetime\" Icon=\"\" LvLock=\"1\" Value0=\"0\" Value1=\"1\" />" +
                "<Row Id=\"3\" Type=\"Evolution_Count\" Icon=\"\" LvLock=\"1\" Value0=\"0\" Value1=\"1\" />" +
                "</Achievement>");
            Boot("WidgetTests", bundles);
            PlayerPrefs.DeleteAll();
            Override.Achievements.Achievement.Load(null);

            var compose = Override.Achievements.Compose.Instance;
            Assert.Equal(1, compose.Metadata.Id);
            Assert.Empty(compose.Completes);
            Assert.Equal(3, Override.Achievements.Evolution.Instance.Metadata.Id);
            // ClearRegion has no rows in this table, so its Metadata is null.
            Assert.Null(Override.Achievements.ClearRegion.Instance.Metadata);

            // a finished step stays until its reward is claimed
            compose.SetRecord(0, 2);
            Assert.True(compose.CanClaim);
            compose.Claim(compose.Metadata);
            Assert.Equal(1, Assert.Single(compose.Completes).Id);
            Assert.Equal(2, compose.Metadata.Id);
            Assert.False(compose.CanClaim);
            Assert.Equal(2, compose.GetSmartScore());
            Assert.Equal(5, compose.GetSmartMaxScore());

            var info = UIManager.Instance.Create<UI.AchievementInfo>();
            info.Init(compose.Metadata);
            // The info widget shows the record against the current step's target as "2 / 5".
            Assert.Equal("2 / 5", info.transform.Find("scoreText").GetComponent<UnityEngine.UI.Text>().text);
        }
    }
}
