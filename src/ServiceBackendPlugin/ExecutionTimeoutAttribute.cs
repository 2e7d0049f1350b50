/*
 * Attaches a timeout to a method, either as a millisecond count or as an ExecutionTimeoutType
 * value cast to int; one method may carry several.
 */
using System;

namespace Minonex.WVH.ServiceBackendPlugin
{
	[AttributeUsage(AttributeTargets.Method, AllowMultiple=true, Inherited=true)]
	public class ExecutionTimeoutAttribute : ConfigAttribute {
		int timeout;
		public ExecutionTimeoutAttribute(int ms) {
			timeout = ms;
		}
		public ExecutionTimeoutAttribute(ExecutionTimeoutType t) {
			timeout = (int)t;
		}
		public int Timeout {
			get { return timeout; }
		}
	}
}
