/*
 * Dialog rows that index themselves as they are built. The constructor files each row under witch
 * tables when its id is above 20000, and under maid tables otherwise. In each table, rows are
 * grouped by group and then sorted by order. A group's head row, the one whose id equals its
 * group, also adds index entries: stage to group for footprint dialogs, and group to first finval
 * for feeling dialogs. The static getters read only these tables. So every row must be built
 * before they are called.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace TELRELIN.GameData
{
	public class _MDIALOGDATA_ : _GAMEDATA_<_MDIALOGDATA_> {
		/// <summary> 对话组 </summary>
		public uint uGroup = GetUInt("group");
		/// <summary> 排序 </summary>
		public byte cOrder = GetByte("order");
		/// <summary> 0 机器人, 1 左侧说话 2 右侧说话 </summary>
		public byte cPos = GetByte("pos");
		/// <summary> 1 - 女仆 2- 魔女 3- 艾提亚 4- 塞芮絲 5- 玩家 </summary>
		public Talker cTalker = (Talker) GetByte("talker");
		public DialogType cType = (DialogType) GetByte("type");
		public enum DialogType : byte {
			FEELING	= 1,	//情感
            VESTIGES = 2,  //足迹
		}
		/// <summary> 对话内容 </summary>
		public string pContent = GetString("dialog");
		/// <summary> 出现条件 1- 玩家等级 2- 足迹</summary>
		public Finterm	cFinType = (Finterm) GetByte("finterm");
		public enum Finterm : byte {
			PLAYERLEVEL	= 1,					//玩家等级
            VESTIGES = 2,				//足迹
		}
		/// <summary> 备用说话值</summary>
		public uint[]	uFinVal	= GetUIntArray("finval");

		public enum Talker : byte {

			FENIEVI		= 1,
			FERUMI		= 2,
			ETIYA		= 3,
			SERISU		= 4,
			USER		= 5,
		}
		

		//情感
		protected static SortedList<uint, SortedList<uint, _MDIALOGDATA_>> MaidDialog = new SortedList<uint, SortedList<uint, _MDIALOGDATA_>>();  //搜寻女仆对话库
		//足迹
		protected static SortedList<uint, uint> MaidVesDialog = new SortedList<uint, uint>();	//key = stageid, value = dialoggroup， 
		
		//情感
		protected static SortedList<uint, SortedList<uint, _MDIALOGDATA_>> WitchDialog = new SortedList<uint, SortedList<uint, _MDIALOGDATA_>>();  //搜寻魔女对话库
		// 关卡
		protected static SortedList<uint, uint> WitchVesDialog = new SortedList<uint, uint>();  //key = stageid, value = dialoggroup， 
		/// <summary>
		/// This maps a witch feeling group, keyed by its head row's id, to that group's level
		/// threshold.
		/// </summary>
		protected static SortedList<uint, uint> WitchFeelingDialog = new SortedList<uint, uint>();  
		/// <summary>
		/// This holds the same mapping for maid feeling groups.
		/// </summary>
		protected static SortedList<uint, uint> MaidFeelingDialog = new SortedList<uint, uint>();  

		public _MDIALOGDATA_() {
			if (id > 20000) {
				if (WitchDialog.ContainsKey(uGroup))
					WitchDialog[uGroup].Add(cOrder, this);
				else {
					var i = new SortedList<uint, _MDIALOGDATA_>();
					i.Add(cOrder, this);
					WitchDialog.Add(uGroup, i);
				}
				if (cType == DialogType.VESTIGES) {
					// Only the head row with a footprint condition maps stages. When a stage is
					// claimed by more than one group, the first mapping loaded stays.
					if (uGroup == id && cFinType == Finterm.VESTIGES) {
						for (int i = 0; i < uFinVal.Length; i++)
							if (!WitchVesDialog.ContainsKey(uFinVal[i]))
								WitchVesDialog.Add(uFinVal[i], uGroup);
					}
				} else {
					// The head row's first finval becomes the group's level threshold, or 0 when
					// finval is empty. GetFeelingDialog compares this value with cLevel.
					if (uGroup == id) {
						if (uFinVal.Length > 0)
							WitchFeelingDialog.Add(uGroup, uFinVal[0]);
						else
							WitchFeelingDialog.Add(uGroup, 0);
					}
				}
			} else {
				if (MaidDialog.ContainsKey(uGroup))
					MaidDialog[uGroup].Add(cOrder, this);
				else {
					var i = new SortedList<uint, _MDIALOGDATA_>();
					i.Add(cOrder, this);
					MaidDialog.Add(uGroup, i);
				}
				if (cType == DialogType.VESTIGES) {
					if (uGroup == id && cFinType == Finterm.VESTIGES) {
						for (int i = 0; i < uFinVal.Length; i++)
							if (!MaidVesDialog.ContainsKey(uFinVal[i]))
								MaidVesDialog.Add(uFinVal[i], uGroup);
					}
				} else {
					if (uGroup == id) {
						if (uFinVal.Length > 0)
							MaidFeelingDialog.Add(uGroup, uFinVal[0]);
						else
							MaidFeelingDialog.Add(uGroup, 0);
					}
				}
			}
		}

		/// <summary>
		/// Returns a copy of the rows, ordered by order, of one feeling group drawn at random among
		/// those whose value is below cLevel. cServant 1 selects the witch tables and any other
		/// value selects the maid tables.
		/// </summary>
		public static SortedList<uint, _MDIALOGDATA_> GetFeelingDialog(byte cServant, byte cLevel) {
			// The same list collects candidates in both branches. For example, with
			// WitchFeelingDialog {20001:3, 20010:5} and cLevel 5, only 20001 qualifies, because 3
			// < 5.
			var uNowWitchFeelingDialogList = new List<uint>();
			if (cServant == 1) {
				var t = new SortedList<uint, _MDIALOGDATA_>();
				for (int i = 0; i < WitchFeelingDialog.Count; i++)
					if (WitchFeelingDialog.ElementAt(i).Value < cLevel)
						uNowWitchFeelingDialogList.Add(WitchFeelingDialog.ElementAt(i).Key);
				// The draw is over the groups below cLevel. With none, m is the count and this
				// returns null, as it does when the chosen group has no rows.
				var m = uNowWitchFeelingDialogList.Count > 0 ? WitchFeelingDialog.IndexOfKey(uNowWitchFeelingDialogList[Utility.GetRandomInt(uNowWitchFeelingDialogList.Count)]) : WitchFeelingDialog.Count;
				if (m < WitchFeelingDialog.Count)
					if (WitchDialog.ContainsKey(WitchFeelingDialog.ElementAt(m).Key)) {
						// The rows are copied into a new SortedList, so the caller can add or
						// remove entries without changing the shared table. The row objects
						// themselves are shared.
						for (int i = 0; i < WitchDialog[WitchFeelingDialog.ElementAt(m).Key].Count; i++)
							t.Add(WitchDialog[WitchFeelingDialog.ElementAt(m).Key].ElementAt(i).Key,
								WitchDialog[WitchFeelingDialog.ElementAt(m).Key].ElementAt(i).Value);
						return t;
					}
				return null;
			} else {
				var t = new SortedList<uint, _MDIALOGDATA_>();
				for (int i = 0; i < MaidFeelingDialog.Count; i++)
					if (MaidFeelingDialog.ElementAt(i).Value < cLevel)
						uNowWitchFeelingDialogList.Add(MaidFeelingDialog.ElementAt(i).Key);
				var m = uNowWitchFeelingDialogList.Count > 0 ? MaidFeelingDialog.IndexOfKey(uNowWitchFeelingDialogList[Utility.GetRandomInt(uNowWitchFeelingDialogList.Count)]) : MaidFeelingDialog.Count;
				if (m < MaidFeelingDialog.Count)
					if (MaidDialog.ContainsKey(MaidFeelingDialog.ElementAt(m).Key)) {
						for (int i = 0; i < MaidDialog[MaidFeelingDialog.ElementAt(m).Key].Count; i++)
							t.Add(MaidDialog[MaidFeelingDialog.ElementAt(m).Key].ElementAt(i).Key,
								MaidDialog[MaidFeelingDialog.ElementAt(m).Key].ElementAt(i).Value);
						return t;
					}
				return null;
			}
		}

		/// <summary>
		/// This finds the group mapped to stage uMap and returns a copy of its rows sorted by
		/// order. It returns null when the stage has no mapping or the group has no rows. A
		/// cServant of 1 selects the witch tables.
		/// </summary>
		public static SortedList<uint, _MDIALOGDATA_> GetVesDialog(byte cServant, uint uMap) {
			if (cServant == 1) {
				var t = new SortedList<uint, _MDIALOGDATA_>();
				if (WitchVesDialog.ContainsKey(uMap) && WitchDialog.ContainsKey(WitchVesDialog[uMap])) {
					for (int i = 0; i < WitchDialog[WitchVesDialog[uMap]].Count; i++)
						t.Add(WitchDialog[WitchVesDialog[uMap]].ElementAt(i).Key,
							WitchDialog[WitchVesDialog[uMap]].ElementAt(i).Value);
					return t;
				}
				return null;
			} else {
				var t = new SortedList<uint, _MDIALOGDATA_>();
				if (MaidVesDialog.ContainsKey(uMap) && MaidDialog.ContainsKey(MaidVesDialog[uMap])) {
					for (int i = 0; i < MaidDialog[MaidVesDialog[uMap]].Count; i++)
						t.Add(MaidDialog[MaidVesDialog[uMap]].ElementAt(i).Key,
							MaidDialog[MaidVesDialog[uMap]].ElementAt(i).Value);
					return t;
				}
				return null;
			}
		}
		/// <summary>
		///主线引导
		/// </summary>
		/// <param name="cServant"></param>
		/// <param name="group"></param>
		/// <returns></returns>
		public static SortedList<uint, _MDIALOGDATA_> GetGroupDialog(byte cServant, uint group) {
			// The group is offset into the table's id range. For example, group 5 looks up 20005
			// for the witch and 10005 for the maid. The table's own list is returned, not a copy,
			// so changes to it alter the shared data. It is null when absent.
			SortedList<uint, _MDIALOGDATA_> t = null;
			if (cServant == 1) {
				WitchDialog.TryGetValue(20000 + group, out t);  
			} else {
				MaidDialog.TryGetValue(10000 + group, out t);
			}
			return t;
		}
	}



}
