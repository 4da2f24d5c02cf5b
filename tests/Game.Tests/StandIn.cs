// The usings every test file shares.
global using System;
global using System.Linq;
global using UnityEngine;
global using UnityEngine.StandIn;
global using Xunit;
global using static Game.Tests.StandIn;
using System.IO;
using Engine.Framework;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Threading;

namespace Game.Tests
{
    // What the tests share: the stand-in engine booted on the repository's data, and the far end
    // of the client's socket.
    static class StandIn
    {
        // New accounts of the server stand-in start past the tutorial (its end), at the harbour.
        static StandIn() => Environment.SetEnvironmentVariable("STANDIN_TUTORIAL_STEP", "6");

        // The repository's 002_UI/AssetBundles, found from this source file.
        public static string AssetBundlesDir([CallerFilePath] string source = "")
        {
            for (var dir = new DirectoryInfo(Path.GetDirectoryName(source)); dir != null; dir = dir.Parent)
            {
                string path = Path.Combine(dir.FullName, "002_UI", "AssetBundles");
                if (Directory.Exists(path))
                    return path;
            }
            throw new DirectoryNotFoundException("002_UI/AssetBundles");
        }

        // A fresh stand-in (no objects left from an earlier test) on the repository's data, with the
        // tables loaded.
        public static void Boot(string name, float step = 1f / 30f)
        {
            Runtime.Boot(Path.Combine(Path.GetTempPath(), name), AssetBundlesDir(), step);
            foreach (var root in Runtime.Roots())
                UnityEngine.Object.Destroy(root);
            Runtime.Frame();
            TableDataManager.Load();
        }

        public static void Frames(int count)
        {
            for (int i = 0; i < count; i++)
                Runtime.Frame();
        }

        public static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public static int Popups() => UnityEngine.Object.FindObjectsOfType<UI.UIPopup>().Length;

        // The popup on top.
        public static UI.UIPopup PopupOnTop() => UnityEngine.Object.FindObjectsOfType<UI.UIPopup>().Last();

        // Frames, with time for the server's replies, until done.
        public static void Until(Func<bool> done)
        {
            for (int i = 0; i < 300 && !done(); i++)
            {
                Runtime.Frame();
                Thread.Sleep(10);
            }
            Assert.True(done());
        }

        // The back key, as the scene manager polls it.
        public static void Escape()
        {
            SceneManager.Instance.ToString();
            Input.StandInKey(KeyCode.Escape);
            Frames(2);
        }

        public static T Panel<T>() where T : MonoBehaviour
        {
            T panel;
            Assert.True(UIManager.Instance.TryGetPanel(out panel), typeof(T).Name + " is not shown");
            return panel;
        }

        public static string[] Texts(Component panel) =>
            panel.GetComponentsInChildren<UnityEngine.UI.Text>().Select(text => text.text).ToArray();

        // A serialized field of the object, which the game keeps private.
        public static T Field<T>(object target, string name) =>
            (T)target.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(target);

        // The client signing in to the server stand-in on that port with that account, as the
        // patch scene starts it; the caller waits for the login.
        public static void SignIn(string account, int port)
        {
            AuthenticationManager.StovePlatform = AuthenticationManager.DevicePlatform = new TestPlatform(account);
            NetworkManager.Instance.Reset();
            NetworkManager.networkIP = "127.0.0.1";
            NetworkManager.port = port;
            NetworkManager.Instance.NetworkStart();
        }

        // A sign-in platform that answers with the account given.
        sealed class TestPlatform : AuthenticationManager.Platform
        {
            readonly string account;

            public TestPlatform(string account)
            {
                this.account = account;
            }

            public override string GetUserId() => account;
            public override Schema.Enums.Platform.Type PlatformType() => Schema.Enums.Platform.Type.Android;
        }
    }

    // A fresh account logged in to its own server stand-in, as the patch scene leaves the client:
    // the root managers, the panel effects, the sign-in platforms, no achievement records on the
    // device, the harbour menu shown.
    sealed class Harbour : IDisposable
    {
        public readonly int Port = StandIn.FreePort();
        public readonly GameServer.Server Server;
        public readonly UI.InPortPanel Menu;

        public Harbour(string name, string account)
        {
            StandIn.Boot(name);
            new GameObject("Config").AddComponent<Config>().Load();
            new GameObject("GlobalSave").AddComponent<GlobalSave>();
            new GameObject("AdsManager").AddComponent<AdsManager>();
            new GameObject("EffectManager").AddComponent<Effect.EffectManager>();
            ResourceManagerNew.Instance.LoadAsync(Effect.EffectManager.Instance.UIPanelEffects, null, 99u);
            new GameObject("AuthenticationManager").AddComponent<AuthenticationManager>();
            AuthenticationManager.StovePlatform = Authentication.Stove.Load();
            AuthenticationManager.StovePlatform.Initialize();
            AuthenticationManager.MainPlatform = Authentication.Google.Load();
            AuthenticationManager.DevicePlatform = Authentication.Device.Load();
            PlayerPrefs.DeleteAll();
            Override.Achievements.Achievement.Load(null);
            Server = new GameServer.Server(Port);
            Server.Start();
            LogIn(account);
            Menu = UIManager.Instance.Show<UI.InPortPanel>();
        }

