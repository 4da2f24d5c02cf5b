using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Threading;
using Engine.Framework;

namespace Galrolio
{
    /// <summary>
    /// The link to the game server: one TCP connection carrying Engine.Framework.Packet frames. A
    /// background thread reads the replies into a queue; NetworkManager hands them to the modules
    /// on the main thread.
    /// </summary>
    public static class Network
    {
        public class Tcp : Notifier.Interactable
        {
            public enum State
            {
                Disconnected,
                Connecting,
                Establish,
            }

            public State Now { get; private set; }

            TcpClient client;
            NetworkStream stream;

            /// <summary>
            /// Connects on its own thread; once connected, sends the login (if set) and the
            /// messages written meanwhile, then reads until the connection ends.
            /// </summary>
            public void Open(string host, int port)
            {
                Now = State.Connecting;
                var thread = new Thread(() => Run(host, port));
                thread.IsBackground = true;
                thread.Start();
            }

            void Run(string host, int port)
            {
                try
                {
                    client = new TcpClient();
                    client.Connect(host, port);
                    stream = client.GetStream();
                    lock (sync)
                    {
                        if (tcp != this)
                        {
                            client.Close();
                            return;
                        }
                        Now = State.Establish;
                        if (auth != null)
                            Send(auth);
                        foreach (object msg in pending)
                            Send(msg);
                        pending.Clear();
                    }

                    uint mid, pid;
                    System.IO.MemoryStream body;
                    while (Packet.Read(stream, out mid, out pid, out body))
                    {
                        var notifier = new Notifier { Handle = Notifier.Type.CONSIGN, MID = mid, PID = pid, Stream = body, Sender = this };
                        lock (received)
                        {
                            if (tcp == this)
                                received.Enqueue(notifier);
                        }
                    }
                }
                catch (Exception e)
                {
                    if (tcp == this)
                        Log(string.Format("Network {0}:{1} - {2}", host, port, e.Message));
                }
                Now = State.Disconnected;
            }

            public void Send(object msg)
            {
                try
                {
                    Packet.Write(stream, msg);
                }
                catch (Exception e) when (e is System.IO.IOException || e is ObjectDisposedException)
                {
                    Log("Network send - " + e.Message);
                    Close();
                }
                catch (ProtoBuf.ProtoException e)
                {
                    Log(string.Format("Network can't write {0} - {1}", msg.GetType().Name, e.Message));
                }
            }

            public void Close()
            {
                Now = State.Disconnected;
                if (client != null)
                    client.Close();
            }
        }

        static readonly object sync = new object();
        static Tcp tcp;
        static Message.Module.Authentication.Login auth;
        static readonly List<object> pending = new List<object>();
        static readonly Queue<Notifier> received = new Queue<Notifier>();

        public static Tcp.State State
        {
            get { return tcp == null ? Tcp.State.Disconnected : tcp.Now; }
        }

        public static void Connect(string host, int port)
        {
            lock (sync)
            {
                tcp = new Tcp();
                tcp.Open(host, port);
            }
        }

        /// <summary>
        /// Sends at once while connected. Otherwise the message waits for the connection when
        /// queue is set and is dropped when it is not.
        /// </summary>
        public static void Write<T>(T msg, bool queue = true)
        {
            lock (sync)
            {
                if (State == Tcp.State.Establish)
                {
                    tcp.Send(msg);
                }
                else if (queue)
                {
                    pending.Add(msg);
                }
            }
        }

        /// <summary>
        /// The login goes out first on every connection.
        /// </summary>
        public static void SetAuth(Message.Module.Authentication.Login login)
        {
            lock (sync)
            {
                auth = login;
                if (State == Tcp.State.Establish)
                    tcp.Send(login);
            }
        }

        /// <summary>
        /// Closes the connection and forgets the login, the unsent and the unread messages.
        /// </summary>
        public static void Clear()
        {
            lock (sync)
            {
                if (tcp != null)
                    tcp.Close();
                tcp = null;
                auth = null;
                pending.Clear();
            }
            lock (received)
                received.Clear();
        }

        /// <summary>
        /// The next message read from the server, or null.
        /// </summary>
        public static Notifier Receive()
        {
            lock (received)
                return received.Count > 0 ? received.Dequeue() : null;
        }

        public static void Log(string text)
        {
            UnityEngine.Debug.Log(text);
        }
    }
}
