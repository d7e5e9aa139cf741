/*
 * Declares message classes that each turn a fixed list of fields into bytes and back, and into a
 * comma-separated text form and back, on top of ProtocolBase or ProtocolToClient. Each constructor
 * stamps the matching ProtocolID. The static Load overloads build a fresh instance and hand either
 * bytes to the inherited Unpack or text to the inherited Parse. DefaultPack and DefaultUnpack
 * optionally put a 32-bit ID before the fields and delegate the fields to PackMembers and
 * UnpackMembers, which first let the base class handle its own members. The field order shared by
 * PackMembers, UnpackMembers, DefaultToString and DefaultParse is the wire and text format, so all
 * four must change together.
 */
using System;
using TELRELIN.Network;
using UnityEngine;



namespace TELRELIN.Network.Protocols.GameClient.GameServer
{
    #region Protocol

    /// <summary>
    /// Carries four long counters of its own. After any base members, its binary body is four
    /// 64-bit values in the order lPoint, lTotalPoint, lFreePoint, lTotalFreePoint, and the text
    /// form uses the same order.
    /// </summary>
    public class M2C_UpdatePoint : ProtocolBase
    {
        public long lPoint;
        public long lTotalPoint;
        public long lFreePoint;
        public long lTotalFreePoint;

        /// <summary>
        /// Setting ID here lets DefaultPack write the right 32-bit tag when packID is true. A
        /// decoded message keeps this value unless DefaultUnpack is told to read the ID from the
        /// bytes.
        /// </summary>
        public M2C_UpdatePoint()
        {
            ID = ProtocolID.M2C_UpdatePoint;
        }

        /// <summary>
        /// Builds a fresh instance, so the constructor's ID and the zeroed fields are in place
        /// before the inherited Unpack reads the bytes.
        /// </summary>
        public static M2C_UpdatePoint Load(byte[] UnpackData)
        {
            M2C_UpdatePoint p = new M2C_UpdatePoint();
            p.Unpack(UnpackData);
            return p;
        }

        /// <summary>
        /// Text counterpart of the byte overload. Whatever Parse reports is not looked at here, so
        /// the caller gets the instance back even if the text did not match.
        /// </summary>
        public static M2C_UpdatePoint Load(string p)
        {
            M2C_UpdatePoint protocol = new M2C_UpdatePoint();
            protocol.Parse(p);
            return protocol;
        }
        
        /// <summary>
        /// Writes the optional ID and then the members into a new packer, and stores the result in
        /// Data. With packID true the buffer starts with ID as an unsigned 32-bit value, so the
        /// reader must pass the same flag to DefaultUnpack or every field is read from the wrong
        /// offset.
        /// </summary>
        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();
            if(packID)
            {
                packer.PackU32((uint)ID);
            }
            
            //default protocol pack here.
            PackMembers(ref packer);
            
            Data = packer.GetBuffer();
        }

        /// <summary>
        /// Base members go first, so this layout extends the parent's. The four counters follow:
        /// for example, lPoint 5 with the rest zero packs as 5, 0, 0, 0 after whatever the base
        /// wrote.
        /// </summary>
        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
     
