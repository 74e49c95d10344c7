namespace GarveRo.Core.Common.Constants
{
    /// <summary>
    /// Settings of Hashing: the salt that wraps each hashed value is the password hash prefix and
    /// postfix of SecurityConstants.
    /// </summary>
    public static class Config
    {
        public static string HashSaltPrefix() { return SecurityConstants.PasswordHashPrefix; }

        public static string HashSaltPostfix() { return SecurityConstants.PasswordHashPostfix; }

        /// <summary>Two lower-case hex digits per byte.</summary>
        public static string HexByteFormat() { return "{0:x2}"; }
    }
}
