/*
 * Serializable rank and score pair that holds data only.
 */
namespace SchemaData
{
	[System.Serializable]
	public class Colosseum
	{
        public int Rank;
        public int Score;
	}
}
