namespace Minonex.WVH
{
	using System;
	using System.Net;

	/// <summary>
	/// Converts IP addresses between the byte order stored in the database,
	/// the real byte order and the dotted string form.
	/// </summary>
	[System.Serializable]
	public class IPConvert
	{
		/// <summary>
		/// Reverses the byte order of an address read from the database.
		/// </summary>
		public static long DBToRealOrder(long ip)
		{
			// Swaps the four low bytes, e.g. 0x0A000001 becomes 0x0100000A; any bits above 32 are
			// dropped.
			return ((ip & 0xFFL) << 24) | ((ip & 0xFF00L) << 8) | ((ip & 0xFF0000L) >> 8) | ((ip & 0xFF000000L) >> 24);
		}

		/// <summary>
		/// Reverses the byte order of an address to be written to the database.
		/// </summary>
		public static long RealToDBOrder(long ip)
		{
			// The same byte swap, so applying it twice gives back the original low 32 bits.
			return ((ip & 0xFFL) << 24) | ((ip & 0xFF00L) << 8) | ((ip & 0xFF0000L) >> 8) | ((ip & 0xFF000000L) >> 24);
		}

		/// <summary>
		/// Parses a dotted address string into a long, first byte lowest.
		/// </summary>
		public static long StringToLong(string ip)
		{
			byte[] bytes = IPAddress.Parse(ip).GetAddressBytes();
			return (long)bytes[0]
				+ (long)bytes[1] * 0x100L
				+ (long)bytes[2] * 0x10000L
				+ (long)bytes[3] * 0x1000000L;
		}
	}
}
