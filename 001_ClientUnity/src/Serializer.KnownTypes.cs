/*
 * Builds a fixed table that gives each of 398 Message.Module and Schema types a distinct integer
 * from 0 to 397, stored in the static knownTypes dictionary of this protobuf-net TypeModel
 * subclass. The static constructor fills the table in one pass, first the Message.Module types
 * grouped by module, then Schema.Data types, then Schema.Enums types. Each parent type is followed
 * by its nested ErrorCode, Info, Type or similar types. Each integer is just the position of its
 * line in that sequence, so the numbers have no gaps and the preset capacity equals the count. The
 * runtime runs a static constructor before any other use of the type, so the table is complete
 * before any Serializer member can read it.
 */
using System;
using System.Collections.Generic;
using ProtoBuf.Meta;
using ProtoBuf;

namespace Client.Unity
{
    public sealed partial class Serializer : TypeModel
    {
		/// <summary>
		/// The runtime calls this constructor at most once, before the first Serializer instance is
		/// created or any static member is touched. If an Add here throws, for example on a
		/// repeated type, the runtime wraps the error in a TypeInitializationException. The
		/// Serializer type then stays unusable for the rest of the process, and every later access
		/// fails the same way.
		/// </summary>
		static Serializer()
		{
			// The capacity of 398 equals the number of Add calls that follow, one for each integer
			// from 0 through 397, so the dictionary never has to resize while it fills. Adding a
			// type without raising this number still works, because Dictionary grows on demand and
			// only pays for one resize. Keys are System.Type objects compared by type identity, so
			// types that share a simple name in different namespaces are separate keys.
			knownTypes = new Dictionary<Type, int> (398);
			// Authentication types take 0 to 8, and each number is the entry's position in the
			// sequence: Withdraw is ninth, so it gets 8. Add throws ArgumentException only when
			// the same Type appears twice, never for a repeated value. Unique numbers therefore
			// depend only on each literal being one greater than the one above it.
			knownTypes.Add (typeof(Message.Module.Authentication.CancelWithdraw), 0);
			knownTypes.Add (typeof(Message.Module.Authentication.CreateAccount), 1);
			knownTypes.Add (typeof(Message.Module.Authentication.Encript), 2);
			knownTypes.Add (typeof(Message.Module.Authentication.HandShake), 3);
			knownTypes.Add (typeof(Message.Module.Authentication.Login), 4);
			// A nested type such as Login.ErrorCode is a separate Type from its enclosing Login,
			// so it needs its own entry: Login gets 4 and Login.ErrorCode gets 5. A parent with no
			// nested entry, such as SpeedHackDetected at 6, is followed directly by the next
			// top-level name.
			knownTypes.Add (typeof(Message.Module.Authentication.Login.ErrorCode), 5);
			knownTypes.Add (typeof(Message.Module.Authentication.SpeedHackDetected), 6);
			// Authentication.UserInfo at 7 and Tool.UserInfo at 287 share a simple name but are
			// different types, so both register without conflict; the full namespace in each
			// typeof keeps them apart.
			knownTypes.Add (typeof(Message.Module.Authentication.UserInfo), 7);
			knownTypes.Add (typeof(Message.Module.Authentication.Withdraw), 8);
			// Colosseum types fill 9 through 16, eight entries. GuildRanking, PersnalInfo,
			// PersnalRanking and Search appear again by name under Plunder at 98, 101, 102 and
			// 110. Colosseum.Preset at 14 is a different key from Schema.Data.Preset at 308.
			knownTypes.Add (typeof(Message.Module.Colosseum.Clear), 9);
			knownTypes.Add (typeof(Message.Module.Colosseum.Clear.ErrorCode), 10);
			knownTypes.Add (typeof(Message.Module.Colosseum.GuildRanking), 11);
			knownTypes.Add (typeof(Message.Module.Colosseum.PersnalInfo), 12);
			knownTypes.Add (typeof(Message.Module.Colosseum.PersnalRanking), 13);
			knownTypes.Add (typeof(Message.Module.Colosseum.Preset), 14);
			knownTypes.Add (typeof(Message.Module.Colosseum.Search), 15);
			knownTypes.Add (typeof(Message.Module.Colosseum.Search.ErrorCode), 16);
			// Guild is one of the larger blocks, with 41 entries from 17 to 57. Within each
			// namespace, entries run in alphabetical order of type name, with nested types placed
			// right after their parent. The order, and so every number, can be worked out from the
			// names alone. Inserting a new Guild type in its alphabetical place would renumber
			// every entry after it, up to 397.
			knownTypes.Add (typeof(Message.Module.Guild.AcceptInvite), 17);
			knownTypes.Add (typeof(Message.Module.Guild.AcceptInvite.ErrorCode), 18);
			knownTypes.Add (typeof(Message.Module.Guild.AcceptJoin), 19);
			knownTypes.Add (typeof(Message.Module.Guild.AcceptJoin.ErrorCode), 20);
			knownTypes.Add (typeof(Message.Module.Guild.CancelJoinGuild), 21);
			knownTypes.Add (typeof(Message.Module.Guild.ChangeGuildSetting), 22);
			// Guild.Chat at 23 and Synchronize.Chat at 228 are two distinct types, and each has
			// its own nested ErrorCode, at 24 and 229.
			knownTypes.Add (typeof(Message.Module.Guild.Chat), 23);
			knownTypes.Add (typeof(Message.Module.Guild.Chat.ErrorCode), 24);
			knownTypes.Add (typeof(Message.Module.Guild.CreateGuild), 25);
			knownTypes.Add (typeof(Message.Module.Guild.CreateGuild.ErrorCode), 26);
			knownTypes.Add (typeof(Message.Module.Guild.DropMember), 27);
			knownTypes.Add (typeof(Message.Module.Guild.DropMember.ErrorCode), 28);
			knownTypes.Add (typeof(Message.Module.Guild.GuildInfomation), 29);
			knownTypes.Add (typeof(Message.Module.Guild.GuildMembers), 30);
			knownTypes.Add (typeof(Message.Module.Guild.GuildMembers.ErrorCode), 31);
			knownTypes.Add (typeof(Message.Module.Guild.IsGuildMember), 32);
			knownTypes.Add (typeof(Message.Module.Guild.LeaveGuild), 33);
			knownTypes.Add (typeof(Message.Module.Guild.LeaveGuild.ErrorCode), 34);
			knownTypes.Add (typeof(Message.Module.Guild.Mandate), 35);
			knownTypes.Add (typeof(Message.Module.Guild.Mandate.ErrorCode), 36);
			knownTypes.Add (typeof(Message.Module.Guild.NameChange), 37);
			knownTypes.Add (typeof(Message.Module.Guild.NameChange.ErrorCode), 38);
			knownTypes.Add (typeof(Message.Module.Guild.RejectInvite), 39);
			knownTypes.Add (typeof(Message.Module.Guild.RejectJoin), 40);
			knownTypes.Add (typeof(Message.Module.Guild.RejectJoin.ErrorCode), 41);
			knownTypes.Add (typeof(Message.Module.Guild.RequestInvite), 42);
			knownTypes.Add (typeof(Message.Module.Guild.RequestInvite.ErrorCode), 43);
			knownTypes.Add (typeof(Message.Module.Guild.RequestInviteList), 44);
			knownTypes.Add (typeof(Message.Module.Guild.RequestInviteList.Info), 45);
			knownTypes.Add (typeof(Message.Module.Guild.RequestJoin), 46);
			knownTypes.Add (typeof(Message.Module.Guild.RequestJoin.ErrorCode), 47);
			knownTypes.Add (typeof(Message.Module.Guild.RequestJoinList), 48);
			knownTypes.Add (typeof(Message.Module.Guild.RequestJoinList.Info), 49);
			knownTypes.Add (typeof(Message.Module.Guild.Searching), 50);
			knownTypes.Add (typeof(Message.Module.Guild.Searching.Info), 51);
			knownTypes.Add (typeof(Message.Module.Guild.UpdateMemberGrade), 52);
			knownTypes.Add (typeof(Message.Module.Guild.UpdateMemberGrade.ErrorCode), 53);
			knownTypes.Add (typeof(Message.Module.Guild.WaitAcceptInviteList), 54);
			knownTypes.Add (typeof(Message.Module.Guild.WaitAcceptInviteList.Info), 55);
			knownTypes.Add (typeof(Message.Module.Guild.WaitAcceptJoinList), 56);
			knownTypes.Add (typeof(Message.Module.Guild.WaitAcceptJoinList.Info), 57);
			// Play types span 58 to 97, forty entries. The order compares names character by
			// character, so a name that is a prefix of another comes first. That is why
			// WorldPvPClear (88) and its ErrorCode (89) come before WorldPvPClearEx (90). It is
			// also why RegionClear 76, RegionExtensionClear 78 and RegionExtensionStart 80 all
			// come before RegionStart 82.
			knownTypes.Add (typeof(Message.Module.Play.CoinModeClear), 58);
			knownTypes.Add (typeof(Message.Module.Play.CoinModeClear.ErrorCode), 59);
			knownTypes.Add (typeof(Message.Module.Play.CoinModeStart), 60);
			knownTypes.Add (typeof(Message.Module.Play.CoinModeStart.ErrorCode), 61);
			knownTypes.Add (typeof(Message.Module.Play.DeleteCharacter), 62);
			knownTypes.Add (typeof(Message.Module.Play.DeleteCharacter.ErrorCode), 63);
			knownTypes.Add (typeof(Message.Module.Play.ExhibitionMatchClear), 64);
			knownTypes.Add (typeof(Message.Module.Play.ExhibitionMatchStart), 65);
			knownTypes.Add (typeof(Message.Module.Play.GoldenRegionClear), 66);
			knownTypes.Add (typeof(Message.Module.Play.GoldenRegionClear.ErrorCode), 67);
			knownTypes.Add (typeof(Message.Module.Play.GoldenRegionStart), 68);
			knownTypes.Add (typeof(Message.Module.Play.GoldenRegionStart.ErrorCode), 69);
			knownTypes.Add (typeof(Message.Module.Play.GunpowerRecharge), 70);
			knownTypes.Add (typeof(Message.Module.Play.GunpowerRecharge.ErrorCode), 71);
			knownTypes.Add (typeof(Message.Module.Play.HgihkurdClear), 72);
			knownTypes.Add (typeof(Message.Module.Play.HgihkurdClear.ErrorCode), 73);
			knownTypes.Add (typeof(Message.Module.Play.HgihkurdStart), 74);
			knownTypes.Add (typeof(Message.Module.Play.HgihkurdStart.ErrorCode), 75);
			knownTypes.Add (typeof(Message.Module.Play.RegionClear), 76);
			knownTypes.Add (typeof(Message.Module.Play.RegionClear.ErrorCode), 77);
			knownTypes.Add (typeof(Message.Module.Play.RegionExtensionClear), 78);
			knownTypes.Add (typeof(Message.Module.Play.RegionExtensionClear.ErrorCode), 79);
			knownTypes.Add (typeof(Message.Module.Play.RegionExtensionStart), 80);
			knownTypes.Add (typeof(Message.Module.Play.RegionExtensionStart.ErrorCode), 81);
			knownTypes.Add (typeof(Message.Module.Play.RegionStart), 82);
			knownTypes.Add (typeof(Message.Module.Play.RegionStart.ErrorCode), 83);
			knownTypes.Add (typeof(Message.Module.Play.TutorialNickName), 84);
			knownTypes.Add (typeof(Message.Module.Play.TutorialNickName.ErrorCode), 85);
			knownTypes.Add (typeof(Message.Module.Play.TutorialStep), 86);
			knownTypes.Add (typeof(Message.Module.Play.WorldPvPActive), 87);
			knownTypes.Add (typeof(Message.Module.Play.WorldPvPClear), 88);
			knownTypes.Add (typeof(Message.Module.Play.WorldPvPClear.ErrorCode), 89);
			knownTypes.Add (typeof(Message.Module.Play.WorldPvPClearEx), 90);
			knownTypes.Add (typeof(Message.Module.Play.WorldPvPClearEx.ErrorCode), 91);
			knownTypes.Add (typeof(Message.Module.Play.WorldPvPRevengeClear), 92);
			knownTypes.Add (typeof(Message.Module.Play.WorldPvPRevengeClear.ErrorCode), 93);
			knownTypes.Add (typeof(Message.Module.Play.WorldPvPRevengeStart), 94);
			knownTypes.Add (typeof(Message.Module.Play.WorldPvPRevengeStart.ErrorCode), 95);
			knownTypes.Add (typeof(Message.Module.Play.WorldPvPStart), 96);
			knownTypes.Add (typeof(Message.Module.Play.WorldPvPStart.ErrorCode), 97);
			// The Plunder block runs from 98 to 115, eighteen entries. Search has two nested
			// entries, ErrorCode at 111 and Info at 112, kept in alphabetical order. A parent's
			// nested types always take the consecutive numbers right after it.
			knownTypes.Add (typeof(Message.Module.Plunder.GuildRanking), 98);
			knownTypes.Add (typeof(Message.Module.Plunder.History), 99);
			knownTypes.Add (typeof(Message.Module.Plunder.History.Info), 100);
			knownTypes.Add (typeof(Message.Module.Plunder.PersnalInfo), 101);
			knownTypes.Add (typeof(Message.Module.Plunder.PersnalRanking), 102);
			knownTypes.Add (typeof(Message.Module.Plunder.PlunderArrive), 103);
			knownTypes.Add (typeof(Message.Module.Plunder.PlunderBuff), 104);
			knownTypes.Add (typeof(Message.Module.Plunder.PlunderBuff.ErrorCode), 105);
			knownTypes.Add (typeof(Message.Module.Plunder.PlunderClear), 106);
			knownTypes.Add (typeof(Message.Module.Plunder.PlunderClear.ErrorCode), 107);
			knownTypes.Add (typeof(Message.Module.Plunder.PlunderStart), 108);
			knownTypes.Add (typeof(Message.Module.Plunder.PlunderStart.ErrorCode), 109);
			knownTypes.Add (typeof(Message.Module.Plunder.Search), 110);
			knownTypes.Add (typeof(Message.Module.Plunder.Search.ErrorCode), 111);
			knownTypes.Add (typeof(Message.Module.Plunder.Search.Info), 112);
			knownTypes.Add (typeof(Message.Module.Plunder.TakeTreasure), 113);
			knownTypes.Add (typeof(Message.Module.Plunder.TakeTreasure.ErrorCode), 114);
			knownTypes.Add (typeof(Message.Module.Plunder.UnderAttack), 115);
			// Port is the largest Message.Module block, 73 entries from 116 through 188. For
			// example, Combine is 126, Combine.ErrorCode 127, CombineEx 128, CombineEx.ErrorCode
			// 129 and CompleteTrainingPirate 130. The parent and its nested ErrorCode come before
			// the longer name that extends it.
			knownTypes.Add (typeof(Message.Module.Port.AddTrainingSlot), 116);
			knownTypes.Add (typeof(Message.Module.Port.AddTrainingSlot.ErrorCode), 117);
			knownTypes.Add (typeof(Message.Module.Port.AddTrapSlot), 118);
			knownTypes.Add (typeof(Message.Module.Port.AddTrapSlot.ErrorCode), 119);
			knownTypes.Add (typeof(Message.Module.Port.AssembleCard), 120);
			knownTypes.Add (typeof(Message.Module.Port.AssembleCard.ErrorCode), 121);
			knownTypes.Add (typeof(Message.Module.Port.Awake), 122);
			knownTypes.Add (typeof(Message.Module.Port.Awake.ErrorCode), 123);
			knownTypes.Add (typeof(Message.Module.Port.CancelTrainingPirate), 124);
			knownTypes.Add (typeof(Message.Module.Port.CancelTrainingPirate.ErrorCode), 125);
			knownTypes.Add (typeof(Message.Module.Port.Combine), 126);
			knownTypes.Add (typeof(Message.Module.Port.Combine.ErrorCode), 127);
			knownTypes.Add (typeof(Message.Module.Port.CombineEx), 128);
			knownTypes.Add (typeof(Message.Module.Port.CombineEx.ErrorCode), 129);
			knownTypes.Add (typeof(Message.Module.Port.CompleteTrainingPirate), 130);
			knownTypes.Add (typeof(Message.Module.Port.CompleteTrainingPirate.ErrorCode), 131);
			// The four Enhance types take 132 to 135 with no nested entries between them. Each
			// Equip type that follows brings an ErrorCode, so those parents land on the even
			// numbers 136, 138, 140, 142 and 144.
			knownTypes.Add (typeof(Message.Module.Port.EnhanceAccessory), 132);
			knownTypes.Add (typeof(Message.Module.Port.EnhanceArmor), 133);
			knownTypes.Add (typeof(Message.Module.Port.EnhanceItem), 134);
			knownTypes.Add (typeof(Message.Module.Port.EnhanceWeapon), 135);
			knownTypes.Add (typeof(Message.Module.Port.EquipAccessory), 136);
			knownTypes.Add (typeof(Message.Module.Port.EquipAccessory.ErrorCode), 137);
			knownTypes.Add (typeof(Message.Module.Port.EquipArmor), 138);
			knownTypes.Add (typeof(Message.Module.Port.EquipArmor.ErrorCode), 139);
			knownTypes.Add (typeof(Message.Module.Port.EquipEvolution), 140);
			knownTypes.Add (typeof(Message.Module.Port.EquipEvolution.ErrorCode), 141);
			knownTypes.Add (typeof(Message.Module.Port.EquipSkin), 142);
			knownTypes.Add (typeof(Message.Module.Port.EquipSkin.ErrorCode), 143);
			knownTypes.Add (typeof(Message.Module.Port.EquipWeapon), 144);
			knownTypes.Add (typeof(Message.Module.Port.EquipWeapon.ErrorCode), 145);
			knownTypes.Add (typeof(Message.Module.Port.Evolution), 146);
			knownTypes.Add (typeof(Message.Module.Port.Evolution.ErrorCode), 147);
			knownTypes.Add (typeof(Message.Module.Port.EvolutionEx), 148);
			knownTypes.Add (typeof(Message.Module.Port.EvolutionEx.ErrorCode), 149);
			knownTypes.Add (typeof(Message.Module.Port.FirePirates), 150);
			knownTypes.Add (typeof(Message.Module.Port.FirePirates.ErrorCode), 151);
			knownTypes.Add (typeof(Message.Module.Port.LearnShipSkill), 152);
			knownTypes.Add (typeof(Message.Module.Port.LearnShipSkill.ErrorCode), 153);
			knownTypes.Add (typeof(Message.Module.Port.LoadWorldPvPReplay), 154);
			knownTypes.Add (typeof(Message.Module.Port.RefreshTrapSlot), 155);
			knownTypes.Add (typeof(Message.Module.Port.RefreshTrapSlot.ErrorCode), 156);
			knownTypes.Add (typeof(Message.Module.Port.RollbackAwake), 157);
			knownTypes.Add (typeof(Message.Module.Port.RollbackAwake.ErrorCode), 158);
			knownTypes.Add (typeof(Message.Module.Port.SaveShip), 159);
			knownTypes.Add (typeof(Message.Module.Port.SaveShip.ErrorCode), 160);
			knownTypes.Add (typeof(Message.Module.Port.SaveShips), 161);
			knownTypes.Add (typeof(Message.Module.Port.SaveShips.ErrorCode), 162);
			knownTypes.Add (typeof(Message.Module.Port.SelectPreset), 163);
			knownTypes.Add (typeof(Message.Module.Port.SelectPreset.ErrorCode), 164);
			// ToggleFavorite at 165 has no ErrorCode entry, so TrainingPirate takes 166 and its
			// ErrorCode 167. Transcendence at 168, also without one, shifts the parents after it
			// onto odd numbers, such as UnequipItem at 169.
			knownTypes.Add (typeof(Message.Module.Port.ToggleFavorite), 165);
			knownTypes.Add (typeof(Message.Module.Port.TrainingPirate), 166);
			knownTypes.Add (typeof(Message.Module.Port.TrainingPirate.ErrorCode), 167);
			knownTypes.Add (typeof(Message.Module.Port.Transcendence), 168);
			knownTypes.Add (typeof(Message.Module.Port.UnequipItem), 169);
			knownTypes.Add (typeof(Message.Module.Port.UnequipItem.ErrorCode), 170);
			knownTypes.Add (typeof(Message.Module.Port.UpdateTrainingPirate), 171);
			knownTypes.Add (typeof(Message.Module.Port.UpdateTrainingPirate.ErrorCode), 172);
			knownTypes.Add (typeof(Message.Module.Port.UpgradeCannon), 173);
			knownTypes.Add (typeof(Message.Module.Port.UpgradeCannon.ErrorCode), 174);
			knownTypes.Add (typeof(Message.Module.Port.UpgradeTrainingSlot), 175);
			knownTypes.Add (typeof(Message.Module.Port.UpgradeTrainingSlot.ErrorCode), 176);
			knownTypes.Add (typeof(Message.Module.Port.UpgradeTrap), 177);
			knownTypes.Add (typeof(Message.Module.Port.UpgradeTrap.ErrorCode), 178);
			knownTypes.Add (typeof(Message.Module.Port.UseBoostItem), 179);
			knownTypes.Add (typeof(Message.Module.Port.UseBoostItem.ErrorCode), 180);
			knownTypes.Add (typeof(Message.Module.Port.UseBoxItem), 181);
			knownTypes.Add (typeof(Message.Module.Port.UseBoxItem.ErrorCode), 182);
			knownTypes.Add (typeof(Message.Module.Port.UseExpItem), 183);
			knownTypes.Add (typeof(Message.Module.Port.UseExpItem.ErrorCode), 184);
			knownTypes.Add (typeof(Message.Module.Port.UseRandomBoxItem), 185);
			knownTypes.Add (typeof(Message.Module.Port.UseRandomBoxItem.ErrorCode), 186);
			knownTypes.Add (typeof(Message.Module.Port.UseSkillBook), 187);
			knownTypes.Add (typeof(Message.Module.Port.UseSkillBook.ErrorCode), 188);
			// PostBox has five entries, 189 to 193, and only OpenMail has a nested ErrorCode.
			// PostBox.AddMail here and Tool.AddMail at 271 are separate keys.
			knownTypes.Add (typeof(Message.Module.PostBox.AddMail), 189);
			knownTypes.Add (typeof(Message.Module.PostBox.MailList), 190);
			knownTypes.Add (typeof(Message.Module.PostBox.OpenMail), 191);
			knownTypes.Add (typeof(Message.Module.PostBox.OpenMail.ErrorCode), 192);
			knownTypes.Add (typeof(Message.Module.PostBox.RemoveMail), 193);
			// Shop types run from 194 to 215. PurchaseItem is followed by a nested Info at 211
			// rather than an ErrorCode. Shop.RetryBoost at 212 and Schema.Data.RetryBoost at 320
			// share a name but are different keys.
			knownTypes.Add (typeof(Message.Module.Shop.Boost), 194);
			knownTypes.Add (typeof(Message.Module.Shop.Boost.ErrorCode), 195);
			knownTypes.Add (typeof(Message.Module.Shop.BuyCannon), 196);
			knownTypes.Add (typeof(Message.Module.Shop.BuyCannon.ErrorCode), 197);
			knownTypes.Add (typeof(Message.Module.Shop.BuyDecoration), 198);
			knownTypes.Add (typeof(Message.Module.Shop.BuyDecoration.ErrorCode), 199);
			knownTypes.Add (typeof(Message.Module.Shop.BuyMastTheme), 200);
			knownTypes.Add (typeof(Message.Module.Shop.BuyMastTheme.ErrorCode), 201);
			knownTypes.Add (typeof(Message.Module.Shop.BuyShip), 202);
			knownTypes.Add (typeof(Message.Module.Shop.BuyShip.ErrorCode), 203);
			knownTypes.Add (typeof(Message.Module.Shop.BuyShopItem), 204);
			knownTypes.Add (typeof(Message.Module.Shop.BuyShopItem.ErrorCode), 205);
			knownTypes.Add (typeof(Message.Module.Shop.ChangeName), 206);
			knownTypes.Add (typeof(Message.Module.Shop.ChangeName.ErrorCode), 207);
			knownTypes.Add (typeof(Message.Module.Shop.DailyRewardTimeLeap), 208);
			knownTypes.Add (typeof(Message.Module.Shop.DailyRewardTimeLeap.ErrorCode), 209);
			knownTypes.Add (typeof(Message.Module.Shop.PurchaseItem), 210);
			knownTypes.Add (typeof(Message.Module.Shop.PurchaseItem.Info), 211);
			knownTypes.Add (typeof(Message.Module.Shop.RetryBoost), 212);
			knownTypes.Add (typeof(Message.Module.Shop.RetryBoost.ErrorCode), 213);
			knownTypes.Add (typeof(Message.Module.Shop.ReviveCollection), 214);
			knownTypes.Add (typeof(Message.Module.Shop.ReviveCollection.ErrorCode), 215);
			// Social holds six entries, 216 to 221. AddFirend and RemoveFirend are the declared
			// type names, and typeof only compiles with the names exactly as declared.
			knownTypes.Add (typeof(Message.Module.Social.AddFirend), 216);
			knownTypes.Add (typeof(Message.Module.Social.AddFirend.ErrorCode), 217);
			knownTypes.Add (typeof(Message.Module.Social.FriendList), 218);
			knownTypes.Add (typeof(Message.Module.Social.FriendList.Info), 219);
			knownTypes.Add (typeof(Message.Module.Social.RemoveFirend), 220);
			knownTypes.Add (typeof(Message.Module.Social.RemoveFirend.ErrorCode), 221);
			// Synchronize spans 49 entries, 222 to 270. Its Ads, Boon, Currency and Mission appear
			// again by name in Schema.Data (295, 296, 298, 305) and Schema.Enums (333, 335, 347,
			// 368), giving three separate keys for each name.
			knownTypes.Add (typeof(Message.Module.Synchronize.AchievementAction), 222);
			knownTypes.Add (typeof(Message.Module.Synchronize.AddBoon), 223);
			knownTypes.Add (typeof(Message.Module.Synchronize.Ads), 224);
			knownTypes.Add (typeof(Message.Module.Synchronize.Boon), 225);
			knownTypes.Add (typeof(Message.Module.Synchronize.BoostCandidate), 226);
			knownTypes.Add (typeof(Message.Module.Synchronize.CharacterPiece), 227);
			knownTypes.Add (typeof(Message.Module.Synchronize.Chat), 228);
			knownTypes.Add (typeof(Message.Module.Synchronize.Chat.ErrorCode), 229);
			knownTypes.Add (typeof(Message.Module.Synchronize.ConnectionCount), 230);
			knownTypes.Add (typeof(Message.Module.Synchronize.Currency), 231);
			knownTypes.Add (typeof(Message.Module.Synchronize.ErrorLog), 232);
			// This file imports System, and the full namespace makes sure the key at 233 is the
			// Synchronize type named Exception, not System.Exception.
			knownTypes.Add (typeof(Message.Module.Synchronize.Exception), 233);
			knownTypes.Add (typeof(Message.Module.Synchronize.GameServer), 234);
			knownTypes.Add (typeof(Message.Module.Synchronize.GetUserInfo), 235);
			knownTypes.Add (typeof(Message.Module.Synchronize.GuildChat), 236);
			// GuildChat is the one parent in this block whose nested entry is named Data, at 237.
			knownTypes.Add (typeof(Message.Module.Synchronize.GuildChat.Data), 237);
			knownTypes.Add (typeof(Message.Module.Synchronize.LinkAccount), 238);
			knownTypes.Add (typeof(Message.Module.Synchronize.LoadReplay), 239);
			knownTypes.Add (typeof(Message.Module.Synchronize.Logout), 240);
			knownTypes.Add (typeof(Message.Module.Synchronize.MacAddress), 241);
			knownTypes.Add (typeof(Message.Module.Synchronize.Mission), 242);
			knownTypes.Add (typeof(Message.Module.Synchronize.Notification), 243);
			knownTypes.Add (typeof(Message.Module.Synchronize.PackageReward), 244);
			knownTypes.Add (typeof(Message.Module.Synchronize.PackageReward.ErrorCode), 245);
			knownTypes.Add (typeof(Message.Module.Synchronize.PersnalWantedInfo), 246);
			knownTypes.Add (typeof(Message.Module.Synchronize.PersnalWantedRanking), 247);
			knownTypes.Add (typeof(Message.Module.Synchronize.Ping), 248);
			knownTypes.Add (typeof(Message.Module.Synchronize.PlanetArcadeScore), 249);
			knownTypes.Add (typeof(Message.Module.Synchronize.PurchaseCount), 250);
			knownTypes.Add (typeof(Message.Module.Synchronize.PurchaseCount.Info), 251);
			knownTypes.Add (typeof(Message.Module.Synchronize.RefreshBlackRudder), 252);
			knownTypes.Add (typeof(Message.Module.Synchronize.RefreshRudder), 253);
			knownTypes.Add (typeof(Message.Module.Synchronize.RefreshTicket), 254);
			knownTypes.Add (typeof(Message.Module.Synchronize.RewardAchievement), 255);
			knownTypes.Add (typeof(Message.Module.Synchronize.RewardAchievement.ErrorCode), 256);
			knownTypes.Add (typeof(Message.Module.Synchronize.RewardAds), 257);
			knownTypes.Add (typeof(Message.Module.Synchronize.RewardAds.ErrorCode), 258);
			knownTypes.Add (typeof(Message.Module.Synchronize.RewardCoupon), 259);
			knownTypes.Add (typeof(Message.Module.Synchronize.RewardCoupon.ErrorCode), 260);
			knownTypes.Add (typeof(Message.Module.Synchronize.RewardDaily), 261);
			knownTypes.Add (typeof(Message.Module.Synchronize.RewardMission), 262);
			knownTypes.Add (typeof(Message.Module.Synchronize.RewardMission.ErrorCode), 263);
			knownTypes.Add (typeof(Message.Module.Synchronize.RewardStars), 264);
			knownTypes.Add (typeof(Message.Module.Synchronize.RewardStars.ErrorCode), 265);
			knownTypes.Add (typeof(Message.Module.Synchronize.StopAll), 266);
			knownTypes.Add (typeof(Message.Module.Synchronize.UpdateAchievement), 267);
			knownTypes.Add (typeof(Message.Module.Synchronize.UpdateAchievement.Info), 268);
			knownTypes.Add (typeof(Message.Module.Synchronize.UpdateWantedPoint), 269);
			knownTypes.Add (typeof(Message.Module.Synchronize.WantedPoint), 270);
			// Tool entries take 271 to 290, twenty in all. ServerLogDate, ServerLogDateNext and
			// ServerLogDatePrev sort before SetBlackRudder because "Ser" comes before "Set".
			// UserLogDate and its Next and Prev variants repeat the pattern at 288 to 290.
			knownTypes.Add (typeof(Message.Module.Tool.AddMail), 271);
			knownTypes.Add (typeof(Message.Module.Tool.AddMailPurchase), 272);
			knownTypes.Add (typeof(Message.Module.Tool.CreateCharacter), 273);
			knownTypes.Add (typeof(Message.Module.Tool.CreateCharacter.ErrorCode), 274);
			knownTypes.Add (typeof(Message.Module.Tool.DeleteAccount), 275);
			knownTypes.Add (typeof(Message.Module.Tool.ServerLogDate), 276);
			knownTypes.Add (typeof(Message.Module.Tool.ServerLogDateNext), 277);
			knownTypes.Add (typeof(Message.Module.Tool.ServerLogDatePrev), 278);
			knownTypes.Add (typeof(Message.Module.Tool.SetBlackRudder), 279);
			knownTypes.Add (typeof(Message.Module.Tool.SetCash), 280);
			knownTypes.Add (typeof(Message.Module.Tool.SetGold), 281);
			knownTypes.Add (typeof(Message.Module.Tool.SetHonor), 282);
			knownTypes.Add (typeof(Message.Module.Tool.SetMagicBeer), 283);
			knownTypes.Add (typeof(Message.Module.Tool.SetRudder), 284);
			knownTypes.Add (typeof(Message.Module.Tool.SetTicket), 285);
			knownTypes.Add (typeof(Message.Module.Tool.SetUserLevelToMax), 286);
			knownTypes.Add (typeof(Message.Module.Tool.UserInfo), 287);
			knownTypes.Add (typeof(Message.Module.Tool.UserLogDate), 288);
			knownTypes.Add (typeof(Message.Module.Tool.UserLogDateNext), 289);
			knownTypes.Add (typeof(Message.Module.Tool.UserLogDatePrev), 290);
			// WorldMap closes the Message.Module group with four entries, 291 to 294, and 295
			// begins Schema.Data. A new module namespace placed alphabetically among the
			// Message.Module blocks would push every Schema number up by its entry count.
			knownTypes.Add (typeof(Message.Module.WorldMap.RegionInfo), 291);
			knownTypes.Add (typeof(Message.Module.WorldMap.RegionInfos), 292);
			knownTypes.Add (typeof(Message.Module.WorldMap.RegionRefresh), 293);
			knownTypes.Add (typeof(Message.Module.WorldMap.RegionRefresh.ErrorCode), 294);
			// Schema.Data takes 32 entries, 295 to 326. Preset at 308 is followed by six nested
			// ship types, 309 to 314, the longest run of nested entries under one parent in the
			// table.
			knownTypes.Add (typeof(Schema.Data.Ads), 295);
			knownTypes.Add (typeof(Schema.Data.Boon), 296);
			knownTypes.Add (typeof(Schema.Data.Character), 297);
			knownTypes.Add (typeof(Schema.Data.Currency), 298);
			knownTypes.Add (typeof(Schema.Data.Decoration), 299);
			knownTypes.Add (typeof(Schema.Data.GuildMember), 300);
			knownTypes.Add (typeof(Schema.Data.GuildRankingItem), 301);
			knownTypes.Add (typeof(Schema.Data.Inventory), 302);
			knownTypes.Add (typeof(Schema.Data.Log), 303);
			knownTypes.Add (typeof(Schema.Data.Mail), 304);
			knownTypes.Add (typeof(Schema.Data.Mission), 305);
			knownTypes.Add (typeof(Schema.Data.PersanlRankingItem), 306);
			knownTypes.Add (typeof(Schema.Data.Piece), 307);
			knownTypes.Add (typeof(Schema.Data.Preset), 308);
			knownTypes.Add (typeof(Schema.Data.Preset.ShipChracter), 309);
			knownTypes.Add (typeof(Schema.Data.Preset.ShipDeco), 310);
			knownTypes.Add (typeof(Schema.Data.Preset.ShipFloor), 311);
			knownTypes.Add (typeof(Schema.Data.Preset.ShipMapObj), 312);
			knownTypes.Add (typeof(Schema.Data.Preset.ShipMast), 313);
			knownTypes.Add (typeof(Schema.Data.Preset.ShipYard), 314);
			knownTypes.Add (typeof(Schema.Data.RankInfo), 315);
			knownTypes.Add (typeof(Schema.Data.Region), 316);
			knownTypes.Add (typeof(Schema.Data.Region.Info), 317);
			knownTypes.Add (typeof(Schema.Data.Replay), 318);
			// Replay.Action at 319 is written with its full namespace, so the key is that nested
			// type and not System.Action from the imported System namespace.
			knownTypes.Add (typeof(Schema.Data.Replay.Action), 319);
			knownTypes.Add (typeof(Schema.Data.RetryBoost), 320);
			knownTypes.Add (typeof(Schema.Data.SyncExp), 321);
			knownTypes.Add (typeof(Schema.Data.TrainingSlot), 322);
			knownTypes.Add (typeof(Schema.Data.Trap), 323);
			knownTypes.Add (typeof(Schema.Data.TrapSlot), 324);
			knownTypes.Add (typeof(Schema.Data.WorldPvP), 325);
			knownTypes.Add (typeof(Schema.Data.WorldPvP.Info), 326);
			// Schema.Enums runs from 327 to the final 397, 71 entries. Most parents here, starting
			// with Accessory at 327, are followed by a single nested Type, so parents take odd
			// numbers and their Type the next even one. That holds until a parent with two nested
			// entries shifts the pattern. These nested types named Type are fully qualified, so
			// they never clash with System.Type, which the dictionary uses as its key type.
			knownTypes.Add (typeof(Schema.Enums.Accessory), 327);
			knownTypes.Add (typeof(Schema.Enums.Accessory.Type), 328);
			knownTypes.Add (typeof(Schema.Enums.Achievement), 329);
			knownTypes.Add (typeof(Schema.Enums.Achievement.Type), 330);
			knownTypes.Add (typeof(Schema.Enums.AchievementAction), 331);
			knownTypes.Add (typeof(Schema.Enums.AchievementAction.Type), 332);
			knownTypes.Add (typeof(Schema.Enums.Ads), 333);
			knownTypes.Add (typeof(Schema.Enums.Ads.Type), 334);
			knownTypes.Add (typeof(Schema.Enums.Boon), 335);
			knownTypes.Add (typeof(Schema.Enums.Boon.Type), 336);
			knownTypes.Add (typeof(Schema.Enums.Boost), 337);
			knownTypes.Add (typeof(Schema.Enums.Boost.Type), 338);
			knownTypes.Add (typeof(Schema.Enums.Box), 339);
			knownTypes.Add (typeof(Schema.Enums.Box.Type), 340);
			knownTypes.Add (typeof(Schema.Enums.CharType), 341);
			knownTypes.Add (typeof(Schema.Enums.CharType.Type), 342);
			knownTypes.Add (typeof(Schema.Enums.Chat), 343);
			knownTypes.Add (typeof(Schema.Enums.Chat.Type), 344);
			knownTypes.Add (typeof(Schema.Enums.Class), 345);
			knownTypes.Add (typeof(Schema.Enums.Class.Type), 346);
			knownTypes.Add (typeof(Schema.Enums.Currency), 347);
			knownTypes.Add (typeof(Schema.Enums.Currency.Type), 348);
			knownTypes.Add (typeof(Schema.Enums.Device), 349);
			knownTypes.Add (typeof(Schema.Enums.Device.Type), 350);
			knownTypes.Add (typeof(Schema.Enums.ErrorCode), 351);
			knownTypes.Add (typeof(Schema.Enums.ErrorCode.Type), 352);
			knownTypes.Add (typeof(Schema.Enums.Event), 353);
			knownTypes.Add (typeof(Schema.Enums.Event.Type), 354);
			knownTypes.Add (typeof(Schema.Enums.Grade), 355);
			knownTypes.Add (typeof(Schema.Enums.Grade.Type), 356);
			knownTypes.Add (typeof(Schema.Enums.GuildGrade), 357);
			knownTypes.Add (typeof(Schema.Enums.GuildGrade.Type), 358);
			knownTypes.Add (typeof(Schema.Enums.Inventory), 359);
			knownTypes.Add (typeof(Schema.Enums.Inventory.Type), 360);
			knownTypes.Add (typeof(Schema.Enums.Log), 361);
			// Log has two nested entries, Category at 362 and Division at 363, so Mail starts on
			// an even number, 364. Mission does the same with Category at 369 and Type at 370,
			// which moves OS back onto an odd number, 371.
			knownTypes.Add (typeof(Schema.Enums.Log.Category), 362);
			knownTypes.Add (typeof(Schema.Enums.Log.Division), 363);
			knownTypes.Add (typeof(Schema.Enums.Mail), 364);
			knownTypes.Add (typeof(Schema.Enums.Mail.Type), 365);
			knownTypes.Add (typeof(Schema.Enums.Market), 366);
			knownTypes.Add (typeof(Schema.Enums.Market.Type), 367);
			knownTypes.Add (typeof(Schema.Enums.Mission), 368);
			knownTypes.Add (typeof(Schema.Enums.Mission.Category), 369);
			knownTypes.Add (typeof(Schema.Enums.Mission.Type), 370);
			knownTypes.Add (typeof(Schema.Enums.OS), 371);
			knownTypes.Add (typeof(Schema.Enums.OS.Type), 372);
			knownTypes.Add (typeof(Schema.Enums.Permission), 373);
			knownTypes.Add (typeof(Schema.Enums.Permission.Type), 374);
			knownTypes.Add (typeof(Schema.Enums.Platform), 375);
			knownTypes.Add (typeof(Schema.Enums.Platform.Type), 376);
			knownTypes.Add (typeof(Schema.Enums.PlayMap), 377);
			knownTypes.Add (typeof(Schema.Enums.PlayMap.Type), 378);
			knownTypes.Add (typeof(Schema.Enums.Plunder), 379);
			knownTypes.Add (typeof(Schema.Enums.Plunder.Type), 380);
			knownTypes.Add (typeof(Schema.Enums.Product), 381);
			knownTypes.Add (typeof(Schema.Enums.Product.Type), 382);
			knownTypes.Add (typeof(Schema.Enums.PvP), 383);
			knownTypes.Add (typeof(Schema.Enums.PvP.Type), 384);
			knownTypes.Add (typeof(Schema.Enums.Quality), 385);
			knownTypes.Add (typeof(Schema.Enums.Quality.Type), 386);
			knownTypes.Add (typeof(Schema.Enums.Ranking), 387);
			knownTypes.Add (typeof(Schema.Enums.Ranking.Type), 388);
			knownTypes.Add (typeof(Schema.Enums.RegionEnemy), 389);
			knownTypes.Add (typeof(Schema.Enums.RegionEnemy.Type), 390);
			knownTypes.Add (typeof(Schema.Enums.RewardDaily), 391);
			knownTypes.Add (typeof(Schema.Enums.RewardDaily.Type), 392);
			knownTypes.Add (typeof(Schema.Enums.Shop), 393);
			// Shop has two nested entries. LimitType sorts before Type, so LimitType takes 394 and
			// Type takes 395.
			knownTypes.Add (typeof(Schema.Enums.Shop.LimitType), 394);
			knownTypes.Add (typeof(Schema.Enums.Shop.Type), 395);
			knownTypes.Add (typeof(Schema.Enums.Stance), 396);
			// Stance.Type is the last entry, at 397, one less than the capacity of 398 set at the
			// top. A type appended after it with 398 leaves every earlier number unchanged, but it
			// does not follow the alphabetical order kept by the rest of the list.
			knownTypes.Add (typeof(Schema.Enums.Stance.Type), 397);
		}
	}
}
