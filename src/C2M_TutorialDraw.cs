/*
 * A client-to-server request that carries only the base class's members and its protocol ID. The
 * binary path runs DefaultPack into PackMembers and DefaultUnpack into UnpackMembers. The text
 * path is DefaultToString paired with DefaultParse, using the brace framing shared by the other
 * messages.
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
public class C2M_TutorialDraw : ProtocolBase
{
    public C2M_TutorialDraw() { ID = ProtocolID.C2M_TutorialDraw; }
	
    /// <summary>
    /// Both Load overloads create a new instance before filling it, one from bytes through Unpack
    /// and one from text through Parse.
    /// </summary>
    public static C2M_TutorialDraw Load(byte[] UnpackData)
    {
        C2M_TutorialDraw p = new C2M_TutorialDraw();
        p.Unpack(UnpackData);
        return p;
    }
    public static C2M_TutorialDraw Load(string str)
    {
        C2M_TutorialDraw p = new C2M_TutorialDraw();
        p.Parse(str);
        return p;
    }
	
    public override void DefaultPack( bool packID )
    {
        BinaryPacker packer = new BinaryPacker();
        if (packID)
        {
            // Written as an unsigned 32-bit value. DefaultUnpack casts it back to ProtocolID.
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
        // The base text is enclosed in braces with a trailing comma. An empty base part yields an
        // empty string.
        if (sResult != string.Empty)
            sResult = "{" + sResult + "},";
		return sResult;
    }

    public override bool DefaultParse(ref string strFrom)
    {
        // An empty string counts as a successful parse and leaves the instance unchanged.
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
