using System;

namespace Minonex.WVH
{
	/// <summary>
	/// Login failed.  This class handles all the common failure messages for
	/// all platforms.  If there happens to be a reason that we do not know
	/// about, then the default reason 'ReasonUnexpectedError' is used.
	/// 
	/// It would be very unusual for the customer to understand the reason for a
	/// login failure, but it helps the developer to eliminate the error.
	/// </summary>
	[Serializable]
	public class LoginFailedException : SDPException
	{			
		/// <summary>
		/// The two message IDs are looked up through _ before use.
		/// </summary>
		public static readonly string message = _("MSGID_306");
		public static readonly string description = _("MSGID_872");

		/// <summary>
		/// reason is passed through as the single message argument.
		/// </summary>
		public LoginFailedException(string reason) : base(message, description, reason) {}
		public LoginFailedException(string reason, Exception innerException) : base(innerException, message, description, reason) {}
	}
}
