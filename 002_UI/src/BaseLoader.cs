using System.Collections;
using UnityEngine;

/// <summary>
/// Starts the asset bundle manager and drives its downloads every frame.
/// </summary>
public class BaseLoader : PersistentSingleton<BaseLoader>
{
    void Awake()
    {
        instance = this;
    }

    /// <summary>
    /// Ends once the manifest is in.
    /// </summary>
    public IEnumerator Initialize()
    {
        AssetBundleManager.Initialize();
        while (!AssetBundleManager.IsManifestLoaded())
            yield return null;
    }

    void Update()
    {
        AssetBundleManager.Update();
    }
}
