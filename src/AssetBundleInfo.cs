/*
 * Holds one asset bundle's record: version, file name, size, CRC and a Unity WWW handle. Parse
 * builds it from one line already split into fields, and ToString writes those fields back
 * tab-separated in the same order.
 */
using System;
using System.Security.Cryptography;

namespace TELRELIN
{
	public class AssetBundleInfo
	{
		private string version;
		private string filename;
		private int size;
		private uint crc;
		private UnityEngine.WWW link;
		
		private int versionnum;
		
		public AssetBundleInfo ()
		{
		}
		
		public UnityEngine.WWW Link{
			set{
				link = value;
			}
			get{
				return link;
			}
		}
		
		public string Version{
			set{
				this.version = value;
				// Dots are dropped and the remaining digits are read as one number, so "1.0.2.0.3"
				// gives 10203; any other non-digit text makes int.Parse throw.
				versionnum = int.Parse (value.Replace (".", string.Empty));
			}
			
			get{
				return version;
			}
		}
		
		public int VersionNum{
			set{
				versionnum = value;
				// Rebuilds five dotted parts, one per decimal digit: 10203 gives "1.0.2.0.3", and
				// the first part takes every digit above the last four.
				version = ((int)(versionnum / 10000)).ToString () + ".";
				long rest = versionnum % 10000;
				version += (rest / 1000).ToString () + ".";
				rest = versionnum % 1000;
				version += (rest / 100).ToString () + ".";
				rest = versionnum % 100;
				version += (rest / 10).ToString () + ".";
				version += (rest % 10).ToString ();
			}
			
			get{
				return versionnum;
			}
			
		}
		
		public string Filename{
			set{
				this.filename = value;
			}
			
			get{
				return filename;
			}
		}
		
		public int Size{
			set{
				this.size = value;
			}
			
			get{
				return size;
			}
		}
		
		public uint CRC{
			set{
				this.crc = value;
			}
			
			get{
				return crc;
			}
		}
		
		public override string ToString ()
		{
			// The CRC is printed as eight lowercase hex digits, the form Parse reads back with
			// HexNumber.
			return string.Format ("{0}\t{1}\t{2}\t{3:x8}", version, filename, size, crc);
		}
		
		public static AssetBundleInfo Parse (string[] subs)
		{
			// Lines with fewer than four fields, or whose first field starts with "//", give null.
			if (subs.Length < 4 || subs [0].StartsWith ("//"))
				return null;
			
			var a = new AssetBundleInfo
			{
				Version = subs[0],
				Filename = subs[1],
				Size = int.Parse (subs [2]),
				CRC = uint.Parse (subs [3], System.Globalization.NumberStyles.HexNumber)
			};			
			return a;
		}
	}
}
