namespace TELRELIN.GameData
{
	/// <summary>
	/// 关卡数据: one battle point of a vestiges group, its waves, monsters and gains.
	/// </summary>
	public class _POINTDATA_ : _GAMEDATA_<_POINTDATA_>
	{
		public uint uGroup = GetUInt("group");				//遗迹ID
		public int nMoney = GetInt("money");				//获得金钱
		public int nExp = GetInt("exp");					//获得经验
		public int[] nRound = GetIntArray("round");			//每波怪物数量
		public uint[] uBoss = GetUIntArray("boss");			//最后一波的怪物
		public uint[] uChief = GetUIntArray("chief");		//中间一波的怪物
		public uint[] uMonster = GetUIntArray("monster");	//其他波的怪物
		public int[] nProb = GetIntArray("prob");			//uMonster的几率
		public int[] nRuneProb = GetIntArray("rune_prob");	//符文类型(index+1)的几率
		public bool ComplexDraw = GetByte("complex_draw") != 0;	//每个怪物都可掉落
	}
}
