/*
 * Declares two ADException-based exception types for a user that already exists or does not exist,
 * each forwarding the user string and a message looked up once through SDPException._.
 */
using System;

namespace Minonex.WVH
{
	//Exceptions added for User specific errors
	[Serializable]
	public class UserAlreadyExistsException : ADException
	{
		/// <summary>
		/// Forwards the user string unchanged as the only value after message and description.
		/// </summary>
		public UserAlreadyExistsException(string user) 
			: base(message, description, user) {}

		public UserAlreadyExistsException(string user, Exception innerException)
			: base(innerException, message, description, user) {}

		public static readonly string message =  SDPException._("MSGID_170");
		public static readonly string description = "";
	}

	[Serializable]
	public class UserDoesNotExistException : ADException
	{
		/// <summary>
		/// Same one-value shape as the class above; an empty or null user is passed through without
		/// any check.
		/// </summary>
		public UserDoesNotExistException(string user) 
			: base(message, description, user) {}

		public UserDoesNotExistException(string user, Exception innerException)
			: base(innerException, message, description, user) {}

		public static readonly string message = SDPException._("MSGID_1106");
		public static readonly string description = "";
	}

}
