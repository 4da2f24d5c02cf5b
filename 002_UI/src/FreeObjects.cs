using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A pool's freed objects by key, the last freed first; one destroyed while it waited is skipped.
/// </summary>
public class FreeObjects<T> where T : Object
{
    private readonly Dictionary<string, Stack<T>> stacks = new Dictionary<string, Stack<T>>();

    /// <summary>
    /// A freed object of the key, or null when none is left.
    /// </summary>
    public T Pop(string key)
    {
        Stack<T> stack;
        if (stacks.TryGetValue(key, out stack))
        {
            while (stack.Count > 0)
            {
                T free = stack.Pop();
                if (free != null)
                    return free;
            }
        }
        return null;
    }

    public void Push(string key, T obj)
    {
        Stack<T> stack;
        if (!stacks.TryGetValue(key, out stack))
        {
            stack = new Stack<T>();
            stacks.Add(key, stack);
        }
        if (!stack.Contains(obj))
            stack.Push(obj);
    }
}
