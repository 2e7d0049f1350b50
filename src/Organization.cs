/*
 * Declares the two ADException-based exception types for an organization that already exists or
 * does not exist, each forwarding the organization name and a message looked up once through
 * SDPException._.
 */
using System;

namespace Minonex.WVH
{
	//Exceptions added for organizatoion specific errors
	[Serializable]
	public class OrgAlreadyExistsException : ADException
	{
		/// <summary>
		/// The organization name is the only item passed to the message.
		/// </summary>
		public OrgAlreadyExistsException(string orgName) 
			: base(message, description, orgName) {}

		/// <summary>
		/// The inner exception leads, followed by message, description and orgName, in the order
		/// the base overload expects.
		/// </summary>
		public OrgAlreadyExistsException(string orgName, Exception innerException)
			: base(innerException, message, description, orgName) {}

		/// <summary>
		/// Looked up when the type is first used, before either constructor can pass it on.
		/// </summary>
		public static readonly string message =  SDPException._("MSGID_897");
		public static readonly string description = "";
	}

	[Serializable]
	public class OrgDoesNotExistException : ADException
	{
		/// <summary>
		/// Forwards orgName as the only value after message and description.
		/// </summary>
		public OrgDoesNotExistException(string orgName) 
			: base(message, description, orgName) {}

		public OrgDoesNotExistException(string orgName, Exception innerException)
			: base(innerException, message, description, orgName) {}

		public static readonly string message = SDPException._("MSGID_863");
		public static readonly string description = "";
	}

}
