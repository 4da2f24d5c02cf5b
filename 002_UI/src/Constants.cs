/*
 * Holds shared constants: a log prefix, trap and head name strings, fixed timing and gravity
 * values, and asset folder paths, with no state beyond these.
 */
using System;
using System.IO;

public class Constants
{
    internal const string LOG_PREFIX = "[ACTk] ";

    public static readonly string STR_1_Trap_Stay = "1_Trap_Stay";
    public static readonly string STR_2_Trap_Active = "2_Trap_Active";
    public static readonly string STR_2_Trap_Ready = "2_Trap_Ready";

    public static readonly string STR_Head = "Head";

    public class Math
    {
        public const float FixedDeltaTime = 0.04f; // 25fps
        public const float Gravity = 50f / 2; // FixedDeltaTime^2 계산식이 반영된 캘리브레이션 값(원래는 50 이었음, 값이 크므로 나누기2)
        public const float GravityCalcValue = 12.5f;
        public const float GravityMulFixedTime = 1f;
        public const float FixedTime_Per = 2f;

        public const float FixedTime_Per_002 = 0.04f;
        public const float FixedTime_Per_001 = 0.02f;

        public const float FixedTime_Per_02 = 0.4f;
        public const float FixedTime_Per_01 = 0.2f;

        public const float FixedSpineTime = 0.066f; // 15fps

        /// <summary>
        /// Empty, so calling it has no effect.
        /// </summary>
        public static void Initialize()
        {
        }
    }
    public class Path
    {
        public Path()
        {
        }

        /// <summary>
        /// Read from the running platform, so it is a backslash on Windows and a slash elsewhere;
        /// the two folder strings below use forward slashes regardless.
        /// </summary>
        public static readonly char Dir = System.IO.Path.DirectorySeparatorChar;
        public static readonly string UpdatedAsset = "Asset/UpdatedAsset/";
        public static readonly string NewAssetBundles = "Bundle/NewAssetBundles/";
    }
}
