// Stand-in for the game's server: its answers for the map tool (presets, masts and themes) and
// the world map's rudders (a region enemy's start and a rival's).
using System.Collections.Generic;
using System.Linq;
using Message.Module.Port;

namespace GameServer
{
    public partial class Server
    {
        /// <summary>
        /// Fills the reply (msg) of the map tool's and world map's messages and adds what must
        /// follow it; false for other messages.
        /// </summary>
        bool AnswerMapTool(User user, object msg, List<object> replies)
        {
            switch (msg)
            {
                case SaveShip m:
                    if (m.Preset != null && User.PresetSlots.Contains(m.Preset.Slot))
                        user.Presets[m.Preset.Slot] = m.Preset;
                    // the client keeps its own presets and waits for no reply
                    replies.Clear();
                    return true;
                case SelectPreset m:
                    if (User.PresetSlots.Contains(m.Slot))
                        user.SelectedPresetSlot = m.Slot;
                    replies.Clear();
                    return true;
                case Message.Module.Shop.BuyMastTheme m:
                    // a theme of the client's table, open at the user's level, for its gold
                    var theme = Tables.Row("MastTheme", "Id", m.Id);
                    if (theme == null || theme.Int("OpenLv") == 0 || user.Level < theme.Int("OpenLv") || !user.Themes.Contains(m.Id) && !user.Pay("Gold", theme.Int("Gold")))
                        m.Result = Message.Module.Shop.BuyMastTheme.ErrorCode.NotEnoughGold;
                    else if (!user.Themes.Contains(m.Id))
                        user.Themes.Add(m.Id);
                    m.Currency = user.Currency;
                    return true;
                case Message.Module.Play.RegionStart m:
                    // a region enemy costs the rudders of the client's Config key: NPC for a
                    // normal one, Special for a boss or special one
                    var enemy = Tables.Row("RegionEnemy", "Id", m.Id);
                    if (!PayRudders(user, replies, enemy != null && enemy["Type"] != "Normal" ? "Special" : "NPC"))
                        m.Result = Message.Module.Play.RegionStart.ErrorCode.NotEnoughRudder;
                    return true;
                case Message.Module.Play.WorldPvPStart m:
                    // a rival's fight costs the PvP rudders of the client's Config key
                    if (!PayRudders(user, replies, "PvP"))
                        m.Result = Message.Module.Play.WorldPvPStart.ErrorCode.NotEnoughRudder;
                    return true;
                case Message.Module.WorldMap.RegionRefresh m:
                    // the region's enemies come anew, none beaten, until its next refresh time
                    user.Regions.Remove(m.Region);
                    user.Region(m.Region);
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Takes the rudders one attribute of the client's Config key names; the client learns the
        /// rudders left and the next one's time from a RefreshRudder before the reply. False, and
        /// nothing taken, when the user holds too few.
        /// </summary>
        static bool PayRudders(User user, List<object> replies, string cost)
        {
            bool paid = user.Pay("Rudder", Tables.Config("Key").Int(cost));
            // a rudder spent starts the wait for the next one
            if (paid && user.Currency.RefreshRudder < System.DateTime.UtcNow.Ticks)
                user.Currency.RefreshRudder = NextRefresh("Key");
            replies.Insert(0, new Message.Module.Synchronize.RefreshRudder { Rudder = user.Currency.Rudder, RefreshKeyTime = user.Currency.RefreshRudder });
            return paid;
        }
    }
}
