/*
 * Tests BattleAI in two ways. Unit tests load tiny tables through each table's Load and build a
 * battle from an M2C_CreateBattle held in memory. Play tests run a GameMain subclass against the
 * in-process game server on the shipped data and type protocol lines as a user would. They check
 * which kind of battle a received create message starts, and that result orders are replayed on a
 * fresh battle before they are sent.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using TELRELIN.GameData;
using TELRELIN.Network;
using TELRELIN.Network.Protocols.GameClient.GameServer;
using TELRELIN.Stubs;
using Xunit;

namespace TELRELIN.Tests
{
    public class BattleTests
    {
        // Each row is "column=value ...".
        static List<Dictionary<string, string>> Rows(params string[] rows)
        {
            List<Dictionary<string, string>> list = new List<Dictionary<string, string>>();
            foreach (string row in rows)
            {
                Dictionary<string, string> cells = new Dictionary<string, string>();
                foreach (string cell in row.Split(' ', StringSplitOptions.RemoveEmptyEntries))
                    cells[cell.Split('=')[0]] = cell.Split('=')[1];
                list.Add(cells);
            }
            return list;
        }

        // Magic 1 (group 1 level 1) is the normal attack of hero 1 (the player's) and hero 2 (a PVP
        // enemy); magic 2 gives 3 shields. Point 1: one wave of monster 1; point 2: PVP. All runes are 1.
        static void Load(string magic1, string monster1, string hero2)
        {
            _MAGICDATA_.Load(Rows("id=1 group=1 level=1 " + magic1, "id=2 rule1=14 range1=2 param1_1=3"));
            _HERODATA_.Load(Rows("id=1 normal_attack=1 max_hp=1000 attack=10", "id=2 normal_attack=1 " + hero2));
            _MONSTERDATA_.Load(Rows("id=1 name=Slime action=1 max_hp=1000 " + monster1));
            _PECULIARITYDATA_.Load(Rows("id=3 rule1=4 param1_1=50"));
            _POINTDATA_.Load(Rows("id=1 group=1 round=1 monster=1 prob=1 rune_prob=1", "id=2 group=5000 round=1 rune_prob=1"));
            _VESTIGESDATA_.Load(Rows("id=1", "id=5000"));
        }

        static BattleAI Create(uint point, uint enemyPeculiarity = 0)
        {
            // The PVP enemy is hero 2 with the given peculiarity; param carries that team's text
            // with its commas written as '#', the same form CreateBattleLine sends.
            DB_PVP_DATA pvp = new DB_PVP_DATA { AtkTeams = new[] { new DB_HERO_DATA { uniqID = 1, heroID = 2, peculiarity = enemyPeculiarity, skill = 0 } } };
            M2C_CreateBattle message = new M2C_CreateBattle { point = point, seed = 1, param = pvp.ToString().Replace(",", "#"),
                heros = new[] { new DB_HERO_DATA { heroID = 1, peculiarity = 0, skill = 0 } } };
            _POINTDATA_ pointData = _GAMEDATA_<uint, _POINTDATA_>.GetData(point);
            return BattleAI.CreateBattle(_GAMEDATA_<uint, _VESTIGESDATA_>.GetData(pointData.uGroup), pointData, message);
        }

        [Fact]
        public void ShieldBuffGivesTheMonstersShields()
        {
            // Monster 1 carries buff magic 2, which the Load comment says gives 3 shields.
            Load("rule1=1 range1=3", "buffs=2", "");
            Assert.Equal(3, Create(1).GetCurrentShieldResult()[2].shields.Length);
        }

        [Fact]
        public void SameRangeAfterEnemySingleHitsThatEnemy()
        {
            Load("rule1=1 range1=3 rule2=15 range2=1", "", "");
            BattleAI battle = Create(1);
            battle.LoadOrder(new short[] { 1 });
            Assert.Equal(BattleAI.Winner.HERO, battle.GetWinnder());
        }

        [Fact]
        public void PVPAvoidDeadRevivesTheEnemy()
        {
            Load("rule1=1 range1=3 param1_1=1000", "", "max_hp=100 attack=1");
            // The enemy has peculiarity 3 (rule 4, param 50). After the hero's one order, its HP
            // record shows a delta of 50, and the hero's 1000 HP drop by 10.
            BattleAI battle = Create(2, 3);
            battle.LoadOrder(new short[] { 1 });
            Assert.Equal(50, battle.GetCurrentHPResult(1).delta);
            Assert.Equal(990, battle.m_HerosHP);
        }

        [Fact]
        public void PVPEnemyWithoutSkillKeepsAttacking()
        {
            Load("rule1=1 range1=3 param1_1=1000", "", "max_hp=10000 attack=1");
            BattleAI battle = Create(2);
            // After five orders against an enemy with 10000 HP, the hero has gone from 1000 to 980
            // HP, so the enemy keeps hitting without a skill.
            battle.LoadOrder(new short[] { 1, 1, 1, 1, 1 });
            Assert.Equal(980, battle.m_HerosHP);
        }

        /// <summary>
        /// Records m_Battle after every received message, not only after create messages, so
        /// Battles.Count counts replies and Play can wait on it.
        /// </summary>
        class Component : GameMain
        {
            public readonly List<BattleAI> Battles = new List<BattleAI>();

            protected override void OnReceive(ProtocolBase message)
            {
                base.OnReceive(message);
                Battles.Add(m_Battle);
            }
        }

        // Starts the component against the stand-in server on the shipped data and types each
        // line once the one before has come back; main.Battles[i] is the battle after the i-th
        // message received (0: the push token). Returns what the server got.
        static List<ProtocolBase> Play(Component main, params string[] lines)
        {
            GameDataLoader.LoadAll();
            _CONNECTION_ row = _GAMEDATA_<uint, _CONNECTION_>.GetByIndex(0);
            GameServer server = new GameServer(row.pIP, row.wPort);
            server.Start();
            main.Start();
            try
            {
                // Runs lines.Length + 1 rounds. Round 0 only waits for the reply to the push token
                // sent at start; each later round types one line, then updates until one more
                // reply has arrived or 5 s have passed.
                for (int i = 0; i <= lines.Length; i++)
                {
                    if (i > 0) main.OnInput(lines[i - 1]);
                    for (Stopwatch clock = Stopwatch.StartNew(); main.Battles.Count <= i && clock.ElapsedMilliseconds < 5000; Thread.Sleep(5))
                        main.Update();
                }
                // Fails if any reply missed its 5 s wait.
                Assert.Equal(lines.Length + 1, main.Battles.Count);
                lock (server.Received)
                    return new List<ProtocolBase>(server.Received);
            }
            finally
            {
                // Runs even when an assert fails, so the connection closes and the server stops
                // before the next test starts its own on the same address.
                main.OnDestroy();
                server.Stop();
            }
        }

        static DB_HERO_DATA Hero(uint id, byte type)
        {
            return new DB_HERO_DATA { uniqID = id, heroID = id, rank = 1, level = 1, type = type, element = type, peculiarity = 1, skill = 101 };
        }

        // Point 1 is two waves of monsters, point 2 of group 5000 a PVP fight; one reborn ticket.
        static string CreateBattleLine(uint point)
        {
            string pvp = new DB_PVP_DATA { Score = 1000, AtkTeams = new[] { Hero(1002, 2), Hero(1003, 3) } }.ToString();
            // Every point gets the same heroes, seed, rates and single reborn ticket, so only the
            // point decides the kind of battle.
            return "M2C_CreateBattle " + new M2C_CreateBattle { point = point, seed = 42, heros = new[] { Hero(1001, 1), Hero(1002, 2), Hero(1003, 3) },
                reborn_ticket = new short[] { 1, -32768 }, rate_exp = 100, rate_money = 100, rate_drop = 100, param = pvp.Replace(",", "#") };
        }

        static short[] SentOrders(ProtocolBase message)
        {
            return Assert.IsType<C2M_BattleResult>(message).orders;
        }

        [Fact]
        public void ReceivedCreateBattleStartsItsKindOfBattleOrNoneWithoutItsPoint()
        {
            Component main = new Component();
            // sent[0] is the push token, sent[1] to sent[3] are the three create lines and sent[4]
            // is the result line.
            List<ProtocolBase> sent = Play(main, CreateBattleLine(1), CreateBattleLine(2), CreateBattleLine(99), "C2M_BattleResult [1,8000,8000,],,,");

            Assert.IsType<VestigesBattle>(main.Battles[1]);
            Assert.IsType<PVPBattle>(main.Battles[2]);
            // Point 99 has no row, so there is no battle; OnInput then skips the replay and sends
            // the typed orders, where each 8000 arrives as -32768.
            Assert.Null(main.Battles[3]);
            Assert.Equal(new short[] { 1, -32768, -32768 }, SentOrders(sent[4]));
        }

        [Fact]
        public void OrdersReplayOnAFreshBattleAndStopAtARejectedOne()
        {
            Component main = new Component();
            string orders = "C2M_BattleResult [1,8000,2,4,8,10,20,40,80,100,1,2,4,],,,";
            // In OnInput, each orders line rebuilds the battle from the stored create message and
            // sends the replayed orders, so the two sends match and the two battles are distinct
            // objects with the same outcome.
            List<ProtocolBase> sent = Play(main, CreateBattleLine(1), orders, orders, "C2M_BattleResult [1,8000,2,8000,4,],,,");

            Func<BattleAI, string> outcome = battle => battle.GetWinnder() + " " + battle.m_HerosHP + " " + battle.m_Round + " " + battle.m_Drops.Count;
            Assert.NotSame(main.Battles[2], main.Battles[3]);
            Assert.Equal(outcome(main.Battles[2]), outcome(main.Battles[3]));
            // HP below the maximum shows that the replayed orders did damage the heroes.
            Assert.NotEqual(main.Battles[2].m_HerosMaxHP, main.Battles[2].m_HerosHP);
            Assert.Equal(SentOrders(sent[2]), SentOrders(sent[3]));
            Assert.Equal(13, SentOrders(sent[2]).Length);
            Assert.Equal("Goblindrop Gold pouch(3003)", Assert.Single(main.Battles[2].m_Drops).ToString());
            // The second 8000 is rejected: the sent orders stop before it, and the 4 after it is
            // dropped too.
            Assert.Equal(new short[] { 1, -32768, 2 }, SentOrders(sent[4]));
        }
    }
}
