/*
 * Carries one draw-activity record: an ID, an array of adventurer IDs, start and end values held
 * as 64-bit integers, and a rate. Binary packing writes the base members, then uID, Adventurers,
 * lStartTime, lEndTime and fRate. UnpackMembers reads them in exactly that order and replaces the
 * Adventurers array with the one it reads. The text form follows the same order, using hex for the
 * integers, the array helper for Adventurers and an invariant-culture decimal for fRate.
 * DefaultParse stops with false at the first field that fails.
 */
using System;
using Ionic.Zlib;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using System.Security.Cryptography;

namespace TELRELIN
{
namespace Network
{
namespace Protocols
{
namespace GameClient
{
namespace GameServer
{
public class DB_DRAWACTIVITY_DATA : ProtocolBase
{
    public DB_DRAWACTIVITY_DATA() { ID = ProtocolID.DB_DRAWACTIVITY_DATA; }
	/// <summary>
	/// 祈愿id
	/// </summary>
	public UInt32 uID;
	/// <summary>
	/// 冒险者id
	/// </summary>
	public UInt32[] Adventurers = new UInt32[0];
	public Int64 lStartTime;
	public Int64 lEndTime;
	/// <summary>
	/// 几率
	/// </summary>
	public Single fRate;
	
	
    public static DB_DRAWACTIVITY_DATA Load(byte[] UnpackData)
    {
        DB_DRAWACTIVITY_DATA p = new DB_DRAWACTIVITY_DATA();
        p.Unpack(UnpackData);
        return p;
    }
    public static DB_DRAWACTIVITY_DATA Load(string str)
    {
        DB_DRAWACTIVITY_DATA p = new DB_DRAWACTIVITY_DATA();
        p.Parse(str);
        return p;
    }
	
    public override void DefaultPack( bool packID )
    {
        BinaryPacker packer = new BinaryPacker();
        if (packID)
        {
            packer.PackU32((UInt32)this.ID);
        }
        PackMembers(ref packer);
        this.Data = packer.GetBuffer();
    }

    public override void PackMembers(ref BinaryPacker packer)
    {
        base.PackMembers(ref packer);
		packer.Pack_uint32(uID);
		// The array sits between uID and lStartTime on the wire. GetArray_uint32 in UnpackMembers
		// must be called at the same position.
		packer.PackArray(Adventurers);
		packer.Pack_int64(lStartTime);
		packer.Pack_int64(lEndTime);
		packer.Pack_single(fRate);
		
    }
    public override void DefaultUnpack( byte[] UnpackData, bool unpackID )
    {
        BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
        if (unpackID)
        {
            this.ID = (ProtocolID)unpacker.GetU32();
        }
        UnpackMembers(ref unpacker);
        this.UnpackedIndex = unpacker.Index;
    }

    public override void UnpackMembers(ref BinaryUnpacker Unpacker)
    {
        base.UnpackMembers(ref Unpacker);
		uID=Unpacker.Get_uint32();
		Adventurers=Unpacker.GetArray_uint32();
		lStartTime=Unpacker.Get_int64();
		lEndTime=Unpacker.Get_int64();
		fRate=Unpacker.Get_single();
		
    }

    public override string DefaultToString()
    {
        string sResult = base.DefaultToString();
        if (sResult != string.Empty)
            sResult = "{" + sResult + "},";
        sResult += uID.ToString("x")+",";
		sResult += ProtocolBase.ArrayToString(Adventurers)+",";
		// Hex output of a negative Int64 is its two's-complement form. For example, -1 becomes
		// "ffffffffffffffff" and 4096 becomes "1000".
		sResult += lStartTime.ToString("x")+",";
		sResult += lEndTime.ToString("x")+",";
		// The float is written with ToString and not in hex, using the invariant
		// culture's decimal separator.
		sResult += fRate.ToString(System.Globalization.CultureInfo.InvariantCulture)+",";
		
        return sResult;
    }

    public override bool DefaultParse(ref string strFrom)
    {
        if (strFrom == string.Empty)
            return true;

        if (strFrom[0] == '{')
        {
            string str = strFrom.Substring(1);
            if (base.DefaultParse(ref str))
            {
                //find
                int nIndex = str.IndexOf("},");
                if (nIndex >=0)
                {
                    strFrom = str.Substring(nIndex + 2);
                }   
            }            
        }

		if(!ProtocolBase.ParseUInt(ref strFrom,ref uID))
			return false;
		// ParseArray assigns Adventurers through an out parameter, so the field is overwritten
		// whenever this call runs, even when it returns false.
		if(!ProtocolBase.ParseArray(ref strFrom,out Adventurers))
			return false;
		if(!ProtocolBase.ParseLong(ref strFrom,ref lStartTime))
			return false;
		if(!ProtocolBase.ParseLong(ref strFrom,ref lEndTime))
			return false;
		if(!ProtocolBase.ParseFloat(ref strFrom,ref fRate))
			return false;

        return true;
    }
}
}
}
}
}
}
