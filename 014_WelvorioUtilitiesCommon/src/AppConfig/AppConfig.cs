/*
 * Holds a list of keyed settings groups that is read from and written to XML, with lookups that
 * return the first group whose key matches and create one when none does.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace Welvorio.Utilities.Common.AppConfig
{
    [XmlRoot("config")]
    public class AppConfig
    {
        #region Properties.

        private List<AppSettings> settingsList;


        /// <summary>Settings for the current user.</summary>
        [XmlArray(ElementName = "settingsContainer")]
        [XmlArrayItem(ElementName = "settings")]
        public List<AppSettings> Settings
        {
            // Created on first access so the list is never null; XmlSerializer fills this same
            // list when reading, since the property has no setter.
            get
            {
                if (settingsList == null)
                {
                    settingsList = new List<AppSettings>();
                }
                return settingsList;
            }
        }

        #endregion

        #region Methods.

        /// <summary>Gets the settings by <see cref="AppSettings.Key"/>.</summary>
        public AppSettings GetFirstSettings(string key)
        {
            return Settings.FirstOrDefault(a => a.Key == key);
        }

        /// <summary>
        /// There is no duplicate check: a group with an existing key is appended, and lookups keep
        /// returning the earlier one.
        /// </summary>
        public AppSettings AddSettings(string key)
        {
            var settings = new AppSettings(key);
            Settings.Add(settings);
            return settings;
        }

        public AppSettings GetOrAddSettings(string key)
        {
            var settings = GetFirstSettings(key);
            if (settings == null)
            {
                settings = AddSettings(key);
            }
            return settings;
        }

        #endregion
    }
}
