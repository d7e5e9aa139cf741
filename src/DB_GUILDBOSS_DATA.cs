/*
 * Holds one guild boss record and converts it between a binary form and a comma-separated hex text
 * form, with one field order for both. Load creates a fresh instance and hands bytes to the
 * inherited Unpack or text to Parse. DefaultPack and DefaultUnpack wrap PackMembers and
 * UnpackMembers, which handle the base members first and then the five fields; DefaultToString and
 * DefaultParse use the same order for text. Two lazy properties turn uXmlID into a _POINTDATA_
 * entry and, through that entry's first uBoss value, into a _MONSTERDATA_ entry.
 * M2C_RequestOpenGuildBoss and M2C_RequestGuildBossList carry arrays of this record.
 */
namespace TELRELIN
{
    namespace Network
    {
        namespace Protocols
        {
            using TELRELIN.Network;
            using System;
            using TELRELIN.GameData;
            using UnityEngine;

            namespace GameClient
            {
                namespace GameServer
                {
                    /*****************************************************************************/

                    // Name:     DB_GUILDBOSS_DATA
                    /// <summary>
                    /// DB_GUILDBOSS_DATA
                    /// 单个公会宗门数据
                    /// </summary>
                    public class DB_GUILDBOSS_DATA : ProtocolBase
                    {
                        /// <summary>
                        /// 寻魔唯一ID
                        /// </summary>
                        public long lUniqeID;
                        /// <summary>
                        /// 寻魔开启公会ID
                        /// </summary>
                        public long lGID;
                        /// <summary>
                        /// 寻魔Boss的血量
                        /// </summary>
                        public long lBossHP;
                        /// <summary>
                        /// 寻魔Boss的ID
                        /// </summary>
                        public uint uXmlID;                     
                        /// <summary>
                        /// 寻魔开启时间
                        /// </summary>
                        public long lOpenTime;

