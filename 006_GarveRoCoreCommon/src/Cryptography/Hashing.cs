/*
 * Static helpers hash strings in three ways: a salted SHA-1 or SHA-256 digest, an HMAC-SHA512
 * keyed by the caller, and a BCrypt hash of input plus salt. The digest methods wrap input in
 * configured salt text and render bytes through FromByteArray. BCrypt output is checked with
 * VerifySlowHash, since each ComputeSlowHash call draws a new random salt.
 */
using System.Security.Cryptography;
using System.Text;
using BCrypt;
using Consts = GarveRo.Core.Common.Constants;

namespace GarveRo.Core.Common.Cryptography
{
	public sealed class Hashing
	{
		/// <summary>
		/// A private constructor blocks instances, so only the static members are used.
		/// </summary>
		private Hashing()
		{
			
		}	
		
		public static string ComputeHash(string input)
		{
			SHA1Managed hashstring = new SHA1Managed();
			// Encoding.Default follows the machine's code page, so non-ASCII input can give
			// different bytes than the UTF-8 used elsewhere.
			byte[] hash = System.Text.Encoding.Default.GetBytes(Consts.Config.HashSaltPrefix() + input + Consts.Config.HashSaltPostfix());
			hash = hashstring.ComputeHash(hash);
			return FromByteArray(hash);
		}

		public static string ComputeHash_SHA256(string input)
		{
			using(var hashstring = SHA256.Create())
			{
				byte[] hash =
					Encoding.UTF8.GetBytes(Consts.Config.HashSaltPrefix() + input + Consts.Config.HashSaltPostfix());

				hash = hashstring.ComputeHash(hash);
				return FromByteArray(hash);
			}
		}

		public static string ComputeFastHash(string input, string key)
		{
			using (var hmac = new HMACSHA512(Encoding.UTF8.GetBytes(key)))
			{
				var dataBytes = Encoding.UTF8.GetBytes(input);
				var hashBytes = hmac.ComputeHash(dataBytes);
				return FromByteArray(hashBytes);
			}
		}

		private static string FromByteArray(byte[] bytes)
		{
	        StringBuilder sb = new StringBuilder();
	        foreach (byte b in bytes)
	        {
	            sb.AppendFormat(Consts.Config.HexByteFormat(), b);   
	        } 

	        return sb.ToString();
		}

		private static string Combine(string value, string salt)
		{
			return value + salt;
		}

		// Normal Value and Salt
		public static string ComputeSlowHash(string input, string salt)
		{
			// Work factor 12 means 2^12 rounds, and the generated salt is stored inside the
			// returned hash.
			var passwordSalt = BCrypt.Net.BCrypt.GenerateSalt(_workFactor);
			return BCrypt.Net.BCrypt.HashPassword(Combine(input, salt), passwordSalt);
		}

		public static bool VerifySlowHash(string input, string salt, string hash)
		{
			return BCrypt.Net.BCrypt.Verify(Combine(input, salt), hash);
		}

		private static int _workFactor = 12;
	}
}
