// Stand-in for the Photon client namespaces (ExitGames.Client.Photon and .Chat), which the game only imports.
namespace ExitGames.Client.Photon
{
    internal static class NamespaceMarker
    {
    }
}

namespace ExitGames.Client.Photon.Chat
{
    internal static class NamespaceMarker
    {
    }
}
