/*
 * Marks an object that must carry a MeshRenderer and a MeshFilter, and exposes a combined mesh for
 * it.
 */
using UnityEngine;

namespace LanvaVex
{
    [RequireComponent(typeof(MeshRenderer))]
    [RequireComponent(typeof(MeshFilter))]
    public class SpriteCombiner : MonoBehaviour
    {
        // Access the combined mesh
        public Mesh CombinedMesh;
    }
}
