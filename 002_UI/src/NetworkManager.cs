using UnityEngine;

/// <summary>
/// Owns the modules that read the server's messages and hands them what Galrolio.Network has
/// read, once a frame. The server is networkIP:port when a server was chosen, otherwise the
/// Address of the Config table.
/// </summary>
public class NetworkManager : PersistentSingleton<NetworkManager>
{
    public static string myID = string.Empty;
    public static string networkIP = string.Empty;
    public static int port;

    Engine.Framework.Entity entity;

    void Awake()
    {
        instance = this;
        entity = new Engine.Framework.Entity();
        entity.AddModule<Schema.Module.Authentication>(new Galrolio.Authentication());
        entity.AddModule<Schema.Module.Colosseum>(new Galrolio.Colosseum());
        entity.AddModule<Schema.Module.Guild>(new Galrolio.Guild());
        entity.AddModule<Schema.Module.Play>(new Galrolio.Play());
        entity.AddModule<Schema.Module.Plunder>(new Galrolio.Plunder());
        entity.AddModule<Schema.Module.Port>(new Galrolio.Port());
        entity.AddModule<Schema.Module.PostBox>(new Galrolio.PostBox());
        entity.AddModule<Schema.Module.Shop>(new Galrolio.Shop());
        entity.AddModule<Schema.Module.Social>(new Galrolio.Social());
        entity.AddModule<Schema.Module.Synchronize>(new Galrolio.Synchronize());
        entity.AddModule<Schema.Module.Tool>(new Galrolio.Tool());
        entity.AddModule<Schema.Module.WorldMap>(new Galrolio.WorldMap());
    }

    /// <summary>
    /// Connects and asks the server whether it takes this client version (the reply sets
    /// PatchScene.VersionPassed).
    /// </summary>
    public void NetworkReady()
    {
        Connect();
        var version = new Message.Module.Authentication.Encript();
        version.Versions.Add(Application.version);
        Galrolio.Network.Write(version);
    }

    /// <summary>
    /// Logs in with the signed-in platform's account.
    /// </summary>
    public void NetworkStart()
    {
        AuthenticationManager.Instance.SetAuth();
        Connect();
    }

    public Galrolio.Network.Tcp.State GetNetworkState()
    {
        return Galrolio.Network.State;
    }

    public void Reset()
    {
        Galrolio.Network.Clear();
    }

    void Connect()
    {
        if (Galrolio.Network.State != Galrolio.Network.Tcp.State.Disconnected)
            return;

        if (!string.IsNullOrEmpty(networkIP))
        {
            Galrolio.Network.Connect(networkIP, port);
            return;
        }
        if (Config.Instance == null)
            new GameObject("Config").AddComponent<Config>();
        if (string.IsNullOrEmpty(Config.Instance.IP))
            Config.Instance.Load();
        Galrolio.Network.Connect(Config.Instance.IP, Config.Instance.Port);
    }

    void Update()
    {
        Engine.Framework.Notifier notifier;
        while ((notifier = Galrolio.Network.Receive()) != null)
        {
            try
            {
                entity.PostMessage(notifier);
            }
            catch (System.Exception e)
            {
                Debug.LogException(e);
            }
        }
    }
}
