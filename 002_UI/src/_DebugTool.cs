/*
 * Destroys its own GameObject as soon as it wakes.
 */
using System;
using UnityEngine;

public class _DebugTool : MonoBehaviour {

    void Awake()
    {
        UnityEngine.Object.Destroy(this.gameObject);
    }
}
