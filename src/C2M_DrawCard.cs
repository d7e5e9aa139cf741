/*
 * A client-to-server request that carries a draw type byte and a flag for item use. The message
 * has two forms. The binary form is built in Data by DefaultPack through PackMembers and read back
 * by DefaultUnpack through UnpackMembers. The comma-separated text form is produced by
 * DefaultToString and read by DefaultParse. Both forms write the base class's members first, then
 * DrawType, then IsUseItem, so the write and read methods must keep that same sequence.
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
public class C2M_DrawCard : ProtocolBase
{
    public C2M_DrawCard() { ID = ProtocolID.C2M_DrawCard; }
    /// <summary>
    /// Colume names indexed slots from HEROID at 0 through TUTORIALDRAW at 13. COUNT is 14, one
    /// past the last slot, so it equals the number of slots before it.
    /// </summary>
    public enum Colume
    {
        HEROID = 0,
        RANK = 1,
        FREEONEDRAW = 2,
        FREETENDRAW = 3,
        POINTONEDRAW = 4,
        POINTTENDRAW = 5,
        POINTBONUSDRAW = 6,
        SPECIALONEDRAW = 7,
        SPECIALTENDRAW = 8,
        SPECIALBONUSDRAW = 9,
        MONEYONEDRAM = 10,
        MONEYTENDRAW = 11,
        MONEYBONUSDRAW = 12,
        TUTORIALDRAW = 13,
        COUNT = 14,
    }
	public Byte DrawType;
	public Boolean IsUseItem;
	
	
    public static C2M_DrawCard Load(byte[] UnpackData)
    {
        C2M_DrawCard p = new C2M_DrawCard();
        p.Unpack(UnpackData);
        return p;
    }
    public static C2M_DrawCard Load(string str)
    {
        C2M_DrawCard p = new C2M_DrawCard();
        p.Parse(str);
        return p;
    }
	
    public override void DefaultPack( bool packID )
    {
        BinaryPacker packer = new BinaryPacker();
        if (packID)
        {
            // The ID prefix is written only when packID is true. A reader must pass the same
            // choice as unpackID to DefaultUnpack, or every member is read shifted by the ID
            // field.
            packer.PackU32((UInt32)this.ID);
        }
        PackMembers(ref packer);
        this.Data = packer.GetBuffer();
    }

    public override void PackMembers(ref BinaryPacker packer)
    {
        base.PackMembers(ref packer);
		packer.Pack_byte(DrawType);
		packer.Pack_boolean(IsUseItem);
		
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
		// The fields are read in the order PackMembers wrote them. Swapping these two reads would
		// put the flag's data into DrawType.
		DrawType=Unpacker.Get_byte();
		IsUseItem=Unpacker.Get_boolean();
		
    }

    public override string DefaultToString()
    {
        string sResult = base.DefaultToString();
        if (sResult != string.Empty)
            sResult = "{" + sResult + "},";
        // With DrawType 10, IsUseItem true and an empty base part, the result is "a,1,". The byte
        // is written in lowercase hex and the flag as the character 1 or 0, each followed by a
        // comma.
        sResult += DrawType.ToString("x")+",";
		sResult += IsUseItem ? '1' : '0';
		sResult += ',';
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
		if(!ProtocolBase.ParseBool(ref strFrom,ref IsUseItem))
			return false;

        return true;
    }
}
}
}
}
}
}
