using System;
using System.Collections.Generic;
using TELRELIN.GameData;
using TELRELIN.Network.Protocols.GameClient.GameServer;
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
            DB_PVP_DATA pvp = new DB_PVP_DATA { AtkTeams = new[] { new DB_HERO_DATA { uniqID = 1, heroID = 2, peculiarity = enemyPeculiarity, skill = 0 } } };
            M2C_CreateBattle message = new M2C_CreateBattle { point = point, seed = 1, param = pvp.ToString().Replace(",", "#"),
                heros = new[] { new DB_HERO_DATA { heroID = 1, peculiarity = 0, skill = 0 } } };
            _POINTDATA_ pointData = _GAMEDATA_<uint, _POINTDATA_>.GetData(point);
            return BattleAI.CreateBattle(_GAMEDATA_<uint, _VESTIGESDATA_>.GetData(pointData.uGroup), pointData, message);
        }

        [Fact]
        public void ShieldBuffGivesTheMonstersShields()
        {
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
            battle.LoadOrder(new short[] { 1, 1, 1, 1, 1 });
            Assert.Equal(980, battle.m_HerosHP);
        }
    }
}
