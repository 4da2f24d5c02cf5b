namespace Metadata
{
    /// <summary>
    /// Harbour NPC line: the NPC, the user levels, how it is triggered and its weight.
    /// </summary>
    public class TalkNPC : Metadata
    {
        [Metadata.Key]
        public readonly int Id;
        public readonly int NPC_ID;
        public readonly int MinLV;
        public readonly int MaxLV;
        public readonly Enums.TalkNPC.Type Type;
        public readonly int PER;
        [Text.TextTableAtt(Enums.TextCategory.System, "Text")]
        public readonly Text Text;
    }
}
