using System;
using System.Collections;

namespace Minonex.Lib.WVH
{
	/// <summary>The value store of a plugin's configuration, keyed by setting name.</summary>
	[Serializable]
	public class ConfigMapper : Hashtable {}
}
