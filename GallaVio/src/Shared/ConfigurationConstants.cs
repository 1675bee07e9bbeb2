/*
 * Exposes two GUID-formatted strings as static read-only fields for configuration use.
 */
namespace GallaVio.Shared
{
    public static class ConfigurationConstants
    {
        public static readonly string MSPAutoLoginAccess = "631B9BBB-B593-4731-A7BF-F66852A0A087";
        public static readonly string IsSharepointLicenseRequirementDisabled = "B61A13AE-9D7B-4EB6-B259-D1568F1FB2E8";
    }
}
