using System;
using System.Collections.Generic;
using Ionic.Zlib;
using TELRELIN.Debug.Loggers;

namespace TELRELIN.Network
{
    /// <summary>
    /// Client endpoint to the game server: sends messages as BINARY frames and hands each received
    /// message, built by its own class, to the receiver; a ping is answered with a pong.
    /// </summary>
    public class GameServerEndPoint : TcpEndPointBase
    {
        static Dictionary<string, Type> s_Classes;

        readonly Action<ProtocolBase> m_Receiver;

        public GameServerEndPoint(Action<ProtocolBase> receiver)
        {
            m_Receiver = receiver;
        }

        public NetworkError Send(ProtocolBase message)
        {
            return SendBinary(message, PROTOCOL_TYPE.BINARY);
        }

        public override bool VC_RecvBinary(byte[] binary, int size)
        {
            PROTOCOL_TYPE type = (PROTOCOL_TYPE)readpacketsizebuffer[2];
            if (type == PROTOCOL_TYPE.KEEPALIVE_PING) SendPong();
            if (type != PROTOCOL_TYPE.BINARY) return true;
            ProtocolBase message = Unpack(binary, size);
            if (message != null) m_Receiver(message);
            return true;
        }

        public override void VC_ConnectResult(ConnectedResult result)
        {
            Logger.Instance.Notice("Connect " + m_RemoteConnectingIP + ":" + m_RemoteConnectingPort + " " + result);
        }

        public override void VC_DisConnect(int errorcode)
        {
            Logger.Instance.Notice("Disconnect " + errorcode);
        }

        /// <summary>
        /// The message class of that name (a ProtocolBase with its own static Load(string)), or null.
        /// </summary>
        public static Type FindClass(string name)
        {
            lock (typeof(GameServerEndPoint))
            {
                if (s_Classes == null)
                {
                    s_Classes = new Dictionary<string, Type>();
                    foreach (Type type in typeof(ProtocolBase).Assembly.GetTypes())
                        if (type.IsSubclassOf(typeof(ProtocolBase)) && type.GetMethod("Load", new[] { typeof(string) }) != null)
                            s_Classes[type.Name] = type;
                }
            }
            Type found;
            s_Classes.TryGetValue(name, out found);
            return found;
        }

        /// <summary>
        /// Inflates a received BINARY payload (the buffer is reused, so it is copied first) and builds
        /// the message with its class's Load(byte[]); null for an id without a class.
        /// </summary>
        public static ProtocolBase Unpack(byte[] binary, int size)
        {
            byte[] data = new byte[size];
            Array.Copy(binary, data, size);
            data = ZlibStream.UncompressBuffer(data);
            ProtocolID id = ProtocolBase.UnpackProtocolID(data);
            Type type = FindClass(id.ToString());
            if (type == null)
            {
                Logger.Instance.Warning("Unknown message id " + id);
                return null;
            }
            return (ProtocolBase)type.GetMethod("Load", new[] { typeof(byte[]) }).Invoke(null, new object[] { data });
        }

        /// <summary>
        /// Builds a message of the named class from its text form with Load(string); null when the
        /// class is unknown or the text does not parse.
        /// </summary>
        public static ProtocolBase Parse(string name, string text)
        {
            Type type = FindClass(name);
            if (type == null) return null;
            ProtocolBase message = (ProtocolBase)type.GetMethod("Load", new[] { typeof(string) }).Invoke(null, new object[] { text });
            // Load(string) drops Parse's result: parsing the text once more tells whether it reads.
            return message.Parse(text) ? message : null;
        }
    }
}
