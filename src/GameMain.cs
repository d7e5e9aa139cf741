using System.Collections;
using UnityEngine;
using TELRELIN.Coroutine;
using TELRELIN.Debug.Loggers;
using TELRELIN.GameData;
using TELRELIN.Network;
using TELRELIN.Network.Protocols.GameClient.GameServer;

namespace TELRELIN
{
    /// <summary>
    /// The start component: the engine calls Start() once and Update() every frame. It connects to
    /// the server of the first _CONNECTION_ row; a line "ClassName text" reaching OnInput through
    /// SendMessage is built as that message and sent, and received messages come to OnReceive.
    /// </summary>
    public class GameMain : MonoBehaviour
    {
        GameServerEndPoint m_EndPoint;
        readonly CoroutineManager m_Coroutine = new CoroutineManager();
        M2C_CreateBattle m_CreateBattle;
        protected BattleAI m_Battle;

        public void Start()
        {
            Logger.Instance.Initialize(new DebugLogTarget());
            Utility.Initialize();
            GameDataLoader.LoadAll();

            _CONNECTION_ server = _GAMEDATA_<uint, _CONNECTION_>.GetByIndex(0);
            m_EndPoint = new GameServerEndPoint(OnReceive);
            m_EndPoint.StartConnect(server.pIP, server.wPort, 5000);
            m_Coroutine.StartCoroutine(NotifyTokenCo());
        }

        public void Update()
        {
            m_EndPoint.Think();
            m_Coroutine.Execute();
        }

        public void OnDestroy()
        {
            m_EndPoint.CloseConnect();
            m_EndPoint.Think();
        }

        // The push token is asked for once the connection stands, so the message it gives can go out.
        IEnumerator NotifyTokenCo()
        {
            while (!m_EndPoint.IsConnected)
                yield return null;
            yield return Native.GetNotifyTokenCo(this, "OnNotifyToken");
        }

        public void OnInput(string line)
        {
            string[] parts = line.Split(new[] { ' ' }, 2);
            ProtocolBase message = GameServerEndPoint.Parse(parts[0], parts.Length > 1 ? parts[1] : string.Empty);
            if (message == null)
            {
                Logger.Instance.Warning("Not sent, unknown message class or text: " + line);
                return;
            }
            C2M_BattleResult result = message as C2M_BattleResult;
            if (result != null && m_Battle != null)
            {
                m_Battle = CreateBattle(m_CreateBattle);
                m_Battle.LoadOrder(result.orders);
                Logger.Instance.Notice(m_Battle.GetWinnder() + " HP " + m_Battle.m_HerosHP + " of " + m_Battle.m_HerosMaxHP + " round " + m_Battle.m_Round
                    + " exp " + m_Battle.m_GainExp + " money " + m_Battle.m_GainMoney);
                foreach (BattleAI.DropResult drop in m_Battle.m_Drops)
                    Logger.Instance.Notice(drop.ToString());
                result.orders = m_Battle.Orders;
            }
            Send(message);
        }

        public void OnNotifyToken(string text)
        {
            Send(C2A_NotifyToken.Load(text));
        }

        public void Send(ProtocolBase message)
        {
            if (!m_EndPoint.IsConnected)
            {
                Logger.Instance.Warning("Not sent, not connected: " + message.GetType().Name);
                return;
            }
            m_EndPoint.Send(message);
        }

        protected virtual void OnReceive(ProtocolBase message)
        {
            Logger.Instance.Notice(message.GetType().Name + " " + message);
            if (!(message is M2C_CreateBattle)) return;
            m_CreateBattle = (M2C_CreateBattle)message;
            m_Battle = CreateBattle(m_CreateBattle);
            if (m_Battle != null)
                foreach (BattleAI.ActionResult opening in m_Battle.m_ActionResules)
                    Logger.Instance.Notice(opening.ToString());
        }

        // A battle spends its message's reborn tickets, so each one is made on a copy of it; null
        // when the point row or its group's vestiges row is missing.
        BattleAI CreateBattle(M2C_CreateBattle message)
        {
            _POINTDATA_ point = _GAMEDATA_<uint, _POINTDATA_>.GetData(message.point);
            _VESTIGESDATA_ vestiges = point == null ? null : _GAMEDATA_<uint, _VESTIGESDATA_>.GetData(point.uGroup);
            if (vestiges == null)
            {
                Logger.Instance.Warning("No battle, no point or vestiges row for point " + message.point);
                return null;
            }
            return BattleAI.CreateBattle(vestiges, point, (M2C_CreateBattle)GameServerEndPoint.Parse(message.GetType().Name, message.ToString()));
        }
    }
}
