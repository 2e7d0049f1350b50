/*
 * Pairs one resource with its quota array; the constructor stores both references without null
 * checks.
 */
using System;
using System.Xml.Serialization;

namespace Minonex.ResourceManager
{
	[Serializable()]
		public class ResourceNQuotas
	{
		public ResourceData resource;
		public QuotaData[] quotas;

		public ResourceNQuotas(ResourceData resource, QuotaData[] quotas)
		{
			this.resource = resource;
			this.quotas = quotas;
		}
	}
}
