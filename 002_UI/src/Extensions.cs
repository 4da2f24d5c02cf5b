/*
 * Extension helpers that swap list items, shuffle a list in place with Unity's random generator,
 * and copy one stream into another through a single shared static buffer.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using System.IO;

public static class Extensions
{
    public static byte[] buffer = new byte[ushort.MaxValue];

    public static void Swap(this IList list, int i, int j)
    {
        var temp = list[i];
        list[i] = list[j];
        list[j] = temp;
    }

    public static void Shuffle(this IList list)
    {
        for (var i = 0; i < list.Count; i++)
        {
            // The integer Range excludes its upper bound, so the swap target falls between i and
            // Count minus one.
            list.Swap(i, UnityEngine.Random.Range(i, list.Count));
        }
    }

    public static void CopyTo(this Stream input, Stream output)
    {
        int count;
        while ((count = input.Read(buffer, 0, buffer.Length)) > 0)
        {
            output.Write(buffer, 0, count);
        }
    }
}
