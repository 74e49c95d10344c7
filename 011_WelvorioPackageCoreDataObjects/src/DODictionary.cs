namespace Welvorio.Package.Core.DataObjects
{
    using System;
    using System.Collections;
    using System.Xml;

    using GarveRo.Core.DataObjects;

    /// <summary>
    /// Key-Value pair list. Can be used to store any string based key-value list
    /// </summary>
    [Serializable]
    [DatabaseTable("")]
    public sealed class DODictionary : DOBaseCustom
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public DODictionary() : this(true) {}

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="init">Set to TRUE to Initialize</param>
        public DODictionary(bool init) : base(init)
        {
            Initialize(init);
        }


        Guid _mId;

        /// <summary>
        /// Overloaded id
        /// </summary>
        public override Guid Id
        {
            get { return _mId; }
            set { _mId = value; }
        }


        /// <summary>
        /// SortedList keeps the entries ordered by key, so Serialize writes them in key order; keys
        /// must be mutually comparable.
        /// </summary>
        SortedList _items;

        /// <summary>
        /// Gets the list of dictionary items
        /// </summary>
        public SortedList Items
        {
            get
            {
                if (_items == null) _items = new SortedList();
                return _items;
            }
        }


        /// <summary>
        /// Gets an item from the dictionary
        /// </summary>
        /// <param name="key">Item key</param>
        /// <param name="defaultValue">Default value, in case key does not exist</param>
        /// <returns>Object value for the specified key</returns>
        public object GetItem(object key, object defaultValue)
        {
            // Returns a stored null as null, so the typed getters then fall back to the default
            // value.
            if (Items.ContainsKey(key)) return Items[key];
            else return defaultValue;
        }

        /// <summary>
        /// Gets a string-value from the dictionary
        /// </summary>
        /// <param name="key">Item key</param>
        /// <param name="defaultValue">The default value, in case key is missing or value is not a string</param>
        /// <returns>String value</returns>
        public string GetString(string key, string defaultValue)
        {
            object result = GetItem(key, defaultValue);

            // A default of null yields null; any other value comes back through ToString.
            if (result == null) return defaultValue;
            else return result.ToString();
        }


        /// <summary>
        /// Gets a Guid-value from the dictionary
        /// </summary>
        /// <param name="key">The item key</param>
        /// <param name="defaultValue">The default value, in case key is missing or value is not a guid</param>
        /// <returns>Guid value</returns>
        public Guid GetGuid(string key, Guid defaultValue)
        {
            // Guid values are returned as they are; strings are parsed, and a malformed string
            // gives the default.
            object result = GetItem(key, defaultValue);

            if (result == null) return defaultValue;
            else if (result is Guid) return (Guid)result;
            else
            {
                try
                {
                    return new Guid(result.ToString());
                }
                catch
                {
                    return defaultValue;
                }
            }
        }


        /// <summary>
        /// Gets an integer-value from the dictionary
        /// </summary>
        /// <param name="key">Item key</param>
        /// <param name="defaultValue">The default value, in case key is missing or value is not an integer</param>
        /// <returns>Integer value</returns>
        public int GetInt(string key, int defaultValue)
        {
            object result = GetItem(key, defaultValue);

            if (result == null) return defaultValue;
            else if (result is int) return (int)result;
            else
            {
                int tempint = 0;

                if (int.TryParse(result.ToString(), out tempint))
                {
                    return tempint;
                }
                else
                {
                    return defaultValue;
                }
            }
        }


        /// <summary>
        /// Gets a decimal-value from the dictionary
        /// </summary>
        /// <param name="key">Item key</param>
        /// <param name="defaultValue">The default value, in case key is missing or value is not an decimal</param>
        /// <returns>Decimal value</returns>
        public decimal GetDecimal(string key, decimal defaultValue)
        {
            object result = GetItem(key, defaultValue);

            if (result == null) return defaultValue;
            else if (result is decimal) return (decimal)result;
            else
            {
                decimal tempint = 0;

                // TryParse uses the current culture, so a value written under another culture's
                // decimal separator can misread or fall back to the default.
                if (decimal.TryParse(result.ToString(), out tempint))
                {
                    return tempint;
                }
                else
                {
                    return defaultValue;
                }
            }
        }
        
        /// <summary>
        /// Gets a long-value from the dictionary
        /// </summary>
        /// <param name="key">Item key</param>
        /// <param name="defaultValue">The default value, in case key is missing or value is not an long</param>
        /// <returns>long value</returns>
        public long GetLong(string key, long defaultValue)
        {
            object result = GetItem(key, defaultValue);

            if (result == null) return defaultValue;
            else if (result is long) return (long)result;
            else
            {
                long tempint = 0;

                if (long.TryParse(result.ToString(), out tempint))
                {
                    return tempint;
                }
                else
                {
                    return defaultValue;
                }
            }
        }


        /// <summary>
        /// Gets a boolean-value from the dictionary
        /// </summary>
        /// <param name="key">Item key</param>
        /// <param name="defaultValue">The default value, in case key is missing or value is not an boolean</param>
        /// <returns>Boolean value</returns>
        public bool GetBoolean(string key, bool defaultValue)
        {
            object result = GetItem(key, defaultValue);

            if (result == null) return defaultValue;
            else if (result is bool) return (bool)result;
            else
            {
                bool b = false;

                // Parses only "True" and "False" in any case; "1" or "yes" gives the default.
                if (bool.TryParse(result.ToString(), out b))
                {
                    return b;
                }
                else
                {
                    return defaultValue;
                }
            }
        }


        /// <summary>
        /// Gets a guid array from the dictionary
        /// </summary>
        /// <param name="key">Item key</param>
        /// <param name="defaultValue">The default value, in case key is missing or value is not a guid array</param>
        /// <returns>Guid array value</returns>
        public Guid[] GetGuidArray(string key, Guid[] defaultValue)
        {
            object result = GetItem(key, defaultValue);

            if (result == null) return defaultValue;
            else if (result is Guid[]) return (Guid[])result;
            else
            {
                try
                {
                    // Splits on spaces, matching how Serialize joins arrays; one bad token makes
                    // the whole result the default.
                    return Array.ConvertAll(result.ToString().Split(new string[] { " " },
                        StringSplitOptions.RemoveEmptyEntries),delegate(string a) { return new Guid(a); });
                }
                catch
                {
                    return defaultValue;
                }
            }
        }


        /// <summary>
        /// Sets an item in the dictionary
        /// </summary>
        /// <param name="key">Item key</param>
        /// <param name="value">Item value</param>
        public void SetItem(object key, object value)
        {
            // Adds the key if new and overwrites it if present, unlike Items.Add, which throws on
            // a duplicate.
            if (Items.ContainsKey(key))
            {
                Items[key] = value;
            }
            else
            {
                Items.Add(key, value);
            }
        }


        /// <summary>
        /// Serializes the dictionary into an xml string
        /// </summary>
        /// <returns>String representing the dictionary, in Xml format</returns>
        public string Serialize()
        {
            XmlDocument doc = new XmlDocument();
            XmlNode rootNode = doc.CreateElement("DODictionary");
            doc.AppendChild(rootNode);

            XmlNode itemsNode = doc.CreateElement("Items");
            rootNode.AppendChild(itemsNode);

            foreach (DictionaryEntry entry in Items)
            {
                XmlElement entryNode = doc.CreateElement("Entry");
                itemsNode.AppendChild(entryNode);

                XmlAttribute entryKeyAttr = doc.CreateAttribute("Key");
                entryKeyAttr.Value = entry.Key.ToString();
                entryNode.Attributes.Append(entryKeyAttr);

                XmlAttribute entryValueAttr = doc.CreateAttribute("Value");
                string value = string.Empty;

                // Detects arrays such as Guid[] and writes their elements space-separated, for
                // example "a b c", so GetGuidArray can split them back.
                if (entry.Value.GetType().BaseType.Equals(typeof(Array)))
                {
                    Array array = (Array)entry.Value;
                    string[] temp = new string[array.Length];

                    for (int i = 0; i < array.Length; i++)
                    {
                        temp[i] = array.GetValue(i).ToString();
                    }

                    value = string.Join(" ", temp);
                }
                else
                {
                    // A null value would throw NullReferenceException here and in the array check
                    // above.
                    value = entry.Value.ToString();
                }

                entryValueAttr.Value = value;

                entryNode.Attributes.Append(entryValueAttr);
            }

            return doc.OuterXml;
        }


        /// <summary>
        /// Deserializes an Xml string (fx. created with Serialize()) and adds
        /// the items to the dictionary
        /// </summary>
        /// <param name="xml">String in Xml format to deserialize</param>
        /// <param name="throwExceptions">Indicates if any internally thrown exceptions should be returned to the caller</param>
        public void Deserialize(string xml, bool throwExceptions)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                // With no resolver, external entities and DTDs referenced by the input are not
                // fetched.
                doc.XmlResolver = null;
                doc.LoadXml(xml);

                // Reads only an Items child of the root element; the root's own name is not
                // checked.
                XmlNode itemsNode = doc.DocumentElement.SelectSingleNode("Items");

                if (itemsNode != null)
                {
                    foreach (XmlNode entryNode in itemsNode.SelectNodes("Entry"))
                    {
                        XmlAttribute entryKeyAttr = entryNode.Attributes["Key"];
                        XmlAttribute entryValueAttr = entryNode.Attributes["Value"];

                        // Entries missing either attribute are skipped silently.
                        if (entryKeyAttr != null && entryValueAttr != null)
                        {
                            // Values come back as strings whatever their original type, so the
                            // typed getters must parse them. Add throws on a key already present,
                            // which aborts the remaining entries.
                            Items.Add(entryKeyAttr.Value, entryValueAttr.Value);
                        }
                    }
                }
            }
            catch
            {
                // When throwExceptions is false, any failure is swallowed and entries added before
                // it are kept.
                if (throwExceptions) throw;
            }
        }
    }
}
