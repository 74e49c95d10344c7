/*
 * Holds one key/value pair as two string properties, which XmlSerializer writes as a setting
 * element carrying key and value as attributes rather than as child elements.
 */
using System;
using System.Xml.Serialization;

namespace Welvorio.Utilities.Common.AppConfig
{
    /// <summary>
    /// Represents a configuration setting.
    /// </summary>
    [XmlType("setting")]
    public class AppSetting
    {
        /// <summary>
        /// XmlSerializer needs this parameterless constructor to create instances.
        /// </summary>
        public AppSetting() {}
        public AppSetting(string key) {Key = key;}

        private String m_key;

        [XmlAttribute("key")]
        public String Key
        {
            get { return m_key; }
            set { m_key = value; }
        }
       
        private String m_value;

        [XmlAttribute("value")]
        public String Value
        {
            get { return m_value; }
            set { m_value = value; }
        }
    }
}
