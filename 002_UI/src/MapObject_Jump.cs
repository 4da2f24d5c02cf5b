using UnityEngine;

/// <summary>
/// Spring trap: a pirate flying from the cannon that comes down on it is thrown up again instead
/// of landing. The throw is Values[0] tenths of a unit a second (25 without one).
/// </summary>
public class MapObject_Jump : MapObject
{
    const float DefaultJumpPower = 25f;

    void FixedUpdate()
    {
        // Only objects set up by MapObjectManager (with their table row) take a place on the ship;
        // a refresh finds the pirates that come down on it.
        if (Metadata == null || isMaptool || !IsLive)
            return;
        Refresh();
    }

    protected override void OnEnterCharacter(Character c)
    {
        base.OnEnterCharacter(c);

        float power = DefaultJumpPower;
        if (Metadata != null && Metadata.Values != null && Metadata.Values.Length > 0 && Metadata.Values[0] > 0)
            power = Metadata.Values[0] * 0.1f;

        Vector2 push = c.GetPushVector();
        push.y = power;
        c.SetPushVector(push);
        c.IsUseSpring = true;
    }
}
