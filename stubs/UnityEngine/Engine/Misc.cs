// Stand-in for small Unity engine classes: GUIUtility's clipboard and the asset-bundle Caching settings.
namespace UnityEngine
{
    public class GUIUtility
    {
        public static string systemCopyBuffer { get; set; } = string.Empty;
    }

    public sealed class Caching
    {
        public static long maximumAvailableDiskSpace { get; set; } = long.MaxValue;
    }
}
