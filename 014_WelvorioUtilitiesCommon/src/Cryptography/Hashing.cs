/*
 * Provides static helpers that encrypt and decrypt strings with TripleDES and compute Base64 MD5
 * digests. Encrypt and Decrypt each build a fresh cipher through GetEncryptionService, so both
 * sides derive the same key and IV from the same key string. Text goes through UTF-16
 * (Encoding.Unicode) bytes, and the ciphertext travels as Base64. TryDecrypt first screens its
 * input with IsEncrypted and turns any decryption failure into a false result.
 */
using System.Security.Cryptography;
using System.Text;

namespace Welvorio.Utilities.Common.Cryptography
{
    public sealed class Hashing
    {
        /// <summary>
        /// The private constructor stops instances from being created; every member is static.
        /// </summary>
        private Hashing()
        {
        }

        /// <summary>
        /// The key is the 16-byte MD5 digest of the key string's UTF-16 bytes, a length TripleDES
        /// accepts, and the IV is one block long, 64 / 8 = 8 bytes. The caller owns the returned
        /// cipher and must dispose it.
        /// </summary>
        private static TripleDES GetEncryptionService(string key)
        {
            using (var service = new System.Security.Cryptography.MD5CryptoServiceProvider())
            {
                var encryptionService = new System.Security.Cryptography.TripleDESCryptoServiceProvider();

                encryptionService.Key = service.ComputeHash(System.Text.Encoding.Unicode.GetBytes(key));
                encryptionService.IV = new byte[encryptionService.BlockSize / 8];

                return encryptionService;
            }
        }

        public static string Encrypt(string input, string key)
        {
            // Null or empty input returns an empty string without touching the key.
            if (string.IsNullOrEmpty(input))
            {
                return string.Empty;
            }

            using (var encryptionService = GetEncryptionService(key))
            using (var transform = encryptionService.CreateEncryptor())
            {
                var clearBuffer = System.Text.Encoding.Unicode.GetBytes(input);

                return System.Convert.ToBase64String(transform.TransformFinalBlock(clearBuffer, 0, clearBuffer.Length));
            }
        }

        public static string Decrypt(string input, string key)
        {
            if (string.IsNullOrEmpty(input))
            {
                return string.Empty;
            }

            using (var encryptionService = GetEncryptionService(key))
            using (var decryptor = encryptionService.CreateDecryptor())
            {
                // FromBase64String throws on malformed text, and TransformFinalBlock can throw
                // when the key or padding does not match; TryDecrypt catches both.
                var encryptedBuffer = System.Convert.FromBase64String(input);
                var decryptedBuffer = decryptor.TransformFinalBlock(encryptedBuffer, 0, encryptedBuffer.Length);

                return System.Text.Encoding.Unicode.GetString(decryptedBuffer);
            }
        }

        public static bool TryDecrypt(string input, out string output, string key)
        {
            // An empty string passes IsEncrypted, so this returns true with an empty output.
            if (IsEncrypted(input))
            {
                try
                {
                    output = Decrypt(input, key);
                    return true;
                }
                catch
                {
                    // Intentionally Left Blank
                }
            }

            output = string.Empty;
            return false;
        }

        private static bool IsEncrypted(string input)
        {
            // Base64 text always has a length that is a multiple of 4, so a 10-character input
            // fails here at once.
            if (input == null || input.Length % 4 != 0)
            {
                return false;
            }

            var base64Alpabet = ia.iv.Hc();
            foreach (var characterValue in input)
            {
                if (base64Alpabet.Contains(characterValue.ToString()) == false)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Computes the hash code for a given string.
        /// </summary>
        /// <param name="input">The character set to hash.</param>
        /// <returns>A hashed version of the input</returns>
        public static string ComputeMd5Hash(string input)
        {
            return ComputeMd5Hash(System.Text.Encoding.UTF8.GetBytes(input));
        }

        public static string ComputeMd5Hash(byte[] input)
        {
            using (var md5 = System.Security.Cryptography.MD5.Create())
            {
                return System.Convert.ToBase64String(md5.ComputeHash(input));
            }
        }
    }
}
