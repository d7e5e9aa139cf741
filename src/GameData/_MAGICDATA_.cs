/*
 * Describes one magic row and keeps a static registry that finds a magic by its group and level.
 * Each constructed instance whose group and level are both nonzero adds itself under the key group
 * * 256 + level, and Load empties the registry before handing the rows to the base loader so a
 * reload does not keep entries from an earlier load. GetMagicGroupLevel then reads that registry.
 */
using System.Collections.Generic;

namespace TELRELIN.GameData

{
	public class _MAGICDATA_ :_GAMEDATA_<_MAGICDATA_>
	{

        /// <summary>
        /// Keys pack group and level as group * 256 + level; level is a byte, so every level has
        /// its own slot within a group. Example: group 3, level 2 gives key 770.
        /// </summary>
        private static SortedList<uint, _MAGICDATA_> g_MagicGroups = new SortedList<uint, _MAGICDATA_>(); 
        /// <summary>
        /// id comes from the base class; ids up to and including 100 count as normal.
        /// </summary>
        public bool IsNormal() { return id <= 100; }
        public bool CastTogether() { return uGroup == 1; }
        /// <summary>
        /// Returns null when no magic was registered for that group and level.
        /// </summary>
        public static _MAGICDATA_ GetMagicGroupLevel(uint group, byte level)
        {
            _MAGICDATA_ find = null;
            if (!g_MagicGroups.TryGetValue(group * 256 + level, out find))
                return null;
            return find;
        }

        /// <summary>
        /// This static Load hides the base one, so the registry is cleared only when loading goes
        /// through _MAGICDATA_; a null list returns before clearing and leaves the old registry in
        /// place.
        /// </summary>
        public static void Load(List<Dictionary<string, string>> Data_list)
        {
            if (Data_list == null) return;
            g_MagicGroups.Clear();
            _GAMEDATA_<_MAGICDATA_>.Load(Data_list);
        }
        public enum c
        {
            None = 0,							//无
            Same = 1,						    //使用同类魔法
            OurSingle = 2,					    //其他我方一列
            EnemySingle = 3,					//对方一个体积
            OurAll = 4,						    //我方所有
            EnemyAll = 5,					    //对方所有
            OurRandom = 6,                      //其他我方随机一列
            EnemyRandom = 7,                    //对方随机一列，
            OurThree = 8,                       //列队中间那列
            EnemyThree = 9,                     //列队中间那列
            OurElement1 = 10,									//所有土
            EnemyElement1 = 11,									//所有土
            OurElement2 = 12,								    //所有水
            EnemyElement2 = 13,                                 //所有水
            OurElement3 = 14,								    //所有火
            EnemyElement3 = 15,                                 //所有火
            OurElement4 = 16,								    //所有风
            EnemyElement4 = 17,                                 //所有风
            OurElement5 = 18,								    //所有光
            EnemyElement5 = 19,                                 //所有光
            OurElement6 = 20,								    //所有暗
            EnemyElement6 = 21,                                 //所有暗
            OurType1 = 22,									    //所有炮
            EnemyType1 = 23,                                    //所有炮
            OurType2 = 24,								        //所有坦克
            EnemyType2 = 25,                                    //所有坦克
            OurType3 = 26,									    //所有步兵
            EnemyType3 = 27,                                    //所有步兵            
            Num,	
        }

        public enum Rule
        {
            None = 0,												//无
            Damage = 1,                                             //造成伤害
            Heal = 2,                                               //治疗
            AddHP = 3,											    //增加血最大量
            Poison = 4,											    //中毒
            Cooldown = 5,										    //增加冷却时间
            Reduce = 6,										        //减少冷却时间
            Change = 7,                                             //修改所有攻防属性1小时
            AttackUp = 8,											//攻击力提升
            DefendUp = 9,											//防御力提升
            AttackUpTime = 10,									    //攻击力提升N回合
            Seal = 11,											    //封印
            RuneFlop = 12,										    //元素牌翻面
            ResistUp = 13,										    //暴击抗力上升
            Shield = 14,                                            //护盾次数
            OneHitKill = 15,                                        //一击必杀
        };

		public _MAGICDATA_()
		{
            // Field initializers run before this body, so uGroup and cLevel already hold the row's
            // values here. SortedList.Add throws ArgumentException when two rows share the same
            // group and level.
            if ((uGroup > 0) && (cLevel > 0))
                g_MagicGroups.Add((uGroup * 256) + cLevel, this);
		}
		public string pName = _GAMEDATA_<_MAGICDATA_>.GetString("name");	//名称
		public string pSprite = _GAMEDATA_<_MAGICDATA_>.GetString("sprite");	//图标ID
		public byte cElement = _GAMEDATA_<_MAGICDATA_>.GetByte	("element");	//地水火风光暗无,随魔法属性变化
		public uint uGroup = _GAMEDATA_<_MAGICDATA_>.GetUInt("group");		//魔法分组,组ID不能为0
		public byte cLevel = _GAMEDATA_<_MAGICDATA_>.GetByte("level");		//魔法等级,等级不能为0
		public int nCD = _GAMEDATA_<_MAGICDATA_>.GetInt("cd");				//冷却回合数
		/// <summary>
		/// Both entries are raw bytes cast to the enum with no range check.
		/// </summary>
		public _MAGICDATA_.c[] cRange = { (c)_GAMEDATA_<_MAGICDATA_>.GetByte("range1"), (c)_GAMEDATA_<_MAGICDATA_>.GetByte("range2") };		//作用范围
		public _MAGICDATA_.Rule[] cRule = { (Rule)_GAMEDATA_<_MAGICDATA_>.GetByte("rule1"), (Rule)_GAMEDATA_<_MAGICDATA_>.GetByte("rule2") };		//作用规则
		public int[,] nParam = _GAMEDATA_<_MAGICDATA_>.GetIntToArray2("param{0}_{1}", 2, 3);				//分析公式成组参数{魔法类型，1,2,3}
		public string pComment = _GAMEDATA_<_MAGICDATA_>.GetString("comment");	//备注
	}
}
