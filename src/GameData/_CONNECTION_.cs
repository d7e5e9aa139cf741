/*
 * Describes one server entry of a server list: display name, address, port, open state and a set
 * of byte fields read from table columns. GetNameAndState builds the label for the entry by
 * appending a string-table text chosen by the state.
 */
namespace TELRELIN.GameData

{
    public class _CONNECTION_ : _GAMEDATA_<_CONNECTION_>
    {
        //账户ID状态
        public enum State
        {
            /// <summary>
            /// The state byte is cast directly to this enum, so values beyond CommingSoon can
            /// occur, and GetNameAndState treats them like None.
            /// </summary>
            None,			//常态
            Recommend,		//推荐
            Full,			//满
            Maintain,		//服务器维护
            CommingSoon,	//即将开启
        }

        public _CONNECTION_()
        {
        }

        public string pName = _GAMEDATA_<_CONNECTION_>.GetString	("name");		//登录选择服务器中显示区服名称
        public string pIP = _GAMEDATA_<_CONNECTION_>.GetString	("ip");			//IP地址
        public ushort wPort = _GAMEDATA_<_CONNECTION_>.GetUShort	("port");		//端口
        public State state = (State)_GAMEDATA_<_CONNECTION_>.GetByte	("state");		//开放状态
        public byte cLocal = _GAMEDATA_<_CONNECTION_>.GetByte	("local");		//本地数据
        public byte cFY = _GAMEDATA_<_CONNECTION_>.GetByte	("fy");			//越先玩
        public byte cTW_TEST = _GAMEDATA_<_CONNECTION_>.GetByte ("tw_test");	//太湾测试
        public byte cTW = _GAMEDATA_<_CONNECTION_>.GetByte	("tw");			//太湾正式
        public byte cJP_TEST = _GAMEDATA_<_CONNECTION_>.GetByte	("jp_test");		//日本测试
        public byte cJP = _GAMEDATA_<_CONNECTION_>.GetByte	("jp");			//日本正式
        public byte cCN_TEST = _GAMEDATA_<_CONNECTION_>.GetByte	("cn_test");		//国内测试-UC
        public byte cCN_BILI = _GAMEDATA_<_CONNECTION_>.GetByte	("cn_bili");		//国内正式-BILI
        public byte cCN_UO = _GAMEDATA_<_CONNECTION_>.GetByte	("cn_uo");		//国内正式-UO
        public byte cCN_IOS = _GAMEDATA_<_CONNECTION_>.GetByte	("cn_ios");		//国内正式-IOS
        public string pMyCard = _GAMEDATA_<_CONNECTION_>.GetString("MyCard", "YOUR_MYCARD_GAME_ID");       //MyCard游戏ID


        /// <summary>
        /// Looks up string-table entries 291 to 294 for Recommend, Full, Maintain and CommingSoon
        /// and joins the text to the name with a space; None and any other value return the bare
        /// name. It reads pString straight from the lookup result, so it depends on those entries
        /// being loaded.
        /// </summary>
        public string GetNameAndState()
        {

            if (state == State.Recommend)
                return pName + " " + _STRINGDATA_.GetData(291).pString;
            if(state == State.Full)
                return pName + " " + _STRINGDATA_.GetData(292).pString;
            if(state == State.Maintain)
                return pName + " " + _STRINGDATA_.GetData(293).pString;
            if (state == State.CommingSoon)
                return pName + " " + _STRINGDATA_.GetData(294).pString;

            return pName;
        }
    }
}
