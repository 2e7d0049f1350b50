using System.Diagnostics;

namespace Minonex.Lib
{
	/// <summary>The back end's local log.</summary>
	public class LocalLog
	{
		public static void Error(string message)
		{
			Trace.WriteLine(message, "Error");
		}
	}
}
