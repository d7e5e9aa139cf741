/*
 * Keeps one TCP connection to a game server alive and moves length-framed packets over it. A
 * caller drives the SOCKSETSTATE machine by calling Think repeatedly: StartConnect moves it to
 * PRECONNECTING, Think starts and polls a BeginConnect, and once connected each Think sends a
 * keepalive when the link has been idle and drains whatever bytes have arrived. Outgoing packets
 * go through SendBinary: Pack, zlib compression for BINARY, then a 3-byte header and the body,
 * written under SyncObj. Incoming bytes go through the READSTATE reader, which can stop mid-header
 * or mid-body and resume on a later Think before handing each body to VC_RecvBinary. Subclasses
 * react through the VC_ virtual callbacks.
 */
using System;
using System.Text;
using System.Threading;
using System.Net.Sockets;
using TELRELIN.Debug.Loggers;
using System.Net;
using TELRELIN.Network.Protocols.GameClient.GameServer;
using Ionic.Zlib;
namespace TELRELIN.Network
{
    public class TcpEndPointBase
    {
        /// <summary>
        /// Connection life cycle walked by Think; CLOSING and ERRORCLOSING both fall back to
        /// SOCKET_NULL after one Think.
        /// </summary>
        public enum SOCKSETSTATE
        {
            SOCKET_NULL,         //0 초기상태
            SOCKET_CREATE,       //1 소켓 생성상태
            SOCKET_PRECONNECTING,//2 접속 이전상태
            SOCKET_CONNECTING,   //3 접속 진행상태
            SOCKET_CONNECT,      //4 접속 상태
            SOCKET_CLOSING,      //5 접속 종료상태
            SOCKET_ERRORCLOSING, //6 에러로 인한 접속 종료상태
        }
        /// <summary>
        /// Sent as the third header byte; only BINARY payloads are zlib-compressed before sending.
        /// </summary>
        protected enum PROTOCOL_TYPE : byte
        {
            BINARY = 0,
            KEEPALIVE_PING = 1,
            KEEPALIVE_PONG = 2,
        }
        /// <summary>
        /// Records where a partly received packet stopped, so the next RecvStream call can resume
        /// it.
        /// </summary>
        private enum READSTATE : int
        {
            IDLE,
            SIZE,
            DATA,
            READING
        }
		private TcpClient m_socket = null;
        public string m_RemoteConnectingIP;
        public ushort m_RemoteConnectingPort;
        public DateTime m_ConnectStartTime;
        /// <summary>
        /// Milliseconds, compared against the time since m_ConnectStartTime; retries do not reset
        /// the start time, so this caps all connect attempts together.
        /// </summary>
        protected int m_ConnectTimeOutTime;
        /// <summary>
        /// Refreshed by every successful send and every fully received packet; Think sends a Pong
        /// once this is more than 15 seconds old.
        /// </summary>
        protected DateTime m_LastDoing;
		private SOCKSETSTATE m_socketstate; //< 접속되었나.
        //Read Buffer
        private READSTATE m_readstate;
        /// <summary>
        /// Holds the 3-byte header: a little-endian ushort length that counts the type byte, then
        /// the type byte, which stays here after the header is parsed.
        /// </summary>
        protected byte[] readpacketsizebuffer;
        private int readpacketsize;     //< 받아야하는 데이터 길이
        private byte[] readpacketbuffer;//< 받은 데이터
        /// <summary>
        /// Shared by the header and body phases; each phase sets it before reading from a partial
        /// position.
        /// </summary>
        private int readpacketbufferpos;
        /// <summary>
        /// Result of the pending BeginConnect, polled in the CONNECTING state instead of using a
        /// callback.
        /// </summary>
        IAsyncResult m_Aysncs;

