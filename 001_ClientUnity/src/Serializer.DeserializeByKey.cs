/*
 * Maps an integer type key back to a concrete message or schema type so that protobuf-net can read
 * the next object of that type from a ProtoReader. The library calls the Deserialize override with
 * the key, the existing instance (or null when there is none) and the reader. The switch casts
 * that instance to the type the key stands for, which picks the matching Read overload at compile
 * time, and returns the overload's result as object. Keys without a case give null. Some keys go
 * through small static helpers after the switch that test the instance for null and pass the
 * type's default instead.
 */
using System;
using ProtoBuf;
using Client.Unity;
namespace Client.Unity {
    public sealed partial class Serializer : ProtoBuf.Meta.TypeModel {
        /// <summary>
        /// Overrides the TypeModel hook that protobuf-net calls when it needs an object of a known
        /// key read from source. The key is the model's integer number for a type, and the cases
        /// cover 0 through 397 with no gaps. Each case ends in its own return, so nothing falls
        /// through, and putting default first does not change which case a key matches. The method
        /// keeps no state of its own. Its result is the object that Read produced, or null.
        /// </summary>
        protected override object Deserialize(int key, object value, ProtoBuf.ProtoReader source) {
            // Directly named types group by namespace: Authentication 0 to 8, Colosseum 9 to 15,
            // Guild 17 to 56, Play 58 to 96, Plunder 98 to 115, Port 116 to 187, PostBox 189 to
            // 193, Shop 194 to 214, Social 216 to 220, Synchronize 222 to 270, Tool 271 to 290,
            // WorldMap 291 to 293, Schema.Data 295 to 326 and Schema.Enums 327 to 396. Helper
            // calls sit in between, and 397 is a helper call.
            switch (key) {
            // Any key outside 0 to 397, negative keys included, lands here and returns null
            // without touching source. The reader therefore stays at the same position, and the
            // caller sees only a null result.
            default:
                return null;
            case 0:
                // The cast does two jobs. At compile time it picks the Read overload for
                // CancelWithdraw. At run time it throws InvalidCastException if value holds an
                // object of a different type, so a wrong instance fails here before any bytes are
                // read.
                return Read((Message.Module.Authentication.CancelWithdraw)value, source);
            case 1:
                return Read((Message.Module.Authentication.CreateAccount)value, source);
            case 2:
                return Read((Message.Module.Authentication.Encript)value, source);
            case 3:
                return Read((Message.Module.Authentication.HandShake)value, source);
            case 4:
                return Read((Message.Module.Authentication.Login)value, source);
            case 5:
                // Key 5 comes right after Login at key 4 and stands for the ErrorCode type nested
                // in Login. It goes through _5, which handles a null value instead of casting it
                // inline as the neighbouring cases do.
                return _5(value, source);
            case 6:
                return Read((Message.Module.Authentication.SpeedHackDetected)value, source);
            case 7:
                return Read((Message.Module.Authentication.UserInfo)value, source);
            case 8:
                return Read((Message.Module.Authentication.Withdraw)value, source);
            case 9:
                // Keys 9 to 16 belong to Colosseum. Colosseum.Search at 15 has the same simple
                // name as Plunder.Search at 110, but the fully qualified cast keeps the two keys
                // bound to different types and overloads.
                return Read((Message.Module.Colosseum.Clear)value, source);
            case 10:
                return _10(value, source);
            case 11:
                return Read((Message.Module.Colosseum.GuildRanking)value, source);
            case 12:
                return Read((Message.Module.Colosseum.PersnalInfo)value, source);
            case 13:
                return Read((Message.Module.Colosseum.PersnalRanking)value, source);
            case 14:
                return Read((Message.Module.Colosseum.Preset)value, source);
            case 15:
                return Read((Message.Module.Colosseum.Search)value, source);
            case 16:
                return _16(value, source);
            case 17:
                // Guild runs from key 17 to key 57. Within it, a helper key usually follows the
                // message whose nested ErrorCode it reads. For example, 17 is AcceptInvite and 18
                // is AcceptInvite.ErrorCode through _18.
                return Read((Message.Module.Guild.AcceptInvite)value, source);
            case 18:
                return _18(value, source);
            case 19:
                return Read((Message.Module.Guild.AcceptJoin)value, source);
            case 20:
                return _20(value, source);
            case 21:
                return Read((Message.Module.Guild.CancelJoinGuild)value, source);
            case 22:
                return Read((Message.Module.Guild.ChangeGuildSetting)value, source);
            case 23:
                // Guild.Chat at key 23 differs from Synchronize.Chat at 228 and Schema.Enums.Chat
                // at 343. Only the namespace in the cast tells them apart, so moving a case
                // between groups would rebind the key.
                return Read((Message.Module.Guild.Chat)value, source);
            case 24:
                return _24(value, source);
            case 25:
                return Read((Message.Module.Guild.CreateGuild)value, source);
            case 26:
                return _26(value, source);
            case 27:
                return Read((Message.Module.Guild.DropMember)value, source);
            case 28:
                return _28(value, source);
            case 29:
                return Read((Message.Module.Guild.GuildInfomation)value, source);
            case 30:
                return Read((Message.Module.Guild.GuildMembers)value, source);
            case 31:
                return _31(value, source);
            case 32:
                return Read((Message.Module.Guild.IsGuildMember)value, source);
            case 33:
                return Read((Message.Module.Guild.LeaveGuild)value, source);
            case 34:
                return _34(value, source);
            case 35:
                return Read((Message.Module.Guild.Mandate)value, source);
            case 36:
                return _36(value, source);
            case 37:
                return Read((Message.Module.Guild.NameChange)value, source);
            case 38:
                return _38(value, source);
            case 39:
                return Read((Message.Module.Guild.RejectInvite)value, source);
            case 40:
                return Read((Message.Module.Guild.RejectJoin)value, source);
            case 41:
                return _41(value, source);
            case 42:
                return Read((Message.Module.Guild.RequestInvite)value, source);
            case 43:
                return _43(value, source);
            case 44:
                return Read((Message.Module.Guild.RequestInviteList)value, source);
            case 45:
                // Keys 44 and 45 pair a list message with its nested Info type, parent first. The
                // same parent-then-nested order appears at 48/49, 50/51, 54/55 and 56/57.
                return Read((Message.Module.Guild.RequestInviteList.Info)value, source);
            case 46:
                return Read((Message.Module.Guild.RequestJoin)value, source);
            case 47:
                return _47(value, source);
            case 48:
                return Read((Message.Module.Guild.RequestJoinList)value, source);
            case 49:
                return Read((Message.Module.Guild.RequestJoinList.Info)value, source);
            case 50:
                return Read((Message.Module.Guild.Searching)value, source);
            case 51:
                return Read((Message.Module.Guild.Searching.Info)value, source);
            case 52:
                return Read((Message.Module.Guild.UpdateMemberGrade)value, source);
            case 53:
                return _53(value, source);
            case 54:
                return Read((Message.Module.Guild.WaitAcceptInviteList)value, source);
            case 55:
                return Read((Message.Module.Guild.WaitAcceptInviteList.Info)value, source);
            case 56:
                return Read((Message.Module.Guild.WaitAcceptJoinList)value, source);
            case 57:
                return Read((Message.Module.Guild.WaitAcceptJoinList.Info)value, source);
            case 58:
                // Play types begin at key 58. Between Clear and Start pairs the listing inserts
                // helper keys, such as 59 via _59 for CoinModeClear.ErrorCode.
                return Read((Message.Module.Play.CoinModeClear)value, source);
            case 59:
                return _59(value, source);
            case 60:
                return Read((Message.Module.Play.CoinModeStart)value, source);
            case 61:
                return _61(value, source);
            case 62:
                return Read((Message.Module.Play.DeleteCharacter)value, source);
            case 63:
                return _63(value, source);
            case 64:
                return Read((Message.Module.Play.ExhibitionMatchClear)value, source);
            case 65:
                return Read((Message.Module.Play.ExhibitionMatchStart)value, source);
            case 66:
                return Read((Message.Module.Play.GoldenRegionClear)value, source);
            case 67:
                return _67(value, source);
            case 68:
                return Read((Message.Module.Play.GoldenRegionStart)value, source);
            case 69:
                return _69(value, source);
            case 70:
                return Read((Message.Module.Play.GunpowerRecharge)value, source);
            case 71:
                return _71(value, source);
            case 72:
                return Read((Message.Module.Play.HgihkurdClear)value, source);
            case 73:
                return _73(value, source);
            case 74:
                return Read((Message.Module.Play.HgihkurdStart)value, source);
            case 75:
                return _75(value, source);
            case 76:
                return Read((Message.Module.Play.RegionClear)value, source);
            case 77:
                return _77(value, source);
            case 78:
                return Read((Message.Module.Play.RegionExtensionClear)value, source);
            case 79:
                return _79(value, source);
            case 80:
                return Read((Message.Module.Play.RegionExtensionStart)value, source);
            case 81:
                return _81(value, source);
            case 82:
                return Read((Message.Module.Play.RegionStart)value, source);
            case 83:
                return _83(value, source);
            case 84:
                return Read((Message.Module.Play.TutorialNickName)value, source);
            case 85:
                return _85(value, source);
            case 86:
                return Read((Message.Module.Play.TutorialStep)value, source);
            case 87:
                return Read((Message.Module.Play.WorldPvPActive)value, source);
            case 88:
                return Read((Message.Module.Play.WorldPvPClear)value, source);
            case 89:
                return _89(value, source);
            case 90:
                return Read((Message.Module.Play.WorldPvPClearEx)value, source);
            case 91:
                return _91(value, source);
            case 92:
                return Read((Message.Module.Play.WorldPvPRevengeClear)value, source);
            case 93:
                return _93(value, source);
            case 94:
                return Read((Message.Module.Play.WorldPvPRevengeStart)value, source);
            case 95:
                return _95(value, source);
            case 96:
                return Read((Message.Module.Play.WorldPvPStart)value, source);
            case 97:
                return _97(value, source);
            case 98:
                // Plunder covers keys 98 to 115. History at 99 is followed by its nested Info at
                // 100, keeping the parent-then-nested ordering.
                return Read((Message.Module.Plunder.GuildRanking)value, source);
            case 99:
                return Read((Message.Module.Plunder.History)value, source);
            case 100:
                return Read((Message.Module.Plunder.History.Info)value, source);
            case 101:
                return Read((Message.Module.Plunder.PersnalInfo)value, source);
            case 102:
                return Read((Message.Module.Plunder.PersnalRanking)value, source);
            case 103:
                return Read((Message.Module.Plunder.PlunderArrive)value, source);
            case 104:
                return Read((Message.Module.Plunder.PlunderBuff)value, source);
            case 105:
                return _105(value, source);
            case 106:
                return Read((Message.Module.Plunder.PlunderClear)value, source);
            case 107:
                return _107(value, source);
            case 108:
                return Read((Message.Module.Plunder.PlunderStart)value, source);
            case 109:
                return _109(value, source);
            case 110:
                return Read((Message.Module.Plunder.Search)value, source);
            case 111:
                return _111(value, source);
            case 112:
                return Read((Message.Module.Plunder.Search.Info)value, source);
            case 113:
                return Read((Message.Module.Plunder.TakeTreasure)value, source);
            case 114:
                return _114(value, source);
            case 115:
                return Read((Message.Module.Plunder.UnderAttack)value, source);
            case 116:
                // Port is the largest group, with keys 116 to 188. Most direct cases here
                // alternate with helper calls, so each even key from 116 to 186 names a type, with
                // a few exceptions: 132 to 135, and pairs such as 154/155 and 165/166, are
                // consecutive direct cases.
                return Read((Message.Module.Port.AddTrainingSlot)value, source);
            case 117:
                return _117(value, source);
            case 118:
                return Read((Message.Module.Port.AddTrapSlot)value, source);
            case 119:
                return _119(value, source);
            case 120:
                return Read((Message.Module.Port.AssembleCard)value, source);
            case 121:
                return _121(value, source);
            case 122:
                return Read((Message.Module.Port.Awake)value, source);
            case 123:
                return _123(value, source);
            case 124:
                return Read((Message.Module.Port.CancelTrainingPirate)value, source);
            case 125:
                return _125(value, source);
            case 126:
                return Read((Message.Module.Port.Combine)value, source);
            case 127:
                return _127(value, source);
            case 128:
                return Read((Message.Module.Port.CombineEx)value, source);
            case 129:
                return _129(value, source);
            case 130:
                return Read((Message.Module.Port.CompleteTrainingPirate)value, source);
            case 131:
                return _131(value, source);
            case 132:
                return Read((Message.Module.Port.EnhanceAccessory)value, source);
            case 133:
                return Read((Message.Module.Port.EnhanceArmor)value, source);
            case 134:
                return Read((Message.Module.Port.EnhanceItem)value, source);
            case 135:
                return Read((Message.Module.Port.EnhanceWeapon)value, source);
            case 136:
                return Read((Message.Module.Port.EquipAccessory)value, source);
            case 137:
                return _137(value, source);
            case 138:
                return Read((Message.Module.Port.EquipArmor)value, source);
            case 139:
                return _139(value, source);
            case 140:
                return Read((Message.Module.Port.EquipEvolution)value, source);
            case 141:
                return _141(value, source);
            case 142:
                return Read((Message.Module.Port.EquipSkin)value, source);
            case 143:
                return _143(value, source);
            case 144:
                return Read((Message.Module.Port.EquipWeapon)value, source);
            case 145:
                return _145(value, source);
            case 146:
                return Read((Message.Module.Port.Evolution)value, source);
            case 147:
                return _147(value, source);
            case 148:
                return Read((Message.Module.Port.EvolutionEx)value, source);
            case 149:
                return _149(value, source);
            case 150:
                return Read((Message.Module.Port.FirePirates)value, source);
            case 151:
                return _151(value, source);
            case 152:
                return Read((Message.Module.Port.LearnShipSkill)value, source);
            case 153:
                return _153(value, source);
            case 154:
                return Read((Message.Module.Port.LoadWorldPvPReplay)value, source);
            case 155:
                return Read((Message.Module.Port.RefreshTrapSlot)value, source);
            case 156:
                return _156(value, source);
            case 157:
                return Read((Message.Module.Port.RollbackAwake)value, source);
            case 158:
                return _158(value, source);
            case 159:
                return Read((Message.Module.Port.SaveShip)value, source);
            case 160:
                return _160(value, source);
            case 161:
                return Read((Message.Module.Port.SaveShips)value, source);
            case 162:
                return _162(value, source);
            case 163:
                return Read((Message.Module.Port.SelectPreset)value, source);
            case 164:
                return _164(value, source);
            case 165:
                return Read((Message.Module.Port.ToggleFavorite)value, source);
            case 166:
                return Read((Message.Module.Port.TrainingPirate)value, source);
            case 167:
                return _167(value, source);
            case 168:
                return Read((Message.Module.Port.Transcendence)value, source);
            case 169:
                return Read((Message.Module.Port.UnequipItem)value, source);
            case 170:
                return _170(value, source);
            case 171:
                return Read((Message.Module.Port.UpdateTrainingPirate)value, source);
            case 172:
                return _172(value, source);
            case 173:
                return Read((Message.Module.Port.UpgradeCannon)value, source);
            case 174:
                return _174(value, source);
            case 175:
                return Read((Message.Module.Port.UpgradeTrainingSlot)value, source);
            case 176:
                return _176(value, source);
            case 177:
                return Read((Message.Module.Port.UpgradeTrap)value, source);
            case 178:
                return _178(value, source);
            case 179:
                return Read((Message.Module.Port.UseBoostItem)value, source);
            case 180:
                return _180(value, source);
            case 181:
                return Read((Message.Module.Port.UseBoxItem)value, source);
            case 182:
                return _182(value, source);
            case 183:
                return Read((Message.Module.Port.UseExpItem)value, source);
            case 184:
                return _184(value, source);
            case 185:
                return Read((Message.Module.Port.UseRandomBoxItem)value, source);
            case 186:
                return _186(value, source);
            case 187:
                return Read((Message.Module.Port.UseSkillBook)value, source);
            case 188:
                return _188(value, source);
            case 189:
                // PostBox holds keys 189 to 193. PostBox.AddMail at 189 and Tool.AddMail at 271
                // share a simple name but keep separate keys and separate Read overloads.
                return Read((Message.Module.PostBox.AddMail)value, source);
            case 190:
                return Read((Message.Module.PostBox.MailList)value, source);
            case 191:
                return Read((Message.Module.PostBox.OpenMail)value, source);
            case 192:
                return _192(value, source);
            case 193:
                return Read((Message.Module.PostBox.RemoveMail)value, source);
            case 194:
                // Shop covers keys 194 to 215. PurchaseItem at 210 and its nested Info at 211 are
                // adjacent direct cases with no helper between them.
                return Read((Message.Module.Shop.Boost)value, source);
            case 195:
                return _195(value, source);
            case 196:
                return Read((Message.Module.Shop.BuyCannon)value, source);
            case 197:
                return _197(value, source);
            case 198:
                return Read((Message.Module.Shop.BuyDecoration)value, source);
            case 199:
                return _199(value, source);
            case 200:
                return Read((Message.Module.Shop.BuyMastTheme)value, source);
            case 201:
                return _201(value, source);
            case 202:
                return Read((Message.Module.Shop.BuyShip)value, source);
            case 203:
                return _203(value, source);
            case 204:
                return Read((Message.Module.Shop.BuyShopItem)value, source);
            case 205:
                return _205(value, source);
            case 206:
                return Read((Message.Module.Shop.ChangeName)value, source);
            case 207:
                return _207(value, source);
            case 208:
                return Read((Message.Module.Shop.DailyRewardTimeLeap)value, source);
            case 209:
                return _209(value, source);
            case 210:
                return Read((Message.Module.Shop.PurchaseItem)value, source);
            case 211:
                return Read((Message.Module.Shop.PurchaseItem.Info)value, source);
            case 212:
                return Read((Message.Module.Shop.RetryBoost)value, source);
            case 213:
                return _213(value, source);
            case 214:
                return Read((Message.Module.Shop.ReviveCollection)value, source);
            case 215:
                return _215(value, source);
            case 216:
                // Social covers keys 216 to 221, with FriendList at 218 and FriendList.Info at 219
                // following the parent-then-nested order.
                return Read((Message.Module.Social.AddFirend)value, source);
            case 217:
                return _217(value, source);
            case 218:
                return Read((Message.Module.Social.FriendList)value, source);
            case 219:
                return Read((Message.Module.Social.FriendList.Info)value, source);
            case 220:
                return Read((Message.Module.Social.RemoveFirend)value, source);
            case 221:
                return _221(value, source);
            case 222:
                // Synchronize spans keys 222 to 270 and is mostly direct casts. Helper calls
                // appear only at 229, 245, 256, 258, 260, 263 and 265.
                return Read((Message.Module.Synchronize.AchievementAction)value, source);
            case 223:
                return Read((Message.Module.Synchronize.AddBoon)value, source);
            case 224:
                return Read((Message.Module.Synchronize.Ads)value, source);
            case 225:
                return Read((Message.Module.Synchronize.Boon)value, source);
            case 226:
                return Read((Message.Module.Synchronize.BoostCandidate)value, source);
            case 227:
                return Read((Message.Module.Synchronize.CharacterPiece)value, source);
            case 228:
                return Read((Message.Module.Synchronize.Chat)value, source);
            case 229:
                return _229(value, source);
            case 230:
                return Read((Message.Module.Synchronize.ConnectionCount)value, source);
            case 231:
                return Read((Message.Module.Synchronize.Currency)value, source);
            case 232:
                return Read((Message.Module.Synchronize.ErrorLog)value, source);
            case 233:
                return Read((Message.Module.Synchronize.Exception)value, source);
            case 234:
                return Read((Message.Module.Synchronize.GameServer)value, source);
            case 235:
                return Read((Message.Module.Synchronize.GetUserInfo)value, source);
            case 236:
                return Read((Message.Module.Synchronize.GuildChat)value, source);
            case 237:
                // Key 237 is the Data type nested in GuildChat, placed right after its parent at
                // 236.
                return Read((Message.Module.Synchronize.GuildChat.Data)value, source);
            case 238:
                return Read((Message.Module.Synchronize.LinkAccount)value, source);
            case 239:
                return Read((Message.Module.Synchronize.LoadReplay)value, source);
            case 240:
                return Read((Message.Module.Synchronize.Logout)value, source);
            case 241:
                return Read((Message.Module.Synchronize.MacAddress)value, source);
            case 242:
                return Read((Message.Module.Synchronize.Mission)value, source);
            case 243:
                return Read((Message.Module.Synchronize.Notification)value, source);
            case 244:
                return Read((Message.Module.Synchronize.PackageReward)value, source);
            case 245:
                return _245(value, source);
            case 246:
                return Read((Message.Module.Synchronize.PersnalWantedInfo)value, source);
            case 247:
                return Read((Message.Module.Synchronize.PersnalWantedRanking)value, source);
            case 248:
                return Read((Message.Module.Synchronize.Ping)value, source);
            case 249:
                return Read((Message.Module.Synchronize.PlanetArcadeScore)value, source);
            case 250:
                return Read((Message.Module.Synchronize.PurchaseCount)value, source);
            case 251:
                return Read((Message.Module.Synchronize.PurchaseCount.Info)value, source);
            case 252:
                return Read((Message.Module.Synchronize.RefreshBlackRudder)value, source);
            case 253:
                return Read((Message.Module.Synchronize.RefreshRudder)value, source);
            case 254:
                return Read((Message.Module.Synchronize.RefreshTicket)value, source);
            case 255:
                return Read((Message.Module.Synchronize.RewardAchievement)value, source);
            case 256:
                return _256(value, source);
            case 257:
                return Read((Message.Module.Synchronize.RewardAds)value, source);
            case 258:
                return _258(value, source);
            case 259:
                return Read((Message.Module.Synchronize.RewardCoupon)value, source);
            case 260:
                return _260(value, source);
            case 261:
                return Read((Message.Module.Synchronize.RewardDaily)value, source);
            case 262:
                return Read((Message.Module.Synchronize.RewardMission)value, source);
            case 263:
                return _263(value, source);
            case 264:
                return Read((Message.Module.Synchronize.RewardStars)value, source);
            case 265:
                return _265(value, source);
            case 266:
                return Read((Message.Module.Synchronize.StopAll)value, source);
            case 267:
                return Read((Message.Module.Synchronize.UpdateAchievement)value, source);
            case 268:
                return Read((Message.Module.Synchronize.UpdateAchievement.Info)value, source);
            case 269:
                return Read((Message.Module.Synchronize.UpdateWantedPoint)value, source);
            case 270:
                return Read((Message.Module.Synchronize.WantedPoint)value, source);
            case 271:
                // Tool covers keys 271 to 290, and only key 274 uses a helper. The Log types come
                // in Date, DateNext and DatePrev triples: 276 to 278 for the server and 288 to 290
                // for the user.
                return Read((Message.Module.Tool.AddMail)value, source);
            case 272:
                return Read((Message.Module.Tool.AddMailPurchase)value, source);
            case 273:
                return Read((Message.Module.Tool.CreateCharacter)value, source);
            case 274:
                return _274(value, source);
            case 275:
                return Read((Message.Module.Tool.DeleteAccount)value, source);
            case 276:
                return Read((Message.Module.Tool.ServerLogDate)value, source);
            case 277:
                return Read((Message.Module.Tool.ServerLogDateNext)value, source);
            case 278:
                return Read((Message.Module.Tool.ServerLogDatePrev)value, source);
            case 279:
                return Read((Message.Module.Tool.SetBlackRudder)value, source);
            case 280:
                return Read((Message.Module.Tool.SetCash)value, source);
            case 281:
                return Read((Message.Module.Tool.SetGold)value, source);
            case 282:
                return Read((Message.Module.Tool.SetHonor)value, source);
            case 283:
                return Read((Message.Module.Tool.SetMagicBeer)value, source);
            case 284:
                return Read((Message.Module.Tool.SetRudder)value, source);
            case 285:
                return Read((Message.Module.Tool.SetTicket)value, source);
            case 286:
                return Read((Message.Module.Tool.SetUserLevelToMax)value, source);
            case 287:
                return Read((Message.Module.Tool.UserInfo)value, source);
            case 288:
                return Read((Message.Module.Tool.UserLogDate)value, source);
            case 289:
                return Read((Message.Module.Tool.UserLogDateNext)value, source);
            case 290:
                return Read((Message.Module.Tool.UserLogDatePrev)value, source);
            case 291:
                // WorldMap covers keys 291 to 294. It is the last Message.Module group; from key
                // 295 onward the cases name types from the Schema namespaces.
                return Read((Message.Module.WorldMap.RegionInfo)value, source);
            case 292:
                return Read((Message.Module.WorldMap.RegionInfos)value, source);
            case 293:
                return Read((Message.Module.WorldMap.RegionRefresh)value, source);
            case 294:
                return _294(value, source);
            case 295:
                // Schema.Data covers keys 295 to 326. Schema.Data.Ads at 295 is a different type
                // from Synchronize.Ads at 224 and Schema.Enums.Ads at 333, and each has its own
                // key.
                return Read((Schema.Data.Ads)value, source);
            case 296:
                return Read((Schema.Data.Boon)value, source);
            case 297:
                return Read((Schema.Data.Character)value, source);
            case 298:
                return Read((Schema.Data.Currency)value, source);
            case 299:
                return Read((Schema.Data.Decoration)value, source);
            case 300:
                return Read((Schema.Data.GuildMember)value, source);
            case 301:
                return Read((Schema.Data.GuildRankingItem)value, source);
            case 302:
                return Read((Schema.Data.Inventory)value, source);
            case 303:
                return Read((Schema.Data.Log)value, source);
            case 304:
                return Read((Schema.Data.Mail)value, source);
            case 305:
                return Read((Schema.Data.Mission)value, source);
            case 306:
                return Read((Schema.Data.PersanlRankingItem)value, source);
            case 307:
                return Read((Schema.Data.Piece)value, source);
            case 308:
                return Read((Schema.Data.Preset)value, source);
            case 309:
                // Keys 309 to 314 are the six types nested in Preset, which sits at 308. All six
                // are direct casts.
                return Read((Schema.Data.Preset.ShipChracter)value, source);
            case 310:
                return Read((Schema.Data.Preset.ShipDeco)value, source);
            case 311:
                return Read((Schema.Data.Preset.ShipFloor)value, source);
            case 312:
                return Read((Schema.Data.Preset.ShipMapObj)value, source);
            case 313:
                return Read((Schema.Data.Preset.ShipMast)value, source);
            case 314:
                return Read((Schema.Data.Preset.ShipYard)value, source);
            case 315:
                return Read((Schema.Data.RankInfo)value, source);
            case 316:
                return Read((Schema.Data.Region)value, source);
            case 317:
                return Read((Schema.Data.Region.Info)value, source);
            case 318:
                return Read((Schema.Data.Replay)value, source);
            case 319:
                return Read((Schema.Data.Replay.Action)value, source);
            case 320:
                return Read((Schema.Data.RetryBoost)value, source);
            case 321:
                return Read((Schema.Data.SyncExp)value, source);
            case 322:
                return Read((Schema.Data.TrainingSlot)value, source);
            case 323:
                return Read((Schema.Data.Trap)value, source);
            case 324:
                return Read((Schema.Data.TrapSlot)value, source);
            case 325:
                return Read((Schema.Data.WorldPvP)value, source);
            case 326:
                return Read((Schema.Data.WorldPvP.Info)value, source);
            case 327:
                // Schema.Enums covers keys 327 to 397. Direct casts and helper calls mostly
                // alternate here; keys 362/363 and 369/370 are back-to-back helper calls, and
                // 394/395 are too.
                return Read((Schema.Enums.Accessory)value, source);
            case 328:
                return _328(value, source);
            case 329:
                return Read((Schema.Enums.Achievement)value, source);
            case 330:
                return _330(value, source);
            case 331:
                return Read((Schema.Enums.AchievementAction)value, source);
            case 332:
                return _332(value, source);
            case 333:
                return Read((Schema.Enums.Ads)value, source);
            case 334:
                return _334(value, source);
            case 335:
                return Read((Schema.Enums.Boon)value, source);
            case 336:
                return _336(value, source);
            case 337:
                return Read((Schema.Enums.Boost)value, source);
            case 338:
                return _338(value, source);
            case 339:
                return Read((Schema.Enums.Box)value, source);
            case 340:
                return _340(value, source);
            case 341:
                return Read((Schema.Enums.CharType)value, source);
            case 342:
                return _342(value, source);
            case 343:
                return Read((Schema.Enums.Chat)value, source);
            case 344:
                return _344(value, source);
            case 345:
                return Read((Schema.Enums.Class)value, source);
            case 346:
                return _346(value, source);
            case 347:
                return Read((Schema.Enums.Currency)value, source);
            case 348:
                return _348(value, source);
            case 349:
                return Read((Schema.Enums.Device)value, source);
            case 350:
                return _350(value, source);
            case 351:
                return Read((Schema.Enums.ErrorCode)value, source);
            case 352:
                return _352(value, source);
            case 353:
                return Read((Schema.Enums.Event)value, source);
            case 354:
                return _354(value, source);
            case 355:
                return Read((Schema.Enums.Grade)value, source);
            case 356:
                return _356(value, source);
            case 357:
                return Read((Schema.Enums.GuildGrade)value, source);
            case 358:
                return _358(value, source);
            case 359:
                return Read((Schema.Enums.Inventory)value, source);
            case 360:
                return _360(value, source);
            case 361:
                return Read((Schema.Enums.Log)value, source);
            case 362:
                return _362(value, source);
            case 363:
                return _363(value, source);
            case 364:
                return Read((Schema.Enums.Mail)value, source);
            case 365:
                return _365(value, source);
            case 366:
                return Read((Schema.Enums.Market)value, source);
            case 367:
                return _367(value, source);
            case 368:
                return Read((Schema.Enums.Mission)value, source);
            case 369:
                return _369(value, source);
            case 370:
                return _370(value, source);
            case 371:
                return Read((Schema.Enums.OS)value, source);
            case 372:
                return _372(value, source);
            case 373:
                return Read((Schema.Enums.Permission)value, source);
            case 374:
                return _374(value, source);
            case 375:
                return Read((Schema.Enums.Platform)value, source);
            case 376:
                return _376(value, source);
            case 377:
                return Read((Schema.Enums.PlayMap)value, source);
            case 378:
                return _378(value, source);
            case 379:
                return Read((Schema.Enums.Plunder)value, source);
            case 380:
                return _380(value, source);
            case 381:
                return Read((Schema.Enums.Product)value, source);
            case 382:
                return _382(value, source);
            case 383:
                return Read((Schema.Enums.PvP)value, source);
            case 384:
                return _384(value, source);
            case 385:
                return Read((Schema.Enums.Quality)value, source);
            case 386:
                return _386(value, source);
            case 387:
                return Read((Schema.Enums.Ranking)value, source);
            case 388:
                return _388(value, source);
            case 389:
                return Read((Schema.Enums.RegionEnemy)value, source);
            case 390:
                return _390(value, source);
            case 391:
                return Read((Schema.Enums.RewardDaily)value, source);
            case 392:
                return _392(value, source);
            case 393:
                return Read((Schema.Enums.Shop)value, source);
            case 394:
                return _394(value, source);
            case 395:
                return _395(value, source);
            case 396:
                return Read((Schema.Enums.Stance)value, source);
            case 397:
                // Key 397 is the highest key handled. A model that assigns keys beyond it would
                // reach default and get null back.
                return _397(value, source);
            }
        }
        /// <summary>
        /// Serves key 5, the ErrorCode nested in Login at key 4. The method is static and internal,
        /// so it needs no Serializer instance and can be called from anywhere in the assembly; the
        /// Read overloads it calls must therefore be static as well. Its result is what Read
        /// returns, boxed as object if that is a value type.
        /// </summary>
        internal static object _5(object value, ProtoBuf.ProtoReader source) {
            // Casting a null object to a value type throws NullReferenceException on unboxing. For
            // that reason the cast is used only when protobuf-net passed an existing instance.
            if (value != null) {
                return Read((Message.Module.Authentication.Login.ErrorCode)value, source);
            }
            // With no instance, default(...) supplies the starting value instead. Read still
            // consumes source, so a null value changes only the starting point, not whether the
            // reader advances.
            return Read(default(Message.Module.Authentication.Login.ErrorCode), source);
        }
        /// <summary>
        /// Key 10 follows Colosseum.Clear at 9 and reads Clear.ErrorCode. It uses the same
        /// two-branch guard as _5. For example, Deserialize(10, null, reader) takes the second
        /// return and reads into the default value.
        /// </summary>
        internal static object _10(object value, ProtoBuf.ProtoReader source) {
            if (value != null) {
                return Read((Message.Module.Colosseum.Clear.ErrorCode)value, source);
            }
            return Read(default(Message.Module.Colosseum.Clear.ErrorCode), source);
        }
        /// <summary>
        /// Key 16 sits after Colosseum.Search at 15 and is the last Colosseum key; key 17 starts
        /// Guild. There are only these two returns, so every call ends in a Read on source.
        /// </summary>
        internal static object _16(object value, ProtoBuf.ProtoReader source) {
            if (value != null) {
                return Read((Message.Module.Colosseum.Search.ErrorCode)value, source);
            }
            return Read(default(Message.Module.Colosseum.Search.ErrorCode), source);
        }
        /// <summary>
        /// Key 18 follows Guild.AcceptInvite at 17. A boxed value is unboxed to
        /// AcceptInvite.ErrorCode, and a null one is replaced by that type's default before Read
        /// runs.
        /// </summary>
        internal static object _18(object value, ProtoBuf.ProtoReader source) {
            if (value != null) {
                return Read((Message.Module.Guild.AcceptInvite.ErrorCode)value, source);
            }
            return Read(default(Message.Module.Guild.AcceptInvite.ErrorCode), source);
        }
        /// <summary>
        /// Key 20 reads AcceptJoin.ErrorCode, right after AcceptJoin at 19. Guild.CancelJoinGuild
        /// at 21 then follows directly, with no helper key of its own.
        /// </summary>
        internal static object _20(object value, ProtoBuf.ProtoReader source) {
            if (value != null) {
                return Read((Message.Module.Guild.AcceptJoin.ErrorCode)value, source);
            }
            return Read(default(Message.Module.Guild.AcceptJoin.ErrorCode), source);
        }
        /// <summary>
        /// Key 24 reads the ErrorCode nested in Guild.Chat (key 23). It is not tied to
        /// Synchronize.Chat or Schema.Enums.Chat, whose keys are 228 and 343.
        /// </summary>
        internal static object _24(object value, ProtoBuf.ProtoReader source) {
            if (value != null) {
                return Read((Message.Module.Guild.Chat.ErrorCode)value, source);
            }
            return Read(default(Message.Module.Guild.Chat.ErrorCode), source);
        }
        /// <summary>
        /// Key 26 follows CreateGuild at 25. Passing a non-null value of another type makes the
        /// unboxing cast throw before source is touched.
        /// </summary>
        internal static object _26(object value, ProtoBuf.ProtoReader source) {
            if (value != null) {
                return Read((Message.Module.Guild.CreateGuild.ErrorCode)value, source);
            }
            return Read(default(Message.Module.Guild.CreateGuild.ErrorCode), source);
        }
        /// <summary>
        /// Key 28 reads DropMember.ErrorCode for the DropMember message at 27. The non-null branch
        /// returns before the default branch, so at most one Read call is made.
        /// </summary>
        internal static object _28(object value, ProtoBuf.ProtoReader source) {
            if (value != null) {
                return Read((Message.Module.Guild.DropMember.ErrorCode)value, source);
            }
            return Read(default(Message.Module.Guild.DropMember.ErrorCode), source);
        }
        /// <summary>
        /// Key 31 follows GuildMembers at 30. GuildInfomation at 29 is followed directly by 30, so
        /// the listing does not give every message an ErrorCode key after it.
        /// </summary>
        internal static object _31(object value, ProtoBuf.ProtoReader source) {
            if (value != null) {
                return Read((Message.Module.Guild.GuildMembers.ErrorCode)value, source);
            }
            return Read(default(Message.Module.Guild.GuildMembers.ErrorCode), source);
        }
        /// <summary>
        /// Key 34 reads LeaveGuild.ErrorCode; LeaveGuild itself is key 33. IsGuildMember at 32 has
        /// no helper key after it.
        /// </summary>
        internal static object _34(object value, ProtoBuf.ProtoReader source) {
            if (value != null) {
                return Read((Message.Module.Guild.LeaveGuild.ErrorCode)value, source);
            }
            return Read(default(Message.Module.Guild.LeaveGuild.ErrorCode), source);
        }
        /// <summary>
        /// Key 36 pairs with Mandate at 35. A call such as Deserialize(36, null, reader) reads into
        /// the default of Mandate.ErrorCode.
        /// </summary>
        internal static object _36(object value, ProtoBuf.ProtoReader source) {
            if (value != null) {
                return Read((Message.Module.Guild.Mandate.ErrorCode)value, source);
            }
            return Read(default(Message.Module.Guild.Mandate.ErrorCode), source);
        }
        /// <summary>
        /// Key 38 reads NameChange.ErrorCode after NameChange at 37. RejectInvite at 39 then
        /// follows directly, without a helper key.
        /// </summary>
        internal static object _38(object value, ProtoBuf.ProtoReader source) {
            if (value != null) {
                return Read((Message.Module.Guild.NameChange.ErrorCode)value, source);
            }
            return Read(default(Message.Module.Guild.NameChange.ErrorCode), source);
        }
        /// <summary>
        /// Key 41 comes after RejectJoin at 40 and reads RejectJoin.ErrorCode. RejectInvite at 39
        /// is followed straight by 40, so there is no RejectInvite helper between them.
        /// </summary>
        internal static object _41(object value, ProtoBuf.ProtoReader source) {
            if (value != null) {
                return Read((Message.Module.Guild.RejectJoin.ErrorCode)value, source);
            }
            return Read(default(Message.Module.Guild.RejectJoin.ErrorCode), source);
        }
        /// <summary>
        /// Key 43 follows RequestInvite at 42. The next keys, 44 and 45, are RequestInviteList and
        /// its nested Info, both read through direct casts.
        /// </summary>
        internal static object _43(object value, ProtoBuf.ProtoReader source) {
            if (value != null) {
                return Read((Message.Module.Guild.RequestInvite.ErrorCode)value, source);
            }
            return Read(default(Message.Module.Guild.RequestInvite.ErrorCode), source);
        }
        /// <summary>
        /// Key 47 reads RequestJoin.ErrorCode for RequestJoin at 46. RequestJoinList and its Info
        /// then take 48 and 49.
        /// </summary>
        internal static object _47(object value, ProtoBuf.ProtoReader source) {
            if (value != null) {
                return Read((Message.Module.Guild.RequestJoin.ErrorCode)value, source);
            }
            return Read(default(Message.Module.Guild.RequestJoin.ErrorCode), source);
        }
        /// <summary>
        /// Key 53 follows UpdateMemberGrade at 52 and is the last Guild helper shown. Keys 54 to 57
        /// are direct casts for the two waiting lists and their Info types.
        /// </summary>
        internal static object _53(object value, ProtoBuf.ProtoReader source) {
            if (value != null) {
                return Read((Message.Module.Guild.UpdateMemberGrade.ErrorCode)value, source);
            }
            return Read(default(Message.Module.Guild.UpdateMemberGrade.ErrorCode), source);
        }
        /// <summary>
        /// Key 59 reads CoinModeClear.ErrorCode after Play.CoinModeClear at 58. It is the first
        /// helper in the Play group.
        /// </summary>
        internal static object _59(object value, ProtoBuf.ProtoReader source) {
            if (value != null) {
                return Read((Message.Module.Play.CoinModeClear.ErrorCode)value, source);
            }
            return Read(default(Message.Module.Play.CoinModeClear.ErrorCode), source);
        }
        /// <summary>
        /// Key 61 follows CoinModeStart at 60. As in the other helpers, the null test decides only
        /// which starting value Read receives.
        /// </summary>
        internal static object _61(object value, ProtoBuf.ProtoReader source) {
            if (value != null) {
                return Read((Message.Module.Play.CoinModeStart.ErrorCode)value, source);
            }
            return Read(default(Message.Module.Play.CoinModeStart.ErrorCode), source);
        }
        /// <summary>
        /// Key 63 reads DeleteCharacter.ErrorCode for DeleteCharacter at 62. ExhibitionMatchClear
        /// and ExhibitionMatchStart then take 64 and 65 with no helper keys.
        /// </summary>
        internal static object _63(object value, ProtoBuf.ProtoReader source) {
            if (value != null) {
                return Read((Message.Module.Play.DeleteCharacter.ErrorCode)value, source);
            }
            return Read(default(Message.Module.Play.DeleteCharacter.ErrorCode), source);
        }
        /// <summary>
        /// Key 67 follows GoldenRegionClear at 66 and reads its nested ErrorCode. A non-null boxed
        /// value is unboxed, and a null one is replaced by the type's default before Read consumes
        /// source.
        /// </summary>
        internal static object _67(object value, ProtoBuf.ProtoReader source) {
            if (value != null) {
                return Read((Message.Module.Play.GoldenRegionClear.ErrorCode)value, source);
            }
            return Read(default(Message.Module.Play.GoldenRegionClear.ErrorCode), source);
        }
    }
}
