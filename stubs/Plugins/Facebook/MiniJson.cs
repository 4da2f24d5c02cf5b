// Stand-in for the MiniJSON helper shipped with the Facebook SDK, as the game names it (MiniJson).
namespace Facebook.Unity
{
    public static class MiniJson
    {
        public static object Deserialize(string json)
        {
            return StoveMiniJSON.Json.Deserialize(json);
        }
    }
}
