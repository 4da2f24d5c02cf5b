/*
 * Turns a numeric key and an untyped object into a call to the type-specific Write overload, so
 * the protobuf-net TypeModel base can have any of 398 message, record and enum types written by
 * number alone. The key selects one case. That case casts value to exactly one fully qualified
 * type, which checks the runtime type and also fixes which Write overload receives the value along
 * with the shared ProtoWriter. Keys 0 to 397 are dense and follow ordinal name order: the
 * Message.Module groups from Authentication to WorldMap, then Schema.Data, then Schema.Enums. The
 * method keeps no state and writes nothing to dest itself.
 */
using ProtoBuf.Meta;
using ProtoBuf;
using System;


namespace  Client.Unity{
	public sealed partial class Serializer : TypeModel
	{
		/// <summary>
		/// Writes one value whose type is picked by key. The key must be the number paired with the
		/// runtime type of value in this switch; the cast throws InvalidCastException if they
		/// disagree, before anything reaches dest.
		/// </summary>
		protected override void Serialize(int key, object value, global::ProtoBuf.ProtoWriter dest)
		{
			// There is no default branch. A key outside 0 to 397 falls through silently, writes
			// nothing to dest and raises no error, so a bad key shows up only as a missing or
			// empty field on the receiving side.
			switch(key)
			{
				// Authentication module, keys 0 to 8. Nested types such as Login.ErrorCode get
				// their own key, right after the type that contains them.
				case 0:
					// A null value for a reference type passes the cast unchanged, so the handling
					// of null is left to the Write overload.
					Write((global::Message.Module.Authentication.CancelWithdraw)value, dest);
					// Every case ends in break because C# does not let control run from one case
					// with statements into the next. After break the method returns, so one call
					// hands at most one value to one Write overload.
					break;
				// Within a group, types follow ordinal comparison of their names. CreateAccount at
				// 1 comes after CancelWithdraw at 0 because after the shared 'C', 'r' sorts after
				// 'a'.
				case 1:
					// C# resolves Write by the static type of its argument when compiling. The
					// cast is therefore what picks the overload, so each case reaches the Write
					// for exactly the type named in its cast.
					Write((global::Message.Module.Authentication.CreateAccount)value, dest);
					break;
				case 2:
					Write((global::Message.Module.Authentication.Encript)value, dest);
					break;
				case 3:
					Write((global::Message.Module.Authentication.HandShake)value, dest);
					break;
				case 4:
					Write((global::Message.Module.Authentication.Login)value, dest);
					break;
				case 5:
					// A nested type name gets its own key and is cast as its own type, separate
					// from the type it is declared in; passing a Login where key 5 is expected
					// fails the cast.
					Write((global::Message.Module.Authentication.Login.ErrorCode)value, dest);
					break;
				case 6:
					Write((global::Message.Module.Authentication.SpeedHackDetected)value, dest);
					break;
				case 7:
					Write((global::Message.Module.Authentication.UserInfo)value, dest);
					break;
				// Withdraw at 8 closes the Authentication group, and 9 already belongs to
				// Colosseum. Groups leave no gaps, so the last key of one group is always one less
				// than the first key of the next.
				case 8:
					Write((global::Message.Module.Authentication.Withdraw)value, dest);
					break;
				// Colosseum has two nested ErrorCode types, Clear.ErrorCode at 10 and
				// Search.ErrorCode at 16. GuildRanking, PersnalInfo, PersnalRanking and Preset at
				// 11 to 14 have none, giving eight keys in all.
				case 9:
					// Colosseum module, keys 9 to 16.
					Write((global::Message.Module.Colosseum.Clear)value, dest);
					break;
				case 10:
					Write((global::Message.Module.Colosseum.Clear.ErrorCode)value, dest);
					break;
				// Colosseum.GuildRanking at 11 and Plunder.GuildRanking at 98 share a short name
				// but are separate types. The same holds for PersnalInfo at 12 and 101,
				// PersnalRanking at 13 and 102, and Search at 15 and 110.
				case 11:
					Write((global::Message.Module.Colosseum.GuildRanking)value, dest);
					break;
				case 12:
					Write((global::Message.Module.Colosseum.PersnalInfo)value, dest);
					break;
				case 13:
					Write((global::Message.Module.Colosseum.PersnalRanking)value, dest);
					break;
				// Colosseum.Preset at 14 is not Schema.Data.Preset at 308. A Schema.Data.Preset
				// sent with key 14 is rejected by this cast and never reaches either Write
				// overload.
				case 14:
					Write((global::Message.Module.Colosseum.Preset)value, dest);
					break;
				case 15:
					Write((global::Message.Module.Colosseum.Search)value, dest);
					break;
				case 16:
					Write((global::Message.Module.Colosseum.Search.ErrorCode)value, dest);
					break;
				case 17:
					// Guild module, keys 17 to 57. The Info types are nested records carried
					// inside the list and search messages, and each has its own key directly after
					// its container.
					Write((global::Message.Module.Guild.AcceptInvite)value, dest);
					break;
				case 18:
					Write((global::Message.Module.Guild.AcceptInvite.ErrorCode)value, dest);
					break;
				case 19:
					Write((global::Message.Module.Guild.AcceptJoin)value, dest);
					break;
				case 20:
					Write((global::Message.Module.Guild.AcceptJoin.ErrorCode)value, dest);
					break;
				// CancelJoinGuild at 21 and ChangeGuildSetting at 22 have no nested key, so the
				// message-then-ErrorCode pairing of 17 to 20 breaks here. It breaks again at
				// GuildInfomation 29, IsGuildMember 32 and RejectInvite 39.
				case 21:
					Write((global::Message.Module.Guild.CancelJoinGuild)value, dest);
					break;
				case 22:
					Write((global::Message.Module.Guild.ChangeGuildSetting)value, dest);
					break;
				case 23:
					Write((global::Message.Module.Guild.Chat)value, dest);
					break;
				case 24:
					Write((global::Message.Module.Guild.Chat.ErrorCode)value, dest);
					break;
				case 25:
					Write((global::Message.Module.Guild.CreateGuild)value, dest);
					break;
				case 26:
					Write((global::Message.Module.Guild.CreateGuild.ErrorCode)value, dest);
					break;
				case 27:
					Write((global::Message.Module.Guild.DropMember)value, dest);
					break;
				case 28:
					Write((global::Message.Module.Guild.DropMember.ErrorCode)value, dest);
					break;
				case 29:
					Write((global::Message.Module.Guild.GuildInfomation)value, dest);
					break;
				case 30:
					Write((global::Message.Module.Guild.GuildMembers)value, dest);
					break;
				case 31:
					Write((global::Message.Module.Guild.GuildMembers.ErrorCode)value, dest);
					break;
				case 32:
					Write((global::Message.Module.Guild.IsGuildMember)value, dest);
					break;
				case 33:
					Write((global::Message.Module.Guild.LeaveGuild)value, dest);
					break;
				case 34:
					Write((global::Message.Module.Guild.LeaveGuild.ErrorCode)value, dest);
					break;
				case 35:
					Write((global::Message.Module.Guild.Mandate)value, dest);
					break;
				case 36:
					Write((global::Message.Module.Guild.Mandate.ErrorCode)value, dest);
					break;
				case 37:
					Write((global::Message.Module.Guild.NameChange)value, dest);
					break;
				case 38:
					Write((global::Message.Module.Guild.NameChange.ErrorCode)value, dest);
					break;
				case 39:
					Write((global::Message.Module.Guild.RejectInvite)value, dest);
					break;
				case 40:
					Write((global::Message.Module.Guild.RejectJoin)value, dest);
					break;
				case 41:
					Write((global::Message.Module.Guild.RejectJoin.ErrorCode)value, dest);
					break;
				case 42:
					Write((global::Message.Module.Guild.RequestInvite)value, dest);
					break;
				case 43:
					Write((global::Message.Module.Guild.RequestInvite.ErrorCode)value, dest);
					break;
				// None of the four list types at 44, 48, 54 and 56 has an ErrorCode key. Each is
				// followed only by its Info at the next key, so a list and one of its records go
				// to different keys and different overloads.
				case 44:
					Write((global::Message.Module.Guild.RequestInviteList)value, dest);
					break;
				case 45:
					Write((global::Message.Module.Guild.RequestInviteList.Info)value, dest);
					break;
				case 46:
					Write((global::Message.Module.Guild.RequestJoin)value, dest);
					break;
				case 47:
					Write((global::Message.Module.Guild.RequestJoin.ErrorCode)value, dest);
					break;
				case 48:
					Write((global::Message.Module.Guild.RequestJoinList)value, dest);
					break;
				case 49:
					Write((global::Message.Module.Guild.RequestJoinList.Info)value, dest);
					break;
				case 50:
					Write((global::Message.Module.Guild.Searching)value, dest);
					break;
				case 51:
					Write((global::Message.Module.Guild.Searching.Info)value, dest);
					break;
				case 52:
					Write((global::Message.Module.Guild.UpdateMemberGrade)value, dest);
					break;
				case 53:
					Write((global::Message.Module.Guild.UpdateMemberGrade.ErrorCode)value, dest);
					break;
				case 54:
					Write((global::Message.Module.Guild.WaitAcceptInviteList)value, dest);
					break;
				case 55:
					Write((global::Message.Module.Guild.WaitAcceptInviteList.Info)value, dest);
					break;
				case 56:
					Write((global::Message.Module.Guild.WaitAcceptJoinList)value, dest);
					break;
				// WaitAcceptJoinList.Info at 57 is the last Guild key. Guild spans 41 keys, 17
				// through 57 inclusive, the third largest Message.Module group after Port and
				// Synchronize.
				case 57:
					Write((global::Message.Module.Guild.WaitAcceptJoinList.Info)value, dest);
					break;
				case 58:
					// Play module, keys 58 to 97. Most Start and Clear messages are followed by
					// their own ErrorCode key.
					Write((global::Message.Module.Play.CoinModeClear)value, dest);
					break;
				case 59:
					Write((global::Message.Module.Play.CoinModeClear.ErrorCode)value, dest);
					break;
				case 60:
					Write((global::Message.Module.Play.CoinModeStart)value, dest);
					break;
				case 61:
					Write((global::Message.Module.Play.CoinModeStart.ErrorCode)value, dest);
					break;
				case 62:
					Write((global::Message.Module.Play.DeleteCharacter)value, dest);
					break;
				case 63:
					Write((global::Message.Module.Play.DeleteCharacter.ErrorCode)value, dest);
					break;
				// ExhibitionMatchClear at 64 and ExhibitionMatchStart at 65 have no ErrorCode
				// keys, unlike the Start and Clear pairs around them. Clear sorts before Start
				// here with nothing in between.
				case 64:
					Write((global::Message.Module.Play.ExhibitionMatchClear)value, dest);
					break;
				case 65:
					Write((global::Message.Module.Play.ExhibitionMatchStart)value, dest);
					break;
				case 66:
					Write((global::Message.Module.Play.GoldenRegionClear)value, dest);
					break;
				case 67:
					Write((global::Message.Module.Play.GoldenRegionClear.ErrorCode)value, dest);
					break;
				case 68:
					Write((global::Message.Module.Play.GoldenRegionStart)value, dest);
					break;
				case 69:
					Write((global::Message.Module.Play.GoldenRegionStart.ErrorCode)value, dest);
					break;
				// GunpowerRecharge sits between GoldenRegionStart.ErrorCode at 69 and
				// HgihkurdClear at 72 only because of name order. Keys are not grouped by the kind
				// of message.
				case 70:
					Write((global::Message.Module.Play.GunpowerRecharge)value, dest);
					break;
				case 71:
					Write((global::Message.Module.Play.GunpowerRecharge.ErrorCode)value, dest);
					break;
				case 72:
					// HgihkurdClear and HgihkurdStart are used as named; keys 72 to 75 cover them
					// and their error codes.
					Write((global::Message.Module.Play.HgihkurdClear)value, dest);
					break;
				case 73:
					Write((global::Message.Module.Play.HgihkurdClear.ErrorCode)value, dest);
					break;
				case 74:
					Write((global::Message.Module.Play.HgihkurdStart)value, dest);
					break;
				case 75:
					Write((global::Message.Module.Play.HgihkurdStart.ErrorCode)value, dest);
					break;
				// RegionClear, RegionExtensionClear, RegionExtensionStart and RegionStart at 76,
				// 78, 80 and 82 show the ordinal rule: 'RegionC' < 'RegionE' < 'RegionS'. The
				// Extension pair therefore falls inside the plain Region pair, each message with
				// its ErrorCode at the following odd key.
				case 76:
					Write((global::Message.Module.Play.RegionClear)value, dest);
					break;
				case 77:
					Write((global::Message.Module.Play.RegionClear.ErrorCode)value, dest);
					break;
				case 78:
					Write((global::Message.Module.Play.RegionExtensionClear)value, dest);
					break;
				case 79:
					Write((global::Message.Module.Play.RegionExtensionClear.ErrorCode)value, dest);
					break;
				case 80:
					Write((global::Message.Module.Play.RegionExtensionStart)value, dest);
					break;
				case 81:
					Write((global::Message.Module.Play.RegionExtensionStart.ErrorCode)value, dest);
					break;
				case 82:
					Write((global::Message.Module.Play.RegionStart)value, dest);
					break;
				case 83:
					Write((global::Message.Module.Play.RegionStart.ErrorCode)value, dest);
					break;
				case 84:
					Write((global::Message.Module.Play.TutorialNickName)value, dest);
					break;
				case 85:
					Write((global::Message.Module.Play.TutorialNickName.ErrorCode)value, dest);
					break;
				// TutorialStep at 86 and WorldPvPActive at 87 are two single keys in a row.
				// WorldPvPClear lands at 88, and the later Play messages stay on even keys with
				// their ErrorCode on the odd key after, up to WorldPvPStart at 96.
				case 86:
					Write((global::Message.Module.Play.TutorialStep)value, dest);
					break;
				case 87:
					Write((global::Message.Module.Play.WorldPvPActive)value, dest);
					break;
				case 88:
					Write((global::Message.Module.Play.WorldPvPClear)value, dest);
					break;
				case 89:
					Write((global::Message.Module.Play.WorldPvPClear.ErrorCode)value, dest);
					break;
				case 90:
					Write((global::Message.Module.Play.WorldPvPClearEx)value, dest);
					break;
				case 91:
					Write((global::Message.Module.Play.WorldPvPClearEx.ErrorCode)value, dest);
					break;
				case 92:
					Write((global::Message.Module.Play.WorldPvPRevengeClear)value, dest);
					break;
				case 93:
					Write((global::Message.Module.Play.WorldPvPRevengeClear.ErrorCode)value, dest);
					break;
				case 94:
					Write((global::Message.Module.Play.WorldPvPRevengeStart)value, dest);
					break;
				case 95:
					Write((global::Message.Module.Play.WorldPvPRevengeStart.ErrorCode)value, dest);
					break;
				case 96:
					Write((global::Message.Module.Play.WorldPvPStart)value, dest);
					break;
				// WorldPvPStart.ErrorCode at 97 is the last Play key. Play spans 40 keys, 58
				// through 97.
				case 97:
					Write((global::Message.Module.Play.WorldPvPStart.ErrorCode)value, dest);
					break;
				case 98:
					// Plunder module, keys 98 to 115. Search has two nested types, so Search,
					// Search.ErrorCode and Search.Info take three keys in a row, 110 to 112.
					Write((global::Message.Module.Plunder.GuildRanking)value, dest);
					break;
				case 99:
					Write((global::Message.Module.Plunder.History)value, dest);
					break;
				// History.Info at 100 is a nested record type, not an error code. History has no
				// ErrorCode key of its own.
				case 100:
					Write((global::Message.Module.Plunder.History.Info)value, dest);
					break;
				case 101:
					Write((global::Message.Module.Plunder.PersnalInfo)value, dest);
					break;
				case 102:
					Write((global::Message.Module.Plunder.PersnalRanking)value, dest);
					break;
				// PlunderArrive at 103 stands alone with no nested key, like UnderAttack at 115.
				// The PlunderBuff, PlunderClear and PlunderStart pairs then run from 104 to 109.
				case 103:
					Write((global::Message.Module.Plunder.PlunderArrive)value, dest);
					break;
				case 104:
					Write((global::Message.Module.Plunder.PlunderBuff)value, dest);
					break;
				case 105:
					Write((global::Message.Module.Plunder.PlunderBuff.ErrorCode)value, dest);
					break;
				case 106:
					Write((global::Message.Module.Plunder.PlunderClear)value, dest);
					break;
				case 107:
					Write((global::Message.Module.Plunder.PlunderClear.ErrorCode)value, dest);
					break;
				case 108:
					Write((global::Message.Module.Plunder.PlunderStart)value, dest);
					break;
				case 109:
					Write((global::Message.Module.Plunder.PlunderStart.ErrorCode)value, dest);
					break;
				case 110:
					Write((global::Message.Module.Plunder.Search)value, dest);
					break;
				case 111:
					Write((global::Message.Module.Plunder.Search.ErrorCode)value, dest);
					break;
				case 112:
					Write((global::Message.Module.Plunder.Search.Info)value, dest);
					break;
				case 113:
					Write((global::Message.Module.Plunder.TakeTreasure)value, dest);
					break;
				case 114:
					Write((global::Message.Module.Plunder.TakeTreasure.ErrorCode)value, dest);
					break;
				// UnderAttack at 115 ends Plunder, 18 keys from 98, and Port begins at the next
				// key.
				case 115:
					Write((global::Message.Module.Plunder.UnderAttack)value, dest);
					break;
				case 116:
					// Port module, keys 116 to 188, the largest group. Some types here, such as
					// EnhanceAccessory and Transcendence, have no ErrorCode key, so the group does
					// not simply alternate message and error code.
					Write((global::Message.Module.Port.AddTrainingSlot)value, dest);
					break;
				case 117:
					Write((global::Message.Module.Port.AddTrainingSlot.ErrorCode)value, dest);
					break;
				case 118:
					Write((global::Message.Module.Port.AddTrapSlot)value, dest);
					break;
				case 119:
					Write((global::Message.Module.Port.AddTrapSlot.ErrorCode)value, dest);
					break;
				case 120:
					Write((global::Message.Module.Port.AssembleCard)value, dest);
					break;
				case 121:
					Write((global::Message.Module.Port.AssembleCard.ErrorCode)value, dest);
					break;
				case 122:
					Write((global::Message.Module.Port.Awake)value, dest);
					break;
				case 123:
					Write((global::Message.Module.Port.Awake.ErrorCode)value, dest);
					break;
				case 124:
					Write((global::Message.Module.Port.CancelTrainingPirate)value, dest);
					break;
				case 125:
					Write((global::Message.Module.Port.CancelTrainingPirate.ErrorCode)value, dest);
					break;
				case 126:
					Write((global::Message.Module.Port.Combine)value, dest);
					break;
				case 127:
					Write((global::Message.Module.Port.Combine.ErrorCode)value, dest);
					break;
				case 128:
					Write((global::Message.Module.Port.CombineEx)value, dest);
					break;
				case 129:
					Write((global::Message.Module.Port.CombineEx.ErrorCode)value, dest);
					break;
				case 130:
					Write((global::Message.Module.Port.CompleteTrainingPirate)value, dest);
					break;
				case 131:
					Write((global::Message.Module.Port.CompleteTrainingPirate.ErrorCode)value, dest);
					break;
				// EnhanceAccessory, EnhanceArmor, EnhanceItem and EnhanceWeapon take four
				// consecutive keys, 132 to 135, with no ErrorCode between them. The Equip types
				// that follow start on an even key again at 136.
				case 132:
					Write((global::Message.Module.Port.EnhanceAccessory)value, dest);
					break;
				case 133:
					Write((global::Message.Module.Port.EnhanceArmor)value, dest);
					break;
				case 134:
					Write((global::Message.Module.Port.EnhanceItem)value, dest);
					break;
				case 135:
					Write((global::Message.Module.Port.EnhanceWeapon)value, dest);
					break;
				case 136:
					Write((global::Message.Module.Port.EquipAccessory)value, dest);
					break;
				case 137:
					Write((global::Message.Module.Port.EquipAccessory.ErrorCode)value, dest);
					break;
				case 138:
					Write((global::Message.Module.Port.EquipArmor)value, dest);
					break;
				case 139:
					Write((global::Message.Module.Port.EquipArmor.ErrorCode)value, dest);
					break;
				case 140:
					Write((global::Message.Module.Port.EquipEvolution)value, dest);
					break;
				case 141:
					Write((global::Message.Module.Port.EquipEvolution.ErrorCode)value, dest);
					break;
				case 142:
					Write((global::Message.Module.Port.EquipSkin)value, dest);
					break;
				case 143:
					Write((global::Message.Module.Port.EquipSkin.ErrorCode)value, dest);
					break;
				case 144:
					Write((global::Message.Module.Port.EquipWeapon)value, dest);
					break;
				case 145:
					Write((global::Message.Module.Port.EquipWeapon.ErrorCode)value, dest);
					break;
				case 146:
					Write((global::Message.Module.Port.Evolution)value, dest);
					break;
				case 147:
					Write((global::Message.Module.Port.Evolution.ErrorCode)value, dest);
					break;
				case 148:
					Write((global::Message.Module.Port.EvolutionEx)value, dest);
					break;
				case 149:
					Write((global::Message.Module.Port.EvolutionEx.ErrorCode)value, dest);
					break;
				case 150:
					Write((global::Message.Module.Port.FirePirates)value, dest);
					break;
				case 151:
					Write((global::Message.Module.Port.FirePirates.ErrorCode)value, dest);
					break;
				case 152:
					Write((global::Message.Module.Port.LearnShipSkill)value, dest);
					break;
				case 153:
					Write((global::Message.Module.Port.LearnShipSkill.ErrorCode)value, dest);
					break;
				// LoadWorldPvPReplay at 154 has no ErrorCode. From RefreshTrapSlot at 155,
				// messages sit on odd keys and their ErrorCodes on even keys, until ToggleFavorite
				// at 165 restores the even pattern with TrainingPirate at 166.
				case 154:
					Write((global::Message.Module.Port.LoadWorldPvPReplay)value, dest);
					break;
				case 155:
					Write((global::Message.Module.Port.RefreshTrapSlot)value, dest);
					break;
				case 156:
					Write((global::Message.Module.Port.RefreshTrapSlot.ErrorCode)value, dest);
					break;
				case 157:
					Write((global::Message.Module.Port.RollbackAwake)value, dest);
					break;
				case 158:
					Write((global::Message.Module.Port.RollbackAwake.ErrorCode)value, dest);
					break;
				// SaveShip at 159 and SaveShips at 161 differ only by a trailing letter and are
				// separate types. A SaveShip value sent with key 161 meets the SaveShips cast and
				// is rejected. The shorter name sorts first because a name comes before any longer
				// name that starts with it.
				case 159:
					Write((global::Message.Module.Port.SaveShip)value, dest);
					break;
				case 160:
					Write((global::Message.Module.Port.SaveShip.ErrorCode)value, dest);
					break;
				case 161:
					Write((global::Message.Module.Port.SaveShips)value, dest);
					break;
				case 162:
					Write((global::Message.Module.Port.SaveShips.ErrorCode)value, dest);
					break;
				case 163:
					Write((global::Message.Module.Port.SelectPreset)value, dest);
					break;
				case 164:
					Write((global::Message.Module.Port.SelectPreset.ErrorCode)value, dest);
					break;
				case 165:
					Write((global::Message.Module.Port.ToggleFavorite)value, dest);
					break;
				case 166:
					Write((global::Message.Module.Port.TrainingPirate)value, dest);
					break;
				case 167:
					Write((global::Message.Module.Port.TrainingPirate.ErrorCode)value, dest);
					break;
				// Transcendence at 168 is another single key after ToggleFavorite. UnequipItem and
				// the rest of Port then pair up as odd message and even ErrorCode, ending with
				// UseSkillBook.ErrorCode at 188, the last of Port's 73 keys.
				case 168:
					Write((global::Message.Module.Port.Transcendence)value, dest);
					break;
				case 169:
					Write((global::Message.Module.Port.UnequipItem)value, dest);
					break;
				case 170:
					Write((global::Message.Module.Port.UnequipItem.ErrorCode)value, dest);
					break;
				case 171:
					Write((global::Message.Module.Port.UpdateTrainingPirate)value, dest);
					break;
				case 172:
					Write((global::Message.Module.Port.UpdateTrainingPirate.ErrorCode)value, dest);
					break;
				case 173:
					Write((global::Message.Module.Port.UpgradeCannon)value, dest);
					break;
				case 174:
					Write((global::Message.Module.Port.UpgradeCannon.ErrorCode)value, dest);
					break;
				case 175:
					Write((global::Message.Module.Port.UpgradeTrainingSlot)value, dest);
					break;
				case 176:
					Write((global::Message.Module.Port.UpgradeTrainingSlot.ErrorCode)value, dest);
					break;
				case 177:
					Write((global::Message.Module.Port.UpgradeTrap)value, dest);
					break;
				case 178:
					Write((global::Message.Module.Port.UpgradeTrap.ErrorCode)value, dest);
					break;
				case 179:
					Write((global::Message.Module.Port.UseBoostItem)value, dest);
					break;
				case 180:
					Write((global::Message.Module.Port.UseBoostItem.ErrorCode)value, dest);
					break;
				case 181:
					Write((global::Message.Module.Port.UseBoxItem)value, dest);
					break;
				case 182:
					Write((global::Message.Module.Port.UseBoxItem.ErrorCode)value, dest);
					break;
				case 183:
					Write((global::Message.Module.Port.UseExpItem)value, dest);
					break;
				case 184:
					Write((global::Message.Module.Port.UseExpItem.ErrorCode)value, dest);
					break;
				case 185:
					Write((global::Message.Module.Port.UseRandomBoxItem)value, dest);
					break;
				case 186:
					Write((global::Message.Module.Port.UseRandomBoxItem.ErrorCode)value, dest);
					break;
				case 187:
					Write((global::Message.Module.Port.UseSkillBook)value, dest);
					break;
				case 188:
					Write((global::Message.Module.Port.UseSkillBook.ErrorCode)value, dest);
					break;
				case 189:
					// PostBox module, keys 189 to 193.
					Write((global::Message.Module.PostBox.AddMail)value, dest);
					break;
				case 190:
					Write((global::Message.Module.PostBox.MailList)value, dest);
					break;
				case 191:
					Write((global::Message.Module.PostBox.OpenMail)value, dest);
					break;
				case 192:
					Write((global::Message.Module.PostBox.OpenMail.ErrorCode)value, dest);
					break;
				// RemoveMail at 193 closes PostBox. Only OpenMail has an ErrorCode key, 192, so
				// the group is five keys.
				case 193:
					Write((global::Message.Module.PostBox.RemoveMail)value, dest);
					break;
				case 194:
					// Shop module, keys 194 to 215.
					Write((global::Message.Module.Shop.Boost)value, dest);
					break;
				case 195:
					Write((global::Message.Module.Shop.Boost.ErrorCode)value, dest);
					break;
				case 196:
					Write((global::Message.Module.Shop.BuyCannon)value, dest);
					break;
				case 197:
					Write((global::Message.Module.Shop.BuyCannon.ErrorCode)value, dest);
					break;
				case 198:
					Write((global::Message.Module.Shop.BuyDecoration)value, dest);
					break;
				case 199:
					Write((global::Message.Module.Shop.BuyDecoration.ErrorCode)value, dest);
					break;
				case 200:
					Write((global::Message.Module.Shop.BuyMastTheme)value, dest);
					break;
				case 201:
					Write((global::Message.Module.Shop.BuyMastTheme.ErrorCode)value, dest);
					break;
				case 202:
					Write((global::Message.Module.Shop.BuyShip)value, dest);
					break;
				case 203:
					Write((global::Message.Module.Shop.BuyShip.ErrorCode)value, dest);
					break;
				case 204:
					Write((global::Message.Module.Shop.BuyShopItem)value, dest);
					break;
				case 205:
					Write((global::Message.Module.Shop.BuyShopItem.ErrorCode)value, dest);
					break;
				case 206:
					Write((global::Message.Module.Shop.ChangeName)value, dest);
					break;
				case 207:
					Write((global::Message.Module.Shop.ChangeName.ErrorCode)value, dest);
					break;
				case 208:
					Write((global::Message.Module.Shop.DailyRewardTimeLeap)value, dest);
					break;
				case 209:
					Write((global::Message.Module.Shop.DailyRewardTimeLeap.ErrorCode)value, dest);
					break;
				// PurchaseItem at 210 is followed by its Info record at 211, the only Shop type
				// whose nested key is not an ErrorCode. Every other Shop message from Boost at 194
				// to ReviveCollection at 214 sits on an even key with its ErrorCode on the next
				// odd one.
				case 210:
					Write((global::Message.Module.Shop.PurchaseItem)value, dest);
					break;
				case 211:
					Write((global::Message.Module.Shop.PurchaseItem.Info)value, dest);
					break;
				// Shop.RetryBoost at 212 and Schema.Data.RetryBoost at 320 share a name but not a
				// type. Each is accepted only under its own key.
				case 212:
					Write((global::Message.Module.Shop.RetryBoost)value, dest);
					break;
				case 213:
					Write((global::Message.Module.Shop.RetryBoost.ErrorCode)value, dest);
					break;
				case 214:
					Write((global::Message.Module.Shop.ReviveCollection)value, dest);
					break;
				case 215:
					Write((global::Message.Module.Shop.ReviveCollection.ErrorCode)value, dest);
					break;
				case 216:
					// Social module, keys 216 to 221. AddFirend and RemoveFirend are type names
					// and must be matched as spelled.
					Write((global::Message.Module.Social.AddFirend)value, dest);
					break;
				case 217:
					Write((global::Message.Module.Social.AddFirend.ErrorCode)value, dest);
					break;
				// FriendList at 218 carries an Info nested type at 219 rather than an ErrorCode.
				// Ordinal order places it between AddFirend at 216 and RemoveFirend at 220.
				case 218:
					Write((global::Message.Module.Social.FriendList)value, dest);
					break;
				case 219:
					Write((global::Message.Module.Social.FriendList.Info)value, dest);
					break;
				case 220:
					Write((global::Message.Module.Social.RemoveFirend)value, dest);
					break;
				case 221:
					Write((global::Message.Module.Social.RemoveFirend.ErrorCode)value, dest);
					break;
				case 222:
					// Synchronize module, keys 222 to 270. Several names here, such as Chat, Ads,
					// Boon, Currency and Mission, also occur in other namespaces. Each key is
					// bound to the fully qualified type in its cast, never to the short name.
					Write((global::Message.Module.Synchronize.AchievementAction)value, dest);
					break;
				case 223:
					Write((global::Message.Module.Synchronize.AddBoon)value, dest);
					break;
				case 224:
					Write((global::Message.Module.Synchronize.Ads)value, dest);
					break;
				case 225:
					Write((global::Message.Module.Synchronize.Boon)value, dest);
					break;
				case 226:
					Write((global::Message.Module.Synchronize.BoostCandidate)value, dest);
					break;
				case 227:
					Write((global::Message.Module.Synchronize.CharacterPiece)value, dest);
					break;
				case 228:
					// Synchronize.Chat at key 228 is a different type from Guild.Chat at key 23;
					// passing one under the other's key fails the cast.
					Write((global::Message.Module.Synchronize.Chat)value, dest);
					break;
				case 229:
					Write((global::Message.Module.Synchronize.Chat.ErrorCode)value, dest);
					break;
				case 230:
					Write((global::Message.Module.Synchronize.ConnectionCount)value, dest);
					break;
				// Synchronize.Currency at 231, Schema.Data.Currency at 298 and
				// Schema.Enums.Currency at 347 are three distinct types under one short name. The
				// same three-way split applies to Boon at 225, 296 and 335, and to Mission at 242,
				// 305 and 368.
				case 231:
					Write((global::Message.Module.Synchronize.Currency)value, dest);
					break;
				case 232:
					Write((global::Message.Module.Synchronize.ErrorLog)value, dest);
					break;
				// The global:: path keeps this cast bound to Synchronize.Exception even though
				// using System puts System.Exception in scope. A System.Exception passed under key
				// 233 fails the cast.
				case 233:
					Write((global::Message.Module.Synchronize.Exception)value, dest);
					break;
				case 234:
					Write((global::Message.Module.Synchronize.GameServer)value, dest);
					break;
				case 235:
					Write((global::Message.Module.Synchronize.GetUserInfo)value, dest);
					break;
				case 236:
					Write((global::Message.Module.Synchronize.GuildChat)value, dest);
					break;
				case 237:
					// GuildChat.Data at key 237 is nested, so it has its own key and its own
					// writer apart from GuildChat at 236.
					Write((global::Message.Module.Synchronize.GuildChat.Data)value, dest);
					break;
				case 238:
					Write((global::Message.Module.Synchronize.LinkAccount)value, dest);
					break;
				case 239:
					Write((global::Message.Module.Synchronize.LoadReplay)value, dest);
					break;
				case 240:
					Write((global::Message.Module.Synchronize.Logout)value, dest);
					break;
				case 241:
					Write((global::Message.Module.Synchronize.MacAddress)value, dest);
					break;
				case 242:
					Write((global::Message.Module.Synchronize.Mission)value, dest);
					break;
				case 243:
					Write((global::Message.Module.Synchronize.Notification)value, dest);
					break;
				case 244:
					Write((global::Message.Module.Synchronize.PackageReward)value, dest);
					break;
				case 245:
					Write((global::Message.Module.Synchronize.PackageReward.ErrorCode)value, dest);
					break;
				case 246:
					Write((global::Message.Module.Synchronize.PersnalWantedInfo)value, dest);
					break;
				case 247:
					Write((global::Message.Module.Synchronize.PersnalWantedRanking)value, dest);
					break;
				case 248:
					Write((global::Message.Module.Synchronize.Ping)value, dest);
					break;
				case 249:
					Write((global::Message.Module.Synchronize.PlanetArcadeScore)value, dest);
					break;
				// PurchaseCount at 250 and PurchaseCount.Info at 251, like UpdateAchievement at
				// 267 and its Info at 268, pair a message with a nested record rather than an
				// error code.
				case 250:
					Write((global::Message.Module.Synchronize.PurchaseCount)value, dest);
					break;
				case 251:
					Write((global::Message.Module.Synchronize.PurchaseCount.Info)value, dest);
					break;
				case 252:
					Write((global::Message.Module.Synchronize.RefreshBlackRudder)value, dest);
					break;
				case 253:
					Write((global::Message.Module.Synchronize.RefreshRudder)value, dest);
					break;
				case 254:
					Write((global::Message.Module.Synchronize.RefreshTicket)value, dest);
					break;
				// From RewardAchievement at 255, the Reward messages pair with an ErrorCode at the
				// next key. RewardDaily at 261 has none, so RewardMission starts on an even key at
				// 262 and RewardStars at 264.
				case 255:
					Write((global::Message.Module.Synchronize.RewardAchievement)value, dest);
					break;
				case 256:
					Write((global::Message.Module.Synchronize.RewardAchievement.ErrorCode)value, dest);
					break;
				case 257:
					Write((global::Message.Module.Synchronize.RewardAds)value, dest);
					break;
				case 258:
					Write((global::Message.Module.Synchronize.RewardAds.ErrorCode)value, dest);
					break;
				case 259:
					Write((global::Message.Module.Synchronize.RewardCoupon)value, dest);
					break;
				case 260:
					Write((global::Message.Module.Synchronize.RewardCoupon.ErrorCode)value, dest);
					break;
				case 261:
					Write((global::Message.Module.Synchronize.RewardDaily)value, dest);
					break;
				case 262:
					Write((global::Message.Module.Synchronize.RewardMission)value, dest);
					break;
				case 263:
					Write((global::Message.Module.Synchronize.RewardMission.ErrorCode)value, dest);
					break;
				case 264:
					Write((global::Message.Module.Synchronize.RewardStars)value, dest);
					break;
				case 265:
					Write((global::Message.Module.Synchronize.RewardStars.ErrorCode)value, dest);
					break;
				case 266:
					Write((global::Message.Module.Synchronize.StopAll)value, dest);
					break;
				case 267:
					Write((global::Message.Module.Synchronize.UpdateAchievement)value, dest);
					break;
				case 268:
					Write((global::Message.Module.Synchronize.UpdateAchievement.Info)value, dest);
					break;
				case 269:
					Write((global::Message.Module.Synchronize.UpdateWantedPoint)value, dest);
					break;
				// WantedPoint at 270 ends Synchronize, 49 keys from 222. It sorts after
				// UpdateWantedPoint at 269 because 'W' follows 'U'.
				case 270:
					Write((global::Message.Module.Synchronize.WantedPoint)value, dest);
					break;
				case 271:
					// Tool module, keys 271 to 290. Tool.AddMail and Tool.UserInfo share short
					// names with PostBox.AddMail at 189 and Authentication.UserInfo at 7, but they
					// are separate types with separate keys.
					Write((global::Message.Module.Tool.AddMail)value, dest);
					break;
				case 272:
					Write((global::Message.Module.Tool.AddMailPurchase)value, dest);
					break;
				// CreateCharacter.ErrorCode at 274 is the only nested key in Tool. The other
				// nineteen Tool types have none, so Tool takes 20 keys, 271 through 290.
				case 273:
					Write((global::Message.Module.Tool.CreateCharacter)value, dest);
					break;
				case 274:
					Write((global::Message.Module.Tool.CreateCharacter.ErrorCode)value, dest);
					break;
				case 275:
					Write((global::Message.Module.Tool.DeleteAccount)value, dest);
					break;
				// ServerLogDate, ServerLogDateNext and ServerLogDatePrev sit at 276 to 278 in that
				// order. The bare name sorts before longer names that extend it, and 'N' precedes
				// 'P'. UserLogDate and its two variants at 288 to 290 follow the same rule.
				case 276:
					Write((global::Message.Module.Tool.ServerLogDate)value, dest);
					break;
				case 277:
					Write((global::Message.Module.Tool.ServerLogDateNext)value, dest);
					break;
				case 278:
					Write((global::Message.Module.Tool.ServerLogDatePrev)value, dest);
					break;
				case 279:
					Write((global::Message.Module.Tool.SetBlackRudder)value, dest);
					break;
				case 280:
					Write((global::Message.Module.Tool.SetCash)value, dest);
					break;
				case 281:
					Write((global::Message.Module.Tool.SetGold)value, dest);
					break;
				case 282:
					Write((global::Message.Module.Tool.SetHonor)value, dest);
					break;
				case 283:
					Write((global::Message.Module.Tool.SetMagicBeer)value, dest);
					break;
				case 284:
					Write((global::Message.Module.Tool.SetRudder)value, dest);
					break;
				case 285:
					Write((global::Message.Module.Tool.SetTicket)value, dest);
					break;
				case 286:
					Write((global::Message.Module.Tool.SetUserLevelToMax)value, dest);
					break;
				case 287:
					Write((global::Message.Module.Tool.UserInfo)value, dest);
					break;
				case 288:
					Write((global::Message.Module.Tool.UserLogDate)value, dest);
					break;
				case 289:
					Write((global::Message.Module.Tool.UserLogDateNext)value, dest);
					break;
				case 290:
					Write((global::Message.Module.Tool.UserLogDatePrev)value, dest);
					break;
				case 291:
					// WorldMap module, keys 291 to 294, the last of the Message.Module groups.
					Write((global::Message.Module.WorldMap.RegionInfo)value, dest);
					break;
				// RegionInfo at 291 and RegionInfos at 292 are separate types, and a value of one
				// under the other's key fails the cast. WorldMap.RegionInfo is also a different
				// type from Schema.Data.Region.Info at 317.
				case 292:
					Write((global::Message.Module.WorldMap.RegionInfos)value, dest);
					break;
				case 293:
					Write((global::Message.Module.WorldMap.RegionRefresh)value, dest);
					break;
				case 294:
					Write((global::Message.Module.WorldMap.RegionRefresh.ErrorCode)value, dest);
					break;
				case 295:
					// Schema.Data records start at key 295. These are shared data shapes, not
					// module messages, and Schema.Data.Ads here is a different type from
					// Synchronize.Ads at 224 and Schema.Enums.Ads at 333.
					Write((global::Schema.Data.Ads)value, dest);
					break;
				case 296:
					Write((global::Schema.Data.Boon)value, dest);
					break;
				case 297:
					Write((global::Schema.Data.Character)value, dest);
					break;
				case 298:
					Write((global::Schema.Data.Currency)value, dest);
					break;
				case 299:
					Write((global::Schema.Data.Decoration)value, dest);
					break;
				case 300:
					Write((global::Schema.Data.GuildMember)value, dest);
					break;
				// Schema.Data.GuildRankingItem is a record type separate from the GuildRanking
				// messages at 11 and 98. It has its own key and overload.
				case 301:
					Write((global::Schema.Data.GuildRankingItem)value, dest);
					break;
				case 302:
					Write((global::Schema.Data.Inventory)value, dest);
					break;
				case 303:
					Write((global::Schema.Data.Log)value, dest);
					break;
				case 304:
					Write((global::Schema.Data.Mail)value, dest);
					break;
				case 305:
					Write((global::Schema.Data.Mission)value, dest);
					break;
				case 306:
					Write((global::Schema.Data.PersanlRankingItem)value, dest);
					break;
				case 307:
					Write((global::Schema.Data.Piece)value, dest);
					break;
				case 308:
					Write((global::Schema.Data.Preset)value, dest);
					break;
				case 309:
					// The Preset nested types take keys 309 to 314, directly after Preset at 308,
					// in name order.
					Write((global::Schema.Data.Preset.ShipChracter)value, dest);
					break;
				case 310:
					Write((global::Schema.Data.Preset.ShipDeco)value, dest);
					break;
				case 311:
					Write((global::Schema.Data.Preset.ShipFloor)value, dest);
					break;
				case 312:
					Write((global::Schema.Data.Preset.ShipMapObj)value, dest);
					break;
				case 313:
					Write((global::Schema.Data.Preset.ShipMast)value, dest);
					break;
				case 314:
					Write((global::Schema.Data.Preset.ShipYard)value, dest);
					break;
				case 315:
					Write((global::Schema.Data.RankInfo)value, dest);
					break;
				case 316:
					Write((global::Schema.Data.Region)value, dest);
					break;
				case 317:
					Write((global::Schema.Data.Region.Info)value, dest);
					break;
				// Region and Replay each take two keys, 316 and 317, then 318 and 319, for the
				// container and its one nested type.
				case 318:
					Write((global::Schema.Data.Replay)value, dest);
					break;
				// Schema.Data.Replay.Action is reached through its full path. It is not
				// System.Action, even though using System is in scope, and a delegate passed under
				// key 319 fails the cast.
				case 319:
					Write((global::Schema.Data.Replay.Action)value, dest);
					break;
				case 320:
					Write((global::Schema.Data.RetryBoost)value, dest);
					break;
				case 321:
					Write((global::Schema.Data.SyncExp)value, dest);
					break;
				case 322:
					Write((global::Schema.Data.TrainingSlot)value, dest);
					break;
				case 323:
					Write((global::Schema.Data.Trap)value, dest);
					break;
				case 324:
					Write((global::Schema.Data.TrapSlot)value, dest);
					break;
				// WorldPvP at 325 and WorldPvP.Info at 326 end Schema.Data, 32 keys from 295.
				// Schema.Data.WorldPvP is a separate type from the WorldPvP messages in Play.
				case 325:
					Write((global::Schema.Data.WorldPvP)value, dest);
					break;
				case 326:
					Write((global::Schema.Data.WorldPvP.Info)value, dest);
					break;
				case 327:
					// Schema.Enums starts at key 327. Each entry is normally an outer type
					// followed by its nested Type at the next key, so the two always differ by
					// one.
					Write((global::Schema.Enums.Accessory)value, dest);
					break;
				case 328:
					// Unboxing value to a nested type here succeeds only if the boxed value has
					// that exact type or, for an enum, the same underlying type. Any other boxed
					// type throws at the cast.
					Write((global::Schema.Enums.Accessory.Type)value, dest);
					break;
				// Where a nested Type is a value type, a null value cannot be unboxed, and the
				// cast throws NullReferenceException before Write runs. For a reference type, null
				// instead passes the cast unchanged.
				case 329:
					Write((global::Schema.Enums.Achievement)value, dest);
					break;
				case 330:
					Write((global::Schema.Enums.Achievement.Type)value, dest);
					break;
				case 331:
					Write((global::Schema.Enums.AchievementAction)value, dest);
					break;
				case 332:
					Write((global::Schema.Enums.AchievementAction.Type)value, dest);
					break;
				case 333:
					Write((global::Schema.Enums.Ads)value, dest);
					break;
				case 334:
					Write((global::Schema.Enums.Ads.Type)value, dest);
					break;
				case 335:
					Write((global::Schema.Enums.Boon)value, dest);
					break;
				case 336:
					Write((global::Schema.Enums.Boon.Type)value, dest);
					break;
				case 337:
					Write((global::Schema.Enums.Boost)value, dest);
					break;
				case 338:
					Write((global::Schema.Enums.Boost.Type)value, dest);
					break;
				case 339:
					Write((global::Schema.Enums.Box)value, dest);
					break;
				case 340:
					Write((global::Schema.Enums.Box.Type)value, dest);
					break;
				case 341:
					Write((global::Schema.Enums.CharType)value, dest);
					break;
				case 342:
					Write((global::Schema.Enums.CharType.Type)value, dest);
					break;
				// Schema.Enums.Chat at 343 is a third Chat type, besides Guild.Chat at 23 and
				// Synchronize.Chat at 228. Its nested Type at 344 is separate again.
				case 343:
					Write((global::Schema.Enums.Chat)value, dest);
					break;
				case 344:
					Write((global::Schema.Enums.Chat.Type)value, dest);
					break;
				case 345:
					Write((global::Schema.Enums.Class)value, dest);
					break;
				case 346:
					Write((global::Schema.Enums.Class.Type)value, dest);
					break;
				case 347:
					Write((global::Schema.Enums.Currency)value, dest);
					break;
				case 348:
					Write((global::Schema.Enums.Currency.Type)value, dest);
					break;
				case 349:
					Write((global::Schema.Enums.Device)value, dest);
					break;
				case 350:
					Write((global::Schema.Enums.Device.Type)value, dest);
					break;
				// Schema.Enums.ErrorCode at 351 and its Type at 352 are separate from the nested
				// ErrorCode types of the Message.Module groups, such as Login.ErrorCode at 5. Each
				// name maps to its own key and cast.
				case 351:
					Write((global::Schema.Enums.ErrorCode)value, dest);
					break;
				case 352:
					Write((global::Schema.Enums.ErrorCode.Type)value, dest);
					break;
				case 353:
					Write((global::Schema.Enums.Event)value, dest);
					break;
				case 354:
					Write((global::Schema.Enums.Event.Type)value, dest);
					break;
				case 355:
					Write((global::Schema.Enums.Grade)value, dest);
					break;
				case 356:
					Write((global::Schema.Enums.Grade.Type)value, dest);
					break;
				case 357:
					Write((global::Schema.Enums.GuildGrade)value, dest);
					break;
				case 358:
					Write((global::Schema.Enums.GuildGrade.Type)value, dest);
					break;
				// Up to Log at 361, every outer enum sits on an odd key with its Type on the next
				// even key. For example, Inventory is 359 and Inventory.Type is 360.
				case 359:
					Write((global::Schema.Enums.Inventory)value, dest);
					break;
				case 360:
					Write((global::Schema.Enums.Inventory.Type)value, dest);
					break;
				case 361:
					Write((global::Schema.Enums.Log)value, dest);
					break;
				case 362:
					// Log has two nested types, Category and Division, at 362 and 363, so the
					// one-apart pattern breaks here and every key after it moves up by one.
					Write((global::Schema.Enums.Log.Category)value, dest);
					break;
				case 363:
					Write((global::Schema.Enums.Log.Division)value, dest);
					break;
				// With Log taking three keys, Mail lands at 364 and Market at 366. From here to
				// Mission at 368, the outer types sit on even keys.
				case 364:
					Write((global::Schema.Enums.Mail)value, dest);
					break;
				case 365:
					Write((global::Schema.Enums.Mail.Type)value, dest);
					break;
				case 366:
					Write((global::Schema.Enums.Market)value, dest);
					break;
				case 367:
					Write((global::Schema.Enums.Market.Type)value, dest);
					break;
				case 368:
					Write((global::Schema.Enums.Mission)value, dest);
					break;
				case 369:
					// Mission also has two nested types, Category at 369 and Type at 370, adding
					// another extra key to the sequence.
					Write((global::Schema.Enums.Mission.Category)value, dest);
					break;
				case 370:
					Write((global::Schema.Enums.Mission.Type)value, dest);
					break;
				// Mission's second nested type brings the outer types back to odd keys. OS is at
				// 371, Permission at 373, and so on up to Shop at 393.
				case 371:
					Write((global::Schema.Enums.OS)value, dest);
					break;
				case 372:
					Write((global::Schema.Enums.OS.Type)value, dest);
					break;
				case 373:
					Write((global::Schema.Enums.Permission)value, dest);
					break;
				case 374:
					Write((global::Schema.Enums.Permission.Type)value, dest);
					break;
				case 375:
					Write((global::Schema.Enums.Platform)value, dest);
					break;
				case 376:
					Write((global::Schema.Enums.Platform.Type)value, dest);
					break;
				case 377:
					Write((global::Schema.Enums.PlayMap)value, dest);
					break;
				case 378:
					Write((global::Schema.Enums.PlayMap.Type)value, dest);
					break;
				case 379:
					Write((global::Schema.Enums.Plunder)value, dest);
					break;
				case 380:
					Write((global::Schema.Enums.Plunder.Type)value, dest);
					break;
				case 381:
					Write((global::Schema.Enums.Product)value, dest);
					break;
				case 382:
					Write((global::Schema.Enums.Product.Type)value, dest);
					break;
				case 383:
					Write((global::Schema.Enums.PvP)value, dest);
					break;
				case 384:
					Write((global::Schema.Enums.PvP.Type)value, dest);
					break;
				// In this stretch a key can be found by counting in steps of two from OS at 371.
				// Quality is the seventh type after OS, so its key is 371 + 2 × 7 = 385, and
				// Quality.Type is 386.
				case 385:
					Write((global::Schema.Enums.Quality)value, dest);
					break;
				case 386:
					Write((global::Schema.Enums.Quality.Type)value, dest);
					break;
				case 387:
					Write((global::Schema.Enums.Ranking)value, dest);
					break;
				case 388:
					Write((global::Schema.Enums.Ranking.Type)value, dest);
					break;
				case 389:
					Write((global::Schema.Enums.RegionEnemy)value, dest);
					break;
				case 390:
					Write((global::Schema.Enums.RegionEnemy.Type)value, dest);
					break;
				case 391:
					Write((global::Schema.Enums.RewardDaily)value, dest);
					break;
				case 392:
					Write((global::Schema.Enums.RewardDaily.Type)value, dest);
					break;
				case 393:
					Write((global::Schema.Enums.Shop)value, dest);
					break;
				case 394:
					// Shop has LimitType at 394 before Type at 395, in name order. Stance.Type at
					// 397 is the highest key this switch handles.
					Write((global::Schema.Enums.Shop.LimitType)value, dest);
					break;
				case 395:
					Write((global::Schema.Enums.Shop.Type)value, dest);
					break;
				// Stance lands on an even key, 396, because Shop's LimitType added one more key.
				// Stance.Type at 397 brings the total to 398 keys, 0 through 397.
				case 396:
					Write((global::Schema.Enums.Stance)value, dest);
					break;
				case 397:
					Write((global::Schema.Enums.Stance.Type)value, dest);
					break;

			}
		}
	}
}
