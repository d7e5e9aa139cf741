using System.Xml.Serialization;

namespace TELRELIN.GameData
{
    /// <summary>
    /// 遊戲環境設定資料檔 /GameData/section_101.gdata
    /// 服務類型	tname="服務類型"	ttype="KEY"	tstream="0 Gateway、1 Login、2 Game、3 Back"	tparse=""
    /// 本機IP	tname="本機IP"	ttype="string"	tstream="ip"	tparse="非指定服務類型可設空值"	
    /// DB HOST	tname="DB HOST"	ttype="string"	tstream="DbHost"
    /// DB User	tname="DB User"	ttype="string"	tstream="DbUser"
    /// DB Passwd	tname="DB Passwd"	ttype="string"	tstream="DbPasswd"
    /// DB 資料表	tname="DB 資料表"	ttype="string"	tstream="DbName"
    /// DB Port	tname="DB Port"	ttype="numberl"	tstream="DbPort"
    /// 連線客戶端Port	tname="連線客戶端_Port"	ttype="numbers"	tstream="c2mPort"
    /// 連線AI客戶端Port	tname="服務器管理器_Port"	ttype="numbers"	tstream="c2aPort"
    /// 連線伺服器管理器Port	tname="服務器管理器_Port"	ttype="numbers"	tstream="m2aPort"
    /// 帳號服務器代號	tname="帳號服務器代號"	ttype="numberl"	tstream="accountID"
    /// 專案代號	tname="專案代號"	ttype="numberl"	tstream="settingID"
    /// 專案Set	tname="專案Set"	ttype="numberl"	tstream="set"
    /// 專案子Set	tname="專案子Set"	ttype="numberl"	tstream="subset"
    /// back server對應url	tname="back server對應url"	ttype="string"	tstream="backendurl"	tparse="要帶IP"
    /// account server對應url	tname="account server對應url"	ttype="string"	tstream="accounturl"	tparse="要帶IP"
    /// 啟動封閉測試模式	tname="啟動封閉測試"	ttype="numbers"	tstream="sandbox"	tparse="0是公測模式"
    ///
    /// GCM Registation API Key	tname="GCM轉送註冊使用金鑰"	ttype="string"	tstream="gcm_api_key" tparse="用來轉送推播服務用的金鑰"
    /// 
    /// APNS 推播憑證		tname="APNS推播中介憑證"	ttype="string"	tstream="apns_p12"	tparse="APNS中介服務程式PKCS12檔案名稱"
    /// APNS 推播憑證密碼	tname="APNS推播中介憑證密碼"	ttype="string"	tstream="apns_passwd"
    /// 
    /// backup Db Host	tname="backup Db Host"	ttype="string"	tstream="BackDbHost"
    /// backup Db User	tname="backup Db User"	ttype="string"	tstream="BackDbUser"
    /// backup Db Passwd	tname="backup Db Passwd"	ttype="string"	tstream="BackDbPasswd"
    /// backup Db Name	tname="backup Db Name"	ttype="string"	tstream="BackDbName"
    /// </summary>
    public class _SETDATA_ : _GAMEDATA_<_SETDATA_>
    {
        /// <summary>
        /// Field initializers read from the row being loaded, so the declaration order here is the
        /// order the columns are read for each row.
        /// </summary>
        public byte cServerType = GetByte("type");
        public string pIP = GetString("ip");
        public string pDbHost = GetString("DbHost");

        public string pDbUser = GetString("DbUser");
        public string pDbPasswd = GetString("DbPasswd");
        public string pDbName = GetString("DbName");
        /// <summary>
        /// Falls back to 3306 when the row leaves DbPort out.
        /// </summary>
        public uint uDbPort = GetUInt("DbPort",3306);
        public ushort wC2MPort = GetUShort("c2mPort");
        public ushort wC2APort = GetUShort("c2aPort");
        public ushort wM2APort = GetUShort("m2aPort");
        public byte cAccountID = GetByte("accountID");
        public byte cSettingID = GetByte("settingID");
        public byte cSet = GetByte("set");
        public byte cSubset = GetByte("subset");
        public string pBackendUrl = GetString("backendurl");
        public string pAccountUrl = GetString("accounturl");

        /// <summary>
        /// Any nonzero sandbox value turns the flag on; 0 means the public test mode.
        /// </summary>
        public bool bSandbox = GetByte("sandbox") != 0;
        public string pGCM_API_Key = GetString("gcm_api_key");
        public string pAPNS_P12 = GetString("apns_p12");
        public string pAPNS_Passwd = GetString("apns_passwd");
        public string pBackDbHost = GetString("BackDbHost");
        public string pBackDbUser = GetString("BackDbUser");
        public string pBackDbPasswd = GetString("BackDbPasswd");
        public string pBackDbName = GetString("BackDbName");

        public _SETDATA_() { }
        /// <summary>
        /// Looks up the record whose key equals this row's cSettingID; the result is null-safe only
        /// as far as GetData is.
        /// </summary>
        public _SETDATA_ FindSettingData() { return GetData(cSettingID); }
    }
}
