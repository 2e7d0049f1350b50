namespace Minonex.WVH {

	/// <summary>
	/// SitePlanInfoList supports the UserManager interface.<br/>
	/// </summary>
	[System.Serializable]
	public class SitePlanInfoList
	{
		/// <summary>
		/// One page of site plans; totalCount is the full number of matches.
		/// </summary>
		public SitePlanInfo[] plans;

		public int totalCount;
	}
}
