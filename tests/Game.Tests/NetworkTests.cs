/*
 * Boots the runtime, points NetworkManager at a loopback listener, and plays the server side by
 * hand with two framed messages: the first for a module no one registered, the second the version
 * reply. The test then checks that the first was logged and skipped while the second still passed
 * the version check.
 */
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Engine.Framework;

namespace Game.Tests
{
    // The client's Galrolio.Network with NetworkManager, against the game server stand-in and a bare socket.
    [Collection("StandIn")]
    public class NetworkTests
    {
        /// <summary>
        /// Runs up to 500 frames with a 10 ms sleep after each, about five seconds plus frame time,
        /// and stops as soon as done returns true.
        /// </summary>
        static void RunFramesUntil(Func<bool> done)
        {
            for (int i = 0; i < 500 && !done(); i++)
            {
                Runtime.Frame();
                Thread.Sleep(10);
            }
        }

        [Fact]
        public void AMessageForAnUnregisteredModuleIsLoggedAndDropped()
        {
            Runtime.Boot(Path.Combine(Path.GetTempPath(), "NetworkTests"), null, 1f / 30f);
            // Port 0 lets the system pick a free port, read back from LocalEndpoint below.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var logs = new List<string>();
            Application.LogCallback log = (text, stack, type) => { lock (logs) logs.Add(text); };
            Application.logMessageReceived += log;
            try
            {
                NetworkManager.Instance.Reset();
                NetworkManager.networkIP = "127.0.0.1";
                NetworkManager.port = ((IPEndPoint)listener.LocalEndpoint).Port;
                // VersionPassed is cleared first, so a nonzero value can only come from this
                // connection's reply.
                Scene.PatchScene.VersionPassed = 0;
                NetworkManager.Instance.NetworkReady();

                using (TcpClient client = listener.AcceptTcpClient())
                {
                    var writer = new BinaryWriter(client.GetStream());
                    // a module id nobody registered, then the version reply the Authentication module reads
                    writer.Write(0);
                    writer.Write(0x1234u);
                    writer.Write(Id<Message.Module.Authentication.Encript>.Value);
                    var version = new Message.Module.Authentication.Encript();
                    version.Versions.Add(Application.version);
                    var body = new MemoryStream();
                    new Client.Unity.Serializer().Serialize(body, version);
                    writer.Write((int)body.Length);
                    writer.Write(Id<Schema.Module.Authentication>.Value);
                    writer.Write(Id<Message.Module.Authentication.Encript>.Value);
                    writer.Write(body.ToArray());
                    writer.Flush();

                    RunFramesUntil(() => Scene.PatchScene.VersionPassed != 0);
                }

                lock (logs)
                    Assert.Contains(logs, text => text.Contains("Can't find Module : 1234"));
                // The reply lists Application.version, and VersionPassed ends at 1 even though the
                // unknown module's message came first.
                Assert.Equal(1, Scene.PatchScene.VersionPassed);
            }
            finally
            {
                // Cleanup unhooks the log, resets NetworkManager and stops the listener, so later
                // tests in the collection start without this connection.
                Application.logMessageReceived -= log;
                NetworkManager.Instance.Reset();
                listener.Stop();
            }
        }
    }
}
