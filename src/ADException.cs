/*
 * Declares an abstract exception base that adds no members of its own and passes its message,
 * description and format arguments, plus an optional inner exception, unchanged to SDPException.
 */
using System;
using System.Resources;
using System.Xml.Serialization;

using Minonex.WVH;
using Minonex.WVH.ServicePlugin;
using Minonex.Lib.DataBase;
using Minonex.Lib.WVH;

namespace Minonex.WVH {
	public abstract class ADException : SDPException {

		public ADException(string message, string description, params object[] args) :
			base(message, description, args) {}
		public ADException(Exception innerException, string message, string description, params object[] args) :
			base(innerException, message, description, args) {}
	}
	
}
