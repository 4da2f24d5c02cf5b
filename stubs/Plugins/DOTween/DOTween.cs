// Stand-in for the DOTween plug-in namespace (DG.Tweening), which the game only imports.
namespace DG.Tweening
{
    internal static class NamespaceMarker
    {
    }
}
