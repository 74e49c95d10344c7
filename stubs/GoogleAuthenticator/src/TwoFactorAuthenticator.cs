// Stand-in for the GoogleAuthenticator package (Google.Authenticator), which no registry here serves:
// builds the set-up code (account and Base32 manual entry key) that an authenticator app is given and
// checks its time-based codes (RFC 6238: HMAC-SHA1, 30 second steps, 6 digits, one step either side).
using System;
using System.Security.Cryptography;
using System.Text;

namespace Google.Authenticator
{
    public class SetupCode
    {
        public SetupCode(string account, string manualEntryKey)
        {
            Account = account;
            ManualEntryKey = manualEntryKey;
        }

        public string Account { get; }

        public string ManualEntryKey { get; }
    }

    public class TwoFactorAuthenticator
    {
        public SetupCode GenerateSetupCode(string issuer, string accountTitleNoSpaces, string accountSecretKey, bool secretIsBase32)
        {
            // The issuer is ignored and no QR image is built, unlike the package, whose setup code
            // also carries one made from issuer and account.
            var key = secretIsBase32 ? accountSecretKey : Base32Encode(Encoding.UTF8.GetBytes(accountSecretKey));
            return new SetupCode(accountTitleNoSpaces, key.TrimEnd('='));
        }

        public bool ValidateTwoFactorPIN(string accountSecretKey, string twoFactorCodeFromClient)
        {
            long step = (long)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds / 30;
            byte[] key = Encoding.UTF8.GetBytes(accountSecretKey ?? string.Empty);
            // Accepts one 30 s step either side, where the package's default clock drift tolerance
            // is five minutes.
            for (long i = step - 1; i <= step + 1; i++)
            {
                if (GeneratePin(key, i) == (twoFactorCodeFromClient ?? string.Empty).Trim())
                    return true;
            }
            return false;
        }

        private static string GeneratePin(byte[] key, long counter)
        {
            byte[] counterBytes = BitConverter.GetBytes(counter);
            if (BitConverter.IsLittleEndian)
                Array.Reverse(counterBytes);
            byte[] hash;
            using (var hmac = new HMACSHA1(key))
                hash = hmac.ComputeHash(counterBytes);
            int offset = hash[hash.Length - 1] & 0xf;
            int binary = ((hash[offset] & 0x7f) << 24) | (hash[offset + 1] << 16) | (hash[offset + 2] << 8) | hash[offset + 3];
            return (binary % 1000000).ToString("D6");
        }

        private static string Base32Encode(byte[] data)
        {
            const string alphabet = "ABCDEFGHIJKLMNOPQRSTUVWXYZ234567";
            var sb = new StringBuilder();
            int buffer = 0, bits = 0;
            foreach (var b in data)
            {
                buffer = (buffer << 8) | b;
                bits += 8;
                while (bits >= 5)
                {
                    sb.Append(alphabet[(buffer >> (bits - 5)) & 31]);
                    bits -= 5;
                }
            }
            if (bits > 0)
                sb.Append(alphabet[(buffer << (5 - bits)) & 31]);
            return sb.ToString();
        }
    }
}
