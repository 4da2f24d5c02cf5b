/*
 * Holds an inspector-filled array of seed resource path strings; Awake has an empty body.
 */
using UnityEngine;

public class AddResourcePath : MonoBehaviour
{
    public string[] SeedResourcePaths;

    void Awake()
    {
    }
}
