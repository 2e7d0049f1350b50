/*
 * Carries license summary values, counts and dates included, as plain strings for callers to
 * parse.
 */
using System;

namespace Minonex.WVH
{
	[Serializable]
	public class LicenseData
	{
		public string Version;
		public string OrganizationCount;
		public string ResellerCount;
		public string UserCount;
		public string ActivationDate;
		public string ExpiryDate;
		public string DaysRemaining;
		public string LicenseFile;
		public string LicenseType;
	}
}
