using UnityEngine;

/// <summary>
/// Marks a background sprite as far scenery, whose material goes in the far list.
/// </summary>
public class FarColor : MonoBehaviour
{
}
