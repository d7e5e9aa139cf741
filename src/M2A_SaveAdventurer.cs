/*
 * Wraps one adventurer record in a message of its own. The binary form is the base members
 * followed by the nested record packed without its protocol ID. UnpackMembers reads the record
 * back with the same no-ID setting. The text form puts the nested record's ToString inside braces,
 * and DefaultParse reads it back with ParseProtocol.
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
public class M2A_SaveAdventurer : ProtocolBase
{
    public M2A_SaveAdventurer() { ID = ProtocolID.M2A_SaveAdventurer; }
	/// <summary>
	/// Starts as a fresh record so the message can be packed or printed before data is set.
	/// Unpacking and parsing replace the instance rather than filling it in place.
	/// </summary>
	public M2C_DB_ADVENTURER_DATA adventurerData = new M2C_DB_ADVENTURER_DATA();
	
	
    public static M2A_SaveAdventurer Load(byte[] UnpackData)
    {
        M2A_SaveAdventurer p = new M2A_SaveAdventurer();
        p.Unpack(UnpackData);
        return p;
    }
    public static M2A_SaveAdventurer Load(string str)
    {
        M2A_SaveAdventurer p = new M2A_SaveAdventurer();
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
		// The false argument leaves the nested record's ID out. GetProtocolBase in UnpackMembers
		// must also be given false, or the reader would expect an ID before the record.
		packer.PackProtocolBase(adventurerData,false);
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
		adventurerData=Unpacker.GetProtocolBase<M2C_DB_ADVENTURER_DATA>(false);
    }

    public override string DefaultToString()
    {
        string sResult = base.DefaultToString();
        if (sResult != string.Empty)
            sResult = "{" + sResult + "},";
		// The nested text is enclosed in braces and followed by a comma, the same framing used for
		// the base part.
		sResult += "{" + adventurerData.ToString() + "},";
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

		// The record is assigned through out, so adventurerData is replaced by this call even when
		// it returns false.
		if(!ProtocolBase.ParseProtocol<M2C_DB_ADVENTURER_DATA>(ref strFrom,out adventurerData))
			return false;

        return true;
    }
}
}
}
}
}
}
