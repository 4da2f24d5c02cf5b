using UnityEngine;

/// <summary>
/// A pirate's HP gauge: the bar, its team colour, class icon, level, rank stars, captain mark and
/// the class-advantage hint shown while the cannon is loaded.
/// </summary>
public class Guage : MonoBehaviour
{
    public enum ClassIcon
    {
        Cannon,
        Hammer,
        Rifle,
        Lance,
        Pistol,
        Sword,
        Normal_R,
        Normal,
    }

    public enum GuageColor
    {
        Green,
        Red,
    }

    public Transform GuageTransform;
    /// <summary>
    /// One bar per GuageColor, one icon per ClassIcon and one star per rank, in enum order.
    /// </summary>
    public GameObject[] Guages = new GameObject[0];
    public GameObject[] ClassIcons = new GameObject[0];
    public GameObject[] Ranks = new GameObject[0];
    public ObjSpriteText Level;
    public GameObject Captain;
    public SpriteRenderer Advantage;

    public Color AdvantageColor = Color.green;
    public Color DisadvantageColor = Color.red;

    public void SetGuage(float value)
    {
        if (value > 1 || value < 0)
            return;

        Vector3 v = GuageTransform.localScale;
        v.x = value;
        GuageTransform.localScale = v;
    }

    public void SetGuageColor(GuageColor guageColor)
    {
        ShowOnly(Guages, (int)guageColor);
    }

    public void SetClassIcon(ClassIcon icon)
    {
        ShowOnly(ClassIcons, (int)icon);
    }

    public void SetLevel(int lv)
    {
        if (Level != null)
            Level.SetNum(lv);
    }

    /// <summary>
    /// Shows the first `rank` stars.
    /// </summary>
    public void SetRank(int rank)
    {
        for (int i = 0; i < Ranks.Length; ++i)
        {
            Ranks[i].SetActive(i < rank);
        }
    }

    public void SetCaptain(bool isCaptain)
    {
        if (Captain != null)
            Captain.SetActive(isCaptain);
    }

    public void OffClassAdvantage()
    {
        if (Advantage != null)
            Advantage.enabled = false;
    }

    /// <summary>
    /// coef is the loaded class's damage rate against this pirate: above 1 shows the advantage
    /// colour, below 1 the disadvantage colour, and 1 hides the hint.
    /// </summary>
    public void UpdateAdvantageColor(float coef)
    {
        if (Advantage == null)
            return;

        Advantage.enabled = coef != 1.0f;
        Advantage.color = coef > 1.0f ? AdvantageColor : DisadvantageColor;
    }

    private static void ShowOnly(GameObject[] objects, int index)
    {
        for (int i = 0; i < objects.Length; ++i)
        {
            objects[i].SetActive(i == index);
        }
    }
}
