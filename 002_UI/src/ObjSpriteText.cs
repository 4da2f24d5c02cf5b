/*
 * Lays out one SpriteRenderer child per character of a number, reusing children across calls and
 * hiding any left over.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Draws a number as a row of digit sprites taken by name ("0".."9", "-") from Font, centred on
/// this object and tinted with FontColor.
/// </summary>
public class ObjSpriteText : MonoBehaviour
{
    public ObjSpriteFont Font;
    public float Space = 0.3f;

    private Color fontColor = Color.white;
    private List<SpriteRenderer> digits = new List<SpriteRenderer>();

    public Color FontColor
    {
        get { return fontColor; }
        set
        {
            fontColor = value;
            for (int i = 0; i < digits.Count; ++i)
            {
                digits[i].color = value;
            }
        }
    }

    public void SetNum(int num)
    {
        string text = num.ToString();

        // Children are only ever added here, never destroyed; extras left from a longer earlier
        // number are hidden below.
        while (digits.Count < text.Length)
        {
            GameObject go = new GameObject("Digit" + digits.Count);
            go.transform.SetParent(transform, false);
            digits.Add(go.AddComponent<SpriteRenderer>());
        }

        // Centres the row on zero. For "123" with Space 0.3, left is -0.3 and the digits sit at
        // -0.3, 0 and 0.3. A negative number's minus sign takes the first slot.
        float left = -(text.Length - 1) * Space * 0.5f;
        for (int i = 0; i < digits.Count; ++i)
        {
            SpriteRenderer digit = digits[i];
            digit.gameObject.SetActive(i < text.Length);
            if (i >= text.Length)
                continue;

            // Without a Font or its sprite set, the digit gets no sprite and shows nothing.
            digit.sprite = Font != null && Font.Sprites != null ? Font.GetSprite(text[i].ToString()) : null;
            digit.color = fontColor;
            digit.transform.localPosition = new Vector3(left + i * Space, 0f, 0f);
        }
    }
}
