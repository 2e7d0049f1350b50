/*
 * Groups related records: a quota with its service component and an instance flag, a capacity with
 * its service and quotas, and a resource with its service, quotas and component instances, plus a
 * resource list with a count.
 */
using System;
using Minonex.ResourceManager;
using Minonex.WVH;

namespace Minonex.WVH
{
	[Serializable]
	public class QuotaExtData
	{
		public QuotaData QuotaData;

		public ServiceComponentData ServiceComponent;
		public Boolean IsInstanceQuota;

		public QuotaExtData()
		{
		}
		public QuotaExtData(QuotaData quotaData)
		{
			// Only QuotaData is set; ServiceComponent stays null and IsInstanceQuota stays false.
			this.QuotaData = quotaData;
		}
	}

	[Serializable]
	public class CapacityDetails
	{
		public CapacityData CapacityData;
		public ServiceData Service;

		#region Service Details
		
		public QuotaExtData[] CapacityQuotas;

		#endregion Service Details

		public CapacityDetails()
		{
		}
		public CapacityDetails(CapacityData capData)
		{
			this.CapacityData  =  capData;
		}
	}
	[Serializable]
	public class ResourceDetails
	{

		#region ResourceData
		public ResourceData Resource;
		#endregion ResourceData

		public ServiceData Service;
		public QuotaData[] ServiceQuotas;
		public ServiceComponentInstanceData[] ServiceComponents;

		public ResourceDetails()
		{
		}
	}

	[Serializable]
	public class ResourceDetailsList
	{
		public ResourceDetails[] items;
		public int totalCount;
	}
}
