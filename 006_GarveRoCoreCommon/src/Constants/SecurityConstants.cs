/*
 * Fixed string constants named as separator, prefix and postfix parts for lock keys and password
 * hashes.
 */
namespace GarveRo.Core.Common.Constants
{
	public class SecurityConstants
	{
		public const string LockKeySeparator =  "TCJC7";
		public const string LockKeyPrefix = "H2QDH";
		public const string LockKeyPostfix = "3T7G7"; 
		public const string PasswordHashPrefix = "R6RTM";
		public const string PasswordHashPostfix = "YRK3Y";
    }
}
