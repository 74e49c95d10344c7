/*
 * Reads "Name=value" command-line arguments. Each Parse method scans the array once, matches
 * prefixes case-sensitively, trims the value and returns results through out parameters, so a
 * later matching argument replaces an earlier one. HasArg checks the process's own command line
 * instead of a passed array.
 */
namespace Welvorio.Utilities.Common.Text
{
	public sealed class ArgsHelper
	{
		private ArgsHelper()
		{
		}

        /// <summary>
        /// Key handed to Hashing.TryDecrypt when ParseConnectionCode decrypts the connection
        /// secret.
        /// </summary>
        public static string K
        {
            get { return "CIPHER_KEY_PLACEHOLDER"; }
        }

		/// <summary>
		/// Each argument such as "DbgMode=True" whose value bool.TryParse reads as true calls
		/// Debugger.Launch. A null array or any other value does nothing.
		/// </summary>
		public static void ParseDebuggerMode(string[] args)
		{
			if (args != null)
			{
				foreach (string arg in args)
				{
					bool waitForDbg;
					if (arg.StartsWith(@"DbgMode=") && bool.TryParse(arg.Substring(@"DbgMode=".Length).Trim(), out waitForDbg) && waitForDbg)
					{
						System.Diagnostics.Debugger.Launch();
					}
				}
			}
		}

		/// <summary>
		/// Both outputs default to empty strings when args is null or has no matching argument.
		/// </summary>
		public static void ParseConnectionCode(string[] args, out string encryptionKey, out string connectionString)
		{
			string tempEncryptionKey = string.Empty;
			string tempConnectionString = string.Empty;

			if (args != null)
			{
				foreach (string arg in args)
				{
					if (arg.StartsWith(@"Cipherkey="))
					{
						tempEncryptionKey = arg.Substring(@"Cipherkey=".Length).Trim();
					}
					else if (arg.StartsWith(@"Secret="))
					{
						tempConnectionString = arg.Substring(@"Secret=".Length).Trim();

						// The length check keeps Substring(1, 2) in range. A value that starts
						// with a backslash, or one like "C:\conn.txt" with ":\" at index 1, is
						// treated as a path and replaced by the file's text if the file exists;
						// otherwise the text itself is kept.
						if (tempConnectionString.Length >= 3)
						{
							if (tempConnectionString.StartsWith(@"\") || tempConnectionString.Substring(1, 2) == @":\")
							{
								if (System.IO.File.Exists(tempConnectionString))
								{
									tempConnectionString = System.IO.File.ReadAllText(tempConnectionString);
								}
							}
						}

						// When TryDecrypt returns false or throws, the plain or file-loaded text
						// stays as the connection string.
						try
						{
							string decryptedText = string.Empty;

							if (Welvorio.Utilities.Common.Cryptography.Hashing.TryDecrypt(tempConnectionString, out decryptedText, ArgsHelper.K))
							{
								tempConnectionString = decryptedText;
							}
						}
						catch
						{
						}
					}
				}
			}

			encryptionKey = tempEncryptionKey;
			connectionString = tempConnectionString;
		}

		/// <summary>
		/// Outputs start at 0, empty or Guid.Empty. An unparsable ClientId or AdTenantId keeps
		/// whatever value was set before it.
		/// </summary>
		public static void ParseCredentials(string[] args, out int accountNo, out string username, out string password, out System.Guid clientId, out System.Guid adTenantId)
		{
			int tempAccountNo = 0;
			string tempUsername = string.Empty;
			string tempPassword = string.Empty;
			System.Guid tempClientId = System.Guid.Empty;
			System.Guid tempAdTenantId = System.Guid.Empty;

			if (args != null)
			{
				foreach (string arg in args)
				{
					if (arg.StartsWith(@"AccountNo="))
					{
						// A failed parse keeps the account number set by an earlier argument.
						int parsedAccountNo;

						if (int.TryParse(arg.Substring(@"AccountNo=".Length).Trim(), out parsedAccountNo))
						{
							tempAccountNo = parsedAccountNo;
						}
					}
					else if (arg.StartsWith(@"Username="))
					{
						tempUsername = arg.Substring(@"Username=".Length).Trim();
					}
					else if (arg.StartsWith(@"Password="))
					{
						tempPassword = arg.Substring(@"Password=".Length).Trim();
					}
					else if (arg.StartsWith(@"ClientId="))
					{
						System.Guid parsedClientId;

						if (System.Guid.TryParse(arg.Substring(@"ClientId=".Length).Trim(), out parsedClientId))
						{
							tempClientId = parsedClientId;
						}
					}
					else
					{
						System.Guid parsedAdTenantId;
						
						if (arg.StartsWith(@"AdTenantId=") && System.Guid.TryParse(arg.Substring(@"AdTenantId=".Length).Trim(), out parsedAdTenantId))
						{
							tempAdTenantId = parsedAdTenantId;
						}
					}
				}
			}

			accountNo = tempAccountNo;
			username = tempUsername;
			password = tempPassword;
			clientId = tempClientId;
			adTenantId = tempAdTenantId;
		}

		/// <summary>
		/// Matches whole arguments case-sensitively against Environment.GetCommandLineArgs, whose
		/// first element is the program path, so "/x" matches neither "/X" nor "/x=1".
		/// </summary>
		public static bool HasArg(string exactValue)
		{
			foreach (string arg in System.Environment.GetCommandLineArgs())
			{
				if (arg == exactValue)
				{
					return true;
				}
			}

			return false;
		}
	}
}
