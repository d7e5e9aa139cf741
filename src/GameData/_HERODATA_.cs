/*
 * Describes one hero row and the static helpers that turn hero codes into sprite names. Fields are
 * filled by base-class getters as field initializers, so a new instance already carries its row's
 * values when the empty constructor body runs. Attr and Add follow the same scheme as the
 * adventurer data: whole base stats, and growth values stored multiplied by 100.
 */
namespace TELRELIN.GameData

{
	public class _HERODATA_ :_GAMEDATA_< _HERODATA_>
	{
		public const string HeadPhoto = "Data/icon1/icon1";
		public const string HeroElement = "Atlas/atlas2";
		public const string HeroType = "Atlas/atlas2";

		/// <summary>
		/// Types 1 and 2 have their own sprite names; type 3 and every other value, including 0,
		/// give "0039".
		/// </summary>
		public static string GetHeroType(byte cType)
		{
			switch (cType)
			{
				case 1:
					return "0037";
				case 2:
					return "0038";
			}
			if (cType == 3)
			{
				return "0039";
			}
			return "0039";
		}

		/// <summary>
		/// Elements 1 to 6 map to consecutive sprite names; any other value, including 0, falls
		/// back to the element-6 name "0036".
		/// </summary>
		public static string GetHeroElement(byte cElement)
		{
			switch (cElement)
			{
				case 1://土
					return "0031";
				case 2://水
					return "0032";
				case 3://火
					return "0033";
				case 4://风
					return "0034";
				case 5://光
					return "0035";
			}
			if (cElement == 6)
			{
				return "0036";
			}
			return "0036";
		}
		
		/// <summary>
		/// Ranks pair up onto six frames; 0 and anything above 12 use the last frame, the same one
		/// as ranks 11 and 12.
		/// </summary>
		public static string GetHeroRankFrame(byte cRank)
		{
			switch (cRank)
			{
				case 1:
				case 2:
					return "iconlv01";
				case 3:
				case 4:
					return "iconlv02";
				case 5:
				case 6:
					return "iconlv03";
				case 7:
				case 8:
					return "iconlv04";
				case 9:
				case 10:
					return "iconlv05";
				case 11:
				case 12:
					return "iconlv06";
				default:
					return "iconlv06";
			}
		}
		
		public _HERODATA_()
		{
		}
		public string pName = _GAMEDATA_<_HERODATA_>.GetString("name");		//名称
		public string pAtlas = _GAMEDATA_<_HERODATA_>.GetString("atlas");		//图集
		public string pSprite = _GAMEDATA_<_HERODATA_>.GetString("sprite");		//图片
        public string pIsland = _GAMEDATA_<_HERODATA_>.GetString("island", "island01");		//岛屿图片
        public string pMAtlas = _GAMEDATA_<_HERODATA_>.GetString("matlas");		//战斗中图集
        public string pMSprite = _GAMEDATA_<_HERODATA_>.GetString("msprite");		//战斗中图片
        public float fScale = _GAMEDATA_<_HERODATA_>.GetFloat("scale", 1.0f);				//放大比例
		public byte cMaxRank = _GAMEDATA_<_HERODATA_>.GetByte	("max_rank");	//最大星级
		public uint uCost = _GAMEDATA_<_HERODATA_>.GetUInt("cost");			//出场价格
		public uint[] uElement = _GAMEDATA_<_HERODATA_>.GetUIntToArray("element", 6);		//属性[土,水,火,风,光,暗]
		public byte cRule = _GAMEDATA_<_HERODATA_>.GetByte("rule");			//站位规则
		public uint uNormalAttack = _GAMEDATA_<_HERODATA_>.GetUInt("normal_attack");	//平a技能
		public uint[] uPeculiaritie1 = _GAMEDATA_<_HERODATA_>.GetUIntArray("peculiaritie1");	//1星特性
		public uint[] uPeculiaritie2 = _GAMEDATA_<_HERODATA_>.GetUIntArray("peculiaritie2");	//5星特性
		public uint[] uPeculiaritie3 = _GAMEDATA_<_HERODATA_>.GetUIntArray("peculiaritie3");	//10星特性
		public uint[] uSkill1 = _GAMEDATA_<_HERODATA_>.GetUIntArray("skill1");		//1星技能
		public uint[] uSkill2 = _GAMEDATA_<_HERODATA_>.GetUIntArray("skill2");		//5星技能
		public uint[] uSkill3 = _GAMEDATA_<_HERODATA_>.GetUIntArray("skill3");		//10星技能
		public int[] nPuzzle = _GAMEDATA_<_HERODATA_>.GetIntArray("puzzle");		//极限强化消除
		public uint[] uPuzzleSkill1 = _GAMEDATA_<_HERODATA_>.GetUIntArray("puzzle_skill1");	//强化技1
		public uint[] uPuzzleSkill2 = _GAMEDATA_<_HERODATA_>.GetUIntArray("puzzle_skill2");	//强化技2
		public uint[] uPuzzleSkill3 = _GAMEDATA_<_HERODATA_>.GetUIntArray("puzzle_skill3");	//强化技3
        public _ATTRIBDATA_ Attr = _ATTRIBDATA_.TryLoadAttribData((string p) => { return _GAMEDATA_<_HERODATA_>.GetLong(p); });		//属性 [max_hp,atk,resume,def,critica,resist];
        /// <summary>
        /// Growth floats are multiplied by 100 and truncated, so a consumer must divide by 100
        /// after scaling, as GetAttr in _ADVENTURERDATA_ does.
        /// </summary>
        public _ATTRIBDATA_ Add = _ATTRIBDATA_.TryLoadAttribData((string p) => { return (long)(_GAMEDATA_<_HERODATA_>.GetFloat(p + "_add") * 100f); });		//属性 [max_hp,atk,resume,def,critica,resist] 升级1级所增加的属性；
		public int nMerge = _GAMEDATA_<_HERODATA_>.GetInt("merge");			//合成编号
		public int nPrice = _GAMEDATA_<_HERODATA_>.GetInt("price");			//价格
		public string pComment = _GAMEDATA_<_HERODATA_>.GetString("comment");	//备注
    }
}
