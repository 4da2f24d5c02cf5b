/// <summary>
/// Dances on the spot for a few rounds of one of two dances; neighbours may join in.
/// </summary>
public class FreeModeAI_Dancing : FreeModeAIInterface
{
    /// <summary>
    /// Character asks for the next round only once the forced clip has finished.
    /// </summary>
    private int rounds;
    private string dance;

    public override void Init(Character owner)
    {
        base.Init(owner);
        rounds = Util.Random.IRange(3, 7);
        dance = Util.Random.IRange(0, 2) == 0 ? "StayAction_Dance1" : "StayAction_Dance2";
        owner.SetCurAi(Enums.CardMeta.AI.Stay);
        owner.SetNextDirection(owner.GetWorldPos());
    }

    public override Character.FreemodeAI GetAIType()
    {
        return Character.FreemodeAI.Dancing;
    }

    public override bool Update()
    {
        if (rounds <= 0)
        {
            Terminate();
            return false;
        }
        rounds--;
        owner.PlaySameAnimation(dance);
        return true;
    }
}
