/*
 * Keeps a name-keyed cache of Unity asset bundles read from the AssetBundles folder under
 * Application.dataPath. Initialize starts the manifest bundle's download, LoadAssetBundle queues
 * further WWW downloads, and Update, called each frame, hands each finished one to Finish, which
 * stores the bundle or records the error. Once the manifest bundle is in, its text fills
 * m_AllBundles, which turns on variant remapping and the manifest check. GetAssetBundle and Load
 * return a cached bundle, take in a finished download on the spot, or else read the file
 * synchronously.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Downloads the asset bundles and keeps them loaded. The manifest bundle names the bundles that
/// exist, one a line; a bundle with a variant is listed as "name.variant".
/// </summary>
public static class AssetBundleManager
{
    const string ManifestBundle = "Android";
    const string ManifestAsset = "AssetBundleManifest";

    /// <summary>
    /// Tried in array order by RemapVariantName, and the first variant the manifest lists wins.
    /// </summary>
    public static string[] Variants = new string[0];

    public static Dictionary<string, WWW> m_DownloadingWWWs = new Dictionary<string, WWW>();
    /// <summary>
    /// Holds the same names as m_DownloadingWWWs: a name is added when its download starts and
    /// removed in Finish.
    /// </summary>
    public static List<string> m_NonCached = new List<string>();
    /// <summary>
    /// Keyed by the remapped name; a later failure of the same name overwrites the entry.
    /// </summary>
    public static Dictionary<string, string> m_DownloadingErrors = new Dictionary<string, string>();

    static string BundlePath
    {
        get { return Application.dataPath + "/AssetBundles/"; }
    }

    static Dictionary<string, UnityEngine.AssetBundle> m_LoadedAssetBundles = new Dictionary<string, UnityEngine.AssetBundle>();
    /// <summary>
    /// Null until the manifest bundle finishes; IsManifestLoaded and RemapVariantName test for that
    /// null.
    /// </summary>
    static List<string> m_AllBundles;

    /// <summary>
    /// Starts the manifest download.
    /// </summary>
    public static void Initialize()
    {
        LoadAssetBundle(ManifestBundle, true);
    }

    public static bool IsManifestLoaded()
    {
        return m_AllBundles != null;
    }

    public static bool IsDownLoadComplete()
    {
        return m_DownloadingWWWs.Count == 0;
    }

    /// <summary>
    /// Starts the download of a bundle that is neither loaded nor on its way.
    /// </summary>
    public static void LoadAssetBundle(string assetBundleName, bool isLoadingAssetBundleManifest)
    {
        // The manifest's own name is never remapped, because remapping needs the manifest already
        // read.
        string name = isLoadingAssetBundleManifest ? assetBundleName : RemapVariantName(assetBundleName);
        if (m_LoadedAssetBundles.ContainsKey(name) || m_DownloadingWWWs.ContainsKey(name))
            return;
        // A name missing from the manifest is only logged; its download still starts.
        if (m_AllBundles != null && !isLoadingAssetBundleManifest && !m_AllBundles.Contains(name))
            Debug.LogError("AssetBundleManager: " + name + " is not in the manifest");
        m_DownloadingWWWs.Add(name, new WWW("file://" + BundlePath + name));
        m_NonCached.Add(name);
    }

    /// <summary>
    /// The loaded bundle; a bundle not downloaded yet is read at once.
    /// </summary>
    public static UnityEngine.AssetBundle GetAssetBundle(string assetBundleName)
    {
        string name = RemapVariantName(assetBundleName);
        UnityEngine.AssetBundle bundle;
        if (m_LoadedAssetBundles.TryGetValue(name, out bundle))
            return bundle;
        WWW www;
        // A download that is still running is not waited for; control goes on to the synchronous
        // read below.
        if (m_DownloadingWWWs.TryGetValue(name, out www) && www.isDone)
        {
            Finish(name, www);
            m_LoadedAssetBundles.TryGetValue(name, out bundle);
            return bundle;
        }
        // A null result is not cached, so the next call tries the file again.
        bundle = UnityEngine.AssetBundle.LoadFromFile(BundlePath + name);
        if (bundle != null)
            m_LoadedAssetBundles[name] = bundle;
        return bundle;
    }

    public static UnityEngine.Object Load(string assetBundleName, string assetName, Type type)
    {
        UnityEngine.AssetBundle bundle = GetAssetBundle(assetBundleName);
        return bundle == null ? null : bundle.LoadAsset(assetName, type);
    }

    /// <summary>
    /// Takes in the finished downloads; BaseLoader calls it every frame.
    /// </summary>
    public static void Update()
    {
        // Finished pairs are gathered first because Finish removes them from m_DownloadingWWWs,
        // and changing a Dictionary while enumerating it throws.
        var done = new List<KeyValuePair<string, WWW>>();
        foreach (var pair in m_DownloadingWWWs)
        {
            if (pair.Value.isDone)
                done.Add(pair);
        }
        foreach (var pair in done)
            Finish(pair.Key, pair.Value);
    }

    static void Finish(string name, WWW www)
    {
        m_DownloadingWWWs.Remove(name);
        m_NonCached.Remove(name);
        if (!string.IsNullOrEmpty(www.error) || www.assetBundle == null)
        {
            // When error is null but no bundle came back, a message naming the bundle takes its
            // place.
            m_DownloadingErrors[name] = www.error ?? (name + " is not an asset bundle");
            Debug.LogError("AssetBundleManager: " + m_DownloadingErrors[name]);
            return;
        }
        m_LoadedAssetBundles[name] = www.assetBundle;
        if (name == ManifestBundle)
        {
            var manifest = www.assetBundle.LoadAsset<TextAsset>(ManifestAsset);
            // Set even when the text asset is absent; IsManifestLoaded then turns true with an
            // empty list, and every later name is logged as missing.
            m_AllBundles = new List<string>();
            if (manifest != null)
            {
                // Trim drops a trailing carriage return, so a manifest with Windows line ends
                // parses the same; blank lines are skipped.
                foreach (string line in manifest.text.Split('\n'))
                {
                    if (line.Trim().Length > 0)
                        m_AllBundles.Add(line.Trim());
                }
            }
        }
        www.Dispose();
    }

    static string RemapVariantName(string assetBundleName)
    {
        if (m_AllBundles == null)
            return assetBundleName;
        foreach (string variant in Variants)
        {
            // Example: with Variants {"hd", "sd"} and a manifest listing only "ui.sd", "ui.hd" is
            // not found, so "ui" becomes "ui.sd"; a name with no listed variant comes back
            // unchanged.
            if (m_AllBundles.Contains(assetBundleName + "." + variant))
                return assetBundleName + "." + variant;
        }
        return assetBundleName;
    }
}
