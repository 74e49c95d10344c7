// Stand-in for the Facebook REST SDK enumerations, which no registry here serves: only the
// targeting values that 010 names.
namespace Facebook.Api.Rest.Sdk
{
    internal static class NamespaceHolder { }
}

namespace Facebook.Api.Rest.Sdk.Enumerator
{
    public enum FbCountryCode { HOME, NZ }

    public enum FbBehaviourIds
    {
        NUMBER_OF_MOTOR_VEHICLE,
        HOME_OWNER,
        RECENT_HOME_BUYERS,
        RECENTLY_MARRIED,
        HOME_OFFICE,
        TYPE_OF_RESIDENCE
    }

    /// <summary>Named by a caller's using alias only.</summary>
    public enum Advert { }
}
