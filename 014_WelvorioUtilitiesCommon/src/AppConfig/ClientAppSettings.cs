/*
 * Stores per-user client values such as account number, username and proxy credentials in one
 * named settings group of an XML file under the user's application data folder. The static config
 * property loads the file once and caches it, and every getter and setter goes through it. Each
 * setter encrypts its value and then rewrites the whole file. Reads try to decrypt stored values
 * and fall back to the raw text. Account numbers are kept as strings and parsed back to integers.
 */
using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;

using Welvorio.Utilities.Common.Cryptography;
using Welvorio.Utilities.Common.Text;

namespace Welvorio.Utilities.Common.AppConfig
{
    public sealed class ClientAppSettings
    {
        #region Fields.

        private static string settingsKey = "ClientAppSettings";

        #endregion

        private ClientAppSettings()
        {
        }

        #region Properties.

        private static AppConfig configInstance;

        /// <summary>Storage for settings related to this client.</summary>
        private static AppConfig config
        {
            get
            {
                // Loaded once per process; later calls return the cached instance even if the file
                // changes on disk.
                if (configInstance == null)
                {
                    var configPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Config.config");
                    if (File.Exists(configPath))
                    {
                        // The text is re-encoded as UTF-8 bytes so XmlSerializer can read it from
                        // a stream.
                        var xmlString = File.ReadAllText(configPath);
                        var mem = new MemoryStream(Encoding.UTF8.GetBytes(xmlString));

                        var serializer = new XmlSerializer(typeof(AppConfig));
                        try
                        {
                            configInstance = serializer.Deserialize(mem) as AppConfig;
                        }
                        catch (InvalidOperationException)
                        {
                            configInstance = new AppConfig();
                        }

                        // configInstance is already set here, so the config getter returns it
                        // without loading the file again.
                        var settings = config.GetOrAddSettings(settingsKey);

						//remove this obsolete setting.
						if (settings.GetFirstSetting(UseTestServer) != null)
						{
							settings.RemoveSetting(UseTestServer);
							saveConfig();
						}
                    }
                    // Covers a missing file: an empty configuration is used, and nothing is
                    // written until a value is set.
                    if (configInstance == null)
                    {
                        configInstance = new AppConfig();
                    }
                }
                return configInstance;
            }
        }

		public static void SetAccountNoDemoCars()
		{
            SetAccountNo(DemoAccountNoCars);
		}
        public static void SetAccountNoDemoCarsExpress()
        {
            SetAccountNo(DemoAccountNoCarsExpress);
        }
        public static void SetAccountNoDemoMotorcycle()
        {
            SetAccountNo(DemoAccountNoMotorcycle);
        }

        /// <summary>
        /// Returns false for zero, for negative numbers and for the three demo account numbers; for
        /// example, 0 and 3971 both return false.
        /// </summary>
        public static bool CanDisplayAccountNo(int accountNo)
        {
            return accountNo > 0 
                && accountNo != DemoAccountNoCars
                && accountNo != DemoAccountNoCarsExpress
                && accountNo != DemoAccountNoMotorcycle;
        }

        public static int GetAccountNo()
        {
            return getInt32Setting(AccountNo);
        }

		public static string GetUsername()
		{
            return getStringSetting(Username);
		}

        public static string GetProxyUsername()
        {
            return getStringSetting(ProxyUsername);
        }

        public static string GetProxyPassword()
        {
            return getStringSetting(ProxyPassword);
        }

        #endregion

        #region Methods.

        #region Static.

        /// <summary>
        /// Returns 0 when the value is empty, missing or not an integer, because TryParse leaves
        /// tmpInt at 0 on failure; for example, "abc" gives 0.
        /// </summary>
        private static int getInt32Setting(string key)
        {
            string settingVal = getStringSetting(key);
            int tmpInt = 0;
            int.TryParse(settingVal, out tmpInt);
            return tmpInt;
        }
        private static string getStringSetting(string key)
        {
            if (config != null)
            {
                // If the group is absent, it is created in memory here without being saved.
                var setting = config.GetOrAddSettings(settingsKey).GetOrAddSetting(key);
                string ret = setting.Value;
                if (!string.IsNullOrEmpty(setting.Value))
                {
                    string decryption = null;
                    // If decryption fails, the stored text is returned unchanged, so values kept
                    // in plain text still read back.
                    if (Hashing.TryDecrypt(setting.Value, out decryption, ArgsHelper.K))
                    {
                        ret = decryption;
                    }
                }
                return ret;
            }
            return null;
        }

        public static void SetAccountNo(int account)
        {
            setSetting(AccountNo, account);
        }
		public static void SetUsername(string username)
		{
            setSetting(Username, username);
		}
        public static void SetProxyUsername(string username)
        {
            setSetting(ProxyUsername, username);
        }
        public static void SetProxyPassword(string password)
        {
            setSetting(ProxyPassword, password);
        }

        private static void setSetting(string key, int accountNo)
        {
            setSetting(key, accountNo.ToString());
        }
        private static void setSetting(string key, string value)
        {
            if (config != null)
            {
                //get setting by key name.
                var setting = config.GetOrAddSettings(settingsKey).GetOrAddSetting(key);
                // The value is stored only in encrypted form, and the whole file is rewritten on
                // every set.
                var encryption = Hashing.Encrypt(value, ArgsHelper.K);
                //set value.
                setting.Value = encryption;
                //write settings.
                saveConfig();
            }
        }

        private static void saveConfig()
        {
            if (config != null)
            {
                var mem = new MemoryStream();
                var serializer = new XmlSerializer(typeof(AppConfig));
                serializer.Serialize(mem, config);
                // Rewinds the stream after serializing; without this, ReadToEnd would start at the
                // end and an empty file would be written.
                mem.Position = 0;

                var configPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Config.config");
                var fileInfo = new FileInfo(configPath);
                // Creates the application data folder if it is absent, so WriteAllText does not
                // fail on a missing directory.
                if (!fileInfo.Directory.Exists)
                {
                    fileInfo.Directory.Create();
                }

                var read = new StreamReader(mem);
                File.WriteAllText(configPath, read.ReadToEnd());
            }
        }

        #endregion

        #endregion

        #region Keys

        static readonly int DemoAccountNoCars = 3971;
        static readonly int DemoAccountNoCarsExpress = 3970;
        static readonly int DemoAccountNoMotorcycle = 3972;

        static readonly string AccountNo = "AccountNo";
		static readonly string Username = "Username";
		static readonly string UseTestServer = "UseTestServer";
		static readonly string ProxyUsername = "ProxyUsername";
		static readonly string ProxyPassword = "ProxyPassword";

        #endregion
    }
}
