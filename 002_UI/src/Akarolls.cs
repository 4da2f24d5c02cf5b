using System;
using UnityEngine;

/// <summary>
/// The name filter: a name passes when it is not blank and holds none of the words listed in
/// the FilterWord table of data_tables (one word a line, compared without case).
/// </summary>
public static class Akarolls
{
    static string[] words;

    public static bool IsFiltedText(string text)
    {
        if (string.IsNullOrEmpty(text) || text.Trim().Length == 0)
            return false;
        if (words == null)
        {
            var asset = ResourceManagerNew.Instance.Load("data_tables.unity3d", "FilterWord") as TextAsset;
            words = asset == null ? new string[0] : asset.text.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
        }
        foreach (var word in words)
            if (text.IndexOf(word.Trim(), StringComparison.OrdinalIgnoreCase) >= 0)
                return false;
        return true;
    }
}
