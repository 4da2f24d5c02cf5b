/*
 * Enumerates the mast part types, with Unknown as the last value.
 */
namespace Enums
{
    public class ShipObj
    {
        public enum MastType
        {
            Mast,
            Yard,
            FlagYard,
            WatchTower,
            Unknown,
        }
    }
}
