/*
 * Reads one localized text entry from an XML table in an asset bundle and returns the string for
 * the client's chosen language. Call Load before GetText, since the Info fields stay null until
 * then.
 */
using UnityEngine;
using System.Xml;

public class AccessTerms : MonoBehaviour
{
    public Info InfoA = new Info();

    public void Load()
    {
        // Loading also stops the device screen from sleeping.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;

        TextAsset Xml = ResourceManagerNew.Instance.Load("data_tables.unity3d", "AccessTerms") as TextAsset;
        XmlDocument doc = new XmlDocument();
        doc.Load(new System.IO.MemoryStream(Xml.bytes));
        XmlNode Root = doc.DocumentElement;

        InfoA.Load(Root, "InfoA");
    }
    public class Info
    {
        public string KR;
        public string EN;
        public string JP;
        public string CN;
        public string TW;

        public void Load(XmlNode root, string name)
        {
            // The element is the first child named name; if it or any of the five attributes is
            // missing, the lookup returns null and Value throws.
            XmlAttributeCollection A = root[name].Attributes;
            KR = A["KR"].Value;
            EN = A["EN"].Value;
            JP = A["JP"].Value;
            CN = A["CN"].Value;
            TW = A["TW"].Value;
        }

        public string GetText()
        {
            string Temp = string.Empty;
            // Languages not listed return an empty string; both Chinese and ChineseSimplified use
            // CN.
            switch (ClientOption.Instance.Language)
            {
                case SystemLanguage.Korean: Temp = KR; break;
                case SystemLanguage.English: Temp = EN; break;
                case SystemLanguage.ChineseSimplified:
                case SystemLanguage.Chinese: Temp = CN; break;
                case SystemLanguage.ChineseTraditional: Temp = TW; break;
                case SystemLanguage.Japanese: Temp = JP; break;
            }
            return Temp;
        }
    }
}
