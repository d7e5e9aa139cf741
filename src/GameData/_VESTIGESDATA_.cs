namespace TELRELIN.GameData
{
	/// <summary>
	/// 遗迹数据: a group of points; group 5000 is PVP.
	/// </summary>
	public class _VESTIGESDATA_ : _GAMEDATA_<_VESTIGESDATA_>
	{
	}
}
