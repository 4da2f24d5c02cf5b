/*
 * Declares a Metadata table row keyed by Id, whose three reward Card fields all carry the
 * ResourceManagerNew.LoadResource attribute.
 */
namespace Metadata
{
    /// <summary>
    /// Reward list row: three reward cards.
    /// </summary>
    public class RewardList : Metadata
    {
        [Metadata.Key]
        public readonly int Id;
        [ResourceManagerNew.LoadResource]
        public readonly Card Reward1;
        [ResourceManagerNew.LoadResource]
        public readonly Card Reward2;
        [ResourceManagerNew.LoadResource]
        public readonly Card Reward3;
    }
}
