/// <summary>
/// Plays one emote clip once while standing still.
/// </summary>
public class FreeModeAI_Emote : FreeModeAIInterface
{
    public void Init(Character owner, string clip)
    {
        base.Init(owner);
        owner.SetCurAi(Enums.CardMeta.AI.Stay);
        owner.SetNextDirection(owner.GetWorldPos());
        owner.ForcedAnimation(clip);
    }

    public override Character.FreemodeAI GetAIType()
    {
        return Character.FreemodeAI.Emote;
    }

    /// <summary>
    /// The clip is over once the character's forced animation has been released.
    /// </summary>
    public override bool Update()
    {
        return owner.GetForcedAnimation();
    }
}
