/*
 * Shows a map object's health bar: selects one coloured bar, scales it to a 0 to 1 fill, and keeps
 * its horizontal scale in step with its parent.
 */
using UnityEngine;

public class MapObjectGuage : MonoBehaviour
{
    public Transform GuageTransform;

    public GameObject[] Guages;

    public ObjSpriteText Level;

    public enum GuageColor
    {
        Yello = 0,
        Pink,
        Sky,
        Red,
        Orange,
        Green,
        Blue
    }

    public void SetLevel(int lv)
    {
    }

	/// <summary>
	/// Enables only the child at the enum's index, so the Guages array must follow the GuageColor
	/// order.
	/// </summary>
	public void SetGuageColor(GuageColor guageColor)
    {
		for(int i=0; i<Guages.Length; ++i)
        {
			Guages[i].SetActive(false);
        }
		Guages[(int)guageColor].SetActive(true);
    }

    /// <summary>
    /// Values outside 0 to 1 are ignored rather than clamped, and the bar keeps its last fill.
    /// </summary>
    public void SetGuage(float value)
    {
        if (value > 1 || value < 0)
            return;

        Vector3 v = GuageTransform.localScale;
        v.x = value;
        GuageTransform.localScale = v;
    }

    /// <summary>
    /// Copies the parent's x scale. With a mirrored parent at -1 the product is +1, so the bar is
    /// not drawn mirrored.
    /// </summary>
    void FixedUpdate()
    {
        if (transform.parent != null)
            transform.localScale = new Vector3(transform.parent.localScale.x, 1, 1);
    }
}
