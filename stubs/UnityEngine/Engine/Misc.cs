// Stand-in for small Unity engine classes: GUIUtility's clipboard and the asset-bundle Caching settings.
namespace UnityEngine
{
    public class GUIUtility
    {
        static string s_copyBuffer = string.Empty;

        /// <summary>The clipboard; a copy is logged.</summary>
        public static string systemCopyBuffer
        {
            get { return s_copyBuffer; }
            set { s_copyBuffer = value; Debug.Log("GUIUtility: copied " + value); }
        }
    }

    public sealed class Caching
    {
        public static long maximumAvailableDiskSpace { get; set; } = long.MaxValue;
    }
}
