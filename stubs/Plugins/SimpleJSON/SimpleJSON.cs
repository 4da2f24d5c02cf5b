// Stand-in for the SimpleJSON plug-in namespace, which the game only imports.
namespace SimpleJSON
{
    internal static class NamespaceMarker
    {
    }
}
