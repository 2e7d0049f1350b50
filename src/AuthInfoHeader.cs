/*
 * SOAP header carrying a username, password and childName with each call.
 */
using System.Web.Services;
using System.Web.Services.Protocols;

namespace Minonex.WVH
{
    public class AuthInfoHeader : SoapHeader
    {
        public string username;
        public string password;
        public string childName;
    }
}