        /// <summary>
        /// The chained constructor marks the socket as connected, so this resets it to SOCKET_NULL;
        /// a connection then has to be started with StartConnect.
        /// </summary>
        public TcpEndPointBase()
            : this(new TcpClient())
		{  
            m_socketstate = SOCKSETSTATE.SOCKET_NULL;
		}
        /// <summary>
        /// Serialises stream writes from the background send threads, so one packet's header and
        /// body are never interleaved with another's.
        /// </summary>
        private readonly object SyncObj = new object ();
        /// <summary>
        /// The most recently started send thread; the next SendBinaryAsync call joins it to keep
        /// packets in order.
        /// </summary>
        private Thread m_SendThread;
        /// <summary>
        /// Takes an already connected client, such as an accepted one, and starts directly in
        /// SOCKET_CONNECT with an empty reader.
        /// </summary>
        public TcpEndPointBase(TcpClient dstclient)
        {
            m_socket = dstclient;
            m_socket.NoDelay = true;
            m_readstate = READSTATE.IDLE;
            m_socketstate = SOCKSETSTATE.SOCKET_CONNECT;
            readpacketsizebuffer = new byte[3];
            // 0xFFFF bytes holds the largest body a 16-bit length header allows.
            readpacketbuffer = new byte[0xFFFF];
            readpacketbufferpos = 0;
            readpacketsize = 0;
        }
		public SOCKSETSTATE SocketStatus{ get{ return m_socketstate; } }

        /// <summary>
        /// Dividing twice by 0x10000 shifts the id right by 32 bits, so the IP comes from the upper
        /// 32 bits; their bytes go to IPAddress in BitConverter's machine byte order.
        /// </summary>
        public static String GetRemoteIPAddress(UInt64 id)
        {
            UInt64 r = (id / 0x10000);
            UInt64 ip_bytes = r / 0x10000;
            return new IPAddress(BitConverter.GetBytes((UInt32)(ip_bytes))).ToString();
        }
        public bool IsConnect()
        {
            return IsConnected;
        }
        public bool IsConnected
        {
            get { return SocketStatus == SOCKSETSTATE.SOCKET_CONNECT; }
        }
        /// <summary>
        /// Stores the new state before raising the callback, so a handler that reads SocketStatus
        /// already sees the new state.
        /// </summary>
        protected void SetSocketStatus(SOCKSETSTATE next) 
        {
            SOCKSETSTATE prev = m_socketstate;
            m_socketstate = next;
            VC_SocketStatusChenge(prev, next);
        }

