/*
 * Bundles quotas, a resource count starting at zero and a quota group into one serializable
 * request.
 */
using System;
using System.Xml.Serialization;
using errList = System.Collections.ArrayList;
using System.Collections;

namespace Minonex.ResourceManager
{
	[Serializable()]
	public class QuotaRequest
	{
		public QuotaData[] quotas;
		public int 		  numResources = 0;
		public QuotaGroupData quotaGroup;
	}
}
