using System;

namespace Minonex.Lib.Backend
{
	/// <summary>Names the class that implements the interface it marks.</summary>
	[AttributeUsage(AttributeTargets.Interface)]
	public class MapBaseClassAttribute : Attribute
	{
		public Type type;

		public MapBaseClassAttribute(Type type)
		{
			this.type = type;
		}
	}
}
