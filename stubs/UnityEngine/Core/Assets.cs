// Stand-in for the Unity engine's assets: TextAsset, AssetBundle (a folder under AssetBundles/), Resources and WWW (file:// only).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine.StandIn;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        byte[] m_bytes;

        public TextAsset() : this("") { }
        public TextAsset(string text) { m_bytes = Encoding.UTF8.GetBytes(text ?? ""); }
        internal TextAsset(string name, byte[] bytes) { m_name = name; m_bytes = bytes; }

        public string text => Encoding.UTF8.GetString(m_bytes);
        public byte[] bytes => m_bytes;
        public override string ToString() => text;
    }

    // A bundle is a folder of plain files: 002_UI/AssetBundles/<bundle>/.
    public class AssetBundle : Object
    {
        internal string m_dir;

        internal AssetBundle(string dir)
        {
            m_dir = dir;
            m_name = Path.GetFileName(dir);
        }

        public static AssetBundle LoadFromFile(string path)
        {
            string dir = Runtime.BundleDir(path);
            return dir == null ? null : new AssetBundle(dir);
        }

        public Object LoadAsset(string name) => Runtime.LoadAsset(new[] { m_dir }, name, null);
        public Object LoadAsset(string name, Type type) => Runtime.LoadAsset(new[] { m_dir }, name, type);
        public T LoadAsset<T>(string name) where T : Object => Runtime.LoadAsset(new[] { m_dir }, name, typeof(T)) as T;

        public Object[] LoadAllAssets() => LoadAllAssets(typeof(Object));

        // The folder's files, as TextAssets.
        public Object[] LoadAllAssets(Type type)
        {
            var list = new List<Object>();
            if (type.IsAssignableFrom(typeof(TextAsset)))
                foreach (var f in Directory.GetFiles(m_dir, "*", SearchOption.AllDirectories))
                    list.Add(new TextAsset(Path.GetFileNameWithoutExtension(f), File.ReadAllBytes(f)));
            return list.ToArray();
        }

        public T[] LoadAllAssets<T>() where T : Object => Runtime.Cast<T>(LoadAllAssets(typeof(T)));

        public void Unload(bool unloadAllLoadedObjects) { }
    }

    public static class Resources
    {
        public static Object Load(string path) => Runtime.LoadAsset(Runtime.AllBundleDirs(), path, null);
        public static Object Load(string path, Type systemTypeInstance) => Runtime.LoadAsset(Runtime.AllBundleDirs(), path, systemTypeInstance);
        public static T Load<T>(string path) where T : Object => Runtime.LoadAsset(Runtime.AllBundleDirs(), path, typeof(T)) as T;
        public static AsyncOperation UnloadUnusedAssets() => new AsyncOperation();
    }

    // Reads file:// URLs at once; a URL naming a bundle (by its file name) gives that bundle's folder.
    public class WWW : CustomYieldInstruction, IDisposable
    {
        readonly string m_url;
        byte[] m_bytes = new byte[0];
        string m_error;
        AssetBundle m_bundle;

        public WWW(string url)
        {
            m_url = url;
            string path = url.StartsWith("file://") ? url.Substring(7) : null;
            string dir = path == null ? null : Runtime.BundleDir(path);
            if (dir != null)
                m_bundle = new AssetBundle(dir);
            else if (path != null && File.Exists(path))
                m_bytes = File.ReadAllBytes(path);
            else if (path != null)
                m_error = "Couldn't open file " + path;
            else
                m_error = "The stand-in reads file:// URLs only: " + url;
        }

        public override bool keepWaiting => false;
        public string url => m_url;
        public bool isDone => true;
        public float progress => 1f;
        public string error => m_error;
        public byte[] bytes => m_bytes;
        public string text => Encoding.UTF8.GetString(m_bytes);
        public AssetBundle assetBundle => m_bundle;
        public void Dispose() { }
    }
}

namespace UnityEngine
{
    public class ScriptableObject : Object
    {
        public static ScriptableObject CreateInstance(Type type) => (ScriptableObject)StandIn.Runtime.Blank(type, "");
        public static T CreateInstance<T>() where T : ScriptableObject => (T)CreateInstance(typeof(T));
    }
}
