using System;

namespace Minonex.Lib.WVH
{
	/// <summary>The search criteria handed to the engine's list calls.</summary>
	[Serializable]
	public class SearchObject {}
}
