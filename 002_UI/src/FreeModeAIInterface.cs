/// <summary>
/// One idle activity a pirate runs on its own before the battle starts. Update returns false once
/// the activity is over; Terminate stops it early.
/// </summary>
public abstract class FreeModeAIInterface
{
    protected Character owner;

    public virtual void Init(Character owner)
    {
        this.owner = owner;
    }

    public abstract Character.FreemodeAI GetAIType();

    public abstract bool Update();

    public virtual void Terminate()
    {
        owner.ResetForcedAnimation();
    }
}
