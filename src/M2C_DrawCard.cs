/*
 * The server's reply to a draw request. It holds a draw type byte followed by three arrays of
 * nested records typed DB_HERO_DATA, DB_HEROBOOK_DATA and DB_ITEM_DATA. PackMembers writes
 * DrawType, then heros, HeroBookList and DrawItems, after the base members. UnpackMembers reads
 * them back in the same order, building each array through GetArray_ProtocolBase for its element
 * type. The text form mirrors this: the byte in hex, each array through ArrayToString, and
 * DefaultParse reads them with typed ParseArray calls.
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
public class M2C_DrawCard : ProtocolBase
{
    public M2C_DrawCard() { ID = ProtocolID.M2C_DrawCard; }
	public Byte DrawType;
	/// <summary>
	/// All three arrays start empty rather than null, so a fresh reply can be packed or printed as
	/// is. Unpacking and parsing replace them with new arrays.
	/// </summary>
	public DB_HERO_DATA[] heros = new DB_HERO_DATA[0];
	public DB_HEROBOOK_DATA[] HeroBookList = new DB_HEROBOOK_DATA[0];
	public DB_ITEM_DATA[] DrawItems = new DB_ITEM_DATA[0];
	
	
    public static M2C_DrawCard Load(byte[] UnpackData)
    {
        M2C_DrawCard p = new M2C_DrawCard();
        p.Unpack(UnpackData);
        return p;
    }
    public static M2C_DrawCard Load(string str)
    {
        M2C_DrawCard p = new M2C_DrawCard();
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
		packer.Pack_byte(DrawType);
		// The arrays are packed in the order heros, HeroBookList, DrawItems, and the reader
		// depends on that order.
		packer.PackArray(heros);
		packer.PackArray(HeroBookList);
		packer.PackArray(DrawItems);
		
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
		DrawType=Unpacker.Get_byte();
		// Each array is read with its own element type. Changing the order of these three calls
		// relative to PackMembers would make each read decode another array's data.
		heros=Unpacker.GetArray_ProtocolBase<DB_HERO_DATA>();
		HeroBookList=Unpacker.GetArray_ProtocolBase<DB_HEROBOOK_DATA>();
		DrawItems=Unpacker.GetArray_ProtocolBase<DB_ITEM_DATA>();
		
    }

    public override string DefaultToString()
    {
        string sResult = base.DefaultToString();
        if (sResult != string.Empty)
            sResult = "{" + sResult + "},";
        // With DrawType 2 and three empty arrays, the text begins "2," and is followed by each
        // array's ArrayToString output and a comma.
        sResult += DrawType.ToString("x")+",";
		sResult += ProtocolBase.ArrayToString(heros)+",";
		sResult += ProtocolBase.ArrayToString(HeroBookList)+",";
		sResult += ProtocolBase.ArrayToString(DrawItems)+",";
		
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

		if(!ProtocolBase.ParseByte(ref strFrom,ref DrawType))
			return false;
		// Each ParseArray writes its field through out, so a failure partway through still
		// replaces that array before false is returned.
		if(!ProtocolBase.ParseArray<DB_HERO_DATA>(ref strFrom,out heros))
			return false;
		if(!ProtocolBase.ParseArray<DB_HEROBOOK_DATA>(ref strFrom,out HeroBookList))
			return false;
		if(!ProtocolBase.ParseArray<DB_ITEM_DATA>(ref strFrom,out DrawItems))
			return false;

        return true;
    }
}
}
}
}
}
}
