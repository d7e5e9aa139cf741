/*
 * Checks the data tables in two ways: from the shipped Data files through GameDataLoader.LoadAll,
 * and from rows built in code and passed straight to a table's Load. The cases cover lookups by
 * key, range and index, tables with their own Load or KeyFunc, defaults for empty or absent cells,
 * and the Valid flag after a reload.
 */
using System.Collections.Generic;
using TELRELIN.GameData;
using TELRELIN.Network.Protocols.GameClient.GameServer;
using Xunit;

namespace TELRELIN.Tests
{
    public class GameDataTests
    {
        // One row from "column", "value" pairs.
        static Dictionary<string, string> Row(params string[] cells)
        {
            Dictionary<string, string> row = new Dictionary<string, string>();
            for (int i = 0; i < cells.Length; i += 2)
                row[cells[i]] = cells[i + 1];
            return row;
        }

        [Fact]
        public void ShippedFilesGiveRowsByKeyRangeAndIndex()
        {
            GameDataLoader.LoadAll();

            // _GAMEDATA_<uint, _HERODATA_> and _HERODATA_ reach the same static table.
            Assert.Equal("Sun Knight", _GAMEDATA_<uint, _HERODATA_>.GetData(1001).pName);
            Assert.Null(_HERODATA_.GetData(999));
            Assert.Equal(new uint[] { 1001, 1002 }, _HERODATA_.RangeData(1001, 1002).ConvertAll(h => h.id));
            // Index 2 is the third key in sorted order, and a null at index 3 shows the shipped
            // hero table has exactly three rows.
            Assert.Equal(1003u, _HERODATA_.GetByIndex(2).id);
            Assert.Null(_HERODATA_.GetByIndex(3));
            Assert.Equal(new[] { 2, 1 }, _POINTDATA_.GetData(1).nRound);
            Assert.Equal(5000u, _VESTIGESDATA_.GetData(_POINTDATA_.GetData(2).uGroup).id);
        }

        [Fact]
        public void TablesWithTheirOwnLoadIndexTheirRows()
        {
            GameDataLoader.LoadAll();

            Assert.Equal(150, _EXPDATA_.g_HeroExp.GetExp(3));
            Assert.Equal(3, _EXPDATA_.g_PlayerExp.FindLevel(350));
            Assert.Equal(10, _EXPDATA_.g_GuildMemberLimit.GetMaxLevel());
            Assert.Equal(20u, _MAGICDATA_.GetMagicGroupLevel(2, 10).id);
            Assert.Null(_MAGICDATA_.GetMagicGroupLevel(2, 19));

            // One column per category; a row without prob0 is left out.
            _EXPLOREDATA_.Load(new List<Dictionary<string, string>> {
                Row("prob0", "5", "prob1", "1"), Row("prob0", "0", "prob1", "7"), Row("prob1", "9"), Row("prob0", "3", "prob1", "2"),
            });
            // Three of the four rows remain: the row whose prob0 is 0 is kept, and the row with no
            // prob0 at all is dropped, so here a zero and an absent cell differ.
            Assert.Equal(new[] { 5, 0, 3 }, _EXPLOREDATA_.g_Award.nProbs);
            Assert.Equal(new[] { 1, 7, 2 }, _EXPLOREDATA_.g_Group.nProbs);
        }

        [Fact]
        public void KeyFuncMakesTheKeysAndSkipsRows()
        {
            _COLORDATA_.Load(new List<Dictionary<string, string>> {
                Row("id", "2", "element", "3", "rank", "4", "sprite", "gold"),
                Row("id", "0", "element", "0", "rank", "0", "sprite", "none"),
            });

            // The table's KeyFunc makes key 2304 from id 2, element 3 and rank 4; the all-zero row
            // leaves nothing at key 0.
            Assert.Equal("gold", _COLORDATA_.GetData(2304).pSprite);
            Assert.Equal("gold", _COLORDATA_.Range(2, 3, 6).pSprite);
            Assert.Null(_COLORDATA_.GetData(0));
        }

        [Fact]
        public void EmptyCellsAndAbsentColumnsGiveDefaults()
        {
            _HERODATA_.Load(new List<Dictionary<string, string>> { Row("id", "7", "name", "", "scale", "", "max_hp", "") });
            _HERODATA_ hero = _HERODATA_.GetData(7);

            Assert.Equal("", hero.pName);
            // The empty name stays "", while the empty scale and the absent island column fall
            // back to the table's own defaults, 1.0 and island01.
            Assert.Equal(1.0f, hero.fScale);
            Assert.Equal("island01", hero.pIsland);
            Assert.Equal(0u, hero.uCost);
            // Six numbered columns, all absent, give six zeros; an absent comma list gives an
            // empty array.
            Assert.Equal(new uint[6], hero.uElement);
            Assert.Empty(hero.uSkill1);
            Assert.Equal(0, hero.Attr.nMaxHP);
        }

        [Fact]
        public void ReloadMarksOldRowsNotValid()
        {
            GameDataLoader.LoadAll();
            _HERODATA_ old = _HERODATA_.GetData(1001);
            GameDataLoader.LoadAll();

            // The object from the first load is not reused: it can still be reached but reports
            // Valid false.
            Assert.False(old.Valid);
            Assert.True(_HERODATA_.GetData(1001).Valid);
        }

        [Fact]
        public void HeroAttrComesFromItsShippedRow()
        {
            GameDataLoader.LoadAll();
            DB_HERO_DATA hero = new DB_HERO_DATA { heroID = 1001, level = 1, rank = 1, element = 0 };

            // (base*100 + gain*100*level) * rank 100% * element 100% / 1000000
            Assert.Equal(1010, hero.Attr.nMaxHP);
            Assert.Equal(102, hero.Attr.nATK);
            Assert.Equal(51, hero.Attr.nResume);
            Assert.Equal(20, hero.Attr.nDEF);
        }

        [Fact]
        public void FeelingDialogDrawsOnlyGroupsBelowTheLevel()
        {
            Utility.Initialize();
            _MDIALOGDATA_.Load(new List<Dictionary<string, string>> {
                Row("id", "1", "group", "1", "order", "1", "type", "1", "finval", "5"),
                Row("id", "2", "group", "2", "order", "1", "type", "1", "finval", "50"),
            });

            // Level 0 draws nothing; at level 10 only group 1, whose finval of 5 is below it,
            // comes out, checked over 20 draws.
            Assert.Null(_MDIALOGDATA_.GetFeelingDialog(0, 0));
            for (int i = 0; i < 20; i++)
                Assert.Equal(1u, _MDIALOGDATA_.GetFeelingDialog(0, 10).Values[0].uGroup);
        }
    }
}
