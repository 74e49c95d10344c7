/*
 * Groups AppSetting entries under a key and serializes them inside a settingContainer element.
 * Every lookup, add and remove goes through the Setting list and matches keys by exact,
 * case-sensitive string equality. AddSetting never checks for duplicates, so only the first
 * matching entry is ever found or removed.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace Welvorio.Utilities.Common.AppConfig
{
    /// <summary>
    /// Represents a group of related configuration settings.
    /// </summary>
    [XmlType("settings")]
    public class AppSettings
    {
        public AppSettings() {}
        public AppSettings(string key) {Key = key;}

        private string m_key;
        [XmlAttribute("key")]
        public string Key
        {
            get { return m_key; }
            set { m_key = value; }
        }


        private List<AppSetting> m_Settings;
        [XmlArray(ElementName="settingContainer"), XmlArrayItem(ElementName="setting")]
        public List<AppSetting> Setting
        {
            get
            { 
                // The list is created on first access, so callers never get null. XmlSerializer
                // also fills this get-only list through the getter.
                if
                    (m_Settings == null)
                    m_Settings = new List<AppSetting>();
                return m_Settings;
            }
        }
        public AppSetting GetFirstSetting(string key)
        {
           return Setting.FirstOrDefault(a => a.Key == key);
        }
        public AppSetting AddSetting(string key)
        {
            AppSetting a = new AppSetting(key);
            Setting.Add(a);  
            return a;         
        }
        /// <summary>
        /// Returns the existing entry unchanged, or appends a new one whose Value is null.
        /// </summary>
        public AppSetting GetOrAddSetting(string key)
        {
            AppSetting a = GetFirstSetting(key);
            if (a == null)
                a = AddSetting(key);
            return a;
        }
        public void RemoveSetting(string key)
        {
            AppSetting a = GetFirstSetting(key);
            if (a != null)
            Setting.Remove(a);
        }
    }
}
