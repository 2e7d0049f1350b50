/*
 * Holds one license's details as a serialisable bag of properties, most of which read and write a
 * single private field with no checks or conversion. Dates, counts and days remaining are strings,
 * so any parsing or comparison falls to the code that reads them. Unset strings read as empty
 * rather than null, and numbers read as zero, except GracePeriodTime, which starts at -1;
 * PhaseTable and ResponseData start null. No property reads another, so they can be set in any
 * order, and pairs such as ActivationDate and LicenseActivationDate are stored independently.
 */
using System;
using System.Collections;

namespace Minonex.WVH
{
	#region OBJECT LEVEL COMMENTS
	/// <summary>
	/// This class holds a generic license for any ELS product interface.
	/// Holds following properties:
	/// - Master License Key
	/// - MAC Address
	/// - IP Address
	/// - Product Version
	/// - Order ID
	/// - Date of Sale
	/// - Expiry Date
	/// - License Type is either Permanent/Time Limited
	///	- Operating System
	///	- Host Name
	///	- FQDN
	///	- Product Status - Running/Stopped
	///	- Domain Count
	///	- Activation Date
	///	- Days Remaining
	///	- License File
	///	- Session Key
	///	- ELS Version
	///	- Client Data
	///	- Encryption Time
	///	- Callhome Method - HTTP/TCP
	///	- License Signature
	///
	/// Apart from the above mentioned license properties this class references the 
	/// Resource Based Architecture Phase Table.
	/// </summary>
	#endregion OBJECT LEVEL COMMENTS

	[Serializable]
	public class License
	{
		#region Class Level Variables
		/// <summary>
		/// Defaults to 0, so a ResponseCode read before any assignment looks the same as an
		/// explicit 0.
		/// </summary>
		private int responseCode;
		/// <summary>
		/// Starting each string at string.Empty makes the getters return "" until set; a setter can
		/// still store null.
		/// </summary>
		private string masterLicenseKey = string.Empty;
		private string macAddress = string.Empty;
		private string ipAddress = string.Empty;
		private string productVersion = string.Empty;
		private string orderId = string.Empty;
		private string dateOfSale = string.Empty;
		private string expiryDate = string.Empty;
		private string operatingSystem = string.Empty;
		private string hostName = string.Empty;
		private string fqdn = string.Empty;
		private string productStatus = string.Empty;
		private string domainCount = string.Empty;
		private string activationDate = string.Empty;
		private string daysRemaining = string.Empty;
		private string licenseFile = string.Empty;
		private int gracePeriod = 0;
		private string sessionKey = string.Empty;
		private string clientData = string.Empty;
		private int encryptionTime = 0;
		private string callhomeMethod = string.Empty;
		/// <summary>
		/// Typed as object, so readers must cast to whatever type the writer stored.
		/// </summary>
		private object responseData = null;
		private string licenseSignature = string.Empty;
		/// <summary>
		/// Left null and never created here, so PhaseTable must be given a Hashtable before entries
		/// are added through it.
		/// </summary>
		private Hashtable phaseTable = null;
		private string product = string.Empty;
		private string licenseType = string.Empty;
		private bool isCountCall = false;
		private bool isExpired = false;
		private bool isCallTime = false;
		private bool isGracePeriod = false;
		private bool gracePeriodTimeOver = false;
		/// <summary>
		/// The only numeric field not starting at 0, so an unset value can be told apart from a set
		/// time of 0.
		/// </summary>
		private int gracePeriodTime = -1;
		
		private int slotValue = 0;
		private string responseMessage = string.Empty;
		private string licenseActivationDate = string.Empty;
		private string licenseExpiryDate = string.Empty;
		private int expiryDays = 0;
		private string elsVersion = string.Empty;
		private string failedTime = string.Empty;
		private string osVersion = string.Empty;
		private string actualDomainCount = string.Empty;
		#endregion Class Level Variables

		#region Constructors
		/// <summary>
		///  Default Constructor
		/// </summary>
		public License()
		{
		}
		#endregion Constructors

		#region Public Properties
		public string MasterLicenseKey
		{
			get
			{
				return masterLicenseKey;
			}
			set
			{
				masterLicenseKey = value;
			}
		}

		public string MACAddress
		{
			get
			{
				return macAddress;
			}
			set
			{
				macAddress = value;
			}
		}

		public string IPAddress
		{
			get
			{
				return ipAddress;
			}
			set
			{
				ipAddress = value;
			}
		}

		public string ProductVersion
		{
			get
			{
				return productVersion;
			}
			set
			{
				productVersion = value;
			}
		}

		public string OrderId
		{
			get
			{
				return orderId;
			}
			set
			{
				orderId = value;
			}
		}

		public string DateOfSale
		{
			get
			{
				return dateOfSale;
			}
			set
			{
				dateOfSale = value;
			}
		}

		public string ExpiryDate
		{
			get
			{
				return expiryDate;
			}
			set
			{
				expiryDate = value;
			}
		}

		public int GracePeriod
		{
			get
			{
				return gracePeriod;
			}
			set
			{
				gracePeriod = value;
			}
		}

		public string OperatingSystem
		{
			get
			{
				return operatingSystem;
			}
			set
			{
				operatingSystem = value;
			}
		}

		public string HostName
		{
			get
			{
				return hostName;
			}
			set
			{
				hostName = value;
			}
		}

		public string FQDN
		{
			get
			{
				return fqdn;
			}
			set
			{
				fqdn = value;
			}
		}

		public string ProductStatus
		{
			get
			{
				return productStatus;
			}
			set
			{
				productStatus = value;
			}
		}