        // A login of the account from a client that holds nothing of it yet; the manager hands the
        // replies to the client's modules.
        public UserDataManager LogIn(string account)
        {
            Galrolio.Network.Clear();
            var user = new GameObject("UserDataManager").AddComponent<UserDataManager>();
            UserDataManager.Instance = user;
            NetworkManager.networkIP = "127.0.0.1";
            NetworkManager.port = Port;
            Galrolio.Network.SetAuth(new Message.Module.Authentication.Login { Id = account });
            Galrolio.Network.Connect("127.0.0.1", Port);
            NetworkManager.Instance.ToString();
            StandIn.Until(() => user.OnLogin && user.Missions != null);
            return user;
        }

        // Pirate 1 combined with its first material on the crew screen, once the reply took the
        // material; the material's uid.
        public int Combine()
        {
            Menu.OnClickPirates();
            var crew = Panel<UI.PiratesManage.PiratesManagePanel>();
            crew.rightCharacterListTap.GetSlot(1).OnClick();
            crew.OnClickCombine();
            var combine = Panel<UI.PirateCombinePanel_New>();
            var material = combine.GetComponentsInChildren<UI.PirateCombineSlot_New>().First(slot => slot.Data != null);
            int materialUid = material.Data.schemadata.UID;
            material.OnClickSlot();
            combine.OnClickConfirm();
            StandIn.Until(() => !UserDataManager.Instance.CharacterDatas.ContainsKey(materialUid));
            return materialUid;
        }

        // The map tool with its main menu, as the harbour opens it (with the root's pools and the
        // pirate prefab the patch scene loads, for the ship's crew).
        public void OpenMapTool()
        {
            var pools = new GameObject("Pools");
            pools.AddComponent<CharacterPool>();
            pools.AddComponent<MastThemePool>();
            ResourceManagerNew.Instance.GlobalCharacter = ResourceManagerNew.Instance.Load("prefabs.unity3d", "Character") as GameObject;
            SceneManager.Instance.LoadScene<Scene.MapToolScene>(new Scene.MapToolScene.Option());
            StandIn.Until(() => Scene.MapToolScene.Instance != null && UIManager.Instance.TryGetPanel(out UI.MaptoolMainPanel _));
        }

        public void Dispose()
        {
            Galrolio.Network.Clear();
            NetworkManager.networkIP = string.Empty;
            Galrolio.Authentication.Idx = 0;
            Server.Stop();
        }
    }

    // What the client writes, read back from the socket as the server would.
    sealed class Wire : IDisposable
    {
        readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        readonly TcpClient client;
        readonly NetworkStream stream;

        public Wire()
        {
            Galrolio.Network.Clear();
            listener.Start();
            Galrolio.Network.Connect("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
            client = listener.AcceptTcpClient();
            stream = client.GetStream();
            stream.ReadTimeout = 5000;
        }

        // The next frame the client wrote: its message id, and its body.
        uint ReadFrame(out MemoryStream body)
        {
            uint mid, pid;
            Assert.True(Packet.Read(stream, out mid, out pid, out body), "the connection ended");
            return pid;
        }

        // The next message of this type, skipping the others.
        public T Next<T>()
        {
            MemoryStream body;
            while (ReadFrame(out body) != Packet.Hash(typeof(T).FullName))
            {
            }
            return (T)Packet.Model.Deserialize(body, null, typeof(T));
        }

        // Whether a message of this type went out before now (a marker message ends the look).
        public bool Sent<T>()
        {
            Galrolio.Network.Write(new Message.Module.Guild.IsGuildMember(), true);
            bool sent = false;
            MemoryStream body;
            for (uint id; (id = ReadFrame(out body)) != Packet.Hash(typeof(Message.Module.Guild.IsGuildMember).FullName);)
                sent |= id == Packet.Hash(typeof(T).FullName);
            return sent;
        }

        public void Dispose()
        {
            Galrolio.Network.Clear();
            client.Close();
            listener.Stop();
        }
    }

    // Another session on the server: a raw socket that logs an account in and waits for the
    // echo of each message it sends that the server answers.
    sealed class Session : IDisposable
    {
        readonly TcpClient client = new TcpClient();
        readonly NetworkStream stream;

        public Session(int port, string account, string name = null)
        {
            client.Connect("127.0.0.1", port);
            stream = client.GetStream();
            stream.ReadTimeout = 5000;
            Send(new Message.Module.Authentication.Login { Id = account });
            if (name != null)
                Send(new Message.Module.Play.TutorialNickName { Name = name });
        }

        public void Send(object msg, bool answered = true)
        {
            Packet.Write(stream, msg);
            if (!answered)
                return;
            uint mid, pid;
            MemoryStream body;
            do
                Assert.True(Packet.Read(stream, out mid, out pid, out body), "the connection ended");
            while (pid != Packet.Hash(msg.GetType().FullName));
        }

        public void Dispose()
        {
            client.Close();
        }
    }
}
