namespace Minonex.WVH
{
	using Minonex.Lib.WVH;


	/// <summary>
	/// Wrapper class to support IPAddress Data info as a collection.
	/// </summary>
	[System.Serializable]
	public class IPAddressDataCollection
	{
		/// <summary>
		/// One page of addresses; totalCount is the full number of matches and is not set by the
		/// constructor.
		/// </summary>
		[RecurseValidateAttribute]
		public IPAddressData[] ipaddresses;

		public int totalCount;
		public IPAddressDataCollection ()
		{
		}
		public IPAddressDataCollection (IPAddressData [] ips)
		{
			ipaddresses = ips;
		}
	}
}
