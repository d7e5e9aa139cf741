/*
 * A server reply that bundles two nested messages, an M2C_Resources and an M2C_UpdatePoint. The
 * binary form holds the base members, then resources and then points, each packed without its
 * protocol ID. UnpackMembers reads them in that order with the same no-ID setting. The text form
 * wraps each nested message's ToString in braces followed by a comma, and DefaultParse reads them
 * back with ParseProtocol in the same order.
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
public class M2C_EnergyResume : ProtocolBase
{
    public M2C_EnergyResume() { ID = ProtocolID.M2C_EnergyResume; }
	/// <summary>
	/// Both nested messages start as fresh instances so the reply can be packed or printed before
	/// it is filled. Unpacking and parsing replace them.
	/// </summary>
	public M2C_Resources resources = new M2C_Resources();
	public M2C_UpdatePoint points = new M2C_UpdatePoint();
	
	
    public static M2C_EnergyResume Load(byte[] UnpackData)
    {
        M2C_EnergyResume p = new M2C_EnergyResume();
        p.Unpack(UnpackData);
        return p;
    }
    public static M2C_EnergyResume Load(string str)
    {
        M2C_EnergyResume p = new M2C_EnergyResume();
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
		// Passing false omits the nested IDs, which the reader expects because GetProtocolBase is
		// also called with false. With no IDs, the position of each nested message is what tells
		// them apart.
		packer.PackProtocolBase(resources,false);
		packer.PackProtocolBase(points,false);
		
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
		resources=Unpacker.GetProtocolBase<M2C_Resources>(false);
		points=Unpacker.GetProtocolBase<M2C_UpdatePoint>(false);
		
    }

    public override string DefaultToString()
    {
        string sResult = base.DefaultToString();
        if (sResult != string.Empty)
            sResult = "{" + sResult + "},";
		// Each nested message gets its own braces and trailing comma, so the text holds two framed
		// blocks after the base part.
		sResult += "{" + resources.ToString() + "},";
		sResult += "{" + points.ToString() + "},";
		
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

		// If resources fails to parse, the method returns before points is touched, so points
		// keeps its previous instance.
		if(!ProtocolBase.ParseProtocol<M2C_Resources>(ref strFrom,out resources))
			return false;
		if(!ProtocolBase.ParseProtocol<M2C_UpdatePoint>(ref strFrom,out points))
			return false;

        return true;
    }
}
}
}
}
}
}
