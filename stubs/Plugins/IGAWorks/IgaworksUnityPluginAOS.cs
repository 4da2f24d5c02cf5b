// Stand-in for the IGAWorks Android plug-in (IgaworksUnityAOS): tracking and LiveOps calls report to nowhere.
namespace IgaworksUnityAOS
{
    public static class IgaworksUnityPluginAOS
    {
        public static void InitPlugin()
        {
        }

        public static class Common
        {
            public static void setUserId(string userId)
            {
            }

            public static void setReferralUrlForFacebook(string url)
            {
            }
        }

        public static class LiveOps
        {
            public static void initialize()
            {
            }

            public static void resume()
            {
            }
        }
    }
}
