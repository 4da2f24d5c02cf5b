using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Loads assets out of the asset bundles: by bundle and name, or into the fields of an object
/// (a table row, a panel, an asset holder) that the attributes below describe. Also keeps the
/// shared prefabs and the pool of map object gauges.
/// </summary>
public class ResourceManagerNew : PersistentSingleton<ResourceManagerNew>
{
    /// <summary>
    /// A field that takes an asset of its own type. The name is the asset's, or with nameIsField
    /// the name of the field holding the asset's name.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class AssetBundle : Attribute
    {
        public readonly string Bundle;
        public readonly string Name;
        public readonly bool NameIsField;
        public readonly int Priority;

        public AssetBundle(string bundle, string name, bool nameIsField = false, int priority = 0)
        {
            Bundle = bundle;
            Name = name;
            NameIsField = nameIsField;
            Priority = priority;
        }
    }

    /// <summary>
    /// Like AssetBundle, for a Resource field: rows naming the same asset share one load.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class SharedAssetBundle : AssetBundle
    {
        public readonly Type AssetType;

        public SharedAssetBundle(Type assetType, string bundle, string name, bool nameIsField, int priority)
            : base(bundle, name, nameIsField, priority)
        {
            AssetType = assetType;
        }

        public class Resource
        {
            internal UnityEngine.Object Asset;

            public T GetAsset<T>() where T : UnityEngine.Object
            {
                return Asset as T;
            }
        }
    }

    /// <summary>
    /// A field holding an object whose own assets are loaded with it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class LoadResource : Attribute
    {
    }

    /// <summary>
    /// A static method taking one object, called by Link once the bundles are in.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class AssetBundleLoader : Attribute
    {
    }

    public class Operation
    {
        public object Target;
        public uint Priority;
        public Action OnDone;
    }

    const int OperationsPerFrame = 8;
    const int PreparedGauges = 10;

    public UnityEngine.UI.Image GlobalImage;
    public GameObject GlobalCharacter;
    public GameObject GlobalCharacter_Fly;
    public GameObject GlobalMapObjGuage;
    public Sprite UnvisibleEmptyImage;

    public List<Operation> m_InProgressOperations = new List<Operation>();

    readonly Dictionary<string, SharedAssetBundle.Resource> sharedResources = new Dictionary<string, SharedAssetBundle.Resource>();
    readonly Stack<GameObject> freeGauges = new Stack<GameObject>();

    void Awake()
    {
        instance = this;
    }

    void Update()
    {
        for (int i = 0; i < OperationsPerFrame && m_InProgressOperations.Count > 0; i++)
        {
            Operation operation = m_InProgressOperations[0];
            m_InProgressOperations.RemoveAt(0);
            Load(operation.Target);
            if (operation.OnDone != null)
                operation.OnDone();
        }
    }

    public UnityEngine.Object Load(string bundle, string asset)
    {
        return LoadAsset(bundle, asset, typeof(UnityEngine.Object));
    }

    public T Load<T>(string bundle, string asset) where T : UnityEngine.Object
    {
        return LoadAsset(bundle, asset, typeof(T)) as T;
    }

    /// <summary>
    /// Fills the target's attributed fields that are still empty.
    /// </summary>
    public void Load(object target)
    {
        if (target == null)
            return;
        foreach (FieldInfo field in target.GetType().GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
        {
            if (field.IsDefined(typeof(LoadResource), true))
            {
                Load(field.GetValue(target));
                continue;
            }
            var att = (AssetBundle)Attribute.GetCustomAttribute(field, typeof(AssetBundle), true);
            if (att == null || field.GetValue(target) != null)
                continue;
            string name = att.Name;
            if (att.NameIsField)
            {
                FieldInfo nameField = target.GetType().GetField(att.Name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
                name = nameField == null ? null : nameField.GetValue(target) as string;
            }
            if (string.IsNullOrEmpty(name) || name == "0")
                continue;

            var shared = att as SharedAssetBundle;
            if (shared == null)
            {
                UnityEngine.Object asset = LoadAsset(att.Bundle, name, field.FieldType);
                if (field.FieldType.IsInstanceOfType(asset))
                    field.SetValue(target, asset);
                continue;
            }
            string key = att.Bundle + "/" + name + "/" + shared.AssetType.Name;
            SharedAssetBundle.Resource resource;
            if (!sharedResources.TryGetValue(key, out resource))
            {
                resource = new SharedAssetBundle.Resource();
                resource.Asset = LoadAsset(att.Bundle, name, shared.AssetType);
                sharedResources[key] = resource;
            }
            field.SetValue(target, resource);
        }
    }

    /// <summary>
    /// Queues the target (or each item of a list) to be loaded over the next frames, in order of
    /// priority, lowest first; onDone runs after the last of them.
    /// </summary>
    public void LoadAsync(object target, Action onDone, uint priority)
    {
        var items = new List<object>();
        if (target is IEnumerable && !(target is string))
        {
            foreach (object item in (IEnumerable)target)
                items.Add(item);
        }
        else if (target != null)
            items.Add(target);

        for (int i = 0; i < items.Count; i++)
        {
            var operation = new Operation { Target = items[i], Priority = priority, OnDone = i == items.Count - 1 ? onDone : null };
            int at = m_InProgressOperations.FindIndex(o => o.Priority > priority);
            m_InProgressOperations.Insert(at < 0 ? m_InProgressOperations.Count : at, operation);
        }
        if (items.Count == 0 && onDone != null)
            onDone();
    }

    public bool IsDone()
    {
        return m_InProgressOperations.Count == 0;
    }

    /// <summary>
    /// Calls every [AssetBundleLoader] method with this manager.
    /// </summary>
    public void Link()
    {
        foreach (Type type in GetType().Assembly.GetTypes())
        {
            foreach (MethodInfo method in type.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static))
            {
                if (method.IsDefined(typeof(AssetBundleLoader), false))
                    method.Invoke(null, new object[] { this });
            }
        }
    }

    public T Deserailize<T>(string bundle, string key)
    {
        var asset = Load<TextAsset>(bundle, key);
        if (asset == null)
            return default(T);
        return (T)Util.BinaryFile.Deserialize(asset);
    }

    public void PrepareMapObjectGauge()
    {
        while (GlobalMapObjGuage != null && freeGauges.Count < PreparedGauges)
            DeallocMapObjectGauge(Instantiate(GlobalMapObjGuage));
    }

    public GameObject AllocMapObjectGauge()
    {
        GameObject gauge = freeGauges.Count > 0 ? freeGauges.Pop() : Instantiate(GlobalMapObjGuage);
        gauge.transform.SetParent(null);
        gauge.SetActive(true);
        return gauge;
    }

    public void DeallocMapObjectGauge(GameObject gauge)
    {
        gauge.SetActive(false);
        gauge.transform.SetParent(transform);
        freeGauges.Push(gauge);
    }

    UnityEngine.Object LoadAsset(string bundle, string asset, Type type)
    {
        UnityEngine.AssetBundle loaded = AssetBundleManager.GetAssetBundle(bundle);
        if (loaded == null || string.IsNullOrEmpty(asset))
            return null;
        return loaded.LoadAsset(asset, type);
    }
}
