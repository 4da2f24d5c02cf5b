// Stand-in for the CodeStage Anti-Cheat Toolkit's SpeedHackDetector (CodeStage.AntiCheat.Detectors).
// The stand-in engine's clock runs by fixed frame steps, not by the wall clock, so no speed hack can
// be told apart from it: detection starts and the callback is kept, but it is never raised.
using System;

namespace CodeStage.AntiCheat.Detectors
{
    public static class SpeedHackDetector
    {
        static Action detectionCallback;

        public static void StartDetection(Action callback)
        {
            detectionCallback = callback;
        }
    }
}
