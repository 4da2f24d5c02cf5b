// Stand-in for the game's server: the ship presets and mast themes one account keeps.
using System.Collections.Generic;
using Schema.Data;

namespace GameServer
{
    partial class User
    {
        /// <summary>The map tool's preset slots (1 to 3) and the colosseum's (4).</summary>
        public static readonly int[] PresetSlots = { 1, 2, 3, 4 };

        public readonly List<int> Themes = new List<int>();

        /// <summary>
        /// A slot's preset: the one saved there, else a new account's ship (the first two pirates
        /// aboard; the colosseum's five).
        /// </summary>
        public Preset Preset(int slot)
        {
            Preset preset;
            if (Presets.TryGetValue(slot, out preset))
                return preset;
            preset = slot == 4 ? ColosseumCrew() : Crew(2);
            preset.Slot = slot;
            return preset;
        }
    }
}
