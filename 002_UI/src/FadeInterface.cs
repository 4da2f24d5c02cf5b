/// <summary>
/// The object a fade state machine fades (a screen fade panel).
/// </summary>
public interface FadeInterface
{
}