                        /// <summary>
                        /// 含有该结构无协议的默认构造函数
                        /// </summary>
                        public DB_GUILDBOSS_DATA()
                        {
                            // Stamps the protocol ID that DefaultPack writes when packID is true;
                            // every data field starts at zero.
                            ID = ProtocolID.DB_GUILDBOSS_DATA;
                        }
                        /// <summary>
                        /// 协议从数据导入的专用加载函数
                        /// 对外
                        /// 保证数据的完整性
                        /// </summary>
                        /// <param name="UnpackData"> 打包数据 </param>
                        /// <returns> 解包后的协议结构 </returns>
                        public static DB_GUILDBOSS_DATA Load(byte[] UnpackData)
                        {
                            DB_GUILDBOSS_DATA ret = new DB_GUILDBOSS_DATA();
                            // Each call makes a new instance, so each loaded record starts with
                            // empty point and monster caches.
                            ret.Unpack(UnpackData);
                            return ret;
                        }
                        /// <summary>
                        /// 协议从字符串导入的专用加载函数
                        /// 对外
                        /// 保证数据的完整性
                        /// 字符串如果中途解析失败，会得到一个不完整的结构
                        /// </summary>
                        /// <param name="p"> 字符串 </param>
                        /// <returns> 从字符串中解析出来的协议结构 </returns>
                        public static DB_GUILDBOSS_DATA Load(string p)
                        {
                            DB_GUILDBOSS_DATA ret = new DB_GUILDBOSS_DATA();
                            ret.Parse(p);
                            return ret;
                        }
                        public override void DefaultPack(bool packID)
                        {
                            // A new packer per call means Data is replaced, not appended to. When
                            // packID is true the 32-bit ID goes first, and DefaultUnpack must then
                            // get unpackID true, or the ID would be read as the start of lUniqeID.
                            BinaryPacker packer = new BinaryPacker();
                            if (packID)
                                packer.PackU32((uint)ID);
                            PackMembers(ref packer);
                            Data = packer.GetBuffer();
                        }
                        public override void PackMembers(ref BinaryPacker packer)
                        {
                            // Base members go first, mirroring UnpackMembers. The five fields
                            // follow in a fixed order that the unpack side reads back position by
                            // position, so reordering or resizing any of them shifts every later
                            // value.
                            base.PackMembers(ref packer);
                            packer.Pack_int64(lUniqeID);        // 唯一ID
                            packer.Pack_int64(lGID);            // 开启寻魔的工会ID
                            packer.Pack_int64(lBossHP);         // 寻魔Boss的血量
                            // uXmlID is the only 32-bit field and sits between 64-bit ones; it is
                            // also the key the pointData property looks up.
                            packer.Pack_uint32(uXmlID);         // 寻魔Boss ID
                            packer.Pack_int64(lOpenTime);       // 寻魔开启时间
                        }
                        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
                        {
                            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
                            if (unpackID)
                                ID = (ProtocolID)unpacker.GetU32();
                            UnpackMembers(ref unpacker);
                            // Records how far the unpacker advanced, so the end of this record's
                            // bytes is known after the call.
                            UnpackedIndex = unpacker.Index;
                        }
                        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
                        {
                            base.UnpackMembers(ref Unpacker);
                            lUniqeID = Unpacker.Get_int64();            // 唯一ID
                            lGID = Unpacker.Get_int64();                // 开启寻魔的工会ID
                            lBossHP = Unpacker.Get_int64();             // 寻魔Boss的血量
                            uXmlID = Unpacker.Get_uint32();             // 寻魔Boss ID
                            lOpenTime = Unpacker.Get_int64();           // 寻魔开启时间
                        }
                        public override string DefaultToString()
                        {
                            // The base text is wrapped in braces only when it is non-empty;
                            // DefaultParse recognises it by a leading '{'.
                            string ret = base.DefaultToString();
                            if (ret != string.Empty)
                            {
                                ret = "{" + ret + "},";
                            }
                            // Each value is written in hex with a trailing comma. For example,
                            // lUniqeID 255, lGID 16, lBossHP 1000, uXmlID 7 and lOpenTime 0 with
                            // an empty base give "ff,10,3e8,7,0,". Negative longs appear in
                            // two's-complement hex, so -1 becomes "ffffffffffffffff".
                            ret += lUniqeID.ToString("x") + ",";        // 唯一ID
                            ret += lGID.ToString("x") + ",";            // 开启寻魔的工会ID
                            ret += lBossHP.ToString("x") + ",";         // 寻魔Boss的血量
                            ret += uXmlID.ToString("x") + ",";          // 寻魔Boss ID
                            ret += lOpenTime.ToString("x") + ",";       // 寻魔开启时间
                            return ret;
                        }
                        public override bool DefaultParse(ref string p)
                        {
                            // An empty string counts as success and leaves every field as it was.
                            if (p == string.Empty)
                            {
                                return true;
                            }
                            // For input like "{x},ff,...", the base parses the text after the
                            // brace, and p then resumes after the first "}," still in s. If the
                            // base parse fails or no "}," remains, p is left untouched.
                            if (p[0] == '{')
                            {
                                string s = p.Substring(1);
                                if (base.DefaultParse(ref s))
                                {
                                    int i = s.IndexOf("},");
                                    if (i >= 0)
                                    {
                                        p = s.Substring(i + 2);
                                    }
                                }
                            }
                            // Fields are read in DefaultToString's order, and the first failure
                            // returns false at once. Fields before the failure hold parsed values;
                            // the rest keep their previous ones.
                            if (!ParseLong(ref p, ref lUniqeID))          {   return false;   }
                            if (!ParseLong(ref p, ref lGID))              {   return false;   }
                            if (!ParseLong(ref p, ref lBossHP))           {   return false;   }
                            if (!ParseUInt(ref p, ref uXmlID))            {   return false;   }
                            if (!ParseLong(ref p, ref lOpenTime))         {   return false;   }

                            return true;
                        }

                        /// <summary>
                        /// Cache for pointData; null means either not looked up yet or not found.
                        /// </summary>
                        _POINTDATA_ _pointData = null;
                        public _POINTDATA_ pointData
                        {
                            get
                            {
                                // Only a null cache triggers the lookup, so a missing entry is
                                // looked up again on each read. An entry once found is kept, even
                                // if UnpackMembers or DefaultParse later changes uXmlID.
                                if (_pointData == null)
                                {
                                    _pointData = _GAMEDATA_<uint, _POINTDATA_>.GetData(uXmlID);
                                }
                                return _pointData;
                            }
                        }

                        _MONSTERDATA_ _monsterData = null;
                        public _MONSTERDATA_ monsterData
                        {
                            get
                            {
                                // Needs pointData to resolve first. The monster key is the first
                                // element of that entry's uBoss, and, as with pointData, a null
                                // result is retried on the next read.
                                if (_monsterData == null && pointData != null)
                                {
                                    _monsterData = _GAMEDATA_<uint, _MONSTERDATA_>.GetData(pointData.uBoss[0]);
                                }
                                return _monsterData;
                            }
                        }
                    }
                    /*****************************************************************************/
                }
            }
        }
    }
}
