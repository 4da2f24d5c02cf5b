namespace Metadata
{
    /// <summary>
    /// Harbour NPC row: which NPC appears for which user levels, how often and where.
    /// </summary>
    public class AppearNPC : Metadata
    {
        [Metadata.Key]
        public readonly int Id;
        public readonly int NPC_ID;
        public readonly int Appear_MinLV;
        public readonly int Appear_MaxLV;
        public readonly int Rate;
        public readonly int Appear_dummy;
        public readonly Enums.CardMeta.AI AI_Type;
    }
}
