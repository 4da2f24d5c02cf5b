// Stand-in for the CodeStage Anti-Cheat Toolkit's storage namespace (CodeStage.AntiCheat.Storage),
// which the game only imports.
namespace CodeStage.AntiCheat.Storage
{
    internal static class NamespaceMarker
    {
    }
}
