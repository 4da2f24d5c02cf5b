// Stand-in for the Facebook SDK's editor namespace (Facebook.Unity.Editor), which the game only imports.
namespace Facebook.Unity.Editor
{
    internal static class NamespaceMarker
    {
    }
}
