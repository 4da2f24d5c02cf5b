using System;
using System.IO;
using System.Xml.Serialization;
using UnityEngine;

/// <summary>
/// The player's settings on this device, kept in ClientOption.xml under persistentDataPath.
/// Instance loads them on first use; every change is written with Save.
/// </summary>
public class ClientOption
{
    const string FileName = "/ClientOption.xml";

    static ClientOption instance;

    public SystemLanguage Language = SystemLanguage.Korean;
    public bool BackgroundSound = true;
    public bool EffectSound = true;
    public bool InfoPublic;
    public bool Low;
    public Enums.Ingame.CannonMode cannonMode;
    public bool AutoTip;
    public int WantedEventStep;
    public bool IsWIFIDownLoad;
    public bool IsConfirmAccessTerm;

    public static ClientOption Instance
    {
        get
        {
            if (instance == null)
                Load();
            return instance;
        }
    }

    /// <summary>
    /// A missing or unreadable file gives the defaults.
    /// </summary>
    public static void Load()
    {
        string path = Application.persistentDataPath + FileName;
        instance = null;
        if (File.Exists(path))
        {
            try
            {
                using (FileStream file = File.OpenRead(path))
                    instance = (ClientOption)new XmlSerializer(typeof(ClientOption)).Deserialize(file);
            }
            catch (Exception e)
            {
                Debug.LogWarning("ClientOption - " + e.Message);
            }
        }
        if (instance == null)
            instance = new ClientOption();
    }

    public void Save()
    {
        using (FileStream file = File.Create(Application.persistentDataPath + FileName))
            new XmlSerializer(typeof(ClientOption)).Serialize(file, this);
    }
}
