// Stand-in for the game's server: the client's own shipped tables
// (002_UI/AssetBundles/data_tables.unity3d/<table>.xml), read for the prices and rewards they name.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace GameServer
{
    static class Tables
    {
        static readonly Dictionary<string, List<Dictionary<string, string>>> loaded = new Dictionary<string, List<Dictionary<string, string>>>();

        // STANDIN_ASSETBUNDLES, or 002_UI/AssetBundles found upward from the working folder or the server's folder.
        static string Dir()
        {
            string env = Environment.GetEnvironmentVariable("STANDIN_ASSETBUNDLES");
            if (!string.IsNullOrEmpty(env))
                return Path.Combine(env, "data_tables.unity3d");
            foreach (var start in new[] { Directory.GetCurrentDirectory(), AppDomain.CurrentDomain.BaseDirectory })
                for (var dir = new DirectoryInfo(start); dir != null; dir = dir.Parent)
                {
                    string candidate = Path.Combine(dir.FullName, "002_UI", "AssetBundles", "data_tables.unity3d");
                    if (Directory.Exists(candidate))
                        return candidate;
                }
            throw new DirectoryNotFoundException("002_UI/AssetBundles");
        }

        /// <summary>
        /// The rows of a table, each its attributes by name; none when the table doesn't ship.
        /// </summary>
        public static List<Dictionary<string, string>> Rows(string table)
        {
            lock (loaded)
            {
                List<Dictionary<string, string>> rows;
                if (!loaded.TryGetValue(table, out rows))
                {
                    string path = Path.Combine(Dir(), table + ".xml");
                    rows = !File.Exists(path) ? new List<Dictionary<string, string>>()
                        : XDocument.Load(path).Root.Elements().Select(e => e.Attributes().ToDictionary(a => a.Name.LocalName, a => a.Value)).ToList();
                    loaded.Add(table, rows);
                }
                return rows;
            }
        }

        /// <summary>
        /// The first row whose attribute `key` reads `value`, or null.
        /// </summary>
        public static Dictionary<string, string> Row(string table, string key, object value)
        {
            string text = Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
            return Rows(table).Find(row => row.ContainsKey(key) && row[key] == text);
        }

        /// <summary>
        /// The attributes of one element of the Config table (e.g. "Awake"), or null.
        /// </summary>
        public static Dictionary<string, string> Config(string element)
        {
            XElement found = XDocument.Load(Path.Combine(Dir(), "Config.xml")).Root.Element(element);
            return found == null ? null : found.Attributes().ToDictionary(a => a.Name.LocalName, a => a.Value);
        }

        /// <summary>
        /// A row's whole-number attribute; 0 when the row or the attribute is missing.
        /// </summary>
        public static int Int(this Dictionary<string, string> row, string name)
        {
            string text;
            int value;
            return row != null && row.TryGetValue(name, out text) && int.TryParse(text, out value) ? value : 0;
        }
    }
}
