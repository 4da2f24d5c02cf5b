using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Keeps the panels. Show/Hide/Get hold one panel per type; Create makes a free copy (popups,
/// coins). A panel is a copy of the prefab named by its UIAtt (or its class), taken from the UI
/// bundle, or from Resources before the bundles are in. Stackable panels take Escape, top first.
/// </summary>
public class UIManager : PersistentSingleton<UIManager>
{
    /// <summary>
    /// Names the prefab of a panel class.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class UIAtt : Attribute
    {
        public readonly string Name;

        public UIAtt(string name)
        {
            Name = name;
        }
    }

    const string Bundle = "ui_prefab.unity3d";

    readonly Dictionary<Type, GameObject> prefabs = new Dictionary<Type, GameObject>();
    readonly Dictionary<Type, MonoBehaviour> panels = new Dictionary<Type, MonoBehaviour>();
    readonly List<UI.UI> stack = new List<UI.UI>();

    public void LoadPrefab<T>() where T : MonoBehaviour
    {
        GetPrefab<T>();
    }

    GameObject GetPrefab<T>() where T : MonoBehaviour
    {
        GameObject prefab;
        if (prefabs.TryGetValue(typeof(T), out prefab) && prefab != null)
            return prefab;

        var att = (UIAtt)Attribute.GetCustomAttribute(typeof(T), typeof(UIAtt));
        string name = att != null ? att.Name : typeof(T).Name;
        T loaded = ResourceManagerNew.Instance.Load<T>(Bundle, name);
        if (loaded == null)
            loaded = Resources.Load<T>(name);

        prefab = loaded.gameObject;
        prefabs[typeof(T)] = prefab;
        return prefab;
    }

    /// <summary>
    /// A new copy under the parent, or on top of the panels. A stackable copy on top joins the
    /// Escape stack.
    /// </summary>
    public T Create<T>(Transform parent = null) where T : MonoBehaviour
    {
        GameObject go = Instantiate(GetPrefab<T>(), parent != null ? parent : transform);
        T panel = go.GetComponent<T>();
        if (panel == null)
            panel = go.AddComponent<T>();

        var ui = panel as UI.UI;
        if (parent == null && ui != null && ui.IsStackable())
            stack.Add(ui);
        return panel;
    }

    /// <summary>
    /// The panel of this type, created if needed, active and on top (of the Escape stack too, when
    /// it is stackable or was).
    /// </summary>
    public T Show<T>() where T : MonoBehaviour
    {
        T panel;
        if (!TryGetPanel(out panel))
        {
            panel = Create<T>();
            panels[typeof(T)] = panel;
        }
        panel.gameObject.SetActive(true);
        panel.transform.SetAsLastSibling();

        var ui = panel as UI.UI;
        if (ui != null && (stack.Remove(ui) || ui.IsStackable()))
            stack.Add(ui);
        return panel;
    }

    /// <summary>
    /// Destroys the panel of this type; it is gone at the end of the frame.
    /// </summary>
    public void Hide<T>() where T : MonoBehaviour
    {
        T panel;
        if (TryGetPanel(out panel))
            Close(panel);
    }

    public void Destory(UI.UI ui)
    {
        Close(ui);
    }

    void Close(MonoBehaviour panel)
    {
        Remove(panel);
        Destroy(panel.gameObject);
    }

    /// <summary>
    /// The shown panel of this type, or a newly shown one.
    /// </summary>
    public T Get<T>() where T : MonoBehaviour
    {
        T panel;
        if (TryGetPanel(out panel))
            return panel;
        return Show<T>();
    }

    public bool TryGetPanel<T>(out T panel) where T : MonoBehaviour
    {
        MonoBehaviour found;
        panels.TryGetValue(typeof(T), out found);
        panel = found as T;
        if (panel == null)
        {
            panel = null;
            return false;
        }
        return true;
    }

    public void RefreshUI<T>() where T : MonoBehaviour
    {
        T panel;
        if (TryGetPanel(out panel) && panel is UI.UI)
            (panel as UI.UI).RefreshUI();
    }

    public void ClearOnNextFrame()
    {
        StartCoroutine(ClearNextFrame());
    }

    IEnumerator ClearNextFrame()
    {
        yield return null;
        Clear();
    }

    /// <summary>
    /// Destroys every panel and copy on top of the panels.
    /// </summary>
    internal void Clear()
    {
        for (int i = 0; i < transform.childCount; i++)
            Destroy(transform.GetChild(i).gameObject);
        panels.Clear();
        stack.Clear();
    }

    /// <summary>
    /// Hands Escape to the top active panel that is still stackable; false when there is none.
    /// </summary>
    internal bool Escape()
    {
        stack.RemoveAll(ui => ui == null);
        for (int i = stack.Count - 1; i >= 0; i--)
        {
            UI.UI top = stack[i];
            if (!top.gameObject.activeInHierarchy || !top.IsStackable())
                continue;
            if (top.CanEscape())
                top.OnClickEscape();
            return true;
        }
        return false;
    }

    internal static void Unregister(MonoBehaviour panel)
    {
        if (instance != null)
            instance.Remove(panel);
    }

    void Remove(MonoBehaviour panel)
    {
        stack.Remove(panel as UI.UI);
        foreach (var pair in panels)
        {
            if (ReferenceEquals(pair.Value, panel))
            {
                panels.Remove(pair.Key);
                break;
            }
        }
    }
}
