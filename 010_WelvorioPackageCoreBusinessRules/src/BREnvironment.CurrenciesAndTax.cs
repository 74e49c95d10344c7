/*
 * Provides business rules for shared reference data: the config version and image records, issued
 * number counters, countries, currencies with exchange-rate retrieval, and tax statuses, plus
 * formatting and parsing of currency, amount and tax text. Reads go through the shared
 * EnvironmentCache under a key from GetKey, and writes run inside a DataAccess transaction and
 * then invalidate that key so the next read reloads from the database. Country and currency reads
 * also check, after a configured interval, whether the table's latest modified date is newer than
 * the cached copy. Tax statuses are reloaded only after an invalidation. Counter values come from
 * a stored procedure.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Net;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using GarveRo.Core.Common;
using GarveRo.Core.Common.Exceptions;
using GarveRo.Core.BusinessRules;
using GarveRo.Core.DataAccess;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;

namespace Welvorio.Package.Core.BusinessRules
{
    public partial class BREnvironment
        : BRBase
    {

        // BRConfigVersion
        #region Config Version

        public void SaveConfigVersion(DataObjects.DOConfigVersion oldObject, DataObjects.DOConfigVersion newObject)
        {
            // The flag from BeginTransaction is passed back to both CommitTransaction and
            // RollbackTransaction, and any failure rolls back and rethrows the original exception.
            Boolean isInTransaction = DataAccess.BeginTransaction();
            try
            {
                this.DataAccess.Save(oldObject, newObject);

                // The cached config version is invalidated before the commit. If the commit then
                // fails, the cache is still empty and the next read goes back to the database.
                String key = GetKey(BRConfigVersion.KeyConfigVersion);
                BRBase.EnvironmentCache.Invalidate(key);

                this.DataAccess.CommitTransaction(isInTransaction);
            }
            catch
            {
                this.DataAccess.RollbackTransaction(isInTransaction);
                throw;
            }
        }
        #endregion

        // BRConfigImage
        #region Config Image

        public DataObjects.DOConfigImage SelectConfigImage()
        {
            // Reads through the cache. A missed or non-matching cached entry (the `as` cast yields
            // null) causes a query for the active config image, and the result is stored with the
            // database time.
            String key = GetKey(BRConfigImage.KeyConfigImage);
            DataObjects.DOConfigImage config = BRBase.EnvironmentCache.GetObject(key) as DataObjects.DOConfigImage;
            if (config == null)
            {
                // When no active row exists this stays null, so every later call queries the
                // database again.
                config = (DataObjects.DOConfigImage)DataAccess.SelectWhereSingleObject(typeof(DataObjects.DOConfigImage), DataObjects.DOConfigImage.FilterActive);
                BRBase.EnvironmentCache.SetObject(key, config, DataAccess.CurrentDateTime);
            }
            return config;
        }
        #endregion

        // BRConfigCounter
        #region Config Counter

        private DataObjects.DOConfigCounter SelectConfigCounter(DataObjects.CounterType counterType)
        {
            // Returns the single counter row whose type matches, using FilterCounterType.
            return (DataObjects.DOConfigCounter)DataAccess.SelectWhereSingleObject(typeof(DataObjects.DOConfigCounter), DataObjects.DOConfigCounter.FilterCounterType, counterType);
        }

        /// <summary>
        /// Unlike the other save methods here, it does not invalidate any cache entry after saving.
        /// </summary>
        private void SaveConfigCounter(DataObjects.DOConfigCounter oldObject, DataObjects.DOConfigCounter newObject)
        {
            Boolean isInTransaction = DataAccess.BeginTransaction();
            try
            {
                this.DataAccess.Save(oldObject, newObject);

                this.DataAccess.CommitTransaction(isInTransaction);
            }
            catch
            {
                this.DataAccess.RollbackTransaction(isInTransaction);
                throw;
            }
        }

        /// <summary>
        /// Each call asks the stored procedure for the next value, so every call uses up one number
        /// even when the caller discards it.
        /// </summary>
        private Int32 GetCounterNext(DataObjects.CounterType counterType)
        {
            try
            {
                DataObjects.DOConfigVersion versionConfig = SelectConfigVersion();
                // The arguments are the counter type, an increment of 1, the four parts of the
                // application version from the config version record, and the current session's
                // user interface. The scalar result is cast straight to Int32.
                Object result = DataAccess.ExecuteProcedureScaler(BRConfigCounter.ProcedureGetCounterNext, counterType, 1, versionConfig.ApplicationVersion.Major, versionConfig.ApplicationVersion.Minor, versionConfig.ApplicationVersion.Build, versionConfig.ApplicationVersion.Revision, this.CurrentUserSession.UserInterface);
                return ((Int32)result);
            }
            catch (Exception exception)
            {
                // A maximum-value error is rethrown unchanged so callers can tell it apart. Any
                // other failure is wrapped in a ValidationException whose message is the
                // counter-setup text formatted with the counter type.
                if (exception.Message.Contains(BRConfigCounter.MaximumValueReachedError))
                {
                    throw;
                }
                else
                {
                    throw new ValidationException(String.Format(BRConfigCounter.CounterSetupError, counterType), exception);
                }
            }
        }

        /// <summary>
        /// Keeps drawing numbers until one has no existing vehicle with that stock number. For
        /// example, if the counter returns 1005 and a vehicle 1005 already exists, 1005 is skipped
        /// and 1006 is tried.
        /// </summary>
        public Int32 GetCounterNextVehicleStockNo()
        {
            Int32 counterNext = GetCounterNext(DataObjects.CounterType.Vehicle);
            while (Vehicle.SelectVehicle(counterNext.ToString(), false) != null)
            {
                counterNext = GetCounterNext(DataObjects.CounterType.Vehicle);
            }
            // Only vehicle stock numbers record a system event when they are issued.
            SaveSystemEvent(DataObjects.SystemEventType.Create, DataObjects.SystemEventCategory.Vehicle, counterNext.ToString(), String.Format("Vehicle stock number '{0}' issued.", counterNext), String.Empty);
            return counterNext;
        }
        /// <summary>
        /// Skips any number already used by an existing sale, in the same way as vehicle stock
        /// numbers, but logs no event.
        /// </summary>
        public Int32 GetCounterNextSaleNo()
        {
            Int32 counterNext = GetCounterNext(DataObjects.CounterType.Sale);
            while (Trade.SelectSale(counterNext, false) != null)
            {
                counterNext = GetCounterNext(DataObjects.CounterType.Sale);
            }
            return counterNext;
        }
        /// <summary>
        /// Opportunity, activity, sale invoice and purchase order numbers are returned as drawn,
        /// with no check against existing records.
        /// </summary>
        public Int32 GetCounterNextOpportunityNo()
        {
            Int32 counterNext = GetCounterNext(DataObjects.CounterType.Opportunity);
            return counterNext;
        }
        public Int32 GetCounterNextActivityNo()
        {
            Int32 counterNext = GetCounterNext(DataObjects.CounterType.Activity);
            return counterNext;
        }
        public Int32 GetCounterNextSaleInvoiceNo()
        {
            Int32 counterNext = GetCounterNext(DataObjects.CounterType.SaleInvoice);
            return counterNext;
        }
        public Int32 GetCounterNextPurchaseOrderNo()
        {
            Int32 counterNext = GetCounterNext(DataObjects.CounterType.PurchaseOrder);
            return counterNext;
        }

        #endregion
        #region Countries

        // Country
        public DOCountry CreateCountry()
        {
            return new DOCountry();
        }
        public DOBaseCollection SelectCountriesAdmin()
        {
            // The admin list keeps inactive countries but drops the empty-Guid entry.
            return SelectCountries(Guid.Empty, true, false);
        }
        public DOBaseCollection SelectCountries(Guid includeId, Boolean includeNone)
        {
            return SelectCountries(includeId, false, includeNone);
        }
        /// <summary>
        /// When includeNone is false, the entry keyed by Guid.Empty is removed first. When inactive
        /// items are excluded, the remaining items are filtered by GetActiveItems with includeId.
        /// </summary>
        private DOBaseCollection SelectCountries(Guid includeId, Boolean includeInactive, Boolean includeNone)
        {
            DOBaseCollection data = GetCountryCollection();
            if (!includeNone)
            {
                data.Remove(Guid.Empty);
            }
            if (!includeInactive)
            {
                data = data.GetActiveItems(includeId);
            }
            return data;
        }
        public DOCountry SelectCountry(Guid id)
        {
            return (DOCountry)GetCountryCollection().Get(id);
        }
        /// <summary>
        /// Compares names with ordinal `==`, so the match is case-sensitive and the first matching
        /// country in the cached order is returned.
        /// </summary>
        public DOCountry SelectCountry(String name)
        {
            return GetCountryCollection().GetFirstItem<DOCountry>(
                delegate(DOCountry country)
                {
                    return country.Name == name;
                }
                );
        }
        /// <summary>
        /// Runs outside any transaction here, then clears the country cache so the change in active
        /// state is seen on the next read.
        /// </summary>
        public void SetActiveCountry(DOCountry country, Boolean active)
        {
            DataAccess.SetActive(country, active, false);
            InvalidateCountryCache();
        }
        /// <summary>
        /// The cache is cleared only after a successful commit, so a failed save leaves the cached
        /// list as it was.
        /// </summary>
        public void SaveCountry(DOCountry oldObject, DOCountry newObject)
        {
            Boolean isInTransaction = DataAccess.BeginTransaction();
            try
            {
                DataAccess.Save(oldObject, newObject);
                DataAccess.CommitTransaction(isInTransaction);
                InvalidateCountryCache();
            }
            catch
            {
                DataAccess.RollbackTransaction(isInTransaction);
                throw;
            }
        }
        public void DeleteCountry(DOCountry country)
        {
            Boolean isInTransaction = DataAccess.BeginTransaction();
            try
            {
                DataAccess.Delete(country);
                DataAccess.CommitTransaction(isInTransaction);
                InvalidateCountryCache();
            }
            catch
            {
                DataAccess.RollbackTransaction(isInTransaction);
                throw;
            }
        }
        /// <summary>
        /// Returns the cached country list, ordered by sequence and name. When caching is enabled,
        /// it first decides whether the cached copy is stale by comparing it with the table's
        /// latest modification.
        /// </summary>
        private DOBaseCollection GetCountryCollection()
        {
            String key = GetKey(BRCountry.KeyCountry);

            Boolean invalidateCache = false;
            if (this.CacheMode != CacheMode.Disabled)
            {
                DateTime databaseTime = DataAccess.CurrentDateTime;
                // The table is checked at most once per CacheSecondsUser seconds. For example,
                // with 60 seconds and a last check at 10:00:00, a call at 10:00:30 skips the check
                // and a call at 10:01:05 runs it.
                if (BRBase.EnvironmentCache.GetCacheHit(key).AddSeconds(this.CacheSecondsUser) < databaseTime)
                {
                    DateTime cacheTime = BRBase.EnvironmentCache.GetCacheCreation(key);
                    DateTime tableTime = GetCountryTableTime();
                    // The data is reloaded only when some row was modified after the cached
                    // collection was created.
                    invalidateCache = tableTime > cacheTime;
                    // The hit time is reset even when nothing changed, which starts the next
                    // interval.
                    BRBase.EnvironmentCache.SetCacheHit(key, databaseTime);
                }
            }

            DOBaseCollection data = BRBase.EnvironmentCache.GetCollection(key);
            if (data == null || invalidateCache)
            {
                data = DataAccess.SelectOrderBy(typeof(DataObjects.DOCountry), DataObjects.DOCountry.OrderBySequenceName);
                BRBase.EnvironmentCache.SetCollection(key, data, DataAccess.CurrentDateTime);
            }
            // Returns the result of GetAllItems on the cached collection rather than the cached
            // collection object itself.
            return data.GetAllItems();
        }
        private DateTime GetCountryTableTime()
        {
            // When the table is empty this yields DateTime.MinValue, which is never later than the
            // cache creation time, so the freshness check alone does not trigger a reload.
            DataObjects.DOCountry country = (DataObjects.DOCountry)DataAccess.SelectWhereSingleObject(typeof(DataObjects.DOCountry), DataObjects.DOCountry.FilterLastModified);
            if (country != null)
            {
                return country.ModifiedDate; // Ordered by modified date so last item is the latest date.
            }
            else
            {
                return DateTime.MinValue;
            }
        }
        private void InvalidateCountryCache()
        {
            String key = GetKey(BRCountry.KeyCountry);
            BRBase.EnvironmentCache.Invalidate(key);
        }
        #endregion
        #region Currencies

        /// <summary>
        /// Lists all currencies, including inactive ones but not the empty-Guid entry, and leaves
        /// out the configured base currency, so the base currency cannot be picked here.
        /// </summary>
        public DOBaseCollection SelectCurrenciesAdmin()
        {
            DOConfigGeneral configGeneral = SelectConfigGeneral();
            DOBaseCollection result = SelectCurrencies(Guid.Empty, true, false);
            DOBaseCollection filteredResult = new DOBaseCollection();
            foreach (DataObjects.DOCurrency item in result)
            {
                if (item.CurrencyId != configGeneral.BaseCurrencyId) // Add all the currencies not equal to the base currency
                {
                    filteredResult.Add(item);
                }
            }
            return filteredResult;
        }
        public DOBaseCollection SelectCurrencies(Guid includeId, Boolean includeNone)
        {
            return SelectCurrencies(includeId, false, includeNone);
        }
        private DOBaseCollection SelectCurrencies(Guid includeId, Boolean includeInactive, Boolean includeNone)
        {
            DOBaseCollection data = GetCurrencyCollection();
            if (!includeNone)
            {
                data.Remove(Guid.Empty);
            }
            if (!includeInactive)
            {
                data = data.GetActiveItems(includeId);
            }
            return data;
        }
        public DOCurrency SelectCurrency(Guid id)
        {
            return (DOCurrency)GetCurrencyCollection().Get(id);
        }
        /// <summary>
        /// The loop does not stop at the first match, so if several currencies match the code, the
        /// last one in collection order is returned. Null is returned when none match.
        /// </summary>
        public DOCurrency SelectCurrency(String code)
        {
            DOCurrency result = null;
            foreach (DataObjects.DOCurrency item in GetCurrencyCollection())
            {
                if (item.IsMatchCode(code))
                {
                    result = item;
                }
            }
            return result;
        }
        public void SetActiveCurrency(DOCurrency currency, Boolean active)
        {
            DataAccess.SetActive(currency, active, false);
            InvalidateCurrencyCache();
        }
        public void SaveCurrency(DOCurrency oldObject, DOCurrency newObject)
        {
            Boolean isInTransaction = DataAccess.BeginTransaction();
            try
            {
                DataAccess.Save(oldObject, newObject);
                DataAccess.CommitTransaction(isInTransaction);
                InvalidateCurrencyCache();
            }
            catch
            {
                DataAccess.RollbackTransaction(isInTransaction);
                throw;
            }
        }

        /// <summary>
        /// Works like the country collection, but the freshness interval is CacheSecondsLicence and
        /// the rows are loaded without an ordering.
        /// </summary>
        private DOBaseCollection GetCurrencyCollection()
        {
            String key = GetKey(BRCurrency.KeyCurrency);
            Boolean invalidateCache = false;
            if (this.CacheMode != CacheMode.Disabled)
            {
                DateTime databaseTime = DataAccess.CurrentDateTime;
                if (BRBase.EnvironmentCache.GetCacheHit(key).AddSeconds(this.CacheSecondsLicence) < databaseTime)
                {
                    DateTime cacheTime = BRBase.EnvironmentCache.GetCacheCreation(key);
                    DateTime tableTime = GetCurrencyTableTime();
                    invalidateCache = tableTime > cacheTime;
                    BRBase.EnvironmentCache.SetCacheHit(key, databaseTime);
                }
            }

            DOBaseCollection data = BRBase.EnvironmentCache.GetCollection(key);
            if (data == null || invalidateCache)
            {
                data = DataAccess.Select(typeof(DataObjects.DOCurrency));
                BRBase.EnvironmentCache.SetCollection(key, data, DataAccess.CurrentDateTime);
            }
            return data.GetAllItems();
        }
        private DateTime GetCurrencyTableTime()
        {
            DataObjects.DOCurrency currency = (DataObjects.DOCurrency)DataAccess.SelectWhereSingleObject(typeof(DataObjects.DOCurrency), DataObjects.DOCurrency.FilterLastModified);
            if (currency != null)
            {
                return currency.ModifiedDate; // Ordered by modified date so last item is the latest date.
            }
            else
            {
                return DateTime.MinValue;
            }
        }
        private void InvalidateCurrencyCache()
        {
            String key = GetKey(BRCurrency.KeyCurrency);
            BRBase.EnvironmentCache.Invalidate(key);
        }

        // Exchange
        public DOBaseCollection RetrieveExchangeRates()
        {
            // The base currency's reference is used as the source currency for every conversion.
            DOConfigGeneral configGeneral = SelectConfigGeneral();
            String sourceCurrency = configGeneral.BaseCurrency.Reference;
            String currencyString = "XCD";
            // Only active currencies, without the empty-Guid entry, are considered, and only those
            // with AutoUpdate set are queried.
            DOBaseCollection currencies = SelectCurrencies(Guid.Empty, false);
            DOBaseCollection currenciesResult = new DOBaseCollection();
            foreach (DataObjects.DOCurrency currency in currencies)
            {
                if (currency.AutoUpdate)
                {
                    // The returned objects are new and carry only the id, the reference and the
                    // rate set below. They are not the cached currency objects.
                    DOCurrency newCurrency = new DOCurrency();
                    newCurrency.CurrencyId = currency.CurrencyId;
                    newCurrency.Reference = currency.Reference;
                    currenciesResult.Add(newCurrency);
                    // currencyString starts non-empty, so every reference is appended after an
                    // encoded comma (%2C). For example, references EUR and GBP produce the
                    // starting value, then %2CEUR%2CGBP.
                    if (currencyString.Length > 0)
                    {
                        currencyString += "%2C";
                    }
                    currencyString += String.Format("{0}", currency.Reference);
                }
            }
            // The base address is read from the server settings under CurrencyConverterAddress,
            // with a built-in default, and the source currency and the joined reference list are
            // formatted into the query.
            String url = String.Format(Server.ServerSettings.GetServiceAddress("CurrencyConverterAddress", "https://www.currencyconverterapi.com/") + "api/v5/convert?q={0}_{1}&compact=ultra&apiKey=YOUR_API_KEY", sourceCurrency, currencyString);

            var client = new WebClient();
            // A synchronous download: network or HTTP errors from WebClient are not caught here
            // and reach the caller.
            String response = client.DownloadString(url);

            // Deserialization fails with an exception on a body that is not JSON. When the body is
            // a JSON object with a rates object, each currency whose reference is a key there gets
            // that value as its rate.
            JObject responseJson = JsonConvert.DeserializeObject(response) as JObject;
            if (responseJson != null)
            {
                JObject rates = responseJson.Value<JObject>("rates");
                if (rates != null)
                {
                    foreach (DataObjects.DOCurrency currency in currenciesResult)
                    {
                        JValue rate = rates[currency.Reference] as JValue;
                        if (rate != null)
                        {
                            currency.ExchangeRate = Convert.ToDecimal(rate.Value);
                        }
                    }
                }
            }

            // Split results
            String[] data = response.Split(new string[] { System.Environment.NewLine, "\"" }, StringSplitOptions.RemoveEmptyEntries);
            // Also reads the raw response as text split on newlines and quote marks. Any fragment
            // containing a currency's reference is split on commas, and a parsable second field
            // overwrites the rate. For example, the fragment EUR,0.91 sets 0.91.
            foreach (String dataItem in data)
            {
                foreach (DataObjects.DOCurrency currency in currenciesResult)
                {
                    if (dataItem.Contains(currency.Reference))
                    {
                        String[] values = dataItem.Split(',');
                        if (values.Length > 1)
                        {
                            Decimal buy;
                            // Decimal.TryParse uses the current culture. A field that fails to
                            // parse leaves any rate already set by the JSON step unchanged.
                            if (Decimal.TryParse(values[1], out buy))
                            {
                                currency.ExchangeRate = buy;
                            }
                        }
                    }
                }
            }

            // Currencies for which neither step found a rate are returned without a rate being set
            // by this method.
            return currenciesResult;
        }
        #endregion

        // BRTaxStatus
        #region Tax Statuses
        public DOBaseCollection SelectTaxStatus(TaxStatusEnum includeEnum, Boolean includeNone)
        {
            // Looks up the status for includeEnum so that it can be kept by GetActiveItems. If no
            // status has that enum, Guid.Empty is passed instead.
            Guid includeId = Guid.Empty;
            DOTaxStatus includeTaxStatus = SelectTaxStatus(includeEnum);
            if (includeTaxStatus != null)
            {
                includeId = includeTaxStatus.TaxStatusId;
            }
            return SelectTaxStatus(includeId, false, includeNone);
        }

        public DOBaseCollection SelectTaxStatus(Guid includeId, Boolean includeNone)
        {
            return SelectTaxStatus(includeId, false, includeNone);
        }
        /// <summary>
        /// Uses the same filtering steps as the country and currency lists, applied to the tax
        /// status collection.
        /// </summary>
        private DOBaseCollection SelectTaxStatus(Guid includeId, Boolean includeInactive, Boolean includeNone)
        {
            DOBaseCollection data = GetTaxStatusCollection();
            if (!includeNone)
            {
                data.Remove(Guid.Empty);
            }
            if (!includeInactive)
            {
                data = data.GetActiveItems(includeId);
            }
            return data;
        }
        public DOTaxStatus SelectTaxStatus(Guid id)
        {
            return (DOTaxStatus)GetTaxStatusCollection().Get(id);
        }
        /// <summary>
        /// As with currencies, the last status whose code matches wins, and null is returned when
        /// none match.
        /// </summary>
        public DOTaxStatus SelectTaxStatus(String code)
        {
            DOTaxStatus result = null;
            foreach (DataObjects.DOTaxStatus taxStatus in GetTaxStatusCollection())
            {
                if (taxStatus.IsMatchCode(code))
                {
                    result = taxStatus;
                }
            }
            return result;
        }
        /// <summary>
        /// Scans every status, so if several share the enum, the last one in collection order is
        /// returned.
        /// </summary>
        public DOTaxStatus SelectTaxStatus(TaxStatusEnum taxStatusEnum)
        {
            DOTaxStatus result = null;
            foreach (DataObjects.DOTaxStatus taxStatus in GetTaxStatusCollection())
            {
                if (taxStatus.TaxStatusEnum == taxStatusEnum)
                {
                    result = taxStatus;
                }
            }
            return result;
        }
        /// <summary>
        /// Adds the status whose id equals includeId, plus every status whose enum appears in
        /// taxStatusEnums, in collection order. An enum listed twice adds the same status twice,
        /// because each matching entry adds it again.
        /// </summary>
        public DOBaseCollection SelectTaxStatusCollection(Guid includeId, params TaxStatusEnum[] taxStatusEnums)
        {
            DOBaseCollection dataOut = new DOBaseCollection();
            foreach (DataObjects.DOTaxStatus taxStatus in GetTaxStatusCollection())
            {
                if (taxStatus.TaxStatusId == includeId)
                {
                    dataOut.Add(taxStatus);
                }
                else
                {
                    foreach (TaxStatusEnum taxStatusEnum in taxStatusEnums)
                    {
                        if (taxStatus.TaxStatusEnum == taxStatusEnum)
                        {
                            dataOut.Add(taxStatus);
                        }
                    }
                }
            }
            return dataOut;
        }
        /// <summary>
        /// The tax status cache is cleared only after a successful commit, the same order used for
        /// countries and currencies.
        /// </summary>
        public void SaveTaxStatus(DOTaxStatus oldObject, DOTaxStatus newObject)
        {
            Boolean isInTransaction = DataAccess.BeginTransaction();
            try
            {
                DataAccess.Save(oldObject, newObject);
                DataAccess.CommitTransaction(isInTransaction);
                InvalidateTaxStatusCache();
            }
            catch
            {
                DataAccess.RollbackTransaction(isInTransaction);
                throw;
            }
        }

        /// <summary>
        /// There is no table-time check here, so cached tax statuses change only after
        /// InvalidateTaxStatusCache runs, for example through SaveTaxStatus.
        /// </summary>
        private DOBaseCollection GetTaxStatusCollection()
        {
            String key = GetKey(BRTaxStatus.KeyTaxStatus);
            DOBaseCollection data = BRBase.EnvironmentCache.GetCollection(key);
            if (data == null)
            {
                data = DataAccess.Select(typeof(DataObjects.DOTaxStatus));
                BRBase.EnvironmentCache.SetCollection(key, data, DataAccess.CurrentDateTime);
            }
            return data.GetAllItems();
        }
        private void InvalidateTaxStatusCache()
        {
            String key = GetKey(BRTaxStatus.KeyTaxStatus);
            BRBase.EnvironmentCache.Invalidate(key);
        }
        #endregion

        #region Formatting
        // Currency/Tax Status Display
        public String GetCurrencyTaxDisplay(DOCurrency currency, TaxStatusEnum taxStatusEnum, Decimal amount)
        {
            // The overloads without a precision use 2 decimal places, and those without options
            // use CurrencyTaxDisplayOptions.None.
            return GetCurrencyTaxDisplay(currency, taxStatusEnum, amount, 2, CurrencyTaxDisplayOptions.None);
        }
        public String GetCurrencyTaxDisplay(DOCurrency currency, TaxStatusEnum taxStatusEnum, Decimal amount, Decimal precision)
        {
            return GetCurrencyTaxDisplay(currency, taxStatusEnum, amount, precision, CurrencyTaxDisplayOptions.None);
        }
        public String GetCurrencyTaxDisplay(DOCurrency currency, TaxStatusEnum taxStatusEnum, Decimal amount, CurrencyTaxDisplayOptions options)
        {
            return GetCurrencyTaxDisplay(currency, taxStatusEnum, amount, 2, options);
        }
        /// <summary>
        /// Builds the text as currency display string, grouped amount and tax status display
        /// string, joined by single spaces, followed by the optional suffixes.
        /// </summary>
        private String GetCurrencyTaxDisplay(DOCurrency currency, TaxStatusEnum taxStatusEnum, Decimal amount, Decimal precision, CurrencyTaxDisplayOptions options)
        {
            // The options are tested as bit flags, so any combination of HideBase, Brackets and
            // Comma can be set at once.
            Boolean hideBase = (options & CurrencyTaxDisplayOptions.HideBase) > 0;
            Boolean includeBrackets = (options & CurrencyTaxDisplayOptions.Brackets) > 0;
            Boolean includeComma = (options & CurrencyTaxDisplayOptions.Comma) > 0;
            // A status that cannot carry a numeric amount is shown as its display string alone,
            // ignoring the currency and the amount.
            if (!DOTaxStatus.CanSupportNumericAmount(taxStatusEnum))
            {
                DOTaxStatus maintenanceTaxStatus = SelectTaxStatus(taxStatusEnum);
                return maintenanceTaxStatus.DisplayString;
            }
            DOConfigGeneral configGeneral = SelectConfigGeneral();
            String display = String.Empty;
            if (currency != null)
            {
                // The currency is left out only when HideBase is set and it is the base currency.
                // The amount then has no leading space, because display is still empty.
                if (!hideBase || currency.CurrencyId != configGeneral.BaseCurrencyId)
                    display += currency.DisplayString;
            }
            if (display.Length > 0)
                display += " ";
            // precision is truncated to an int and sets how many zeros follow the point. For
            // example, 1234.5 at precision 2 gives 1,234.50 under a culture that groups with
            // commas and uses a point for decimals.
            display += amount.ToString("#,###,###,###,##0." + new String('0', (int)precision));

            if (taxStatusEnum != TaxStatusEnum.None)
            {
                DOTaxStatus taxStatus = SelectTaxStatus(taxStatusEnum);
                if (taxStatus != null)
                {
                    if (display.Length > 0)
                        display += " ";
                    display += taxStatus.DisplayString;
                }
            }
            // Brackets appends the literal " (excl)" and Comma appends " ,", in that order, after
            // everything else.
            if (includeBrackets)
            {
                display += " (excl)";
            }
            if (includeComma)
            {
                display += " ,";
            }
            return display;
        }

        /// <summary>
        /// Unlike the display form, the parts are joined without spaces and the amount has no group
        /// separators. For example, 1234.5 at precision 2 becomes 1234.50 between the currency and
        /// tax edit strings.
        /// </summary>
        public String GetCurrencyTaxEdit(DOCurrency currency, TaxStatusEnum taxStatusEnum, Decimal amount, Decimal precision)
        {
            String display = String.Empty;
            if (currency != null)
            {
                display += currency.EditString;
            }
            display += amount.ToString("0." + new String('0', (int)precision));
            if (taxStatusEnum != TaxStatusEnum.None)
            {
                DOTaxStatus taxStatus = SelectTaxStatus(taxStatusEnum);
                if (taxStatus != null)
                {
                    display += taxStatus.EditString;
                }
            }
            // The whole result is lowercased, including the edit strings taken from the currency
            // and the tax status.
            return display.ToLower();
        }

        /// <summary>
        /// Splits free text into a currency, a tax status and an amount. Anything not recognized is
        /// filled from the given defaults or the general configuration.
        /// </summary>
        public void ParseCurrencyTax(String input, Boolean enableNonNumericAmount, DOCurrency defaultCurrency, TaxStatusEnum defaultTaxStatusEnum, out DOCurrency currency, out TaxStatusEnum taxStatusEnum, out Decimal amount)
        {
            DOCurrency inputCurrency = null;
            DOTaxStatus inputTaxStatus = null;
            Decimal inputAmount = 0.0M;
            // The whole trimmed input is first tried as a tax status code. When that match is
            // kept, none of the parsing below runs, so the currency comes out null and the amount
            // 0.
            inputTaxStatus = SelectTaxStatus(input.Trim());
            if (!enableNonNumericAmount)
            {
                if (inputTaxStatus != null)
                {
                    if (!DOTaxStatus.CanSupportNumericAmount(inputTaxStatus.TaxStatusEnum))
                    {
                        inputTaxStatus = null;
                    }
                }
            }
            if (inputTaxStatus == null)
            {
                // Each run of digits, dots and commas is treated as an amount. Decimal.TryParse
                // sets 0 on failure, so the last run decides the amount, even if it fails to
                // parse. For example, "C 1,250.00 T" gives 1250.00 under a culture that groups
                // with commas.
                System.Text.RegularExpressions.Regex amountRegex = new System.Text.RegularExpressions.Regex(@"([.,\d])+", System.Text.RegularExpressions.RegexOptions.Singleline); // Search for amounts...
                foreach (System.Text.RegularExpressions.Match match in amountRegex.Matches(input))
                {
                    if (match.Value.Trim().Length > 0)
                    {
                        Decimal.TryParse(match.Value.Trim(), out inputAmount);
                        // Replace removes every occurrence of the matched text, so the amount can
                        // appear anywhere. "1,250 C T" yields the same words as "C 1,250 T".
                        input = input.Replace(match.Value, " ");
                    }
                }
                // Empty parts (left by the replaced amount or extra spaces) are dropped, so the
                // words are read in order as currency and then tax status.
                String[] parts = input.Split(new Char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length > 0 && !String.IsNullOrEmpty(parts[0])) // First must be currency...
                {
                    inputCurrency = SelectCurrency(parts[0].Trim());
                }
                if (parts.Length > 1 && !String.IsNullOrEmpty(parts[1])) // Second must be tax status...
                {
                    inputTaxStatus = SelectTaxStatus(parts[1].Trim());
                    if (!enableNonNumericAmount)
                    {
                        if (inputTaxStatus != null)
                        {
                            if (!DOTaxStatus.CanSupportNumericAmount(inputTaxStatus.TaxStatusEnum))
                            {
                                inputTaxStatus = null;
                            }
                        }
                    }
                }
                // Fix some stuff..
                if (inputTaxStatus != null)
                {
                    // A status that cannot carry a numeric amount forces the amount back to 0,
                    // even when enableNonNumericAmount let it through.
                    if (!DOTaxStatus.CanSupportNumericAmount(inputTaxStatus.TaxStatusEnum))
                    {
                        inputAmount = 0.0M;
                    }
                }
                // The currency falls back to defaultCurrency and then to the configured base
                // currency.
                if (inputCurrency == null || inputTaxStatus == null) // Assign defaults...
                {
                    DOConfigGeneral configGeneral = SelectConfigGeneral();
                    if (inputCurrency == null)
                    {
                        inputCurrency = defaultCurrency;
                        if (inputCurrency == null)
                            inputCurrency = configGeneral.BaseCurrency;
                    }
                    if (inputTaxStatus == null)
                    {
                        // If an amount was entered but the default status cannot carry one, the
                        // base tax status is used instead. A default enum with no matching status
                        // also falls back to the base tax status.
                        if (inputAmount > 0 && !DOTaxStatus.CanSupportNumericAmount(defaultTaxStatusEnum))
                        {
                            inputTaxStatus = configGeneral.BaseTaxStatus;
                        }
                        else
                        {
                            inputTaxStatus = SelectTaxStatus(defaultTaxStatusEnum);
                        }
                        if (inputTaxStatus == null)
                        {
                            inputTaxStatus = configGeneral.BaseTaxStatus;
                        }
                    }
                }
            }
            currency = inputCurrency;
            // TaxStatusEnum.None is returned only when no tax status was resolved at all.
            taxStatusEnum = inputTaxStatus != null ? inputTaxStatus.TaxStatusEnum : TaxStatusEnum.None;
            amount = inputAmount;
        }
        #endregion

        #region General Calculations
        /// <summary>
        /// Uses the configured base currency as both source and target, so only the tax status
        /// changes between source and target.
        /// </summary>
        public void CalculateCurrencyTax(TaxStatusEnum sourceTaxStatusEnum, Decimal sourceAmount, Decimal sourceTaxAmount, TaxStatusEnum targetTaxStatusEnum, out Decimal targetAmount, out Decimal targetTaxAmount)
        {
            DOConfigGeneral configGeneral = SelectConfigGeneral();
            CalculateCurrencyTax(configGeneral.BaseCurrency, sourceTaxStatusEnum, sourceAmount, sourceTaxAmount, configGeneral.BaseCurrency, targetTaxStatusEnum, out targetAmount, out targetTaxAmount);
        }
        /// <summary>
        /// Converts into the configured base currency and base tax status, delegating to the
        /// overload that takes both source and target.
        /// </summary>
        public void CalculateCurrencyTax(DOCurrency sourceCurrency, TaxStatusEnum sourceTaxStatusEnum, Decimal sourceAmount, Decimal sourceTaxAmount, out Decimal targetAmount, out Decimal targetTaxAmount)
        {
            DOConfigGeneral configGeneral = SelectConfigGeneral();
            CalculateCurrencyTax(sourceCurrency, sourceTaxStatusEnum, sourceAmount, sourceTaxAmount, configGeneral.BaseCurrency, configGeneral.BaseTaxStatus.TaxStatusEnum, out targetAmount, out targetTaxAmount);
        }
        #endregion
    }
}
