namespace Minonex.WVH.ServiceBackendPlugin
{
	/// <summary>
	///     This function is called after the user has selected some IP
	///     address to be manually allocated. This delegate can set up
	///     state in the allocation manager for this event.
	/// </summary>
	public delegate void IPAllocateManual( string subnetMask, string manualIP, string description );


}
