/*
 * Only holds an id and an AddData flag for the inspector.
 */
using UnityEngine;

public class _DebugAddUserShip : MonoBehaviour {
    

    public int id;
    public bool AddData;
}
