/*
 * Runs the game client end to end against a GameServer opened on the first _CONNECTION_ row. Each
 * test opens a Session, which loads game data, starts the server and the component, and runs
 * Update frames until the first message arrives. Tests then feed typed lines through
 * SendMessage("OnInput", ...), run more frames with Run, and compare what the component and the
 * server recorded. The endpoint test skips the component and drives a GameServerEndPoint directly
 * through Think, checking that it reconnects after a close and that background sends keep their
 * order.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using TELRELIN.GameData;
using TELRELIN.Network;
using TELRELIN.Network.Protocols.GameClient.GameServer;
using TELRELIN.Stubs;
using UnityEngine;
using Xunit;

namespace TELRELIN.Tests
{
    public class StartTests
    {
        class Component : GameMain
        {
            public readonly List<ProtocolBase> Received = new List<ProtocolBase>();

            /// <summary>
            /// Adds each message to Received after the base handling, so the list keeps the order
            /// in which OnReceive saw the messages.
            /// </summary>
            protected override void OnReceive(ProtocolBase message)
            {
                base.OnReceive(message);
                Received.Add(message);
            }
        }

        class AsyncEndPoint : GameServerEndPoint
        {
            public AsyncEndPoint(Action<ProtocolBase> receiver) : base(receiver) { }
            /// <summary>
            /// Exposes the protected background binary send, so the ordering test can queue many
            /// sends without waiting for each one.
            /// </summary>
            public void SendAsync(ProtocolBase message) { SendBinaryAsync(message, PROTOCOL_TYPE.BINARY); }
        }

        // The component started against the stand-in server of the _CONNECTION_ row, run until
        // the push token has come back (so the connection stands); both are ended on Dispose.
        sealed class Session : IDisposable
        {
            public readonly Component Main = new Component();
            public readonly GameServer Server;

            public Session()
            {
                // The tables must be loaded before GetByIndex reads the connection row.
                GameDataLoader.LoadAll();
                _CONNECTION_ row = _GAMEDATA_<uint, _CONNECTION_>.GetByIndex(0);
                Server = new GameServer(row.pIP, row.wPort);
                Server.Start();
                Main.Start();
                Run(1);
            }

            // Runs frames until the component has received count messages (at most 5 s).
            public void Run(int count)
            {
                Stopwatch clock = Stopwatch.StartNew();
                // Stops once count messages are in or 5 s have passed; the equality check then
                // fails on a timeout, and also if more than count arrived.
                while (Main.Received.Count < count && clock.ElapsedMilliseconds < 5000)
                {
                    Main.Update();
                    Thread.Sleep(5);
                }
                Assert.Equal(count, Main.Received.Count);
            }

            public List<ProtocolBase> ServerReceived()
            {
                // Copies the list under a lock on that same list, so callers get a snapshot that
                // later server appends cannot change.
                lock (Server.Received)
                    return new List<ProtocolBase>(Server.Received);
            }

            public void Dispose()
            {
                Main.OnDestroy();
                Server.Stop();
            }
        }

        [Fact]
        public void PushTokenReachesTheServer()
        {
            using (Session session = new Session())
            {
                string token = new AndroidJavaClass("").GetStatic<AndroidJavaObject>("").Call<string>("GetNotifyToken");
                // Assert.Single requires the token to be the only message the server has recorded
                // once the session's first reply is in.
                C2A_NotifyToken got = Assert.IsType<C2A_NotifyToken>(Assert.Single(session.ServerReceived()));
                Assert.Equal(C2A_NotifyToken.PLATFORM_ANDROID, got.platform);
                // Native sends "1, <token>,": the token text keeps the space after the comma.
                Assert.Equal(" " + token, got.token);
            }
        }

        [Fact]
        public void TypedLineComesBackDecodedAsTheSameMessage()
        {
            using (Session session = new Session())
            {
                // A line is a class name, a space, then comma-separated field text; Run(2) waits
                // for one message beyond the first, so index 1 is the decoded reply.
                session.Main.SendMessage("OnInput", "A2M_ReciveEnergy 2a,7,to,from,");
                session.Run(2);

                A2M_ReciveEnergy got = Assert.IsType<A2M_ReciveEnergy>(session.Main.Received[1]);
                Assert.Equal("2a,7,to,from,", got.ToString());
            }
        }

        [Fact]
        public void EndPointConnectsAgainAfterItWasClosed()
        {
            using (Session session = new Session())
            {
                List<ProtocolBase> received = new List<ProtocolBase>();
                AsyncEndPoint endPoint = new AsyncEndPoint(received.Add);
                _CONNECTION_ row = _GAMEDATA_<uint, _CONNECTION_>.GetByIndex(0);
                // Each round connects, sends one C2M_EnergyResume and waits for its reply, so
                // after round n the list holds n messages; CloseConnect followed by Think must
                // leave the endpoint able to connect again.
                foreach (int round in new[] { 1, 2 })
                {
                    Assert.Equal(NetworkError.Success, endPoint.StartConnect(row.pIP, row.wPort, 5000));
                    Stopwatch clock = Stopwatch.StartNew();
                    while (!endPoint.IsConnected && clock.ElapsedMilliseconds < 5000) endPoint.Think();
                    Assert.Equal(NetworkError.Success, endPoint.Send(new C2M_EnergyResume()));
                    while (received.Count < round && clock.ElapsedMilliseconds < 5000) endPoint.Think();
                    Assert.Equal(round, received.Count);
                    endPoint.CloseConnect();
                    endPoint.Think();
                }
                // Closed again before the connect began: the closing step finds no socket.
                Assert.Equal(NetworkError.Success, endPoint.StartConnect(row.pIP, row.wPort, 5000));
                endPoint.CloseConnect();
                endPoint.Think();
                Assert.Equal(NetworkError.Success, endPoint.StartConnect(row.pIP, row.wPort, 5000));
                // Sends made one after another in the background reach the server in call order.
                Stopwatch wait = Stopwatch.StartNew();
                while (!endPoint.IsConnected && wait.ElapsedMilliseconds < 5000) endPoint.Think();
                // The first send carries 60000 characters against 1 for the other 49, so the order
                // is checked with very unequal message sizes.
                for (long i = 0; i < 50; i++)
                    endPoint.SendAsync(new A2M_ReciveEnergy { login_id = i, pReciverID = new string('x', i == 0 ? 60000 : 1) });
                while (received.Count < 52 && wait.ElapsedMilliseconds < 10000) endPoint.Think();
                // Skips the two round replies; the cast throws if a message of any other type
                // comes back.
                List<long> ids = received.GetRange(2, received.Count - 2).ConvertAll(m => ((A2M_ReciveEnergy)m).login_id);
                Assert.Equal(50, ids.Count);
                for (int i = 0; i < 50; i++) Assert.Equal(i, ids[i]);
            }
        }

        [Fact]
        public void LineWithUnknownClassOrUnreadableTextIsNotSent()
        {
            using (Session session = new Session())
            {
                // One line names no known class and the next holds field text that C2A_NotifyToken
                // cannot read; neither line may reach the server.
                session.Main.SendMessage("OnInput", "NoSuchMessage 1,");
                session.Main.SendMessage("OnInput", "C2A_NotifyToken zz,");
                // A line sent after them comes through; had either gone out, it would be ahead of it.
                session.Main.SendMessage("OnInput", "C2M_EnergyResume ");
                session.Run(2);

                // The server should record only the push token from session start, then the
                // C2M_EnergyResume line.
                Assert.Equal(new[] { "C2A_NotifyToken", "C2M_EnergyResume" },
                    session.ServerReceived().ConvertAll(message => message.GetType().Name));
            }
        }
    }
}