		/// <summary>
		/// A string, so "10" and "010" count as different values, and numeric checks need the
		/// caller to parse.
		/// </summary>
		public string DomainCount
		{
			get
			{
				return domainCount;
			}
			set
			{
				domainCount = value;
			}
		}

		public string ActivationDate
		{
			get
			{
				return activationDate;
			}
			set
			{
				activationDate = value;
			}
		}

		public string DaysRemaining
		{
			get
			{
				return daysRemaining;
			}
			set
			{
				daysRemaining = value;
			}
		}

		public string LicenseFile
		{
			get
			{
				return licenseFile;
			}
			set
			{
				licenseFile = value;
			}
		}

		public string SessionKey
		{
			get
			{
				return sessionKey;
			}
			set
			{
				sessionKey = value;
			}
		}

		public string ClientData
		{
			get
			{
				return clientData;
			}
			set
			{
				clientData = value;
			}
		}

		/// <summary>
		/// An int, unlike the string fields around it; it starts at 0.
		/// </summary>
		public int EncryptionTime
		{
			get
			{
				return encryptionTime;
			}
			set
			{
				encryptionTime = value;
			}
		}

		public string CallhomeMethod
		{
			get
			{
				return callhomeMethod;
			}
			set
			{
				callhomeMethod = value;
			}
		}

		public object ResponseData
		{
			get
			{
				return responseData;
			}
			set
			{
				responseData = value;
			}
		}

		public int ResponseCode
		{
			get
			{
				return responseCode;
			}
			set
			{
				responseCode = value;
			}
		}

		public string LicenseSignature
		{
			get
			{
				return licenseSignature;
			}
			set
			{
				licenseSignature = value;
			}
		}

		/// <summary>
		/// Hands back the stored Hashtable itself, so changes made through the result show up in
		/// this License.
		/// </summary>
		public Hashtable PhaseTable
		{
			get
			{
				return phaseTable;
			}
			set
			{
				phaseTable = value;
			}
		}

		public string Product
		{
			get
			{
				return product;
			}
			set
			{
				product = value;
			}
		}

		public string LicenseType
		{
			get
			{
				return licenseType;
			}
			set
			{
				licenseType = value;
			}
		}

		/// <summary>
		/// Like the other flags, it starts false and changes only when a caller sets it.
		/// </summary>
		public bool IsCountCall
		{
			get
			{
				return isCountCall;
			}
			set
			{
				isCountCall = value;
			}
		}

		/// <summary>
		/// Only a stored flag: nothing here compares ExpiryDate with the clock, so it stays false
		/// until a caller sets it.
		/// </summary>
		public bool IsExpired
		{
			get
			{
				return isExpired;
			}
			set
			{
				isExpired = value;
			}
		}

		public bool IsCallTime
		{
			get
			{
				return isCallTime;
			}
			set
			{
				isCallTime = value;
			}
		}

		/// <summary>
		/// Also just stored; it is not tied to GracePeriod or GracePeriodTime.
		/// </summary>
		public bool IsGracePeriod
		{
			get
			{
				return isGracePeriod;
			}
			set
			{
				isGracePeriod = value;
			}
		}

		/// <summary>
		/// Separate from GracePeriod: the two share no field, so setting one leaves the other as it
		/// was.
		/// </summary>
		public int GracePeriodTime
		{
			get
			{
				return gracePeriodTime;
			}
			set
			{
				gracePeriodTime = value;
			}
		}

		/// <summary>
		/// Public accessor for gracePeriodTimeOver; unlike the other boolean properties, its name
		/// starts in lower case, so callers must spell it that way.
		/// </summary>
		public bool isGracePeriodTimeOver
		{
			get
			{
				return gracePeriodTimeOver;
			}
			set
			{
				gracePeriodTimeOver = value;
			}
		}

		public int SlotValue
		{
			get
			{
				return slotValue;
			}
			set
			{
				slotValue = value;
			}
		}

		public string ResponseMessage
		{
			get
			{
				return responseMessage;
			}
			set
			{
				responseMessage = value;
			}
		}

		/// <summary>
		/// Has its own field, apart from ActivationDate; setting either one does not update the
		/// other.
		/// </summary>
		public string LicenseActivationDate
		{
			get
			{
				return licenseActivationDate;
			}
			set
			{
				licenseActivationDate = value;
			}
		}

		/// <summary>
		/// Likewise independent of ExpiryDate.
		/// </summary>
		public string LicenseExpiryDate
		{
			get
			{
				return licenseExpiryDate;
			}
			set
			{
				licenseExpiryDate = value;
			}
		}

		/// <summary>
		/// An int, while DaysRemaining is a string; nothing here keeps the two in step.
		/// </summary>
		public int ExpiryDays
		{
			get
			{
				return expiryDays;
			}
			set
			{
				expiryDays = value;
			}
		}

		public string ELSVersion
		{
			get
			{
				return "3.0";
			}
			set
			{
				elsVersion = value;
			}
		}

		public string FailedTime
		{
			get
			{
				return failedTime;
			}
			set
			{
				failedTime = value;
			}
		}

		public string OsVersion
		{
			get
			{
				return osVersion;
			}
			set
			{
				osVersion = value;
			}
		}

		/// <summary>
		/// Held apart from DomainCount, so the two can differ.
		/// </summary>
		public string ActualDomainCount
		{
			get
			{
				return actualDomainCount;
			}
			set
			{
				actualDomainCount = value;
			}
		}


		#endregion Public Properties
	}
}
