/*
 * Carries one award record, an award ID and a finish value held as a 64-bit integer, in binary and
 * text forms. PackMembers and UnpackMembers handle uAwardID then lFinishTime after the base
 * members. DefaultToString and DefaultParse use the same order, writing hex text with a comma
 * after each field.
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
public class M2C_DB_AWARD_DATA : ProtocolBase
{
    public M2C_DB_AWARD_DATA() { ID = ProtocolID.M2C_DB_AWARD_DATA; }
	public UInt32 uAwardID;
	public Int64 lFinishTime;
	
	
    public static M2C_DB_AWARD_DATA Load(byte[] UnpackData)
    {
        M2C_DB_AWARD_DATA p = new M2C_DB_AWARD_DATA();
        p.Unpack(UnpackData);
        return p;
    }
    public static M2C_DB_AWARD_DATA Load(string str)
    {
        M2C_DB_AWARD_DATA p = new M2C_DB_AWARD_DATA();
        p.Parse(str);
        return p;
    }
	
    public override void DefaultPack( bool packID )
    {
        BinaryPacker packer = new BinaryPacker();
        if (packID)
        {
            // The optional ID prefix is what DefaultUnpack skips reading when unpackID is false,
            // so both sides must agree on it.
            packer.PackU32((UInt32)this.ID);
        }
        PackMembers(ref packer);
        this.Data = packer.GetBuffer();
    }

    public override void PackMembers(ref BinaryPacker packer)
    {
        base.PackMembers(ref packer);
		packer.Pack_uint32(uAwardID);
		packer.Pack_int64(lFinishTime);
		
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
		uAwardID=Unpacker.Get_uint32();
		// Read after uAwardID to match the order PackMembers writes.
		lFinishTime=Unpacker.Get_int64();
		
    }

    public override string DefaultToString()
    {
        string sResult = base.DefaultToString();
        if (sResult != string.Empty)
            sResult = "{" + sResult + "},";
        // With uAwardID 4096, lFinishTime 0 and no base part, the text is "1000,0,".
        sResult += uAwardID.ToString("x")+",";
		sResult += lFinishTime.ToString("x")+",";
		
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

		// Parsing stops with false at the first field that fails, so lFinishTime is left unchanged
		// if uAwardID fails.
		if(!ProtocolBase.ParseUInt(ref strFrom,ref uAwardID))
			return false;
		if(!ProtocolBase.ParseLong(ref strFrom,ref lFinishTime))
			return false;

        return true;
    }
}
}
}
}
}
}
