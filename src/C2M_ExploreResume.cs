/*
 * A client-to-server request that adds no fields to what the base class holds. Packing writes an
 * optional ID prefix and the base members into Data, and unpacking reads them in the same order.
 * The text form is only the base part in braces, followed by a comma.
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
public class C2M_ExploreResume : ProtocolBase
{
    public C2M_ExploreResume() { ID = ProtocolID.C2M_ExploreResume; }
	
    public static C2M_ExploreResume Load(byte[] UnpackData)
    {
        // Builds a fresh instance and fills it through Unpack, so no values carry over from an
        // earlier message.
        C2M_ExploreResume p = new C2M_ExploreResume();
        p.Unpack(UnpackData);
        return p;
    }
    public static C2M_ExploreResume Load(string str)
    {
        C2M_ExploreResume p = new C2M_ExploreResume();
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
		
    }
    public override void DefaultUnpack( byte[] UnpackData, bool unpackID )
    {
        BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
        if (unpackID)
        {
            // The ID is read only when unpackID is true, matching a buffer built with packID true.
            // UnpackedIndex then records the unpacker's position after the last member.
            this.ID = (ProtocolID)unpacker.GetU32();
        }
        UnpackMembers(ref unpacker);
        this.UnpackedIndex = unpacker.Index;
    }

    public override void UnpackMembers(ref BinaryUnpacker Unpacker)
    {
        base.UnpackMembers(ref Unpacker);
		
    }

    public override string DefaultToString()
    {
        string sResult = base.DefaultToString();
        // A non-empty base part becomes "{...},". Any members a subclass adds would follow that
        // closing comma.
        if (sResult != string.Empty)
            sResult = "{" + sResult + "},";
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

        return true;
    }
}
}
}
}
}
}
