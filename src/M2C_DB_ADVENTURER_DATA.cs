/*
 * Holds one adventurer's saved state and moves it between binary and text forms. DefaultPack with
 * PackMembers, and DefaultUnpack with UnpackMembers, write and read all fourteen fields raw, in
 * declaration order after the base members. The Pack and Unpack overrides use the same order
 * without base members but convert the two time fields. Pack sends the milliseconds left until
 * each DateTime tick value. Unpack turns the received milliseconds into deadlines on Unity's
 * realtimeSinceStartup clock, which IsSleep and GetExploreBackTime compare against. Empty builds a
 * starter record.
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
public class M2C_DB_ADVENTURER_DATA : ProtocolBase
{
    public M2C_DB_ADVENTURER_DATA() { ID = ProtocolID.M2C_DB_ADVENTURER_DATA; }
	public Int64 lLoginID;
	public Int64 lUniqueID;
	public UInt32 uAdventurerID;
	public Byte cLevel;
	public Byte cRank;
	public UInt32 uFlag;
	public Int64 lExp;
	/// <summary>
	/// Sized to three so Empty can set indexes 0 to 2. Unpacking and parsing replace the array with
	/// whatever length was read.
	/// </summary>
	public UInt32[] uSkills = new UInt32[3];
	public UInt32 uPecuiliarity;
	public UInt16 uFeeling;
	public UInt32 uExplore;
	public Int32 nSeed;
	public Int64 lExploreBackTime;
	public Int64 lSleepTime;
	
	
    public static M2C_DB_ADVENTURER_DATA Load(byte[] UnpackData)
    {
        M2C_DB_ADVENTURER_DATA p = new M2C_DB_ADVENTURER_DATA();
        p.Unpack(UnpackData);
        return p;
    }
    public static M2C_DB_ADVENTURER_DATA Load(string str)
    {
        M2C_DB_ADVENTURER_DATA p = new M2C_DB_ADVENTURER_DATA();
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
		packer.Pack_int64(lLoginID);
		packer.Pack_int64(lUniqueID);
		packer.Pack_uint32(uAdventurerID);
		packer.Pack_byte(cLevel);
		packer.Pack_byte(cRank);
		packer.Pack_uint32(uFlag);
		packer.Pack_int64(lExp);
		// uSkills is packed as an array, so its length travels with it and GetArray_uint32
		// restores the same count.
		packer.PackArray(uSkills);
		packer.Pack_uint32(uPecuiliarity);
		packer.Pack_uint16(uFeeling);
		packer.Pack_uint32(uExplore);
		packer.Pack_int32(nSeed);
		packer.Pack_int64(lExploreBackTime);
		packer.Pack_int64(lSleepTime);
		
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
		lLoginID=Unpacker.Get_int64();
		lUniqueID=Unpacker.Get_int64();
		uAdventurerID=Unpacker.Get_uint32();
		cLevel=Unpacker.Get_byte();
		cRank=Unpacker.Get_byte();
		uFlag=Unpacker.Get_uint32();
		lExp=Unpacker.Get_int64();
		uSkills=Unpacker.GetArray_uint32();
		uPecuiliarity=Unpacker.Get_uint32();
		uFeeling=Unpacker.Get_uint16();
		uExplore=Unpacker.Get_uint32();
		nSeed=Unpacker.Get_int32();
		lExploreBackTime=Unpacker.Get_int64();
		lSleepTime=Unpacker.Get_int64();
		
    }

    public override string DefaultToString()
    {
        string sResult = base.DefaultToString();
        if (sResult != string.Empty)
            sResult = "{" + sResult + "},";
        sResult += lLoginID.ToString("x")+",";
		sResult += lUniqueID.ToString("x")+",";
		sResult += uAdventurerID.ToString("x")+",";
		sResult += cLevel.ToString("x")+",";
		sResult += cRank.ToString("x")+",";
		sResult += uFlag.ToString("x")+",";
		sResult += lExp.ToString("x")+",";
		sResult += ProtocolBase.ArrayToString(uSkills)+",";
		sResult += uPecuiliarity.ToString("x")+",";
		sResult += uFeeling.ToString("x")+",";
		sResult += uExplore.ToString("x")+",";
		sResult += nSeed.ToString("x")+",";
		sResult += lExploreBackTime.ToString("x")+",";
		sResult += lSleepTime.ToString("x")+",";
		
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

		if(!ProtocolBase.ParseLong(ref strFrom,ref lLoginID))
			return false;
		if(!ProtocolBase.ParseLong(ref strFrom,ref lUniqueID))
			return false;
		if(!ProtocolBase.ParseUInt(ref strFrom,ref uAdventurerID))
			return false;
		if(!ProtocolBase.ParseByte(ref strFrom,ref cLevel))
			return false;
		if(!ProtocolBase.ParseByte(ref strFrom,ref cRank))
			return false;
		if(!ProtocolBase.ParseUInt(ref strFrom,ref uFlag))
			return false;
		if(!ProtocolBase.ParseLong(ref strFrom,ref lExp))
			return false;
		if(!ProtocolBase.ParseArray(ref strFrom,out uSkills))
			return false;
		if(!ProtocolBase.ParseUInt(ref strFrom,ref uPecuiliarity))
			return false;
		if(!ProtocolBase.ParseUShort(ref strFrom,ref uFeeling))
			return false;
		if(!ProtocolBase.ParseUInt(ref strFrom,ref uExplore))
			return false;
		if(!ProtocolBase.ParseInt(ref strFrom,ref nSeed))
			return false;
		if(!ProtocolBase.ParseLong(ref strFrom,ref lExploreBackTime))
			return false;
		if(!ProtocolBase.ParseLong(ref strFrom,ref lSleepTime))
			return false;

        return true;
    }
    /// <summary>
    /// Returns a new instance on every read, so callers can change it without affecting others. It
    /// sets uAdventurerID to 1001 and level and rank to 1, and leaves every other value at zero.
    /// </summary>
    public static M2C_DB_ADVENTURER_DATA Empty
    {
        get
        {
			M2C_DB_ADVENTURER_DATA p = new M2C_DB_ADVENTURER_DATA();
			p.lLoginID = 0;
			p.lUniqueID = 0;
			p.uAdventurerID = 1001;
			p.cLevel = 1;
			p.cRank = 1;
			p.uFlag = 0;
			p.lExp = 0;
			p.uSkills[0] = 0;
			p.uSkills[1] = 0;
			p.uSkills[2] = 0;
			p.uPecuiliarity = 0;
			p.uFeeling = 0;
			p.uExplore = 0;
			p.nSeed = 0;
			p.lExploreBackTime = 0;
			p.lSleepTime = 0;
			return p;
        }
    }
	/// <summary>
	/// Writes the fields directly rather than through PackMembers, so base members are not
	/// included. The two time fields are sent as remaining milliseconds instead of their stored
	/// values.
	/// </summary>
	public override void Pack( bool packID )
	{		
		BinaryPacker packer = new BinaryPacker();
		if (packID)
		{
			packer.PackU32((UInt32)this.ID);
		}
		packer.Pack_int64(lLoginID);
		packer.Pack_int64(lUniqueID);
		packer.Pack_uint32(uAdventurerID);
		packer.Pack_byte(cLevel);
		packer.Pack_byte(cRank);
		packer.Pack_uint32(uFlag);
		packer.Pack_int64(lExp);
		packer.PackArray(uSkills);
		packer.Pack_uint32(uPecuiliarity);
		packer.Pack_uint16(uFeeling);
		packer.Pack_uint32(uExplore);
		packer.Pack_int32(nSeed);
		// Here lExploreBackTime is read as DateTime ticks, which are 100-nanosecond units. A value
		// already passed sends 0. Otherwise the gap is sent in milliseconds, truncated by the
		// cast, so a value 25,000,000 ticks ahead of now sends 2500.
		if (DateTime.Now.Ticks > lExploreBackTime) {
			packer.Pack_int64(0);
		} else {
			packer.Pack_int64((long)(new DateTime(lExploreBackTime) - DateTime.Now).TotalMilliseconds);
		}
		// lSleepTime follows the same rule as the explore time above.
		if (DateTime.Now.Ticks > lSleepTime) {
			packer.Pack_int64(0);
		} else {
			packer.Pack_int64((long)(new DateTime(lSleepTime) - DateTime.Now).TotalMilliseconds);
		}
		this.Data = packer.GetBuffer();
	}
	/// <summary>
	/// Reads in the order Pack writes and, like Pack, skips base members. UnpackedIndex is still
	/// set at the end to show how far reading went.
	/// </summary>
	public override void Unpack( byte[] UnpackData, bool unpackID )
	{
		BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
		if (unpackID)
		{
			this.ID = (ProtocolID)unpacker.GetU32();
		}
		
		lLoginID=unpacker.Get_int64();
		lUniqueID=unpacker.Get_int64();
		uAdventurerID=unpacker.Get_uint32();
		cLevel=unpacker.Get_byte();
		cRank=unpacker.Get_byte();
		uFlag=unpacker.Get_uint32();
		lExp=unpacker.Get_int64();
		uSkills=unpacker.GetArray_uint32();
		uPecuiliarity=unpacker.Get_uint32();
		uFeeling=unpacker.Get_uint16();
		uExplore=unpacker.Get_uint32();
		nSeed=unpacker.Get_int32();
		// The received remaining time is added to the milliseconds since startup, which turns it
		// into a deadline on that clock. For example, receiving 3000 at 12.5 seconds gives 12500 +
		// 3000 = 15500.
		lExploreBackTime=(long)(UnityEngine.Time.realtimeSinceStartup * 1000) + unpacker.Get_int64();
		lSleepTime=(long)(UnityEngine.Time.realtimeSinceStartup * 1000) + unpacker.Get_int64();
		UnpackedIndex = unpacker.Index;
	}
	#region Methods
	/// <summary>
	/// True while the sleep deadline lies after the current startup time in milliseconds. With a
	/// deadline of 15500, it is true at 14000 and false from 15500 on.
	/// </summary>
	public bool IsSleep(){
		return lSleepTime > (long)(UnityEngine.Time.realtimeSinceStartup * 1000);
	}
	
	/// <summary>
	/// Returns the milliseconds left until the explore deadline, or 0 once it has passed. With a
	/// deadline of 15500 and a clock reading of 14000, it returns 1500. At exactly 15500 it returns
	/// 0 through the else branch, and after that 0 through the first branch.
	/// </summary>
	public long GetExploreBackTime(){
		if (lExploreBackTime < (long)(UnityEngine.Time.realtimeSinceStartup * 1000)){
			return 0;
		}else{
			return lExploreBackTime - (long)(UnityEngine.Time.realtimeSinceStartup * 1000);
		}
	}
	#endregion
}
}
}
}
}
}
