using UnityEngine;

/// <summary>
/// A visible part of a ship taken from ShipObjectPool: the hull, a mast or a yard.
/// </summary>
public class ShipObject : MonoBehaviour
{
}
