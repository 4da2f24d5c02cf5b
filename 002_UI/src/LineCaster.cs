/*
 * Each frame, lays a LineRenderer between a start and an end. Each end comes from an object if one
 * is set, or else from a fixed point. The line is split into roughly one-unit segments, and the
 * texture scale is set to the length so the texture tiles instead of stretching.
 */
using UnityEngine;

public class LineCaster : MonoBehaviour
{
    [SerializeField]
    GameObject startObject;
    [SerializeField]
    GameObject finishObject;

    [SerializeField]
    UnityEngine.Vector3 startPoint;
    [SerializeField]
    UnityEngine.Vector3 finshPoint;

    public LineRenderer line;
    Material[] lineMaterials;

    [SerializeField]
    public float texterScale = 1f;

	// Use this for initialization
	void Start ()
    {
        // Caches the renderer and its material array, which Update uses to set texture tiling
        // every frame.
        line = GetComponent<LineRenderer>();
        lineMaterials = line.materials;
	}

    public void SetStart(GameObject posObject)
    {
        startObject = posObject;
    }

    public void SetStart(Vector3 position)
    {
        startPoint = position;
    }

    public void SetFinish(GameObject posObject)
    {
        finishObject = posObject;
    }

    public void SetFinish(Vector3 position)
    {
        finshPoint = position;
    }
	// Update is called once per frame
	void Update () {

        // A set object overrides the matching fixed point.
        Vector3 A;
        if (startObject == null) A = startPoint;
        else A = startObject.transform.position;

        Vector3 B;
        if (finishObject == null) B = finshPoint;
        else B = finishObject.transform.position;

        Vector3 dif = B - A;

        Vector3 dn = dif.normalized;
        float dif_size = dif.magnitude;

        // One segment per whole unit of length: a 3.6-unit line has 3 segments and 4 vertices, 1.2
        // units apart.
        int step = (int)(dif_size);

        line.SetVertexCount(step + 1);

        // Every vertex is pulled one unit toward the camera on z.
        Vector3 Pos = A + Vector3.back;
        for (int i = 0; i <= step; i++)
        {
            line.SetPosition(i, Pos);
            Pos += (dif_size / step) * dn;
        }

        for (int i = 0; i < lineMaterials.Length; ++i)
        {
            // The horizontal tiling equals length × texterScale, so a 3.6-unit line at scale 1
            // repeats the texture 3.6 times.
            lineMaterials[i].SetTextureScale("_MainTex", new Vector2(dif_size * texterScale, 1));
        }
	}

}