            packer.Pack_int64(lPoint);
            packer.Pack_int64(lTotalPoint);
            packer.Pack_int64(lFreePoint);
            packer.Pack_int64(lTotalFreePoint);
        }
        
        /// <summary>
        /// Mirror of DefaultPack. The 32-bit ID is read only when unpackID is true, and in that
        /// case it overwrites the constructor's ID with the one found in the bytes.
        /// </summary>
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
           
            if(unpackID)
            {
                ID = (ProtocolID)unpacker.GetU32();
            }
            //default protocol unpack here
            UnpackMembers(ref unpacker);
            
            // UnpackedIndex keeps the unpacker's Index as it stands after the last member was
            // read.
            UnpackedIndex = unpacker.Index;
        }
        
        /// <summary>
        /// Reads in exactly the order PackMembers writes. All four fields share one type, so
        /// swapping two lines would quietly swap values rather than fail.
        /// </summary>
        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            
            lPoint = Unpacker.Get_int64();
            lTotalPoint = Unpacker.Get_int64();
            lFreePoint = Unpacker.Get_int64();
            lTotalFreePoint = Unpacker.Get_int64();
        }
        
        /// <summary>
        /// Each field is written in lower-case hex followed by a comma, with any non-empty base
        /// text wrapped as {base}, in front. For example, an empty base with lPoint 255,
        /// lTotalPoint 16 and the rest 0 gives ff,10,0,0, with a trailing comma.
        /// </summary>
        public override string DefaultToString()
        {
            string result = base.DefaultToString();
            // The braces are added only when the base produced text. DefaultParse relies on this,
            // since it looks for a leading { to decide whether a base block is present.
            if(result != string.Empty)
            {
                result = "{" + result + "},";
            }
            
            //return protocol to string here.
            result += lPoint.ToString("x")+",";
            result += lTotalPoint.ToString("x")+",";
            result += lFreePoint.ToString("x")+",";
            result += lTotalFreePoint.ToString("x")+",";
    
            return result;
        }
        
        /// <summary>
        /// Consumes the text through p by reference, one field at a time. It returns false at the
        /// first field ParseLong rejects; fields parsed before that keep their new values and later
        /// ones are left untouched.
        /// </summary>
        public override bool DefaultParse(ref string p)
        {
            // Empty text counts as success and changes no field, so Load on an empty string yields
            // the values set by the constructor and initialisers.
            if (p == string.Empty)
            {
                return true;
            }

            // A leading { marks the base block written by DefaultToString. The base parses a copy
            // without the brace, and p moves past the first }, left in that copy only when the
            // base succeeds and one is found; otherwise p is left as it was.
            if (p[0] == '{')
            {
                string parent = p.Substring(1);
                if (base.DefaultParse(ref parent))
                {
                    int index = parent.IndexOf("},");
                    if (index >= 0)
                    {
                        p = parent.Substring(index + 2);
                    }
                }
            }

            //parse protocol parameter here.
            if ( ParseLong(ref p, ref lPoint) == false )
            {
                return false;
            }
            
            if ( ParseLong(ref p, ref lTotalPoint) == false )
            {
                return false;
            }
            
            if ( ParseLong(ref p, ref lFreePoint) == false )
            {
                return false;
            }
            
            if ( ParseLong(ref p, ref lTotalFreePoint) == false )
            {
                return false;
            }
            
            return true;
        }
    }

    /// <summary>
    /// Holds the same four counters as M2C_UpdatePoint with lLoginID in front, in both the binary
    /// and text layouts. Reading one class's data as the other would shift every counter by one
    /// field.
    /// </summary>
    public class A2M_UpdatePoint : ProtocolBase
    {
        public long lLoginID;
        public long lPoint;
        public long lTotalPoint;
        public long lFreePoint;
        public long lTotalFreePoint;

        /// <summary>
        /// Stamps A2M_UpdatePoint as the ID that DefaultPack writes when asked to include it.
        /// </summary>
        public A2M_UpdatePoint()
        {
            ID = ProtocolID.A2M_UpdatePoint;
        }

        public static A2M_UpdatePoint Load(byte[] UnpackData)
        {
            A2M_UpdatePoint p = new A2M_UpdatePoint();
            p.Unpack(UnpackData);
            return p;
        }

        /// <summary>
        /// Parses text into a fresh instance, so fields not reached by the text stay zero.
        /// </summary>
        public static A2M_UpdatePoint Load(string p)
        {
            A2M_UpdatePoint protocol = new A2M_UpdatePoint();
            protocol.Parse(p);
            return protocol;
        }
        
        /// <summary>
        /// The packer is local, so each call rebuilds Data from the current field values rather
        /// than appending to an earlier buffer.
        /// </summary>
        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();
            if(packID)
            {
                packer.PackU32((uint)ID);
            }
            
            //default protocol pack here.
            PackMembers(ref packer);
            
            Data = packer.GetBuffer();
        }

        /// <summary>
        /// lLoginID is the first field after the base members, followed by the four counters,
        /// giving five 64-bit values in all.
        /// </summary>
        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
     
            packer.Pack_int64(lLoginID);
            packer.Pack_int64(lPoint);
            packer.Pack_int64(lTotalPoint);
            packer.Pack_int64(lFreePoint);
            packer.Pack_int64(lTotalFreePoint);
        }
        
        /// <summary>
        /// Reads the optional ID and the members from a new unpacker over UnpackData, then records
        /// how far it got in UnpackedIndex.
        /// </summary>
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
           
            if(unpackID)
            {
                ID = (ProtocolID)unpacker.GetU32();
            }
            //default protocol unpack here
            UnpackMembers(ref unpacker);
            
            UnpackedIndex = unpacker.Index;
        }
        
        /// <summary>
        /// The order must match PackMembers exactly: lLoginID first, then the counters in the same
        /// sequence.
        /// </summary>
        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            
            lLoginID = Unpacker.Get_int64();
            lPoint = Unpacker.Get_int64();
            lTotalPoint = Unpacker.Get_int64();
            lFreePoint = Unpacker.Get_int64();
            lTotalFreePoint = Unpacker.Get_int64();
        }
        
        /// <summary>
        /// For example, lLoginID 1 and lPoint 10 with the rest zero gives 1,a,0,0,0, after any base
        /// block.
        /// </summary>
        public override string DefaultToString()
        {
            string result = base.DefaultToString();
            if(result != string.Empty)
            {
                result = "{" + result + "},";
            }
            
            //return protocol to string here.
            result += lLoginID.ToString("x")+",";
            result += lPoint.ToString("x")+",";
            result += lTotalPoint.ToString("x")+",";
            result += lFreePoint.ToString("x")+",";
            result += lTotalFreePoint.ToString("x")+",";
    
            return result;
        }
        
        /// <summary>
        /// Five ParseLong calls run in DefaultToString order. A failure on lLoginID returns false
        /// before any counter is touched.
        /// </summary>
        public override bool DefaultParse(ref string p)
        {
            if (p == string.Empty)
            {
                return true;
            }

            if (p[0] == '{')
            {
                string parent = p.Substring(1);
                if (base.DefaultParse(ref parent))
                {
                    int index = parent.IndexOf("},");
                    if (index >= 0)
                    {
                        p = parent.Substring(index + 2);
                    }
                }
            }

            //parse protocol parameter here.
            if ( ParseLong(ref p, ref lLoginID) == false )
            {
                return false;
            }
            
            if ( ParseLong(ref p, ref lPoint) == false )
            {
                return false;
            }
            
            if ( ParseLong(ref p, ref lTotalPoint) == false )
            {
                return false;
            }
            
            if ( ParseLong(ref p, ref lFreePoint) == false )
            {
                return false;
            }
            
            if ( ParseLong(ref p, ref lTotalFreePoint) == false )
            {
                return false;
            }
            
            return true;
        }
    }
    
    /// <summary>
    /// Single-field message: only lLoginID follows the base members, in both the bytes and the
    /// text.
    /// </summary>
    public class C2M_RequestPoint : ProtocolBase
    {
        public long lLoginID;

        public C2M_RequestPoint()
        {
            ID = ProtocolID.C2M_RequestPoint;
        }

        /// <summary>
        /// Creates the message and lets the inherited Unpack fill lLoginID from the bytes.
        /// </summary>
        public static C2M_RequestPoint Load(byte[] UnpackData)
        {
            C2M_RequestPoint p = new C2M_RequestPoint();
            p.Unpack(UnpackData);
            return p;
        }

        public static C2M_RequestPoint Load(string p)
        {
            C2M_RequestPoint protocol = new C2M_RequestPoint();
            protocol.Parse(p);
            return protocol;
        }
        
        /// <summary>
        /// Same two-step build as the other classes: optional 32-bit ID, then members, with the
        /// finished buffer stored in Data.
        /// </summary>
        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();
            if(packID)
            {
                packer.PackU32((uint)ID);
            }
            
            //default protocol pack here.
            PackMembers(ref packer);
            
            Data = packer.GetBuffer();
        }

        /// <summary>
        /// One 64-bit value after whatever the base class packs.
        /// </summary>
        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
     
            packer.Pack_int64(lLoginID);
        }
        
        /// <summary>
        /// Leaves ID as set by the constructor when unpackID is false. This suits bytes that were
        /// packed without the ID.
        /// </summary>
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
           
            if(unpackID)
            {
                ID = (ProtocolID)unpacker.GetU32();
            }
            //default protocol unpack here
            UnpackMembers(ref unpacker);
            
            UnpackedIndex = unpacker.Index;
        }
        
        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            
            lLoginID = Unpacker.Get_int64();
        }
        
        /// <summary>
        /// For example, lLoginID 4096 with an empty base gives 1000, in the text.
        /// </summary>
        public override string DefaultToString()
        {
            string result = base.DefaultToString();
            if(result != string.Empty)
            {
                result = "{" + result + "},";
            }
            
            //return protocol to string here.
            result += lLoginID.ToString("x")+",";
            
            return result;
        }
        
        /// <summary>
        /// After skipping an optional base block, exactly one ParseLong decides the result.
        /// </summary>
        public override bool DefaultParse(ref string p)
        {
            if (p == string.Empty)
            {
                return true;
            }

            if (p[0] == '{')
            {
                string parent = p.Substring(1);
                if (base.DefaultParse(ref parent))
                {
                    int index = parent.IndexOf("},");
                    if (index >= 0)
                    {
                        p = parent.Substring(index + 2);
                    }
                }
            }

            //parse protocol parameter here.
            if ( ParseLong(ref p, ref lLoginID) == false )
            {
                return false;
            }
            
            return true;
        }
    }
    
    //与游戏服相关Protocol序列化
    public class M2A_Login : ProtocolBase
    {
        /// <summary>
        /// Packed as a single byte, so the value is limited to 0 to 255. The text form writes it in
        /// hex, so 12 appears as c.
        /// </summary>
        public byte cSvrID;
        /// <summary>
        /// Starts as string.Empty rather than null, so a fresh instance already has a string for
        /// Pack_string and for the text form.
        /// </summary>
        public string pIP = string.Empty;
        /// <summary>
        /// Unsigned 16-bit, range 0 to 65535. It is written in hex in the text form, so 8080
        /// appears as 1f90.
        /// </summary>
        public ushort wPort;

        public M2A_Login()
        {
            ID = ProtocolID.M2A_Login;
        }

        /// <summary>
        /// Creates the message with pIP already set to an empty string, then has the inherited
        /// Unpack overwrite the three fields.
        /// </summary>
        public static M2A_Login Load(byte[] UnpackData)
        {
            M2A_Login p = new M2A_Login();
            p.Unpack(UnpackData);
            return p;
        }

        public static M2A_Login Load(string p)
        {
            M2A_Login protocol = new M2A_Login();
            protocol.Parse(p);
            return protocol;
        }
        
        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();
            if(packID)
            {
                packer.PackU32((uint)ID);
            }
            
            //default protocol pack here.
            PackMembers(ref packer);
            
            Data = packer.GetBuffer();
        }

        /// <summary>
        /// The order is byte, string, then 16-bit value. The string sits between the two fixed-size
        /// fields, so where wPort starts when reading depends on how many bytes the string took.
        /// </summary>
        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
     
            packer.Pack_byte(cSvrID);
            packer.Pack_string(pIP);
            packer.Pack_uint16(wPort);
        }
        
        /// <summary>
        /// Builds an unpacker over the given bytes, reads the optional ID, and hands the rest to
        /// UnpackMembers.
        /// </summary>
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
           
            if(unpackID)
            {
                ID = (ProtocolID)unpacker.GetU32();
            }
            //default protocol unpack here
            UnpackMembers(ref unpacker);
            
            UnpackedIndex = unpacker.Index;
        }
        
        /// <summary>
        /// Must read cSvrID, pIP and wPort in the same order and with the same widths that
        /// PackMembers used.
        /// </summary>
        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            
            cSvrID = Unpacker.Get_byte();
            pIP = Unpacker.Get_string();
            wPort = Unpacker.Get_uint16();
        }
        
        /// <summary>
        /// cSvrID and wPort go out in hex, while pIP is appended as-is with no escaping. Each is
        /// followed by a comma.
        /// </summary>
        public override string DefaultToString()
        {
            string result = base.DefaultToString();
            if(result != string.Empty)
            {
                result = "{" + result + "},";
            }
            
            //return protocol to string here.
            result += cSvrID.ToString("x")+",";
            result += pIP+",";
            result += wPort.ToString("x")+",";
    
            return result;
        }
        
        /// <summary>
        /// ParseByte, ParseString and ParseUShort run in that order, matching DefaultToString. A
        /// false from any of them ends parsing with later fields unchanged.
        /// </summary>
        public override bool DefaultParse(ref string p)
        {
            if (p == string.Empty)
            {
                return true;
            }

            if (p[0] == '{')
            {
                string parent = p.Substring(1);
                if (base.DefaultParse(ref parent))
                {
                    int index = parent.IndexOf("},");
                    if (index >= 0)
                    {
                        p = parent.Substring(index + 2);
                    }
                }
            }

            //parse protocol parameter here.
            if ( ParseByte(ref p, ref cSvrID) == false )
            {
                return false;
            }
            
            if ( ParseString(ref p, ref pIP) == false )
            {
                return false;
            }
            
            if ( ParseUShort(ref p, ref wPort) == false )
            {
                return false;
            }
            
            return true;
        }
    }
    
    /// <summary>
    /// Carries the bAck flag and a server byte after the base members.
    /// </summary>
    public class A2M_Login : ProtocolBase
    {
        public bool bAck;
        public byte cServer;

        public A2M_Login()
        {
            ID = ProtocolID.A2M_Login;
        }

        public static A2M_Login Load(byte[] UnpackData)
        {
            A2M_Login p = new A2M_Login();
            p.Unpack(UnpackData);
            return p;
        }

        public static A2M_Login Load(string p)
        {
            A2M_Login protocol = new A2M_Login();
            protocol.Parse(p);
            return protocol;
        }
        
        /// <summary>
        /// Produces Data from bAck and cServer, prefixed by the 32-bit ID only when packID is true.
        /// </summary>
        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();
            if(packID)
            {
                packer.PackU32((uint)ID);
            }
            
            //default protocol pack here.
            PackMembers(ref packer);
            
            Data = packer.GetBuffer();
        }

        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
     
            // Pack_boolean comes before Pack_byte, so UnpackMembers has to read bAck first.
            packer.Pack_boolean(bAck);
            packer.Pack_byte(cServer);
        }
        
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
           
            if(unpackID)
            {
                ID = (ProtocolID)unpacker.GetU32();
            }
            //default protocol unpack here
            UnpackMembers(ref unpacker);
            
            UnpackedIndex = unpacker.Index;
        }
        
        /// <summary>
        /// Reads the flag and then the byte, mirroring PackMembers.
        /// </summary>
        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            
            bAck = Unpacker.Get_boolean();
            cServer = Unpacker.Get_byte();
        }
        
        public override string DefaultToString()
        {
            string result = base.DefaultToString();
            if(result != string.Empty)
            {
                result = "{" + result + "},";
            }
            
            //return protocol to string here.
            result += bAck?"1,":"0,";
            // bAck was written as 1 or 0 just above, and cServer follows in hex. For example, bAck
            // true with cServer 3 gives 1,3, after any base block.
            result += cServer.ToString("x")+",";
    
            return result;
        }
        
        /// <summary>
        /// ParseBool fills bAck and ParseByte fills cServer. Parsing stops at the first one that
        /// fails.
        /// </summary>
        public override bool DefaultParse(ref string p)
        {
            if (p == string.Empty)
            {
                return true;
            }

            if (p[0] == '{')
            {
                string parent = p.Substring(1);
                if (base.DefaultParse(ref parent))
                {
                    int index = parent.IndexOf("},");
                    if (index >= 0)
                    {
                        p = parent.Substring(index + 2);
                    }
                }
            }

            //parse protocol parameter here.
            if ( ParseBool(ref p, ref bAck) == false )
            {
                return false;
            }
            
            if ( ParseByte(ref p, ref cServer) == false )
            {
                return false;
            }
            
            return true;
        }
    }
    
    /// <summary>
    /// Wraps one PlayerDBData as its only member. The nested object is packed, unpacked, printed
    /// and parsed through the same ProtocolBase methods, without an ID of its own.
    /// </summary>
    public class M2A_PlayerDBDataCache : ProtocolBase
    {
        /// <summary>
        /// Initialised to a new instance so packing or printing a fresh message has an object to
        /// work on. UnpackMembers and DefaultParse replace this reference instead of filling the
        /// existing object.
        /// </summary>
        public PlayerDBData playerDBData = new PlayerDBData();

        public M2A_PlayerDBDataCache()
        {
            ID = ProtocolID.M2A_PlayerDBDataCache;
        }

        public static M2A_PlayerDBDataCache Load(byte[] UnpackData)
        {
            M2A_PlayerDBDataCache p = new M2A_PlayerDBDataCache();
            p.Unpack(UnpackData);
            return p;
        }

        public static M2A_PlayerDBDataCache Load(string p)
        {
            M2A_PlayerDBDataCache protocol = new M2A_PlayerDBDataCache();
            protocol.Parse(p);
            return protocol;
        }
        
        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();
            if(packID)
            {
                packer.PackU32((uint)ID);
            }
            
            //default protocol pack here.
            PackMembers(ref packer);
            
            Data = packer.GetBuffer();
        }

        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
     
            // The false flag keeps the nested object's ID out of the bytes. GetProtocolBase in
            // UnpackMembers is called with the same false so it does not try to read one.
            packer.PackProtocolBase(playerDBData, false);
        }
        
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
           
            if(unpackID)
            {
                ID = (ProtocolID)unpacker.GetU32();
            }
            //default protocol unpack here
            UnpackMembers(ref unpacker);
            
            UnpackedIndex = unpacker.Index;
        }
        
        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            
            // Replaces playerDBData with the object GetProtocolBase returns, read from the current
            // position of the shared unpacker.
            playerDBData = Unpacker.GetProtocolBase<PlayerDBData>(false);
        }
        
        /// <summary>
        /// The nested object's own ToString is wrapped in braces and followed by a comma, so it
        /// forms one block in this message's comma list.
        /// </summary>
        public override string DefaultToString()
        {
            string result = base.DefaultToString();
            if(result != string.Empty)
            {
                result = "{" + result + "},";
            }
            
            //return protocol to string here.
            result += "{"+playerDBData.ToString() + "},";
    
            return result;
        }
        
        /// <summary>
        /// ParseProtocol takes an out parameter. By the language rules, playerDBData is reassigned
        /// on every call that reaches it, even one that returns false.
        /// </summary>
        public override bool DefaultParse(ref string p)
        {
            if (p == string.Empty)
            {
                return true;
            }

            if (p[0] == '{')
            {
                string parent = p.Substring(1);
                if (base.DefaultParse(ref parent))
                {
                    int index = parent.IndexOf("},");
                    if (index >= 0)
                    {
                        p = parent.Substring(index + 2);
                    }
                }
            }

            //parse protocol parameter here.
            if ( ParseProtocol(ref p, out playerDBData) == false )
            {
                return false;
            }
            
            return true;
        }
    }
    
    /// <summary>
    /// Three members in fixed order: login_id as a signed 64-bit value, a nested PlayerDBData
    /// without ID, and EndPointID as an unsigned 64-bit value.
    /// </summary>
    public class M2A_DisconnectClient : ProtocolBase
    {
        public long login_id;
        public PlayerDBData playerDBData = new PlayerDBData();
        /// <summary>
        /// Unsigned, so it is packed with Pack_uint64 and printed in hex. The largest value appears
        /// as ffffffffffffffff.
        /// </summary>
        public ulong EndPointID;

        public M2A_DisconnectClient()
        {
            ID = ProtocolID.M2A_DisconnectClient;
        }

        public static M2A_DisconnectClient Load(byte[] UnpackData)
        {
            M2A_DisconnectClient p = new M2A_DisconnectClient();
            p.Unpack(UnpackData);
            return p;
        }

        public static M2A_DisconnectClient Load(string p)
        {
            M2A_DisconnectClient protocol = new M2A_DisconnectClient();
            protocol.Parse(p);
            return protocol;
        }
        
        /// <summary>
        /// Packs login_id, the nested record and EndPointID behind the optional ID, and stores the
        /// result in Data.
        /// </summary>
        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();
            if(packID)
            {
                packer.PackU32((uint)ID);
            }
            
            //default protocol pack here.
            PackMembers(ref packer);
            
            Data = packer.GetBuffer();
        }

        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
     
            // The nested record sits between the two 64-bit fields. When reading, EndPointID comes
            // only after all of the PlayerDBData bytes have been consumed.
            packer.Pack_int64(login_id);
            packer.PackProtocolBase(playerDBData, false);
            packer.Pack_uint64(EndPointID);
        }
        
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
           
            if(unpackID)
            {
                ID = (ProtocolID)unpacker.GetU32();
            }
            //default protocol unpack here
            UnpackMembers(ref unpacker);
            
            UnpackedIndex = unpacker.Index;
        }
        
        /// <summary>
        /// The order must match PackMembers: signed id, nested record read without ID, then the
        /// unsigned id.
        /// </summary>
        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            
            login_id = Unpacker.Get_int64();
            playerDBData = Unpacker.GetProtocolBase<PlayerDBData>(false);
            EndPointID = Unpacker.Get_uint64();
        }
        
        public override string DefaultToString()
        {
            string result = base.DefaultToString();
            if(result != string.Empty)
            {
                result = "{" + result + "},";
            }
            
            //return protocol to string here.
            result += login_id.ToString("x")+",";
            // The nested text is wrapped as a {…}, block between login_id and EndPointID.
            result += "{"+playerDBData.ToString() + "},";
            result += EndPointID.ToString("x")+",";
    
            return result;
        }
        
        /// <summary>
        /// Stops at the first failing step. If ParseProtocol fails, playerDBData has already been
        /// reassigned through out, while EndPointID keeps its old value.
        /// </summary>
        public override bool DefaultParse(ref string p)
        {
            if (p == string.Empty)
            {
                return true;
            }

            if (p[0] == '{')
            {
                string parent = p.Substring(1);
                if (base.DefaultParse(ref parent))
                {
                    int index = parent.IndexOf("},");
                    if (index >= 0)
                    {
                        p = parent.Substring(index + 2);
                    }
                }
            }

            //parse protocol parameter here.
            if ( ParseLong(ref p, ref login_id) == false )
            {
                return false;
            }
            
            if ( ParseProtocol(ref p, out playerDBData) == false )
            {
                return false;
            }
            
            if ( ParseULong(ref p, ref EndPointID) == false )
            {
                return false;
            }
            
            return true;
        }
    }
    
    /// <summary>
    /// Carries pReceiver and lLoginID, string first, in both the binary and text layouts.
    /// </summary>
    public class M2A_CheckReceiver : ProtocolBase
    {
        /// <summary>
        /// Starts as an empty string, so a fresh message packs and prints an empty receiver rather
        /// than needing a value first.
        /// </summary>
        public string pReceiver = string.Empty;
        public long lLoginID;

        public M2A_CheckReceiver()
        {
            ID = ProtocolID.M2A_CheckReceiver;
        }

        public static M2A_CheckReceiver Load(byte[] UnpackData)
        {
            M2A_CheckReceiver p = new M2A_CheckReceiver();
            p.Unpack(UnpackData);
            return p;
        }

        public static M2A_CheckReceiver Load(string p)
        {
            M2A_CheckReceiver protocol = new M2A_CheckReceiver();
            protocol.Parse(p);
            return protocol;
        }
        
        /// <summary>
        /// Same optional-ID-then-members build as the other messages, ending with Data set to the
        /// packer's buffer.
        /// </summary>
        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();
            if(packID)
            {
                packer.PackU32((uint)ID);
            }
            
            //default protocol pack here.
            PackMembers(ref packer);
            
            Data = packer.GetBuffer();
        }

        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
     
            // The string goes first and the 64-bit value second. UnpackMembers reads them back in
            // this order.
            packer.Pack_string(pReceiver);
            packer.Pack_int64(lLoginID);
        }
        
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
           
            if(unpackID)
            {
                ID = (ProtocolID)unpacker.GetU32();
            }
            //default protocol unpack here
            UnpackMembers(ref unpacker);
            
            UnpackedIndex = unpacker.Index;
        }
        
        /// <summary>
        /// Reads pReceiver with Get_string, then lLoginID, after the base members.
        /// </summary>
        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            
            pReceiver = Unpacker.Get_string();
            lLoginID = Unpacker.Get_int64();
        }
        
        public override string DefaultToString()
        {
            string result = base.DefaultToString();
            if(result != string.Empty)
            {
                result = "{" + result + "},";
            }
            
            //return protocol to string here.
            result += pReceiver+",";
            // pReceiver has just been appended as plain text, and lLoginID is the hex field after
            // it. For example, pReceiver abc with lLoginID 31 gives abc,1f,.
            result += lLoginID.ToString("x")+",";
    
            return result;
        }
        
        /// <summary>
        /// ParseString, then ParseLong. If the string fails, false is returned and lLoginID is not
        /// touched.
        /// </summary>
        public override bool DefaultParse(ref string p)
        {
            if (p == string.Empty)
            {
                return true;
            }

            if (p[0] == '{')
            {
                string parent = p.Substring(1);
                if (base.DefaultParse(ref parent))
                {
                    int index = parent.IndexOf("},");
                    if (index >= 0)
                    {
                        p = parent.Substring(index + 2);
                    }
                }
            }

            //parse protocol parameter here.
            if ( ParseString(ref p, ref pReceiver) == false )
            {
                return false;
            }
            
            if ( ParseLong(ref p, ref lLoginID) == false )
            {
                return false;
            }
            
            return true;
        }
    }
    
    /// <summary>
    /// Derives from ProtocolToClient instead of ProtocolBase. The base calls in PackMembers,
    /// UnpackMembers, DefaultToString and DefaultParse therefore go through that class before
    /// bExist is handled.
    /// </summary>
    public class A2M_CheckReceiver : ProtocolToClient
    {
        public bool bExist;

        public A2M_CheckReceiver()
        {
            ID = ProtocolID.A2M_CheckReceiver;
        }

        /// <summary>
        /// Builds the message and hands the bytes to the inherited Unpack, which is declared above
        /// this class.
        /// </summary>
        public static A2M_CheckReceiver Load(byte[] UnpackData)
        {
            A2M_CheckReceiver p = new A2M_CheckReceiver();
            p.Unpack(UnpackData);
            return p;
        }

        public static A2M_CheckReceiver Load(string p)
        {
            A2M_CheckReceiver protocol = new A2M_CheckReceiver();
            protocol.Parse(p);
            return protocol;
        }
        
        /// <summary>
        /// Writes the optional ID, then the ProtocolToClient members and bExist, into a new buffer
        /// held in Data.
        /// </summary>
        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();
            if(packID)
            {
                packer.PackU32((uint)ID);
            }
            
            //default protocol pack here.
            PackMembers(ref packer);
            
            Data = packer.GetBuffer();
        }

        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
     
            // One boolean follows whatever ProtocolToClient writes.
            packer.Pack_boolean(bExist);
        }
        
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
           
            if(unpackID)
            {
                ID = (ProtocolID)unpacker.GetU32();
            }
            //default protocol unpack here
            UnpackMembers(ref unpacker);
            
            UnpackedIndex = unpacker.Index;
        }
        
        /// <summary>
        /// Base members first, then the boolean, matching PackMembers.
        /// </summary>
        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            
            bExist = Unpacker.Get_boolean();
        }
        
        /// <summary>
        /// bExist is written as 1 or 0, not as True or False. DefaultParse reads it back with
        /// ParseBool.
        /// </summary>
        public override string DefaultToString()
        {
            string result = base.DefaultToString();
            if(result != string.Empty)
            {
                result = "{" + result + "},";
            }
            
            //return protocol to string here.
            result += bExist?"1,":"0,";
    
            return result;
        }
        
        /// <summary>
        /// After skipping an optional base block, one ParseBool decides whether the text was
        /// accepted.
        /// </summary>
        public override bool DefaultParse(ref string p)
        {
            if (p == string.Empty)
            {
                return true;
            }

            if (p[0] == '{')
            {
                string parent = p.Substring(1);
                if (base.DefaultParse(ref parent))
                {
                    int index = parent.IndexOf("},");
                    if (index >= 0)
                    {
                        p = parent.Substring(index + 2);
                    }
                }
            }

            //parse protocol parameter here.
            if ( ParseBool(ref p, ref bExist) == false )
            {
                return false;
            }
            
            return true;
        }
    }
    
    /// <summary>
    /// Same layout as M2A_CheckReceiver, a string then lLoginID, under its own ProtocolID, so the
    /// two can only be told apart by the ID.
    /// </summary>
    public class M2A_CheckReceiverEx : ProtocolBase
    {
        /// <summary>
        /// Starts as string.Empty so it has a string value before any unpack or parse.
        /// </summary>
        public string pTalkToName = string.Empty;
        public long lLoginID;

        public M2A_CheckReceiverEx()
        {
            ID = ProtocolID.M2A_CheckReceiverEx;
        }

        public static M2A_CheckReceiverEx Load(byte[] UnpackData)
        {
            M2A_CheckReceiverEx p = new M2A_CheckReceiverEx();
            p.Unpack(UnpackData);
            return p;
        }

        public static M2A_CheckReceiverEx Load(string p)
        {
            M2A_CheckReceiverEx protocol = new M2A_CheckReceiverEx();
            protocol.Parse(p);
            return protocol;
        }
        
        /// <summary>
        /// Packs the ID only on request, then the name and the 64-bit id, and stores the result in
        /// Data.
        /// </summary>
        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();
            if(packID)
            {
                packer.PackU32((uint)ID);
            }
            
            //default protocol pack here.
            PackMembers(ref packer);
            
            Data = packer.GetBuffer();
        }

        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
     
            // The string comes before the 64-bit value. This order is shared with UnpackMembers,
            // DefaultToString and DefaultParse.
            packer.Pack_string(pTalkToName);
            packer.Pack_int64(lLoginID);
        }
        
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
           
            if(unpackID)
            {
                ID = (ProtocolID)unpacker.GetU32();
            }
            //default protocol unpack here
            UnpackMembers(ref unpacker);
            
            UnpackedIndex = unpacker.Index;
        }
        
        /// <summary>
        /// Reads pTalkToName, then lLoginID, after the base members.
        /// </summary>
        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            
            pTalkToName = Unpacker.Get_string();
            lLoginID = Unpacker.Get_int64();
        }
        
        /// <summary>
        /// pTalkToName is appended unchanged and lLoginID in hex, each followed by a comma.
        /// </summary>
        public override string DefaultToString()
        {
            string result = base.DefaultToString();
            if(result != string.Empty)
            {
                result = "{" + result + "},";
            }
            
            //return protocol to string here.
            result += pTalkToName+",";
            result += lLoginID.ToString("x")+",";
    
            return result;
        }
        
        /// <summary>
        /// ParseString fills pTalkToName and ParseLong fills lLoginID, stopping at the first
        /// failure.
        /// </summary>
        public override bool DefaultParse(ref string p)
        {
            if (p == string.Empty)
            {
                return true;
            }

            if (p[0] == '{')
            {
                string parent = p.Substring(1);
                if (base.DefaultParse(ref parent))
                {
                    int index = parent.IndexOf("},");
                    if (index >= 0)
                    {
                        p = parent.Substring(index + 2);
                    }
                }
            }

            //parse protocol parameter here.
            if ( ParseString(ref p, ref pTalkToName) == false )
            {
                return false;
            }
            
            if ( ParseLong(ref p, ref lLoginID) == false )
            {
                return false;
            }
            
            return true;
        }
    }
    
    /// <summary>
    /// Based on ProtocolToClient, like A2M_CheckReceiver, with one boolean bOnline. The bytes of
    /// the two classes differ only in the ID when packID is true.
    /// </summary>
    public class A2M_CheckReceiverEx : ProtocolToClient
    {
        public bool bOnline;

        public A2M_CheckReceiverEx()
        {
            ID = ProtocolID.A2M_CheckReceiverEx;
        }

        public static A2M_CheckReceiverEx Load(byte[] UnpackData)
        {
            A2M_CheckReceiverEx p = new A2M_CheckReceiverEx();
            p.Unpack(UnpackData);
            return p;
        }

        public static A2M_CheckReceiverEx Load(string p)
        {
            A2M_CheckReceiverEx protocol = new A2M_CheckReceiverEx();
            protocol.Parse(p);
            return protocol;
        }
        
        /// <summary>
        /// Data ends up holding the optional ID, the ProtocolToClient members and bOnline, in that
        /// order.
        /// </summary>
        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();
            if(packID)
            {
                packer.PackU32((uint)ID);
            }
            
            //default protocol pack here.
            PackMembers(ref packer);
            
            Data = packer.GetBuffer();
        }

        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
     
            // Single boolean after the base members.
            packer.Pack_boolean(bOnline);
        }
        
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
           
            if(unpackID)
            {
                ID = (ProtocolID)unpacker.GetU32();
            }
            //default protocol unpack here
            UnpackMembers(ref unpacker);
            
            UnpackedIndex = unpacker.Index;
        }
        
        /// <summary>
        /// Reads bOnline after the base members, mirroring PackMembers.
        /// </summary>
        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            
            bOnline = Unpacker.Get_boolean();
        }
        
        /// <summary>
        /// bOnline is printed as 1 or 0 after any {base}, block.
        /// </summary>
        public override string DefaultToString()
        {
            string result = base.DefaultToString();
            if(result != string.Empty)
            {
                result = "{" + result + "},";
            }
            
            //return protocol to string here.
            result += bOnline?"1,":"0,";
    
            return result;
        }
        
        /// <summary>
        /// Returns the result of ParseBool for bOnline once the optional base block has been
        /// skipped.
        /// </summary>
        public override bool DefaultParse(ref string p)
        {
            if (p == string.Empty)
            {
                return true;
            }

            if (p[0] == '{')
            {
                string parent = p.Substring(1);
                if (base.DefaultParse(ref parent))
                {
                    int index = parent.IndexOf("},");
                    if (index >= 0)
                    {
                        p = parent.Substring(index + 2);
                    }
                }
            }

            //parse protocol parameter here.
            if ( ParseBool(ref p, ref bOnline) == false )
            {
                return false;
            }
            
            return true;
        }
    }
    
    /// <summary>
    /// Holds only EndPointID after the ProtocolToClient members. Unlike M2A_DisconnectClient, it
    /// carries no login id or PlayerDBData.
    /// </summary>
    public class A2M_DisconnectClient : ProtocolToClient
    {
        public ulong EndPointID;

        public A2M_DisconnectClient()
        {
            ID = ProtocolID.A2M_DisconnectClient;
        }

        public static A2M_DisconnectClient Load(byte[] UnpackData)
        {
            A2M_DisconnectClient p = new A2M_DisconnectClient();
            p.Unpack(UnpackData);
            return p;
        }

        public static A2M_DisconnectClient Load(string p)
        {
            A2M_DisconnectClient protocol = new A2M_DisconnectClient();
            protocol.Parse(p);
            return protocol;
        }
        
        /// <summary>
        /// Writes the optional 32-bit ID and the members into a fresh packer, then stores its
        /// buffer in Data.
        /// </summary>
        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();
            if(packID)
            {
                packer.PackU32((uint)ID);
            }
            
            //default protocol pack here.
            PackMembers(ref packer);
            
            Data = packer.GetBuffer();
        }

        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
     
            // Unsigned 64-bit, matching Get_uint64 in UnpackMembers.
            packer.Pack_uint64(EndPointID);
        }
        
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
           
            if(unpackID)
            {
                ID = (ProtocolID)unpacker.GetU32();
            }
            //default protocol unpack here
            UnpackMembers(ref unpacker);
            
            UnpackedIndex = unpacker.Index;
        }
        
        /// <summary>
        /// Reads EndPointID after the base members.
        /// </summary>
        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            
            EndPointID = Unpacker.Get_uint64();
        }
        
        /// <summary>
        /// For example, EndPointID 48879 gives beef, after any base block.
        /// </summary>
        public override string DefaultToString()
        {
            string result = base.DefaultToString();
            if(result != string.Empty)
            {
                result = "{" + result + "},";
            }
            
            //return protocol to string here.
            result += EndPointID.ToString("x")+",";
    
            return result;
        }
        
        /// <summary>
        /// ParseULong fills EndPointID and decides the result.
        /// </summary>
        public override bool DefaultParse(ref string p)
        {
            if (p == string.Empty)
            {
                return true;
            }

            if (p[0] == '{')
            {
                string parent = p.Substring(1);
                if (base.DefaultParse(ref parent))
                {
                    int index = parent.IndexOf("},");
                    if (index >= 0)
                    {
                        p = parent.Substring(index + 2);
                    }
                }
            }

            //parse protocol parameter here.
            if ( ParseULong(ref p, ref EndPointID) == false )
            {
                return false;
            }
            
            return true;
        }
    }
    
    /// <summary>
    /// Carries a numeric uNoteID and a list of string parameters after the ProtocolToClient
    /// members.
    /// </summary>
    public class A2M_Note : ProtocolToClient
    {
        /// <summary>
        /// Packed and read as an unsigned 32-bit value and printed in hex.
        /// </summary>
        public uint uNoteID;
        /// <summary>
        /// Starts as an empty array, not null, so a fresh note packs and prints with zero
        /// parameters. UnpackMembers and DefaultParse replace the array rather than filling it.
        /// </summary>
        public string[] Params = new string[0];

        public A2M_Note()
        {
            ID = ProtocolID.A2M_Note;
        }

        public static A2M_Note Load(byte[] UnpackData)
        {
            A2M_Note p = new A2M_Note();
            p.Unpack(UnpackData);
            return p;
        }

        public static A2M_Note Load(string p)
        {
            A2M_Note protocol = new A2M_Note();
            protocol.Parse(p);
            return protocol;
        }
        
        /// <summary>
        /// Same build as the other messages: optional ID, then members, with Data set to the
        /// finished buffer.
        /// </summary>
        public override void DefaultPack(bool packID)
        {
            BinaryPacker packer = new BinaryPacker();
            if(packID)
            {
                packer.PackU32((uint)ID);
            }
            
            //default protocol pack here.
            PackMembers(ref packer);
            
            Data = packer.GetBuffer();
        }

        public override void PackMembers(ref BinaryPacker packer)
        {
            base.PackMembers(ref packer);
     
            packer.Pack_uint32(uNoteID);
            // PackArray writes the whole Params array after uNoteID. GetArray_string in
            // UnpackMembers reads it back from the same position.
            packer.PackArray(Params);
        }
        
        public override void DefaultUnpack(byte[] UnpackData, bool unpackID)
        {
            BinaryUnpacker unpacker = new BinaryUnpacker(UnpackData);
           
            if(unpackID)
            {
                ID = (ProtocolID)unpacker.GetU32();
            }
            //default protocol unpack here
            UnpackMembers(ref unpacker);
            
            UnpackedIndex = unpacker.Index;
        }
        
        /// <summary>
        /// uNoteID must be read before the array, since PackMembers wrote it first.
        /// </summary>
        public override void UnpackMembers(ref BinaryUnpacker Unpacker)
        {
            base.UnpackMembers(ref Unpacker);
            
            uNoteID = Unpacker.Get_uint32();
            Params = Unpacker.GetArray_string();
        }
        
        public override string DefaultToString()
        {
            string result = base.DefaultToString();
            if(result != string.Empty)
            {
                result = "{" + result + "},";
            }
            
            //return protocol to string here.
            result += uNoteID.ToString("x")+",";
            // ArrayToString builds the text for Params, and a comma closes it like any other
            // field.
            result += ArrayToString(Params)+",";
    
            return result;
        }
        
        /// <summary>
        /// ParseUInt runs first. If it fails, false is returned and Params keeps its old array.
        /// </summary>
        public override bool DefaultParse(ref string p)
        {
            if (p == string.Empty)
            {
                return true;
            }

            if (p[0] == '{')
            {
                string parent = p.Substring(1);
                if (base.DefaultParse(ref parent))
                {
                    int index = parent.IndexOf("},");
                    if (index >= 0)
                    {
                        p = parent.Substring(index + 2);
                    }
                }
            }

            //parse protocol parameter here.
            if ( ParseUInt(ref p, ref uNoteID) == false )
            {
                return false;
            }
            
            // ParseArray uses out, so Params is reassigned whenever this call is reached, even
            // when it returns false.
            if ( ParseArray(ref p, out Params) == false )
            {
                return false;
            }
            
            return true;
        }
    }

    #endregion
    
}
