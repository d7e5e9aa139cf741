// Stand-in for the game's server, which is not part of this project: it listens on the address and
// port of the first _CONNECTION_ row, decodes each message a client sends with the project's message
// classes, prints its class name and text and sends it back (an echo). Keepalive frames come back as
// they are.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using TELRELIN.Network;
using TELRELIN.Network.Protocols.GameClient.GameServer;

namespace TELRELIN.Stubs
{
    public class GameServer
    {
        /// <summary>Every message decoded so far, in order of arrival.</summary>
        public readonly List<ProtocolBase> Received = new List<ProtocolBase>();

        readonly TcpListener m_Listener;
        readonly List<Client> m_Clients = new List<Client>();
        Thread m_Thread;
        volatile bool m_Running;

        public GameServer(string ip, ushort port)
        {
            m_Listener = new TcpListener(IPAddress.Parse(ip), port);
        }

        public void Start()
        {
            m_Listener.Start();
            m_Running = true;
            m_Thread = new Thread(Run) { IsBackground = true };
            m_Thread.Start();
        }

        public void Stop()
        {
            m_Running = false;
            m_Thread.Join();
            foreach (Client client in m_Clients)
            {
                client.CloseConnect();
                client.Think();
            }
            m_Listener.Stop();
        }

        void Run()
        {
            while (m_Running)
            {
                while (m_Listener.Pending())
                    m_Clients.Add(new Client(this, m_Listener.AcceptTcpClient()));
                m_Clients.RemoveAll(client => !client.Think());
                Thread.Sleep(1);
            }
        }

        class Client : TcpEndPointBase
        {
            readonly GameServer m_Server;

            public Client(GameServer server, TcpClient client) : base(client)
            {
                m_Server = server;
            }

            public override bool VC_RecvBinary(byte[] binary, int size)
            {
                PROTOCOL_TYPE type = (PROTOCOL_TYPE)readpacketsizebuffer[2];
                if (type != PROTOCOL_TYPE.BINARY)
                {
                    SendBinary(new Pong(), type);
                    return true;
                }
                ProtocolBase message = GameServerEndPoint.Unpack(binary, size);
                if (message == null) return true;
                Console.WriteLine(message.GetType().Name + " " + message);
                lock (m_Server.Received)
                    m_Server.Received.Add(message);
                SendBinary(message, PROTOCOL_TYPE.BINARY);
                return true;
            }
        }
    }
}
