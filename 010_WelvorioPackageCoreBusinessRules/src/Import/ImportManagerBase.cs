/*
 * Turns external source data, either DataRow tables or XML nodes, into vehicle, sale, contact,
 * expense and lookup objects through the platform's business-rule classes, and dumps a database
 * file to CSV for testing. A subclass supplies the vehicle and sale counts and the per-index
 * import methods, and may override the empty pre-config, vehicle, sale and post-config hooks. All
 * business-rule objects are created lazily from the constructor's session and share one connection
 * adapter, so no connection exists until a helper first needs one. The typed readers return a
 * default instead of failing on missing columns or unparseable text. Progress and problem text go
 * out through the optional message handler.
 */
namespace Welvorio.Package.Core.BusinessRules.Import
{
    using System;
    using System.Collections;
    using System.Data;
    using System.Globalization;
    using System.IO;
    using System.Text;
    using System.Xml;

    using GarveRo.Core.BusinessRules;
    using GarveRo.Core.Common.Constants;
    using GarveRo.Core.Common.Session;
    using GarveRo.Core.DataAccess;
    using GarveRo.Core.DataObjects;
    using Welvorio.Package.Core.DataObjects;
    using Welvorio.Utilities.Common.Events;

    // Must Inherit to kick off ImportManager
    public abstract class ImportManagerBase
    {
        #region Private Fields

        /// <summary>
        /// The session given to the constructor; the connection adapter and every lazily built
        /// business-rule object are created from it.
        /// </summary>
        private UserSessionContextBase currentUserSession = null;
        /// <summary>
        /// Import settings from the constructor; within this class, only UpdateFuelSaver reads
        /// them, to choose between refreshing fuel data always or only when it is empty.
        /// </summary>
        private DOImportSpec importSpec = null;
        /// <summary>
        /// Backing field for MessageEventHandler; while it is null, SendMessage drops every message
        /// without error.
        /// </summary>
        private ProgressEventHandler messageEventHandler = null;
        /// <summary>
        /// Filled on first read of ConnectionAdapter and then handed to every business-rule object
        /// this instance builds, so all of them work through the same adapter.
        /// </summary>
        private IConnectionAdapter connectionAdapter = null;
        /// <summary>
        /// Each business-rule field from here to brInterface starts null and is filled exactly once
        /// by its matching Current... property, then reused for the lifetime of this importer.
        /// </summary>
        private BREnvironment brEnvironment = null;
        private BRCompany brCompany = null;
        private BRAccounting brAccounting = null;
        private BRVehicle brVehicle = null;
        private BRTrade brTrade = null;
        private BRWorkflow brWorkflow = null;
        private BRInterface brInterface = null;
        /// <summary>
        /// Caches for SelectLocalCountry and SelectLocalCurrency; if a lookup finds nothing the
        /// field stays null and the next call repeats the lookup.
        /// </summary>
        private DOCountry localCountry = null;
        private DOCurrency localCurrency = null;

        #endregion

        #region Public Properties

        /// <summary>
        /// Written only by the constructor through the private setter; subclasses can read it but
        /// not replace it.
        /// </summary>
        protected UserSessionContextBase CurrentUserSession
        {
            get { return this.currentUserSession; }
            private set { this.currentUserSession = value; }
        }

        /// <summary>
        /// Also fixed at construction; subclasses read the import settings through it.
        /// </summary>
        protected DOImportSpec ImportSpec
        {
            get { return this.importSpec; }
            private set { this.importSpec = value; }
        }

        #endregion

        #region Public Events

        /// <summary>
        /// Public so the caller can attach a listener before running the import; SendMessage is the
        /// only place in this class that invokes it.
        /// </summary>
        public ProgressEventHandler MessageEventHandler
        {
            get { return this.messageEventHandler; }
            set { this.messageEventHandler = value; }
        }

        #endregion

        #region Private Computed Properties

