using System;

namespace Minonex.WVH
{
    /*
     * LoginInfo passes the login information for users.
     * Includes the username, domain and password.
     */
    [Serializable]
    public class LoginInfo
    {
        // user name
        public string user;

        // user domain
        public string domain;

        // user password
        public string password;

        // Role
        public LoginRole role;

        // Secondary role
        public SecondaryLoginRole secrole;

        // OU this login refers to
        public int OUID;

        /// <summary>
        /// Parameterless constructor so the type can be created before its fields are filled in,
        /// for example during deserialization.
        /// </summary>
        public LoginInfo() { }

        /// <summary>
        /// Systems is the highest secondary role: the other checks below also accept it.
        /// </summary>
        public bool IsSystems {
            get {
                return secrole == SecondaryLoginRole.Systems;
            }
        }

        public bool IsOperations
        {
            get
            {
                // A Systems login also counts as Operations.
                return secrole == SecondaryLoginRole.Operations ||
                       secrole == SecondaryLoginRole.Systems;
            }
        }

        public bool IsMarketing
        {
            get
            {
                // A Systems login also counts as Marketing.
                return secrole == SecondaryLoginRole.Marketing ||
                       secrole == SecondaryLoginRole.Systems;
            }
        }

        public bool IsResAdmin
        {
            get
            {
                // Checks only the primary role; the secondary role plays no part here.
                return role == LoginRole.ResellerAdmin;
            }
        }

        /// <summary>
        /// Returns true for the requested role or for Systems, so Systems passes every secondary
        /// role check.
        /// </summary>
        public bool HasRole(SecondaryLoginRole role)
        {
            return secrole == role || secrole == SecondaryLoginRole.Systems;
        }
    }
}
