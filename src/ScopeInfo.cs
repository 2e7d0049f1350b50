namespace Minonex.WVH
{
	using Minonex.Lib.WVH;

	/// <summary>
	/// <br/> File Name: ScopeInfo.cs
	/// <br/> 
	/// <br/> Version: 2.0
	/// <br/> Date: June 4, 2002
	/// <br/> 
	/// <br/> Overview: This class Represents the Scope Ifomation.
	/// <br/>
	/// <br/>
	/// </summary>
	[System.Serializable]
	public class ScopeInfo
	{
		/// <summary>
		/// Wraps one scope; validation recurses into it.
		/// </summary>
		[RecurseValidateAttribute]
		public ScopeData scope;
		
		public ScopeInfo()
		{
			scope = new ScopeData();
		}

		public ScopeInfo(ScopeData data)
		{
			this.scope = data;
		}
		
		public Data Data
		{
			get
			{
				return this.scope;
			}
		}
		
		/// <summary>
		/// Returns array of ScopeInfo objects for the array of ScopeData objects given to it.
		/// </summary>
		/// <param name="scopeArray">An array of scope data.</param>
		public static ScopeInfo[] GetScopeInfoArray(ScopeData[] scopeArray)
		{
			// The ScopeData objects are shared, not copied; a null array throws.
			ScopeInfo[] infoArray = new ScopeInfo[scopeArray.Length];
			for(int k = 0; k < scopeArray.Length; k++)
			{
				infoArray[k] = new ScopeInfo(scopeArray[k]);
			}
			return infoArray;
		}
	}
}
