/*
 * When the flag is set, loads a card's resources, builds its data with the chosen level, rank and
 * awake value, and spawns the character at a position and team with search AI.
 */
using UnityEngine;

public class _DebugAddCharacter : MonoBehaviour
{
    public bool active;
    public int tableId;
    public int Lv = 20;
    public int Rank = 5;
    public int Awake;
    public Vector3 pos = new Vector3(20,10,0);
    public Enums.Pirate.Team curTeam;
    void Update()
    {
        if (active)
        {
            var metadataCard = TableDataManager.GetMetadata<Metadata.Card>(tableId);
            ResourceManagerNew.Instance.Load(metadataCard);

            var dataCard = Data.Card.GenerateDataWithSchemaData(tableId, Lv, Rank);
            dataCard.schemadata.Awake = Awake;
            dataCard.Refresh(0);

            var character = CharacterManager.Instance.AddCharacter(dataCard);
            // The cast to Vector2 drops pos.z.
            character.SetWorldPos((Vector2)pos);
            character.SetCurTeam(curTeam);
            character.SetCurAi(Enums.CardMeta.AI.Search);
        }
        // Cleared every frame, so each time the flag is set spawns exactly one character.
        active = false;
    }
}
