/// <summary>
/// An input handler UserController asks in Priority order (lower first). CheckEvent may consume an
/// event at once; CheckEnable makes the handler current, and it keeps every event until
/// CheckDisable lets go.
/// </summary>
public interface ControllerInterface
{
    int Priority { get; }

    void OnUpdate();

    bool CheckEvent(string eventName);

    bool CheckEnable(string eventName);

    void Enable();

    bool CheckDisable(string eventName);

    void Disable();
}
