using System;
using System.Collections;
using System.Text.RegularExpressions;

namespace Minonex.WVH
{
	/// <summary>
	/// Base of the product exceptions. The message is a message id looked up through _, filled
	/// with the arguments; errors and warnings met along the way can be recorded beneath it.
	/// </summary>
	[Serializable]
	public class SDPException : Exception
	{
		private string description;
		private ArrayList subErrors = new ArrayList();
		private ArrayList warnings = new ArrayList();

		public SDPException(string message, string description, params object[] args)
			: base(Format(message, args))
		{
			this.description = description;
		}

		public SDPException(Exception innerException, string message, string description, params object[] args)
			: base(Format(message, args), innerException)
		{
			this.description = description;
		}

		/// <summary>
		/// Looks up the text of a message id. No message catalog ships, so the id is the text.
		/// </summary>
		public static string _(string msgid)
		{
			return msgid;
		}

		/// <summary>
		/// Fills {0}-style places with the arguments; a text without places gets them listed
		/// after it.
		/// </summary>
		private static string Format(string text, object[] args)
		{
			if (args == null || args.Length == 0) {
				return text;
			}
			if (Regex.IsMatch(text, @"\{\d+\}")) {
				return string.Format(text, args);
			}
			string[] items = new string[args.Length];
			for (int i = 0; i < args.Length; i++) {
				items[i] = Convert.ToString(args[i]);
			}
			return text + ": " + string.Join(", ", items);
		}

		public string Description
		{
			get { return description; }
		}

		public Exception[] SubErrors
		{
			get { return (Exception[])subErrors.ToArray(typeof(Exception)); }
		}

		public Exception[] Warnings
		{
			get { return (Exception[])warnings.ToArray(typeof(Exception)); }
		}

		public void AddSuberror(Exception e)
		{
			subErrors.Add(e);
		}

		public void AddWarning(Exception e)
		{
			warnings.Add(e);
		}

		public bool HasSubExns()
		{
			return subErrors.Count > 0 || warnings.Count > 0;
		}
	}

	/// <summary>
	/// Collects several errors, such as one per rejected setting; its message joins theirs.
	/// </summary>
	[Serializable]
	public class SDPMultipleException : SDPException
	{
		public SDPMultipleException() : base("", "") {}

		public override string Message
		{
			get
			{
				Exception[] errors = SubErrors;
				string[] messages = new string[errors.Length];
				for (int i = 0; i < errors.Length; i++) {
					messages[i] = errors[i].Message;
				}
				return string.Join("; ", messages);
			}
		}
	}

	[Serializable]
	public class InternalErrorBaseException : SDPException
	{
		public InternalErrorBaseException(string message, string description, params object[] args)
			: base(message, description, args) {}
		public InternalErrorBaseException(Exception innerException, string message, string description, params object[] args)
			: base(innerException, message, description, args) {}
	}

	/// <summary>An internal error whose message is plain text rather than a message id.</summary>
	[Serializable]
	public class InternalErrorException : InternalErrorBaseException
	{
		public InternalErrorException(string text) : base(text, "") {}
	}
}