        #region CallBack
        public virtual void VC_SocketStatusChenge(SOCKSETSTATE old, SOCKSETSTATE next) { }
        /// <summary>
        /// Returning false stops RecvStream from reading further packets in the current Think; the
        /// buffer is reused for the next packet.
        /// </summary>
        public virtual bool VC_RecvBinary(byte[] binary, int size) { return true; }
        public virtual void VC_ConnectResult(ConnectedResult result) { }
        public virtual void VC_DisConnect(int errorcode) { }
        public virtual void VC_Exception(Exception e) { }
        #endregion
        /// <summary>
        /// Advances the state machine by at most one step per call; returns false after a connect
        /// timeout or once a close has finished, and true otherwise.
        /// </summary>
        public virtual bool Think()
        {
            switch (SocketStatus)
            {
                case SOCKSETSTATE.SOCKET_NULL: break;               //< SOCKET 초기화
                case SOCKSETSTATE.SOCKET_CREATE: break;             //< SOCKET 생성
                case SOCKSETSTATE.SOCKET_PRECONNECTING: //< 소켓접속 시작전
                    {
                        // The state changes before BeginConnect so the next Think polls the
                        // attempt instead of starting another.
                        SetSocketStatus(SOCKSETSTATE.SOCKET_CONNECTING);
                        if (m_socket == null)
                        {
                            m_socket = new TcpClient();
                            m_socket.NoDelay = true;
                        }
                        // No callback is passed; the CONNECTING branch watches IsCompleted on the
                        // returned result.
                        m_Aysncs = m_socket.BeginConnect(m_RemoteConnectingIP, m_RemoteConnectingPort, null, this);
                    }
                    break;
                case SOCKSETSTATE.SOCKET_CONNECTING: //< 소켓접속 성공중
                    if (m_Aysncs.IsCompleted)
                    {
                        if (m_socket.Connected)
                        {
                            SetSocketStatus(SOCKSETSTATE.SOCKET_CONNECT);

                            VC_ConnectResult(ConnectedResult.Success);
                        }
                        else
                        {
                            // A completed attempt that did not connect is retried until the
                            // overall timeout passes, e.g. with a 5000 ms timeout, a failure at 3
                            // s goes back to PRECONNECTING and one at 6 s reports TimeOut.
                            TimeSpan time = DateTime.Now - m_ConnectStartTime;
                            if (time.TotalMilliseconds > m_ConnectTimeOutTime)
                            {
                                SetSocketStatus(SOCKSETSTATE.SOCKET_NULL);
                                VC_ConnectResult(ConnectedResult.TimeOut);
                                return false;
                            }
                            else
                            {
                                // PRECONNECTING issues a new BeginConnect on the next Think, on
                                // the same TcpClient unless it was released.
                                SetSocketStatus(SOCKSETSTATE.SOCKET_PRECONNECTING);
                            }
                        }
                    }
                    break;
                case SOCKSETSTATE.SOCKET_CONNECT: //< 소켓 접속성공상태
                    {
                        if (!m_socket.Connected)
                        {
                            SetSocketStatus(SOCKSETSTATE.SOCKET_CLOSING);
                            return true;
                        }

                        // Keepalive: after 15 idle seconds a Pong is sent, and a failed send
                        // closes the connection.
                        if ((DateTime.Now - m_LastDoing).TotalSeconds > 15)
                        {
                            if (this.SendPong() != NetworkError.Success)
                            {
                                SetSocketStatus(SOCKSETSTATE.SOCKET_CLOSING);
                                return true;
                            }
                        }

                        /// Recv 
                        this.RecvStream();
                    }break;
                case SOCKSETSTATE.SOCKET_CLOSING: //< 소켓 접속종료로 인하여 패킷 제거해야할때
                    {
                        // The stream and client are released only while still connected; either
                        // way the state returns to SOCKET_NULL.
                        if (m_socket != null && m_socket.Connected)
                        {
                            m_socket.GetStream().Close();
                            m_socket.Close();
                            m_socket = null;
                        }

                        SetSocketStatus(SOCKSETSTATE.SOCKET_NULL);
                        // Code 0 marks an ordinary close; the ERRORCLOSING branch reports 1.
                        VC_DisConnect(0);
                    }
                    return false;
                case SOCKSETSTATE.SOCKET_ERRORCLOSING:
                    {
                        // A send or receive error can arrive after the socket was released.
                        if(	m_socket!= null &&
                            m_socket.Connected)
                        {
                            m_socket.GetStream().Close();
                            m_socket.Close();
                            m_socket = null;
                        }
                        SetSocketStatus(SOCKSETSTATE.SOCKET_NULL);
                        VC_DisConnect(1);
                    }return false;
            }
            return true;
        }

        /// <summary>
        /// Only allowed from SOCKET_NULL; the actual connect happens on later Think calls.
        /// </summary>
        public virtual NetworkError StartConnect(string ipaddr, ushort port, int connecttimeout)
        {
            if (SocketStatus != SOCKSETSTATE.SOCKET_NULL) { return NetworkError.InvalidStatus; }

            m_RemoteConnectingIP = ipaddr;
            m_RemoteConnectingPort = port;
            m_ConnectStartTime = DateTime.Now;
            m_ConnectTimeOutTime = connecttimeout;
            m_LastDoing = DateTime.Now;

            SetSocketStatus(SOCKSETSTATE.SOCKET_PRECONNECTING);
            return NetworkError.Success;
        }
        /// <summary>
        /// Unlike StartConnect, this skips the state check and forces a new connect attempt from
        /// any state.
        /// </summary>
        public virtual NetworkError RestartConnect(string ipaddr, ushort port, int connecttimeout)
        {
            m_RemoteConnectingIP = ipaddr;
            m_RemoteConnectingPort = port;
            m_ConnectStartTime = DateTime.Now;
            m_ConnectTimeOutTime = connecttimeout;
            m_LastDoing = DateTime.Now;

            SetSocketStatus(SOCKSETSTATE.SOCKET_PRECONNECTING);
            return NetworkError.Success;
        }
        /// <summary>
        /// Only requests the close; the socket is released on the next Think.
        /// </summary>
        public NetworkError CloseConnect()
        {
            if (SocketStatus == SOCKSETSTATE.SOCKET_NULL) { return NetworkError.InvalidStatus; }

            this.Close();

            return NetworkError.Success;
        }
        protected void Close()
        {
            SetSocketStatus(SOCKSETSTATE.SOCKET_CLOSING);
        }

