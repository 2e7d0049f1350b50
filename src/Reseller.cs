/*
 * Declares three ADException-based exception types for reseller add and lookup failures; each
 * passes its reseller string, and for the add error a reason, to the base along with a message
 * looked up through SDPException._.
 */
using System;

namespace Minonex.WVH
{
	//Exceptions added for reseller specific errors
	[Serializable]
	public class ResellerAlreadyExistsException : ADException
	{
		/// <summary>
		/// Forwards the reseller string as the single extra value.
		/// </summary>
		public ResellerAlreadyExistsException(string reseller) 
			: base(message, description, reseller) {}

		public ResellerAlreadyExistsException(string reseller, Exception innerException)
			: base(innerException, message, description, reseller) {}

		public static readonly string message =  SDPException._("MSGID_946");
		public static readonly string description = "";
	}

	[Serializable]
	public class ResellerDoesNotExistException : ADException
	{
		/// <summary>
		/// Same one-value shape as the class above, with its own ID.
		/// </summary>
		public ResellerDoesNotExistException(string reseller) 
			: base(message, description, reseller) {}

		public ResellerDoesNotExistException(string reseller, Exception innerException)
			: base(innerException, message, description, reseller) {}

		public static readonly string message = SDPException._("MSGID_601");
		public static readonly string description = "";
	}

	[Serializable]
	public class AddResellerErrorException : ADException
	{
		/// <summary>
		/// Two strings, reseller then reason: new AddResellerErrorException("r", "why") calls
		/// base(message, description, "r", "why").
		/// </summary>
		public AddResellerErrorException(string reseller, string reason) 
			: base(message, description, reseller, reason) {}

		/// <summary>
		/// The inner exception leads, and reseller and reason keep their order after it.
		/// </summary>
		public AddResellerErrorException(string reseller, string reason, Exception innerException)
			: base(innerException, message, description, reseller, reason) {}

		public static readonly string message =  SDPException._("MSGID_567");
		public static readonly string description = "";
	}

}
