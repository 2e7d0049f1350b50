namespace Minonex.WVH
{
	using Minonex.Lib.WVH;

	/// <summary>
	/// ScopeInfoList wraps an array of ScopeInfo objects together with a total count.
	/// </summary>
	[System.Serializable]
	public class ScopeInfoList
	{
		/// <summary>
		/// One page of scopes; totalCount is the full number of matches.
		/// </summary>
		[RecurseValidateAttribute]
		public ScopeInfo[] list;
		public int totalCount;
	}
}
