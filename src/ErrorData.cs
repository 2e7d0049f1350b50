/*
 * Exception types that derive from SDPException. Each holds its message and description as static
 * readonly strings, which its constructors pass to the base. The first five take the affected user
 * name and leave the description empty. The skin exceptions take no user and use one message ID
 * for both message and description. SkinDeleteFailedException also forwards a skin name and a
 * text. Every type has a second constructor that passes an inner exception ahead of the other
 * arguments.
 */
using System;
using Minonex.WVH;
using Minonex.Lib.WVH;

namespace Minonex.WVH
{
	[Serializable]
	public class SecretQuestionAnswerNotSetException : SDPException  
	{
		/// <summary>
		/// The base call reads the static message and description fields; C# runs their
		/// initializers before those fields are first read, so they already hold their values here.
		/// </summary>
		public SecretQuestionAnswerNotSetException( string user)
			: base(message,description,user)
		{
		}

		/// <summary>
		/// Same arguments as the one-argument form, with innerException placed first in the base
		/// call.
		/// </summary>
		public SecretQuestionAnswerNotSetException( string user ,Exception innerException )
			: base(innerException,message,description,user)
		{
		}

		/// <summary>
		/// Each type gets its message from SDPException._ with its own ID; the description stays
		/// empty for the user-based exceptions.
		/// </summary>
		public static readonly string message = SDPException._("MSGID_395D182");
		public static readonly string description = "";
	}

	[Serializable]
	public class PasswordRetrievalThresholdReachedException : SDPException  
	{
		public PasswordRetrievalThresholdReachedException( string user)
			: base(message,description,user)
		{
		}

		public PasswordRetrievalThresholdReachedException( string user ,Exception innerException )
			: base(innerException,message,description,user)
		{
		}

		public static readonly string message = SDPException._("MSGID_2177B3B7");
		public static readonly string description = "";
	}

	[Serializable]
	public class MailSendingException : SDPException  
	{
		public MailSendingException( string user)
			: base(message,description,user)
		{
		}

		public MailSendingException( string user ,Exception innerException )
			: base(innerException,message,description,user)
		{
		}

		public static readonly string message = SDPException._("MSGID_21EF6081");
		public static readonly string description = "";
	}
	[Serializable]
	public class StyleSheetNotSpecifiedException : SDPException  
	{
		public StyleSheetNotSpecifiedException( string user)
			: base(message,description,user)
		{
		}

		public StyleSheetNotSpecifiedException( string user ,Exception innerException )
			: base(innerException,message,description,user)
		{
		}

		public static readonly string message = SDPException._("MSGID_3515DBE8");
		public static readonly string description = "";
	}
	/// <summary>
	/// Same shape as the other user-based exceptions: a user name goes in and the description is
	/// empty.
	/// </summary>
	[Serializable]
	public class ZipNotSpecifiedException : SDPException  
	{
		public ZipNotSpecifiedException( string user)
			: base(message,description,user)
		{
		}

		public ZipNotSpecifiedException( string user ,Exception innerException )
			: base(innerException,message,description,user)
		{
		}

		public static readonly string message = SDPException._("MSGID_2CC640A9");
		public static readonly string description = "";
	}
	[Serializable]
	public class SkinOwnersCanEditException : SDPException
	{
		/// <summary>
		/// With no user argument, only message and description, both built from the same ID, reach
		/// the base.
		/// </summary>
		public SkinOwnersCanEditException() : 
			base( message, description )
		{
		}
		public SkinOwnersCanEditException( Exception innerException ) : 
			base( innerException, message, description )
		{
		}
		public static readonly string message = SDPException._("MSGID_293605AA");
		/// <summary>
		/// Description uses the same ID as message, so both fields come from one ID.
		/// </summary>
		public static readonly string description = SDPException._("MSGID_293605AA");
	}
	[Serializable]
	public class SkinSystemGeneratedException : SDPException
	{
		public SkinSystemGeneratedException() : 
			base( message, description )
		{
		}
		public SkinSystemGeneratedException( Exception innerException ) : 
			base( innerException, message, description )
		{
		}
		public static readonly string message = SDPException._("MSGID_F981D3D");
		public static readonly string description = SDPException._("MSGID_F981D3D");
	}
	[Serializable]
	public class SkinWithSameNameException : SDPException
	{
		public SkinWithSameNameException() : 
			base( message, description )
		{
		}
		public SkinWithSameNameException( Exception innerException ) : 
			base( innerException, message, description )
		{
		}
		public static readonly string message = SDPException._("MSGID_DA994F9");
		public static readonly string description = SDPException._("MSGID_DA994F9");
	}
	[Serializable]
	public class SkinIsDefaultException : SDPException
	{
		public SkinIsDefaultException() : 
			base( message, description )
		{
		}
		public SkinIsDefaultException( Exception innerException ) : 
			base( innerException, message, description )
		{
		}
		public static readonly string message = SDPException._("MSGID_100E");
		public static readonly string description = SDPException._("MSGID_100E");
	}
	[Serializable]
	public class SkinInvalidCSSFileException : SDPException
	{
		public SkinInvalidCSSFileException() : 
			base( message, description )
		{
		}
		public SkinInvalidCSSFileException( Exception innerException ) : 
			base( innerException, message, description )
		{
		}
		public static readonly string message = SDPException._("MSGID_3883A16A");
		public static readonly string description = SDPException._("MSGID_3883A16A");
	}
	/// <summary>
	/// Unlike the other skin exceptions, this one carries two extra strings: the skin and a message
	/// text.
	/// </summary>
	[Serializable]
	public class SkinDeleteFailedException : SDPException
	{
		/// <summary>
		/// skin and msg follow message and description in the base call; the inner-exception form
		/// below keeps that order after innerException.
		/// </summary>
		public SkinDeleteFailedException( string skin, string msg ) : 
			base( message, description, skin, msg )
		{
		}
		public SkinDeleteFailedException( Exception innerException, string skin, string msg ) : 
			base( innerException, message, description, skin, msg )
		{
		}
		
		public static readonly string message = SDPException._("MSGID_100D");
		public static readonly string description = SDPException._("MSGID_100D");
	}

}
