namespace Minonex.ResourceManager
{
    /// <summary>
    /// Fixed identifiers for the system role and standard quota types, matched as exact strings.
    /// </summary>
    public class ResourceManagerGUIDs
    {
        //Standard system role GUID - used by resource manager for the admin account
        public const string System="5F671E64-B612-42a2-B573-76C96A0D45A1";

        //Standard quota type GUID's
        public const string NumOUs = "EE492E95-1EC9-4a90-8190-AD1069C303D1";
        public const string NumSubResellers = "874F61AD-6CE0-4773-932D-01F50B0838BC";
    }
}