        /// <summary>
        /// Sends one framed packet synchronously and stores the outcome in protocol.SendResult as
        /// well as returning it; any failure moves the connection to ERRORCLOSING.
        /// </summary>
        protected NetworkError SendBinary(ProtocolBase protocol, PROTOCOL_TYPE ptype)
        {
            byte[] send_data = null;
            NetworkStream stream;
            try
            {
                protocol.Pack();
                send_data = protocol.Data;
                // Keepalive packets are sent uncompressed; BINARY bodies are zlib-compressed.
                if (ptype == PROTOCOL_TYPE.BINARY) 
                    send_data = ZlibStream.CompressBuffer(send_data);

                // The header length is the body plus one type byte and must fit a ushort, so
                // bodies over 65532 bytes are refused before anything is written.
                if (send_data.Length > 0xFFFF - 3)
                {
                    return protocol.SendResult = NetworkError.PacketToLarge;
                }

                // Packing and compressing run outside the lock; only the writes to the shared
                // stream are serialised.
                lock (SyncObj)
                {
                    stream = m_socket.GetStream();
                    if (!stream.CanWrite)
                    {
                        this.SetSocketStatus(SOCKSETSTATE.SOCKET_ERRORCLOSING);
                        return protocol.SendResult = NetworkError.SendFailed;
                    }

                    // A write that blocks longer than 300 ms throws, which the catch below turns
                    // into SendException.
                    stream.WriteTimeout = 300;
                    // write HEADER
                    stream.Write(BitConverter.GetBytes((ushort)(send_data.Length + 1)), 0, 2);
                    stream.Write(new byte[] { (byte)ptype }, 0, 1);
                    // write DATA
                    stream.Write(send_data, 0, send_data.Length);
                }

                // A successful send counts as activity and postpones the next keepalive.
                m_LastDoing = DateTime.Now;
            }
            catch (Exception)
            {
                // Exceptions include a released socket, since m_socket can be null after a close.
                this.SetSocketStatus(SOCKSETSTATE.SOCKET_ERRORCLOSING);
                return protocol.SendResult = NetworkError.SendException;
            }
            
            return protocol.SendResult = NetworkError.Success;
        }

        // Send은 Thread가 생성되기 전에 Main에서 선요청되는 항목이 있는경우 비동기처리
        // Each send thread waits for the one before it, so packets go out in call order.
        protected void SendBinaryAsync(ProtocolBase protocol, PROTOCOL_TYPE ptype)
        {
            // Captures the previous thread before replacing it, so each new thread joins the one
            // created just before it.
            Thread previous = m_SendThread;
            Thread th = new Thread(new ThreadStart(() =>
            {
                if (previous != null) previous.Join();
                this.SendBinary(protocol, ptype);
            }));
            // Background threads do not keep the process alive if it shuts down with sends still
            // queued.
            th.IsBackground = true;
            m_SendThread = th;
            th.Start();
        }
        public NetworkError SendPong() { return this.SendBinary(new Pong(), PROTOCOL_TYPE.KEEPALIVE_PONG); }

        /// <summary>
        /// Reads as many packets as are already buffered without blocking, stopping when no data is
        /// available or a read step returns false.
        /// </summary>
        public void RecvStream()
        {
            NetworkStream stream = null;

            try
            {
                stream = m_socket.GetStream();
            }
            catch (Exception e)
            {
                SocketExceptionError(e);
                return ;
            }

            while (true)
            {
                if (!stream.CanRead)
                    break;

                if (!stream.DataAvailable)
                    break;

                // A step returns true only when the header or body it was reading finished, so the
                // loop keeps going while whole pieces keep arriving.
                if (!ReadPacketSize(ref stream))
                    break;
            }
        }