        /// <summary>
        /// Creates the adapter from the current session on first read; because every Current...
        /// property reads this getter, whichever one is touched first triggers creation and the
        /// rest reuse that adapter.
        /// </summary>
        private IConnectionAdapter ConnectionAdapter
        {
            get
            {
                if (this.connectionAdapter == null)
                {
                    this.connectionAdapter = ConnectionFactory.CreateConnectionAdapter(this.CurrentUserSession);
                }
                return this.connectionAdapter;
            }
            set { this.connectionAdapter = value; }
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Raises the handler with progress fixed at zero and the given text; does nothing when no
        /// handler is attached. Used for unknown vehicle features and for tables that fail during a
        /// dump.
        /// </summary>
        protected void SendMessage(string message)
        {
            if (this.MessageEventHandler != null)
            {
                this.MessageEventHandler(this, new ProgressEventArgs(0, message));
            }
        }

        #endregion

        #region Protected Properties - BR Computed

        /// <summary>
        /// Built on first access with Normal cache and operating modes and kept afterwards; the
        /// other Current... properties below follow the same pattern. Most helpers here go through
        /// this instance: external and internal lookups, country and currency selection, tax
        /// calculation, the config container and the current date and time.
        /// </summary>
        protected BREnvironment CurrentBREnvironment
        {
            get 
            {
                if (this.brEnvironment == null)
                {
                    this.brEnvironment = new BREnvironment(this.CurrentUserSession, this.ConnectionAdapter);
                    this.brEnvironment.CacheMode = CacheMode.Normal;
                    this.brEnvironment.OperatingMode = OperatingMode.Normal;
                }
                return this.brEnvironment; 
            }
        }

        /// <summary>
        /// Used by SelectParty to search, load, create and save contacts.
        /// </summary>
        protected BRCompany CurrentBRCompany
        {
            get
            {
                if (this.brCompany == null)
                {
                    this.brCompany = new BRCompany(this.CurrentUserSession, this.ConnectionAdapter);
                    this.brCompany.CacheMode = CacheMode.Normal;
                    this.brCompany.OperatingMode = OperatingMode.Normal;
                }
                return this.brCompany;
            }
        }

        /// <summary>
        /// Not read by any helper in this class; it is available for subclasses and shares the same
        /// adapter as the others.
        /// </summary>
        protected BRAccounting CurrentBRAccounting
        {
            get
            {
                if (this.brAccounting == null)
                {
                    this.brAccounting = new BRAccounting(this.CurrentUserSession, this.ConnectionAdapter);
                    this.brAccounting.CacheMode = CacheMode.Normal;
                    this.brAccounting.OperatingMode = OperatingMode.Normal;
                }
                return this.brAccounting;
            }
        }

        /// <summary>
        /// Used by BuildVehicleExpense to create payments, by UpdateCounters for the latest stock
        /// number and by UpdateFuelSaver for the fuel label lookup.
        /// </summary>
        protected BRVehicle CurrentBRVehicle
        {
            get
            {
                if (this.brVehicle == null)
                {
                    this.brVehicle = new BRVehicle(this.CurrentUserSession, this.ConnectionAdapter);
                    this.brVehicle.CacheMode = CacheMode.Normal;
                    this.brVehicle.OperatingMode = OperatingMode.Normal;
                }
                return this.brVehicle;
            }
        }

        /// <summary>
        /// Used by UpdateCounters to find the latest sale number.
        /// </summary>
        protected BRTrade CurrentBRTrade
        {
            get
            {
                if (this.brTrade == null)
                {
                    this.brTrade = new BRTrade(this.CurrentUserSession, this.ConnectionAdapter);
                    this.brTrade.CacheMode = CacheMode.Normal;
                    this.brTrade.OperatingMode = OperatingMode.Normal;
                }
                return this.brTrade;
            }
        }

        /// <summary>
        /// Not read by any helper in this class; it exists for subclasses.
        /// </summary>
        protected BRWorkflow CurrentBRWorkflow
        {
            get
            {
                if (this.brWorkflow == null)
                {
                    this.brWorkflow = new BRWorkflow(this.CurrentUserSession, this.ConnectionAdapter);
                    this.brWorkflow.CacheMode = CacheMode.Normal;
                    this.brWorkflow.OperatingMode = OperatingMode.Normal;
                }
                return this.brWorkflow;
            }
        }

        /// <summary>
        /// Not read by any helper in this class; it exists for subclasses.
        /// </summary>
        protected BRInterface CurrentBRInterface
        {
            get
            {
                if (this.brInterface == null)
                {
                    this.brInterface = new BRInterface(this.CurrentUserSession, this.ConnectionAdapter);
                    this.brInterface.CacheMode = CacheMode.Normal;
                    this.brInterface.OperatingMode = OperatingMode.Normal;
                }
                return this.brInterface;
            }
        }

        #endregion

        #region Abstract Methods

        /// <summary>
        /// A subclass reports how many vehicles its source holds and builds one vehicle for a given
        /// index; nothing in this class calls these, so the loop over indexes belongs to the
        /// caller.
        /// </summary>
        public abstract int GetVehicleCount();
        public abstract DOVehicle ImportVehicle(int i);

        /// <summary>
        /// The same count-and-import-by-index contract for sales.
        /// </summary>
        public abstract int GetSaleCount();
        public abstract DOSale ImportSale(int i);

        #endregion

        #region Constructors

        /// <summary>
        /// Only stores the session and spec; no connection or business-rule object is created here,
        /// so construction does no database work.
        /// </summary>
        protected ImportManagerBase(UserSessionContextBase userSession, DOImportSpec importSpec)
        {
            this.CurrentUserSession = userSession;
            this.ImportSpec = importSpec;
        }

        #endregion

        #region Pre/Post Import Methods

        /// <summary>
        /// Hook with an empty default, run around the whole import; override only when a subclass
        /// needs setup or teardown.
        /// </summary>
        public virtual void InitializeImport()
        {
        }

        public virtual void FinalizeImport()
        {
        }

        /// <summary>
        /// Pre-config phase hooks; the base versions add nothing, so an importer that does not
        /// override them imports no pre-config items.
        /// </summary>
        public virtual void InitializePreConfigImport()
        {
        }

        /// <summary>
        /// An empty array means no pre-config groups; a subclass that returns names should also
        /// override GetPreConfigCount and ImportPreConfig so each name yields items.
        /// </summary>
        public virtual string[] GetPreConfigNames()
        {
            return new string[0];
        }

        public virtual int GetPreConfigCount(string name)
        {
            return 0;
        }

        /// <summary>
        /// Base version returns null for every name and index.
        /// </summary>
        public virtual DOBase ImportPreConfig(string name, int i)
        {
            return null;
        }

        public virtual void FinalizePreConfigImport()
        {
        }

        /// <summary>
        /// Empty hooks around the vehicle phase.
        /// </summary>
        public virtual void InitializeVehicleImport()
        {
        }

        public virtual void FinalizeVehicleImport()
        {
        }

        /// <summary>
        /// Empty hooks around the sale phase.
        /// </summary>
        public virtual void InitializeSaleImport()
        {
        }

        public virtual void FinalizeSaleImport()
        {
        }

        /// <summary>
        /// Post-config phase hooks mirror the pre-config ones with the same empty defaults.
        /// </summary>
        public virtual void InitializePostConfigImport()
        {
        }

        /// <summary>
        /// An empty array means no post-config groups unless a subclass overrides it.
        /// </summary>
        public virtual string[] GetPostConfigNames()
        {
            return new string[0];
        }

        public virtual int GetPostConfigCount(string name)
        {
            return 0;
        }

        /// <summary>
        /// Base version returns null for every name and index.
        /// </summary>
        public virtual DOBase ImportPostConfig(string name, int i)
        {
            return null;
        }

        public virtual void FinalizePostConfigImport()
        {
        }

        #endregion

        #region Protected Methods - Data Reader

        /// <summary>
        /// Falls back to GeneralConstants.MinimumDate when the column is missing or unparseable.
        /// </summary>
        protected DateTime GetDateTime(DataRow dataRow, string columnName)
        {
            return this.GetDateTime(dataRow, columnName, GeneralConstants.MinimumDate);
        }

        /// <summary>
        /// A missing column keeps the default. Parsing first tries the culture-sensitive
        /// DateTime.TryParse, then the two invariant exact formats: a day number, a three-letter
        /// month and a four-digit year separated by spaces or hyphens. Unlike the other readers
        /// this one has no try/catch, so an exception such as a null row reaches the caller.
        /// </summary>
        protected DateTime GetDateTime(DataRow dataRow, string columnName, DateTime defaultValue)
        {
            DateTime result = defaultValue;
            // A DBNull cell is not null here; its ToString is empty, both parses fail and the
            // default is kept.
            object columnValue = (dataRow.Table.Columns.Contains(columnName) ? dataRow[columnName] : null);
            if (columnValue != null)
            {

                DateTime temp = DateTime.MinValue;
                if (DateTime.TryParse(columnValue.ToString(), out temp))
                {
                    result = temp;
                }
                else if (DateTime.TryParseExact(
                            columnValue.ToString(),
                            new string[] { "d MMM yyyy", "d-MMM-yyyy" },
                            CultureInfo.InvariantCulture,
                            DateTimeStyles.None,
                            out temp))
                {
                    result = temp;
                }
            }
            // The clamp runs after parsing or defaulting, so even a caller-supplied default
            // earlier than MinimumDate comes back as MinimumDate.
            if (result < GeneralConstants.MinimumDate)
            {
                result = GeneralConstants.MinimumDate;
            }
            return result;
        }

        /// <summary>
        /// Defaults to 0 and lets exceptions propagate.
        /// </summary>
        protected int GetInt(DataRow dataRow, string columnName)
        {
            return this.GetInt(dataRow, columnName, 0, false);
        }

        /// <summary>
        /// Defaults to 0 and lets the caller decide whether exceptions are swallowed.
        /// </summary>
        protected int GetInt(DataRow dataRow, string columnName, bool suppressException)
        {
            return this.GetInt(dataRow, columnName, 0, suppressException);
        }

        /// <summary>
        /// Removes "$" and "," and trims before int.TryParse, so "$1,250 " becomes "1250" and
        /// returns 1250. Text such as "12.5" or "n/a" fails TryParse and returns the default
        /// without throwing. Only real exceptions, for example a null row, reach the catch, where
        /// suppressException picks between returning the default and rethrowing.
        /// </summary>
        protected int GetInt(DataRow dataRow, string columnName, int defaultValue, bool suppressException)
        {
            try
            {
                int result = defaultValue;
                object columnValue = (dataRow.Table.Columns.Contains(columnName) ? dataRow[columnName] : null);
                if (columnValue != null)
                {
                    // DBNull becomes an empty string here, which fails TryParse and keeps the
                    // default.
                    string temp = columnValue.ToString().Replace("$", string.Empty).ToString().Replace(",", string.Empty).Trim();
                    int tempValue = 0;
                    if (int.TryParse(temp, out tempValue))
                    {
                        result = tempValue;
                    }
                }
                return result;
            }
            catch
            {
                if (suppressException)
                {
                    return defaultValue;
                }
                else
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Defaults to false and lets exceptions propagate.
        /// </summary>
        protected bool GetBool(DataRow dataRow, string columnName)
        {
            return this.GetBool(dataRow, columnName, false, false);
        }

        /// <summary>
        /// Defaults to false with caller-chosen exception handling.
        /// </summary>
        protected bool GetBool(DataRow dataRow, string columnName, bool suppressException)
        {
            return this.GetBool(dataRow, columnName, false, suppressException);
        }

        /// <summary>
        /// bool.TryParse accepts only "true" or "false" in any letter case, with surrounding
        /// whitespace; values like "1", "Y" or "Yes" fail and return the default.
        /// </summary>
        protected bool GetBool(DataRow dataRow, string columnName, bool defaultValue, bool suppressException)
        {
            try
            {
                bool result = defaultValue;
                object columnValue = (dataRow.Table.Columns.Contains(columnName) ? dataRow[columnName] : null);
                if (columnValue != null)
                {
                    bool temp = false;
                    if (bool.TryParse(columnValue.ToString(), out temp))
                    {
                        result = temp;
                    }
                }
                return result;
            }
            catch
            {
                if (suppressException)
                {
                    return defaultValue;
                }
                else
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Defaults to an empty string and lets exceptions propagate.
        /// </summary>
        protected string GetString(DataRow dataRow, string columnName)
        {
            return this.GetString(dataRow, columnName, string.Empty, false);
        }

        /// <summary>
        /// Defaults to an empty string with caller-chosen exception handling.
        /// </summary>
        protected string GetString(DataRow dataRow, string columnName, bool suppressException)
        {
            return this.GetString(dataRow, columnName, string.Empty, suppressException);
        }

        /// <summary>
        /// A present column always yields its trimmed text, so DBNull gives an empty string rather
        /// than defaultValue; the default is returned only when the column is missing or an
        /// exception is suppressed.
        /// </summary>
        protected string GetString(DataRow dataRow, string columnName, string defaultValue, bool suppressException)
        {
            try
            {
                string result = defaultValue;
                object columnValue = (dataRow.Table.Columns.Contains(columnName) ? dataRow[columnName] : null);
                if (columnValue != null)
                {
                    result = columnValue.ToString().Trim();
                }
                return result;
            }
            catch
            {
                if (suppressException)
                {
                    return defaultValue;
                }
                else
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Defaults to zero and lets exceptions propagate.
        /// </summary>
        protected decimal GetDecimal(DataRow dataRow, string columnName)
        {
            return this.GetDecimal(dataRow, columnName, decimal.Zero, false);
        }

        /// <summary>
        /// Defaults to zero with caller-chosen exception handling.
        /// </summary>
        protected decimal GetDecimal(DataRow dataRow, string columnName, bool suppressException)
        {
            return this.GetDecimal(dataRow, columnName, decimal.Zero, suppressException);
        }

        /// <summary>
        /// Same clean-up as the integer reader: "$12,345.67" becomes "12345.67", which parses to
        /// 12345.67 under a culture using "." as the decimal separator. Unparseable text keeps the
        /// default instead of throwing.
        /// </summary>
        protected decimal GetDecimal(DataRow dataRow, string columnName, decimal defaultValue, bool suppressException)
        {
            try
            {
                decimal result = defaultValue;
                object columnValue = (dataRow.Table.Columns.Contains(columnName) ? dataRow[columnName] : null);
                if (columnValue != null)
                {
                    string temp = columnValue.ToString().Replace("$", string.Empty).ToString().Replace(",", string.Empty).Trim();
                    decimal tempValue = new decimal();
                    if (decimal.TryParse(temp, out tempValue))
                    {
                        result = tempValue;
                    }
                }
                return result;
            }
            catch
            {
                if (suppressException)
                {
                    return defaultValue;
                }
                else
                {
                    throw;
                }
            }
        }

        #endregion

        #region Protected Methods - Xml Reader

        /// <summary>
        /// XML counterparts of the DataRow readers: columnName is an XPath expression evaluated
        /// against dataNode and the first match's InnerText is used; no match means the default.
        /// </summary>
        protected DateTime GetDateTime(XmlNode dataNode, string columnName)
        {
            return this.GetDateTime(dataNode, columnName, GeneralConstants.MinimumDate);
        }

        /// <summary>
        /// Same two-stage parse and MinimumDate clamp as the DataRow version; an empty element
        /// gives empty text, which fails both parses and keeps the default. There is no try/catch,
        /// so an invalid XPath expression throws to the caller.
        /// </summary>
        protected DateTime GetDateTime(XmlNode dataNode, string columnName, DateTime defaultValue)
        {
            DateTime result = defaultValue;
            object columnValue = (dataNode.SelectSingleNode(columnName) != null ? dataNode.SelectSingleNode(columnName).InnerText : null);
            if (columnValue != null)
            {

                DateTime temp = DateTime.MinValue;
                if (DateTime.TryParse(columnValue.ToString(), out temp))
                {
                    result = temp;
                }
                else if (DateTime.TryParseExact(
                            columnValue.ToString(),
                            new string[] { "d MMM yyyy", "d-MMM-yyyy" },
                            CultureInfo.InvariantCulture,
                            DateTimeStyles.None,
                            out temp))
                {
                    result = temp;
                }
            }
            if (result < GeneralConstants.MinimumDate)
            {
                result = GeneralConstants.MinimumDate;
            }
            return result;
        }

        /// <summary>
        /// Defaults to 0 and lets exceptions propagate.
        /// </summary>
        protected int GetInt(XmlNode dataNode, string columnName)
        {
            return this.GetInt(dataNode, columnName, 0, false);
        }

        /// <summary>
        /// Defaults to 0 with caller-chosen exception handling.
        /// </summary>
        protected int GetInt(XmlNode dataNode, string columnName, bool suppressException)
        {
            return this.GetInt(dataNode, columnName, 0, suppressException);
        }

        /// <summary>
        /// Unlike the DataRow version, the text is not stripped of "$" or ",", so "$1,250" fails
        /// int.TryParse and returns the default.
        /// </summary>
        protected int GetInt(XmlNode dataNode, string columnName, int defaultValue, bool suppressException)
        {
            try
            {
                int result = defaultValue;
                object columnValue = (dataNode.SelectSingleNode(columnName) != null ? dataNode.SelectSingleNode(columnName).InnerText : null);
                if (columnValue != null)
                {
                    int tempValue = 0;
                    if (int.TryParse(columnValue.ToString(), out tempValue))
                    {
                        result = tempValue;
                    }
                }
                return result;
            }
            catch
            {
                if (suppressException)
                {
                    return defaultValue;
                }
                else
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Defaults to false and lets exceptions propagate.
        /// </summary>
        protected bool GetBool(XmlNode dataNode, string columnName)
        {
            return this.GetBool(dataNode, columnName, false, false);
        }

        /// <summary>
        /// Defaults to false with caller-chosen exception handling.
        /// </summary>
        protected bool GetBool(XmlNode dataNode, string columnName, bool suppressException)
        {
            return this.GetBool(dataNode, columnName, false, suppressException);
        }

        /// <summary>
        /// Same bool.TryParse rule as the DataRow version: only "true" or "false" in any case are
        /// recognised.
        /// </summary>
        protected bool GetBool(XmlNode dataNode, string columnName, bool defaultValue, bool suppressException)
        {
            try
            {
                bool result = defaultValue;
                object columnValue = (dataNode.SelectSingleNode(columnName) != null ? dataNode.SelectSingleNode(columnName).InnerText : null);
                if (columnValue != null)
                {
                    bool temp = false;
                    if (bool.TryParse(columnValue.ToString(), out temp))
                    {
                        result = temp;
                    }
                }
                return result;
            }
            catch
            {
                if (suppressException)
                {
                    return defaultValue;
                }
                else
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Defaults to an empty string and lets exceptions propagate.
        /// </summary>
        protected string GetString(XmlNode dataNode, string columnName)
        {
            return this.GetString(dataNode, columnName, string.Empty, false);
        }

        /// <summary>
        /// Defaults to an empty string with caller-chosen exception handling.
        /// </summary>
        protected string GetString(XmlNode dataNode, string columnName, bool suppressException)
        {
            return this.GetString(dataNode, columnName, string.Empty, suppressException);
        }

        /// <summary>
        /// A matched but empty element returns an empty string, not defaultValue; only a missing
        /// node or a suppressed exception gives the default.
        /// </summary>
        protected string GetString(XmlNode dataNode, string columnName, string defaultValue, bool suppressException)
        {
            try
            {
                string result = defaultValue;
                object columnValue = (dataNode.SelectSingleNode(columnName) != null ? dataNode.SelectSingleNode(columnName).InnerText : null);
                if (columnValue != null)
                {
                    result = columnValue.ToString().Trim();
                }
                return result;
            }
            catch
            {
                if (suppressException)
                {
                    return defaultValue;
                }
                else
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Defaults to zero and lets exceptions propagate.
        /// </summary>
        protected decimal GetDecimal(XmlNode dataNode, string columnName)
        {
            return this.GetDecimal(dataNode, columnName, decimal.Zero, false);
        }

        /// <summary>
        /// Defaults to zero with caller-chosen exception handling.
        /// </summary>
        protected decimal GetDecimal(XmlNode dataNode, string columnName, bool suppressException)
        {
            return this.GetDecimal(dataNode, columnName, decimal.Zero, suppressException);
        }

        /// <summary>
        /// Strips only "$" before parsing, whereas the DataRow version also removes commas;
        /// anything decimal.TryParse rejects returns the default.
        /// </summary>
        protected decimal GetDecimal(XmlNode dataNode, string columnName, decimal defaultValue, bool suppressException)
        {
            try
            {
                decimal result = defaultValue;
                object columnValue = (dataNode.SelectSingleNode(columnName) != null ? dataNode.SelectSingleNode(columnName).InnerText : null);
                if (columnValue != null)
                {
                    string temp = columnValue.ToString().Replace("$", string.Empty).Trim();
                    decimal tempValue = new decimal();
                    if (decimal.TryParse(temp, out tempValue))
                    {
                        result = tempValue;
                    }
                }
                return result;
            }
            catch
            {
                if (suppressException)
                {
                    return defaultValue;
                }
                else
                {
                    throw;
                }
            }
        }

        #endregion

        #region Protected Methods - Business Rules Computed

        /// <summary>
        /// Lookup-only form: passes create and save as false and no parent.
        /// </summary>
        protected DOLookupExternal SelectLookupExternal(VehicleClass vehicleClass, LookupExternalCollection collection, string value)
        {
            return this.SelectLookupExternal(vehicleClass, collection, value, false, false, null);
        }

        /// <summary>
        /// Delegates directly to the environment rule; what create, save and parent do is decided
        /// there. ApplyVehilceFeatures passes true for both create and save.
        /// </summary>
        protected DOLookupExternal SelectLookupExternal(VehicleClass vehicleClass, LookupExternalCollection collection, string value, bool create, bool save, DOLookupExternal parent)
        {
            return this.CurrentBREnvironment.SelectLookupExternal(vehicleClass, collection, value, create, save, parent);
        }

        /// <summary>
        /// Two passes over the admin list: the first returns the first item whose name matches
        /// value ignoring case; only if none does, the second returns the first item whose Member
        /// equals defaultValue. For example a value with no name match and defaultValue 3 returns
        /// the item with Member 3, and null if that is missing too.
        /// </summary>
        protected DOLookupInternal SelectLookupInternal(LookupInternalCollection collection, string value, int defaultValue)
        {
            DOBaseCollection items = this.CurrentBREnvironment.SelectLookupInternalCollectionAdmin(collection);
            foreach (DOLookupInternal item in items)
            {
                if (item.Name.Equals(value, StringComparison.InvariantCultureIgnoreCase))
                {
                    return item;
                }
            }
            foreach (DOLookupInternal item in items)
            {
                if (item.Member == defaultValue)
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// Fetches the full admin country list on every call and returns the first case-insensitive
        /// name match, or null; SelectLocalCountry caches the result to avoid repeating this.
        /// </summary>
        protected DOCountry SelectCountry(string name)
        {
            DOBaseCollection items = this.CurrentBREnvironment.SelectCountriesAdmin();
            foreach (DOCountry item in items)
            {
                if (item.Name.Equals(name, StringComparison.InvariantCultureIgnoreCase))
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// Lookup-only form: requests SalesStatus.None and never creates or saves.
        /// </summary>
        protected DOContactBase SelectParty(bool isCompany, bool isSupplier, string name, string firstName)
        {
            return this.SelectParty(isCompany, isSupplier, name, firstName, SalesStatus.None, false, false);
        }

        /// <summary>
        /// Searches contacts by name with a contact type chosen from isSupplier. Companies match on
        /// name alone, persons on name and first name, both ignoring case, and the first matching
        /// result wins. Returns null when nothing matches and create is false.
        /// </summary>
        protected DOContactBase SelectParty(bool isCompany, bool isSupplier, string name, string firstName, SalesStatus saleStatus, bool create, bool save)
        {
            ContactType primaryType = (isSupplier ? ContactType.OurSupplier : ContactType.Customer);
            ContactType secondaryType = (isSupplier ? ContactType.OurSupplier : ContactType.Customer);
            // Search rows carry summary fields only, so a match is reloaded in full through
            // SelectContactBase before being returned.
            DOBaseCollection contactResults = this.CurrentBRCompany.SearchContacts(ContactView.ByName, name, primaryType, secondaryType);
            if (isCompany)
            {
                foreach (DOContactResult contactResult in contactResults)
                {
                    if (contactResult.Name.Equals(name, StringComparison.InvariantCultureIgnoreCase))
                    {
                        DOContactBase contact = this.CurrentBRCompany.SelectContactBase(contactResult.Id, false);
                        SalesStatus existingSalesStatus = contact.SalesStatus;
                        // The requested status is OR-ed into the existing flags; the contact
                        // changes, and is saved when save is true, only when this adds a bit. With
                        // existing value 1 and request 2 the result is 3 and the contact changes;
                        // a request of 1 leaves 1 and nothing is saved. With save false any change
                        // lives only in the returned object.
                        SalesStatus futureSalesStatus = existingSalesStatus | saleStatus;
                        if (existingSalesStatus != futureSalesStatus)
                        {
                            contact.SalesStatus = futureSalesStatus;
                            if (save)
                            {
                                this.CurrentBRCompany.SaveContactBase(null, contact);
                            }
                        }
                        return contact;
                    }
                }
                // A new company gets empty city and country ids, a comment stamped with the
                // current local time, the given name and status; it is saved only when save is
                // true, so the caller can fill more fields and save later.
                if (create)
                {
                    DOContactBase contact = this.CurrentBRCompany.CreateCompany(secondaryType);
                    contact.PostalCityId = Guid.Empty;
                    contact.PostalCountryId = Guid.Empty;
                    contact.PhysicalCityId = Guid.Empty;
                    contact.PhysicalCountryId = Guid.Empty;
                    contact.Comment = string.Format("Auto create during import. {0}", DateTime.Now);
                    contact.Name = name;
                    contact.SalesStatus = saleStatus;
                    if (save)
                    {
                        this.CurrentBRCompany.SaveContactBase(null, contact);
                    }
                    return contact;
                }
            }
            else
            {
                // Person search requires both name parts to match; a found person is returned as
                // loaded, without any status change.
                foreach (DOContactResult contactResult in contactResults)
                {
                    if (contactResult.Name.Equals(name, StringComparison.InvariantCultureIgnoreCase) && contactResult.FirstName.Equals(firstName, StringComparison.InvariantCultureIgnoreCase))
                    {
                        return this.CurrentBRCompany.SelectContactBase(contactResult.Id, false);
                    }
                }
                // A new person is built like the company case but through CreateContact and saved
                // with SaveContact, and also gets the first name.
                if (create)
                {
                    DOContact contact = this.CurrentBRCompany.CreateContact(primaryType);
                    contact.PostalCityId = Guid.Empty;
                    contact.PostalCountryId = Guid.Empty;
                    contact.PhysicalCityId = Guid.Empty;
                    contact.PhysicalCountryId = Guid.Empty;
                    contact.Comment = string.Format("Auto create during import. {0}", DateTime.Now);
                    contact.Name = name;
                    contact.FirstName = firstName;
                    if (save)
                    {
                        this.CurrentBRCompany.SaveContact(null, contact);
                    }
                    return contact;
                }
            }
            return null;
        }

        /// <summary>
        /// Local-currency form: uses the cached local currency with exchange rate 1, so base
        /// amounts equal expense amounts. If no local currency is found, reading its Id throws.
        /// </summary>
        protected void BuildVehicleExpense(DOVehicleExp vehExpense, DateTime expenseDate, decimal expenseAmount, TaxStatusEnum taxStatus)
        {
            DOCurrency localCurrency = this.SelectLocalCurrency();
            this.BuildVehicleExpense(vehExpense, expenseDate, expenseAmount, taxStatus, localCurrency.Id, 1);
        }

        /// <summary>
        /// Fills the expense's amounts and tax fields, then appends one payment that copies the
        /// expense date and amounts. Each call adds another payment, so calling it twice on the
        /// same expense leaves two payments.
        /// </summary>
        protected void BuildVehicleExpense(DOVehicleExp vehExpense, DateTime expenseDate, decimal expenseAmount, TaxStatusEnum taxStatus, Guid currencyId, decimal exchangeRate)
        {
            // The rate depends only on the expense date, through GetTaxRate.
            decimal taxRate = this.GetTaxRate(expenseDate);

            vehExpense.ExpenseDate = expenseDate;
            vehExpense.ExpenseAmount = expenseAmount;
            vehExpense.ExpenseCurrencyId = currencyId;
            vehExpense.ExchangeRate = exchangeRate;
            vehExpense.ExpenseTaxStatusEnum = taxStatus;
            vehExpense.ExpenseTaxRate = taxRate;
            // The current tax amount is passed as the last argument; how CalculateTax uses it is
            // decided by the environment rule.
            vehExpense.ExpenseTaxAmount = this.CurrentBREnvironment.CalculateTax(taxStatus, vehExpense.ExpenseAmount, taxRate, vehExpense.ExpenseTaxAmount);
            // The base amount is the expense amount divided by the rate: 500 at rate 0.5 gives
            // 1000, and at rate 1 it stays 500. A zero rate throws DivideByZeroException. The base
            // amount must be set before the next line, which derives the base tax from it.
            vehExpense.BaseAmount = expenseAmount / exchangeRate;
            vehExpense.BaseTaxAmount = this.CurrentBREnvironment.CalculateTax(taxStatus, vehExpense.BaseAmount, taxRate, vehExpense.BaseTaxAmount);
            // The payment is created through the vehicle rule and then added to the expense's
            // collection explicitly.
            DOVehicleExpPayment vehExpensePayment = this.CurrentBRVehicle.CreateVehicleExpensePayment(vehExpense);
            vehExpensePayment.PaymentDate = vehExpense.ExpenseDate;
            vehExpensePayment.BaseAmount = vehExpense.BaseAmount;
            vehExpensePayment.PaymentAmount = vehExpense.ExpenseAmount;
            vehExpense.VehicleExpensePayments.Add(vehExpensePayment);
        }

        /// <summary>
        /// Loads the config container and sets each requested counter to one past the highest
        /// existing number, then saves the container; the save happens even when both flags are
        /// false.
        /// </summary>
        protected void UpdateCounters(bool updateStockNo, bool updateSaleNo)
        {
            DOConfigContainer config = this.CurrentBREnvironment.SelectConfigContainer(true);
            if (updateStockNo)
            {
                DOVehicle veh = this.CurrentBRVehicle.SelectVehicleLatestStockNo(false);
                // If the latest stock number is 4071 the next value becomes 4072; with no vehicles
                // at all it becomes 1.
                config.CounterVehicleStockNo.NextValue = (veh != null ? veh.StockNo : 0) + 1;
            }

            if (updateSaleNo)
            {
                DOSale sale = this.CurrentBRTrade.SelectSaleLatestSaleNo(false);
                // Same rule for sales: no existing sale gives 1.
                config.CounterVehicleSaleNo.NextValue = (sale != null ? sale.SaleNo : 0) + 1;
            }
            this.CurrentBREnvironment.SaveConfigContainer(null, config, false);
        }

        /// <summary>
        /// Refreshes the vehicle's fuel label data when the spec's mode is AlwaysRefresh, or
        /// RefreshWhenEmpty and the current data is empty; any other mode leaves the vehicle
        /// untouched.
        /// </summary>
        protected void UpdateFuelSaver(DOVehicle vehicle)
        {
            DOFuelSaverResult fuelSaverResult = vehicle.GetFuelSaverResult();
            // Data counts as empty only when all three numbers are zero and the explanation is
            // blank.
            bool isFuelTaxNull = fuelSaverResult.FuelRating == decimal.Zero && fuelSaverResult.YearlyCost == decimal.Zero && fuelSaverResult.FuelConsumption == decimal.Zero && fuelSaverResult.Explanation.Trim().Length == 0;
            if (
                (this.ImportSpec.FuelSaverMode == ImportFuelSaverMode.AlwaysRefresh) ||
                ((this.ImportSpec.FuelSaverMode == ImportFuelSaverMode.RefreshWhenEmpty) && isFuelTaxNull)
                )
            {
                // The vehicle is skipped, and FuelSaverDate left as it was, when registration, VIN
                // and chassis number are all empty or when ManuYear is below 2000.
                if ((vehicle.RegNo.Length + vehicle.VIN.Length + vehicle.ChassisNo.Length == 0) || (vehicle.ManuYear < 2000))
                {
                    return;
                }
                try
                {
                    // The result is applied only when ErrorCode is 0; any exception from the
                    // lookup is swallowed so one vehicle cannot stop the import.
                    fuelSaverResult = this.CurrentBRVehicle.GetFuelLabel(vehicle.ManuYear, vehicle.RegNo, vehicle.VIN, vehicle.ChassisNo, true, vehicle.StockNo, vehicle.RetailPriceAmount);
                    if (fuelSaverResult.ErrorCode == 0)
                    {
                        vehicle.SetFuelSaverResult(fuelSaverResult);
                    }
                }
                catch { }
                finally
                {
                    // Runs in finally, so the date is stamped whenever a lookup was attempted,
                    // whether it succeeded, returned an error code or threw.
                    vehicle.FuelSaverDate = this.CurrentBREnvironment.GetCurrentDateTime();
                }
            }
        }

        #endregion

        #region Other Protected Methods

        /// <summary>
        /// Looks the country up by name once and caches it; a null result is not cached, so the
        /// lookup is repeated on the next call.
        /// </summary>
        protected DOCountry SelectLocalCountry()
        {
            if (this.localCountry == null)
            {
                this.localCountry = this.SelectCountry("New Zealand");
            }
            return this.localCountry;
        }

        /// <summary>
        /// Looks the currency up by code once and caches it the same way; a null result is retried
        /// on later calls.
        /// </summary>
        protected DOCurrency SelectLocalCurrency()
        {
            if (this.localCurrency == null)
            {
                this.localCurrency = this.CurrentBREnvironment.SelectCurrency("NZD");
            }
            return this.localCurrency;
        }

        /// <summary>
        /// A two-step rate keyed on a fixed cutoff: any date on or after the cutoff gives 15, any
        /// earlier date 12.5. The cutoff is midnight, so a time later on the cutoff day already
        /// gets 15.
        /// </summary>
        protected decimal GetTaxRate(DateTime date)
        {
            DateTime taxDate = new DateTime(2010, 10, 1);
            return (date >= taxDate ? 15 : (decimal)12.5);
        }

        /// <summary>
        /// Maps a delimited feature text onto vehicle properties and the three feature-id lists.
        /// Null input leaves the vehicle unchanged; any other input replaces all three feature-id
        /// arrays, even when no feature was recognised.
        /// </summary>
        protected void ApplyVehilceFeatures(DOVehicle vehicle, string featuresCSV)
        {
            if (featuresCSV != null)
            {
                // Any of the four separators splits the text and empty pieces are dropped; for
                // example "ABS Brakes; Tow Bar~Leather" gives three entries before trimming.
                string[] features = featuresCSV.Split(new string[] { "~", ",", "\\", ";" }, StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < features.Length; ++i)
                {
                    features[i] = features[i].Trim();
                    // One misspelled entry is rewritten before matching, so its lookup item is
                    // found or created under the corrected text.
                    if (features[i].Equals("5 door hatcback", StringComparison.InvariantCultureIgnoreCase))
                    {
                        features[i] = "5 door hatchback";
                    }
                }

                ArrayList exteriorIds = new ArrayList();
                ArrayList interiorIds = new ArrayList();
                ArrayList mechanicalIds = new ArrayList();
                foreach (string feature in features)
                {
                    // Zero and null mean the feature is not added to any list; branches that only
                    // set a vehicle property leave them that way.
                    LookupExternalCollection lookupCollection = 0;
                    ArrayList lookupIds = null;
                    // Branches are tested in order and the first match wins, so exact-name special
                    // cases are checked before the broad substring lists. This one sets the
                    // previous-owner type from the internal lookup member 10 and adds nothing to
                    // the feature lists.
                    if (feature.Equals("Thief Cage", StringComparison.InvariantCultureIgnoreCase))
                    {
                        vehicle.PrevOwnerTypeId = this.CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.VehiclePrevOwnerType, 10).Id;
                    }
                    else if (feature.Equals("Sunroof - Electric", StringComparison.InvariantCultureIgnoreCase))
                    {
                        // The sunroof lookup item is found or created and saved under the feature
                        // text, and only SunroofId is set.
                        DOLookupExternal item = this.SelectLookupExternal(vehicle.VehicleClass, LookupExternalCollection.VehicleSunroof, feature, true, true, null);
                        vehicle.SunroofId = item.Id;
                    }
                    else if (feature.Equals("2 Door Coupe", StringComparison.InvariantCultureIgnoreCase) || feature.Equals("2 door Convertible", StringComparison.InvariantCultureIgnoreCase) || feature.Equals("2 Door Rag Top", StringComparison.InvariantCultureIgnoreCase))
                    {
                        // The door count is read from the first character, so "2 Door Coupe" gives
                        // 2.
                        vehicle.DoorNo = int.Parse(feature.Substring(0, 1));
                    }
                    else if (feature.Equals("Antenna - Band Expander", StringComparison.InvariantCultureIgnoreCase))
                    {
                        vehicle.AudioFlagsBandExpander = true;
                    }
                    else if (feature.Equals("Turbo Charged", StringComparison.InvariantCultureIgnoreCase))
                    {
                        // Sets TurboId and also lists the feature under mechanical features.
                        DOLookupExternal item = this.SelectLookupExternal(vehicle.VehicleClass, LookupExternalCollection.VehicleTurbo, feature, true, true, null);
                        vehicle.TurboId = item.Id;
                        lookupCollection = LookupExternalCollection.VehicleMechanicalFeatures;
                        lookupIds = mechanicalIds;
                    }
                    else if (feature.Equals("4wd", StringComparison.InvariantCultureIgnoreCase) || feature.Equals("4x4", StringComparison.InvariantCultureIgnoreCase) || feature.Equals("AWD", StringComparison.InvariantCultureIgnoreCase) || feature.Equals("All Wheel Drive", StringComparison.InvariantCultureIgnoreCase) || feature.Equals("Four wheel drive", StringComparison.InvariantCultureIgnoreCase))
                    {
                        // Every drive variant maps to a single "4WD" drive-system item, while the
                        // mechanical list entry keeps the original text: "AWD" sets the drive
                        // system to "4WD" and adds a mechanical feature named "AWD".
                        DOLookupExternal item = this.SelectLookupExternal(vehicle.VehicleClass, LookupExternalCollection.VehicleDriveSystem, "4WD", true, true, null);
                        vehicle.DriveSystemId = item.Id;
                        lookupCollection = LookupExternalCollection.VehicleMechanicalFeatures;
                        lookupIds = mechanicalIds;
                    }
                    else if (feature.Equals("ABS Braking System", StringComparison.InvariantCultureIgnoreCase) || feature.Equals("Anti-Lock Brake System (ABS)", StringComparison.InvariantCultureIgnoreCase) || feature.Equals("ABS Brakes", StringComparison.InvariantCultureIgnoreCase))
                    {
                        // Sets the ABS flag and also lists the feature under mechanical features.
                        vehicle.MechanicalFlagsABSBraking = true;
                        lookupCollection = LookupExternalCollection.VehicleMechanicalFeatures;
                        lookupIds = mechanicalIds;
                    }
                    else if (
                            feature.IndexOf("A/C", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Air Bag(s", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Airbags", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Air Bag(s)", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Air Conditioned", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Air Conditioning", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Airbag", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Alloy", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Wheel", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Blind Spot", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Blower", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Blue Tooth", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Bluetooth", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Brake Assist", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Brake Rotors", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Bucket Seats", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Cd Player", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Cruise Control", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Depth Vision", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Dual Climate", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Dual Control A/C", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Electronic Stability", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Electronic Stability Control", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Power Windows", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Electronic Stability & Traction", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Electronic Stability & Traction Control", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Fog Light", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Front Loading CD", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Head Light Wash", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Heated mirrors", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Heated seats", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Heated Steering Wheel", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("HiFi sound system", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Hi-Fi", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Hill Descent Control", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Hill Start Assist", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Independant Front Suspension", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Independent Front Suspension", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Keyless Entry", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Leather", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Light Weight Alloy Rims", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Multi Function Display", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Multi Function Steering Wheel", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Multimedia", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Mutli CD Changer", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Navigation", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Neck Rests", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Park Assist", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Park Distance Control", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Park Sensor(s)", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Park Sensors", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Power Brakes", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Power Door Mirrors", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Power Locking", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Power Mirrors", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Power Steering", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Power Sunroof", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Power Windows", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Power Windows, Front", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Power Windows, Rear", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Power Seats", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Rain Sensing Wipers", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Reverse Camera", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Rof Rails", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Rotors", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Security Alam", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Security Alarm", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Skt Cruise", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Sporty Rims", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Sports Shoes", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Stability control", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Standard Radio", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Sun Roof", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Sunroof - Electric", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Sunroof (Electric)", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Tint Glass", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Traction Control", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Turbo", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Turbo charger", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Turbo Charger", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Vehicle Stability Control", StringComparison.InvariantCultureIgnoreCase) >= 0
                        )
                    {
                        // Matching here is by case-insensitive substring, so "Cruise Control
                        // (Adaptive)" counts as mechanical; a term that also appears in a later
                        // list is still classified here because this branch is tested first.
                        lookupCollection = LookupExternalCollection.VehicleMechanicalFeatures;
                        lookupIds = mechanicalIds;
                    }
                    else if (
                            feature.IndexOf("Canopy", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Door Backing", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Door Bars", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Door Bins", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Extended Cab", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Fitted Mats", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Floor Mats", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Lock Box", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Roof Bars", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Roof Rack", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Roof Rails", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Rubber Floor Liner", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Soft Tonneau Cover", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Spray On Liner", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Sports Bar", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Tail gate Pad", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Thief Cage", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Tool Box", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Tow Bar", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Two Tone", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("UHF Radio", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Window Sunscreen", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Winter Tyres", StringComparison.InvariantCultureIgnoreCase) >= 0
                        )
                    {
                        // Exterior features, also by substring: "Tow Bar - Removable" lands here.
                        lookupCollection = LookupExternalCollection.VehicleExteriorFeatures;
                        lookupIds = exteriorIds;
                    }
                    else if (
                            feature.IndexOf("12V Power Sockets", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Adjustable steering wheel", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Air/Con", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Airconditioning", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Armrest", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Power Seats", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Airconditioning", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Airconditioning", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Arm Rest", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Arm Rest", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Arm Rests", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Arm Rests", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Arm Rests (Rear)", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Arm Rests (Rear)", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Armrests", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Boot Liner", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Boot Mat", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Boot Tidy", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Bucket Seats", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Cargo Net", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Cup Holder", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Cup Holders", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Cupholder", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Cupholders", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Duel Control Aircon", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Dual Control Air Con", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Dual Control Air Con", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Dual Control Aircon", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Dual Control Climate", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Dual Control Climate", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Dual Control Climate", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Dual Control YAirconditioning", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Dual Zone Climate", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Dual Zone Climate Control", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Electronic Windows", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Fitted Mats", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Fold Down Rear Seat", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Fold Flat Seats", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Folding Seats", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Glove Box", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Glove Compartment", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Heated Seats", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Leather", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Leather Seats", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Leather Wheel", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Massage Seats", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Park Assist", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Power Windows", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Power Windows(Front)", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Power Windows(Rear)", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Premium Sound", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Tea Tray", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Tilt Sensor", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Tilt Sensors", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Tip Up Seat", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Tissue Box Holder", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Trip Computer", StringComparison.InvariantCultureIgnoreCase) >= 0 || feature.IndexOf("Two Tone Seats", StringComparison.InvariantCultureIgnoreCase) >= 0
                        )
                    {
                        // Interior features, reached only when no earlier branch matched the text.
                        lookupCollection = LookupExternalCollection.VehicleInteriorFeatures;
                        lookupIds = interiorIds;
                    }
                    else if (!feature.Equals("None", StringComparison.InvariantCultureIgnoreCase))
                    {
                        // Unrecognised features are reported with the vehicle's stock number; the
                        // word "None" is ignored silently.
                        this.SendMessage(string.Format("Vehicle: {0} does not have feature: {1}", vehicle.StockNo, feature));
                    }

                    if (lookupCollection != 0 && lookupIds != null)
                    {
                        // Each classified feature gets an external lookup item in the chosen
                        // collection, found or created and saved, and its Id is appended to the
                        // matching list.
                        DOLookupExternal item = this.SelectLookupExternal(vehicle.VehicleClass, lookupCollection, feature, true, true, null);
                        lookupIds.Add(item.Id);
                    }
                }
                // The lists become Guid arrays in input order, replacing whatever ids the vehicle
                // held before.
                vehicle.ExteriorFeatureIds = (Guid[])exteriorIds.ToArray(typeof(Guid));
                vehicle.InteriorFeatureIds = (Guid[])interiorIds.ToArray(typeof(Guid));
                vehicle.MechanicalFeatureIds = (Guid[])mechanicalIds.ToArray(typeof(Guid));
            }
        }

        #endregion

        #region Protected Methods - Testing

        /// <summary>
        /// Opens the data file through the Jet OLEDB provider and writes every table it lists to a
        /// CSV file in an ImportDump subfolder of destFolder; CreateDirectory leaves an existing
        /// folder as it is.
        /// </summary>
        protected void DumpData(string dataFilePath, string destFolder, bool ignoreExistingFiles)
        {
            destFolder = Path.Combine(destFolder, "ImportDump");
            Directory.CreateDirectory(destFolder);
            string extendedProperties = string.Empty;

            // The extended-properties part is always empty here, so the provider uses its defaults
            // for the file.
            string connectionString = string.Format("Provider=Microsoft.Jet.OLEDB.4.0; Data Source={0};Extended Properties={1}", dataFilePath, extendedProperties);
            System.Data.OleDb.OleDbConnection dbConnection = null;
            try
            {
                dbConnection = new System.Data.OleDb.OleDbConnection(connectionString);
                dbConnection.Open();

                // The schema's "Tables" collection lists the tables, and each row's TABLE_NAME
                // column gives the name to select from.
                DataTable tableNames = dbConnection.GetSchema("Tables");
                foreach (DataRow tableNameRow in tableNames.Rows)
                {
                    string tableName = tableNameRow["TABLE_NAME"].ToString();
                    // A "]" in a table name is doubled so the bracketed name stays intact: a table
                    // named a]b is read as [a]]b].
                    string selectStatement = string.Format("SELECT * FROM [{0}]", tableName.Replace("]", "]]"));
                    // A failure on one table is reported through SendMessage and the loop moves
                    // on; failures opening the connection or reading the schema leave the method
                    // after the connection is closed.
                    try
                    {
                        var dataAdapter = new System.Data.OleDb.OleDbDataAdapter(selectStatement, dbConnection);
                        DataTable dataTable = new DataTable();
                        dataTable.TableName = tableName;
                        dataAdapter.Fill(dataTable);
                        this.DumpData(dataTable, destFolder, ignoreExistingFiles);
                    }
                    catch (Exception ex)
                    {
                        this.SendMessage(string.Format("Issue while reading access data. Table Name: {0}; Exception: {1}", tableName, ex.Message));
                    }
                }
            }
            finally
            {
                // Closes the connection whether the dump finished or threw.
                if (dbConnection != null)
                {
                    dbConnection.Close();
                }
            }
        }

        /// <summary>
        /// Writes one table to a CSV named after the table. When ignoreExistingFiles is false and
        /// the file exists, nothing is written; when it is true the file is overwritten.
        /// </summary>
        private void DumpData(DataTable dataTable, string destFolder, bool ignoreExistingFiles)
        {
            string filePath = Path.Combine(destFolder, dataTable.TableName + ".csv");
            if (!ignoreExistingFiles && File.Exists(filePath))
            {
                return;
            }
            // The whole file is built in memory by string concatenation and written once at the
            // end.
            string data = string.Empty;

            string header = string.Empty;
            foreach (DataColumn dataColumn in dataTable.Columns)
            {
                if (header.Length > 0)
                {
                    header += ",";
                }
                // Every header and value is wrapped in double quotes, and an embedded double quote
                // becomes two single quotes, so He said "hi" is written as "He said ''hi''";
                // commas inside a value stay within its quotes.
                header += string.Format("\"{0}\"", dataColumn.ColumnName.Replace("\"", "''"));
            }
            data += header + Environment.NewLine;

            foreach (DataRow dataRow in dataTable.Rows)
            {
                string rowData = string.Empty;
                foreach (DataColumn dataColumn in dataTable.Columns)
                {
                    if (rowData.Length > 0)
                    {
                        rowData += ",";
                    }
                    // DBNull values print as empty strings, giving "" in the file.
                    rowData += string.Format("\"{0}\"", dataRow[dataColumn].ToString().Replace("\"", "''"));
                }
                data += rowData + Environment.NewLine;
            }
            // WriteAllText replaces any existing file at this path.
            File.WriteAllText(filePath, data);
        }

        #endregion
    }
}
