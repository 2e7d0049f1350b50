namespace Minonex.WVH
{
	using Minonex.Lib.WVH;

	// Summary folder as it is needed to wrap this data in an object.
	/// <summary>
	/// Ip Scopes Summary.
	/// </summary>
	[System.Serializable]
	public class ScopeSummary
	{
		/// <summary>
		/// View-only totals for all scopes together.
		/// </summary>
		[ViewAttribute]
		public int ScopeCount;
		[ViewAttribute]
		public int TotalIPs;
		[ViewAttribute]
		public int Assigned;
		[ViewAttribute]
		public int UnAssigned;
		[ViewAttribute]
		public int Reserved;

		/// <summary>
		/// Instantiates this object with 0 in all the fields.
		/// </summary>
		public ScopeSummary()
		{
			// Fields are set to zero so a summary with no scopes reports zeros.
			ScopeCount = 0;
			TotalIPs = 0;
			Assigned = 0;
			UnAssigned = 0;
			Reserved = 0;
		}
	}
}