        /// <summary>
        /// Dispatches to the handler for the current READSTATE; the private overload with the same
        /// name handles the SIZE state.
        /// </summary>
        public bool ReadPacketSize(ref NetworkStream refstream)
        {
            bool result = false;
            switch (m_readstate)
            {
                case READSTATE.IDLE:                    result = ReadPacketIdle(refstream); break;
                case READSTATE.SIZE:                    result = ReadPacketSize(refstream); break;
                case READSTATE.DATA:                    result = ReadPacketData(refstream); break;
                case READSTATE.READING:                 result = ReadPacketReading(refstream); break;
                default:                                result = false; break;
            }
            return result;
        }
        //Classlized ReadPacketSize
        private bool ReadPacketIdle(NetworkStream refstream)
        {
            // Tries to read the whole 3-byte header at once.
            int recvSize = 0;
            try {
                recvSize = refstream.Read(readpacketsizebuffer, 0, 3);
            }
            catch (Exception e) {
                SocketExceptionError(e);
                return false;
            }

            // A zero-byte read means the peer closed the connection.
            if (recvSize == 0)
            {//< 종료
                SetSocketStatus(SOCKSETSTATE.SOCKET_CLOSING);
                return false;
            }
            else if (recvSize < 3)
            {//< 사이즈 일부만 받음
                // Only part of the header arrived; SIZE resumes at readpacketbufferpos, e.g. after
                // 1 byte it asks for the remaining 2.
                m_readstate = READSTATE.SIZE;
                readpacketbufferpos = recvSize;
                return false;
            }
            else
            {
                // The header counts the type byte, so a header length of 101 means a 100-byte body
                // follows.
                readpacketsize = BitConverter.ToUInt16(readpacketsizebuffer, 0) - 1;
                m_readstate = READSTATE.DATA;
                return true;
            }
        }
        //Classlized ReadPacketSize
        private bool ReadPacketSize(NetworkStream refstream)
        {
            // Reads only the header bytes still missing, starting after those already stored.
            int recvsize = refstream.Read(readpacketsizebuffer, readpacketbufferpos, (3)-readpacketbufferpos);
            if (recvsize == 0)
            {//< 종료
                SetSocketStatus(SOCKSETSTATE.SOCKET_CLOSING);
                return false;
            }
            else if (recvsize + readpacketbufferpos == 3)
            {//< 받는완료
                readpacketsize = BitConverter.ToUInt16(readpacketsizebuffer, 0) - 1;
                m_readstate = READSTATE.DATA;
                return true;
            }
            else
            {
                readpacketbufferpos += recvsize;
                m_readstate = READSTATE.SIZE;
                return false;
            }
        }
        //Classlized ReadPacketSize
        private bool ReadPacketReading(NetworkStream refstream)
        {
            // Continues a partial body, asking only for the bytes still missing.
            int recvsize = refstream.Read(readpacketbuffer, readpacketbufferpos, (readpacketsize) - readpacketbufferpos);
            if (recvsize == 0)
            {//< 종료
                SetSocketStatus(SOCKSETSTATE.SOCKET_CLOSING);
                return false;
            }
            else if (recvsize + readpacketbufferpos == readpacketsize)
            {//< 받는완료
                // The reader is reset before the callback, so the next packet starts from a fresh
                // header.
                m_readstate = READSTATE.IDLE;
                readpacketbufferpos = 0;

                m_LastDoing = DateTime.Now;
                return this.VC_RecvBinary(readpacketbuffer, readpacketsize);
            }
            else
            {
                readpacketbufferpos += recvsize;
                m_readstate = READSTATE.READING;
                return false;
            }
        }
        //Classlized ReadPacketSize
        private bool ReadPacketData(NetworkStream refstream)
        {
            int recvsize = 0;
            try {
                // The first read of a body always starts at offset 0 of the buffer.
                recvsize = refstream.Read(readpacketbuffer, 0, readpacketsize);
            }
            catch (Exception e) {
                SocketExceptionError(e);
                recvsize = 0;
            }
            
            if (recvsize == 0)
            {//< 종료
                SetSocketStatus(SOCKSETSTATE.SOCKET_CLOSING);
                return false;
            }
            else if (recvsize == readpacketsize)
            {//< 받는완료
                m_readstate = READSTATE.IDLE;
                m_LastDoing = DateTime.Now;

                return this.VC_RecvBinary(readpacketbuffer, recvsize);
            }
            else
            {
                // The number of bytes received becomes the resume offset for READING.
                readpacketbufferpos = recvsize;
                m_readstate = READSTATE.READING;
                return false;
            }
        }

        /// <summary>
        /// Logs the exception, marks the connection for an error close and then passes the
        /// exception to the subclass.
        /// </summary>
        private void SocketExceptionError(Exception e)
        {
            Logger.Instance.Error("SocketExceptionError | "+e.ToString());
            this.SetSocketStatus(SOCKSETSTATE.SOCKET_ERRORCLOSING);
            this.VC_Exception(e);
        }
    }

}
