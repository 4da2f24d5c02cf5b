/*
 * Defines a circular or rectangular area around this object and runs a callback for each active
 * character inside it. Tests are 2D: the target's z is replaced by this object's z. A target
 * radius widens the area, so characters whose edge touches it also count.
 */
using UnityEngine;
using System.Collections.Generic;

public class ObjectValueAria : MonoBehaviour
{
    public enum AriaType : int
    {
        Rdius = 0
        ,Rectangle = 1
    };

    public AriaType Type;
    public Vector2 HalfOfSize;	// Rdius Use HalfOfSize.x

    /// <summary>
    /// Circle mode uses HalfOfSize.x as the radius; rectangle mode uses HalfOfSize as half-extents.
    /// An unknown type always fails.
    /// </summary>
    public bool IsTargetInArea(Vector3 targetPos, float targetRadius = 0)
    {
        Vector3 srcPos = transform.position;
        targetPos.z = srcPos.z;
        switch (Type)
        {
            case AriaType.Rdius:
                {
                    float distant = (targetPos - srcPos).sqrMagnitude;
                    // Compares against the square of the summed radii, so a circle of radius
                    // 3 with target radius 1 accepts squared distance up to 16.
                    return distant <= (HalfOfSize.x + targetRadius)*(HalfOfSize.x + targetRadius);
                }
            // The box grows by targetRadius on each side: half-size (2,1) with target radius 1
            // accepts x from -3 to 3 and y from -2 to 2 around the centre.
            case AriaType.Rectangle:
                {
                    if (targetPos.x + targetRadius < srcPos.x - HalfOfSize.x)
                    {
                        return false;
                    }
                    if (targetPos.y + targetRadius < srcPos.y - HalfOfSize.y)
                    {
                        return false;
                    }
                    if (targetPos.x - targetRadius > srcPos.x + HalfOfSize.x)
                    {
                        return false;
                    }
                    if (targetPos.y - targetRadius > srcPos.y + HalfOfSize.y)
                    {
                        return false;
                    }
                    return true;
                }
            default:
                {
                    return false;
                }
        }
    }

    public delegate void ChracterDelegate(Character target);
    /// <summary>
    /// Does nothing without a callback. Otherwise it tests every active character in
    /// CharacterManager and runs the callback for each one inside the area.
    /// </summary>
    public void AriaCharactersProcess(List<Character> serchTargets, ChracterDelegate addtiveChracterFielter = null)
    {
        if (addtiveChracterFielter == null)
        {
            return;
        }

        for (int i = 0; i < CharacterManager.Instance.CharacterList.Count; ++i)
        {
            Character target = CharacterManager.Instance.CharacterList[i];
            if (target == null)                         continue;
            if (!target.gameObject.activeSelf)          continue;
            // Tests a point 0.8 units above the character's position, with a fixed target radius
            // of 1.
            if (!IsTargetInArea(target.transform.position + new Vector3(0f, 0.8f, 0f), 1.0f))
                continue;

            addtiveChracterFielter(target);
        }
    }
}
