/*
 * Saves and reads the environment's configuration: a general record stored as the row with itemid
 * 1, a version record, and system settings. Each system setting is an item in the SystemSettings
 * external lookup collection, keyed by the setting's integer value written as text.
 * SaveConfigContainer saves inside one transaction: first the general record, which can re-tax
 * unsold vehicles, then the counters, the export categories with their nested collections, the
 * custom fields and each system setting. After it commits, it reloads the container and
 * invalidates the container's cache key. A missing setting is returned as an unsaved item holding
 * a default, and it is written only when SaveSystemSetting sees its string value change. The
 * general and version records are read through EnvironmentCache.
 */
using System;
using GarveRo.Core.DataAccess;
using GarveRo.Core.DataObjects;
using GarveRo.Core.Common.Constants;
using GarveRo.Core.BusinessRules;
using Welvorio.Package.Core.DataAccess;
using Welvorio.Package.Core.DataObjects;

namespace Welvorio.Package.Core.BusinessRules
{
    public partial class BREnvironment : BRBase
    {
        /// <summary>
        /// [Picked up through User Session]
        /// Save the ConfigContainer and ALL sub DOs
        /// Associated with that ConfigContainer
        /// Will always save each ItemID = 1 on the DB Side
        /// </summary>
        public void SaveConfigContainer(DOConfigContainer oldObject, DOConfigContainer newObject, bool applyBaseTaxRateChange)
        {
            // we have to be confident that the user has permissions
            // to do this functionality
            // THIS HAS TO BE HANDLED BY THE CONTROL CLASS

            bool Started = DataAccess.BeginTransaction();

            // Every save below runs inside the transaction opened just above, so one failure
            // undoes all of them. oldObject may be null: each `?.` then passes null as the old
            // side of a save, and the new side is saved in full.
            try
            {
                // Save
                SaveConfigGeneral(oldObject?.ConfigGeneral, newObject.ConfigGeneral, applyBaseTaxRateChange);
                // The stock number and sale number counters go through the same helper, each with
                // its own old and new pair.
                SaveConfigCounter(oldObject?.CounterVehicleStockNo, newObject.CounterVehicleStockNo);
                SaveConfigCounter(oldObject?.CounterVehicleSaleNo, newObject.CounterVehicleSaleNo);

                // The export category collection is saved before the loop below, which then saves
                // each category's own TempCollection.
                DataAccess.Save(oldObject?.AccExportCategories, newObject.AccExportCategories);

                foreach (DOLookupExternal m_NewObject in newObject.AccExportCategories)
                {
                    // The old category is matched by LookupExternalId. If oldObject is null, the
                    // whole `?.` chain gives null, so the cast gives null and
                    // m_OldObject?.TempCollection passes null as the old side.
                    var m_OldObject = (DOLookupExternal)oldObject?.AccExportCategories.Get(m_NewObject.LookupExternalId);

                    DataAccess.Save(m_OldObject?.TempCollection, m_NewObject.TempCollection);
                }

                // Custom fields are saved as a whole collection, with the old collection, or null,
                // as the comparison side.
                DataAccess.Save(oldObject?.CustomFields, newObject.CustomFields);

                // Each setting is written through SaveSystemSetting, which stores only values that
                // changed. Booleans are written as their ToString text ("True"/"False"), matching
                // the defaults in SelectSystemSetting, so an unchanged value compares equal.
                SaveSystemSetting(SystemSettings.VehicleStockIncludeExport, newObject.VehicleDefaultIncludeExport.ToString());
                SaveSystemSetting(SystemSettings.VehicleTradeDefaultAutoCalcImportTax, newObject.VehicleDefaultAutoCalcImportTax.ToString());
                SaveSystemSetting(SystemSettings.VehicleProfitIncludeORC, newObject.VehicleProfitIncludeORC.ToString());
                // Enum settings are stored as their integer text. For example, a value whose
                // underlying int is 10 is saved as "10". SaveSystemEventUpdate can then parse
                // these with Int32.TryParse when it logs the change.
                SaveSystemSetting(SystemSettings.VehicleExpenseDuplicateDetectionMethod, ((int)newObject.VehicleExpenseDuplicateDetectionMethod).ToString());
                SaveSystemSetting(SystemSettings.VehicleStockAgeingMethod, ((int)newObject.VehicleAgeingMethod).ToString());
                SaveSystemSetting(SystemSettings.VehicleTradeDefaultAppraiser, ((int)newObject.VehicleTradeDefaultAppraiser).ToString());
                SaveSystemSetting(SystemSettings.VehicleLockdownCondition, ((int)newObject.VehicleLockdownCondition).ToString());
                SaveSystemSetting(SystemSettings.VehicleDuplicateDetectionMethod, ((int)newObject.VehicleDuplicateDetectionMethod).ToString());
                SaveSystemSetting(SystemSettings.ContactEmailValidationMode, ((int)newObject.ContactEmailValidationMode).ToString());
                // Plain number settings are stored with ToString. The defaults for several of them
                // come from a new DOConfigContainer, so a setting left at its initial value
                // matches the stored default.
                SaveSystemSetting(SystemSettings.SaleSettlementGraceDays, newObject.ConfigSaleSettlementGraceDays.ToString());
                SaveSystemSetting(SystemSettings.SaleFinanceProfitMode, newObject.ConfigSaleFinanceProfitMode.ToString());
                SaveSystemSetting(SystemSettings.SaleLockdownCondition, ((int)newObject.SaleLockdownCondition).ToString());
                SaveSystemSetting(SystemSettings.OpportAutoLostOnInactiveDays, newObject.OpportAutoLostOnInactiveDays.ToString());
                SaveSystemSetting(SystemSettings.OpportAutoLostClosedReason, newObject.OpportAutoLostClosedReasonId.ToString());
                SaveSystemSetting(SystemSettings.OpportAutoWonOnSaleCreated, newObject.OpportAutoWonOnSaleCreated.ToString());
                SaveSystemSetting(SystemSettings.OpportWebAssignment, ((int)newObject.OpportWebAssignmentScheme).ToString());
                // Id settings are written as Guid text. The matching defaults in
                // SelectSystemSetting use Guid.Empty.ToString(), so an unset id compares equal to
                // a missing setting.
                SaveSystemSetting(SystemSettings.OpportWebDefaultSalesperson, newObject.OpportWebDefaultSalespersonId.ToString());
                SaveSystemSetting(SystemSettings.OpportTestDriveInsurance, newObject.OpportTestDriveInsExcess.ToString());
                SaveSystemSetting(SystemSettings.OpportTestDriveDurationMins, newObject.OpportTestDriveDurationMins.ToString());
                SaveSystemSetting(SystemSettings.AccPurchaseOrderDefaultStatus, ((int)newObject.AccPurchaseOrderDefaultStatus).ToString());
                SaveSystemSetting(SystemSettings.AccFinanceFeeExportMode, ((int)newObject.AccFinanceFeeExportMode).ToString());
                SaveSystemSetting(SystemSettings.AccVehicleTradeExportMode, ((int)newObject.AccVehicleTradeExportMode).ToString());
                SaveSystemSetting(SystemSettings.AccPurchaseInvoicesDueDate, ((int)newObject.AccPurchaseInvoicesDueDate).ToString());
                SaveSystemSetting(SystemSettings.AccPurchaseInvoicesSplitMode, ((int)newObject.AccPurchaseInvoicesSplitMode).ToString());
                // Dates are stored in the format they are read in (SYSTEM_SETTING_DATETIME_FORMAT). The
                // defaults for AccPeriodOpenStart and AccPeriodOpenEnd use the same format, so equal dates compare equal.
                SaveSystemSetting(SystemSettings.AccPeriodOpenStart, newObject.AccPeriodOpenStart.ToString(DOLookupExternal.SYSTEM_SETTING_DATETIME_FORMAT, System.Globalization.CultureInfo.InvariantCulture));
                SaveSystemSetting(SystemSettings.AccPeriodOpenEnd, newObject.AccPeriodOpenEnd.ToString(DOLookupExternal.SYSTEM_SETTING_DATETIME_FORMAT, System.Globalization.CultureInfo.InvariantCulture));
                SaveSystemSetting(SystemSettings.AccScriptPostSelectItemsPendingExport, newObject.AccScriptPostSelectItemsPendingExport.ToString());
                SaveSystemSetting(SystemSettings.AccPartAllocationTransactions, ((int)newObject.AccPartAllocationTransactions).ToString());
                SaveSystemSetting(SystemSettings.AccPurchaseOrderReplyToEmailOverride, newObject.AccPurchaseOrderReplyToEmailOverride.ToString());
                SaveSystemSetting(SystemSettings.DefaultVehicleInsuranceId, newObject.DefaultVehicleInsuranceId.ToString());
                SaveSystemSetting(SystemSettings.DefaultBreakdownInsuranceId, newObject.DefaultBreakdownInsuranceId.ToString());
                SaveSystemSetting(SystemSettings.DefaultVehicleServicePlanId, newObject.DefaultVehicleServicePlanId.ToString());
                SaveSystemSetting(SystemSettings.DefaultEquityInsuranceId, newObject.DefaultEquityInsuranceId.ToString());
                SaveSystemSetting(SystemSettings.DefaultPaymentInsuranceId, newObject.DefaultPaymentInsuranceId.ToString());
                SaveSystemSetting(SystemSettings.DefaultPaymentInsuranceBenefitValue, newObject.DefaultPaymentInsuranceBenefitValue.ToString());
                SaveSystemSetting(SystemSettings.DefaultPaymentInsuranceIsJoint, newObject.DefaultPaymentInsuranceIsJoint.ToString());
                SaveSystemSetting(SystemSettings.DefaultTyreStewardshipFeeId, newObject.DefaultTyreStewardshipFeeId.ToString());
                // The event script settings are stored as strings, and most of their defaults in
                // SelectSystemSetting are String.Empty.
                SaveSystemSetting(SystemSettings.EventScriptOnContactCreated, newObject.EventScriptOnContactCreated.ToString());
                SaveSystemSetting(SystemSettings.EventScriptOnContactSaving, newObject.EventScriptOnContactSaving.ToString());
                SaveSystemSetting(SystemSettings.EventScriptOnContactSaved, newObject.EventScriptOnContactSaved.ToString());
                SaveSystemSetting(SystemSettings.EventScriptOnVehicleCreated, newObject.EventScriptOnVehicleCreated.ToString());
                SaveSystemSetting(SystemSettings.EventScriptOnVehicleSaving, newObject.EventScriptOnVehicleSaving.ToString());
                SaveSystemSetting(SystemSettings.EventScriptOnVehicleSaved, newObject.EventScriptOnVehicleSaved.ToString());
                SaveSystemSetting(SystemSettings.EventScriptOnSaleCreated, newObject.EventScriptOnSaleCreated.ToString());
                SaveSystemSetting(SystemSettings.EventScriptOnSaleSaving, newObject.EventScriptOnSaleSaving.ToString());
                SaveSystemSetting(SystemSettings.EventScriptOnSaleSaved, newObject.EventScriptOnSaleSaved.ToString());
                SaveSystemSetting(SystemSettings.EventScriptOnOpportunityCreated, newObject.EventScriptOnOpportunityCreated.ToString());
                SaveSystemSetting(SystemSettings.EventScriptOnOpportunitySaving, newObject.EventScriptOnOpportunitySaving.ToString());
                SaveSystemSetting(SystemSettings.EventScriptOnOpportunitySaved, newObject.EventScriptOnOpportunitySaved.ToString());
                SaveSystemSetting(SystemSettings.EventScriptOnActivityCreated, newObject.EventScriptOnActivityCreated.ToString());
                SaveSystemSetting(SystemSettings.EventScriptOnActivitySaving, newObject.EventScriptOnActivitySaving.ToString());
                SaveSystemSetting(SystemSettings.EventScriptOnActivitySaved, newObject.EventScriptOnActivitySaved.ToString());
                SaveSystemSetting(SystemSettings.EventScriptOnSaleVehicleCreated, newObject.EventScriptOnSaleVehicleCreated.ToString());

                // The transaction is committed with the flag returned by BeginTransaction.
                // SaveConfigGeneral opens and commits its own transaction inside this one in the
                // same way.
                DataAccess.CommitTransaction(Started);

                // The container is re-selected only after commit, so the reload reads the saved
                // rows.
                this.SelectConfigContainer(true);

                // The cache key is invalidated last, and only on success. If the save fails, the
                // catch block is reached before these steps run.
                EnvironmentCache.Invalidate(this.GetConfigContainerKey());
            }
            catch
            {
                // The rollback gets the same flag as the commit, and the exception is then
                // rethrown unchanged to the caller.
                DataAccess.RollbackTransaction(Started);
                throw;
            }
        }

        /// <summary>
        /// Invalidates the cache and Selects the ConfigContainer
        /// </summary>
        public void ReloadConfigContainer()
        {
            // Invalidate is called here with no key, unlike SaveConfigContainer, which invalidates
            // only the container's key. The container is then re-selected at once.
            EnvironmentCache.Invalidate();
            this.SelectConfigContainer(true);
        }

        #region System Setting
        /// <summary>
        /// Loads the whole SystemSettings lookup collection on every call, then searches it. Each
        /// SaveSystemSetting call therefore reads the collection again.
        /// </summary>
        public DOLookupExternal SelectSystemSetting(SystemSettings systemSetting)
        {
            var m_DOLookupExternalCollection = this.SelectLookupExternalCollectionAdmin(VehicleClass.None, LookupExternalCollection.SystemSettings);
            return this.SelectSystemSetting(systemSetting, m_DOLookupExternalCollection);
        }

        /// <summary>
        /// Searches the given collection for the item whose Code is the setting's integer value as
        /// text. A null collection is loaded here. When nothing matches, it returns a new item
        /// holding a default value. That item is not saved here; it is written only if
        /// SaveSystemSetting later stores a different value.
        /// </summary>
        private DOLookupExternal SelectSystemSetting(
            SystemSettings systemSetting,
            DOBaseCollection lookupExternalCollection)
        {
            // The code is the enum's integer value, not its name. For example, a member with
            // underlying value 42 is looked up as "42", so renaming a member keeps its row but
            // renumbering it does not.
            string m_Code = ((int)systemSetting).ToString();

            if (lookupExternalCollection == null)
            {
                lookupExternalCollection = this.SelectLookupExternalCollectionAdmin(VehicleClass.None, LookupExternalCollection.SystemSettings);
            }

            // This is a linear scan that returns the first item whose code matches. Any later
            // items with the same code are never reached.
            foreach (DOLookupExternal m_LookupItem in lookupExternalCollection)
            {
                if (m_LookupItem.Code == m_Code)
                {
                    return m_LookupItem;
                }
            }
            // The new item belongs to the SystemSettings collection with VehicleClass.None, which
            // are the same arguments the collection is loaded with.
            var m_NewLookupItem = this.CreateLookupExternal(VehicleClass.None, LookupExternalCollection.SystemSettings);
            m_NewLookupItem.Code = m_Code;

            // Sets a per-setting default with the same string forms that SaveConfigContainer
            // writes. A setting with no case here keeps whatever value CreateLookupExternal gave
            // the new item.
            switch (systemSetting)
            {
                case SystemSettings.VehicleStockIncludeExport:
                    m_NewLookupItem.SetSystemSettingValue(true.ToString());
                    break;
                case SystemSettings.VehicleTradeDefaultAutoCalcImportTax:
                    m_NewLookupItem.SetSystemSettingValue(false.ToString());
                    break;
                case SystemSettings.VehicleExpenseDuplicateDetectionMethod:
                    m_NewLookupItem.SetSystemSettingValue(1000.ToString());
                    break;
                case SystemSettings.VehicleStockAgeingMethod:
                    m_NewLookupItem.SetSystemSettingValue(10.ToString());
                    break;
                case SystemSettings.VehicleTradeDefaultAppraiser:
                    m_NewLookupItem.SetSystemSettingValue(10.ToString());
                    break;
                case SystemSettings.VehicleLockdownCondition:
                    m_NewLookupItem.SetSystemSettingValue(0.ToString());
                    break;
                case SystemSettings.VehicleProfitIncludeORC:
                    m_NewLookupItem.SetSystemSettingValue(false.ToString());
                    break;
                case SystemSettings.VehicleDuplicateDetectionMethod:
                    m_NewLookupItem.SetSystemSettingValue(200.ToString());
                    break;
                case SystemSettings.ContactStockCategories:
                    m_NewLookupItem.SetSystemSettingValue(200.ToString());
                    break;
                case SystemSettings.ContactTradeCategories:
                    m_NewLookupItem.SetSystemSettingValue(150.ToString());
                    break;
                case SystemSettings.ContactNoteCategories:
                    m_NewLookupItem.SetSystemSettingValue(string.Empty);
                    break;
                case SystemSettings.ContactEmailValidationMode:
                    m_NewLookupItem.SetSystemSettingValue(9000.ToString());
                    break;
                case SystemSettings.SaleSettlementGraceDays:
                    // This default comes from a new DOConfigContainer, so it always matches that
                    // property's initial value, with no number repeated here.
                    m_NewLookupItem.SetSystemSettingValue(new DOConfigContainer().ConfigSaleSettlementGraceDays.ToString());
                    break;
                case SystemSettings.SaleFinanceProfitMode:
                    m_NewLookupItem.SetSystemSettingValue(127.ToString());
                    break;
                case SystemSettings.SaleLockdownCondition:
                    m_NewLookupItem.SetSystemSettingValue(0.ToString());
                    break;
                case SystemSettings.OpportAutoLostOnInactiveDays:
                    m_NewLookupItem.SetSystemSettingValue(new DOConfigContainer().OpportAutoLostOnInactiveDays.ToString());
                    break;
                case SystemSettings.OpportAutoLostClosedReason:
                    m_NewLookupItem.SetSystemSettingValue(new DOConfigContainer().OpportAutoLostClosedReasonId.ToString());
                    break;
                case SystemSettings.OpportWebAssignment:
                    m_NewLookupItem.SetSystemSettingValue(0.ToString());
                    break;
                case SystemSettings.OpportAutoWonOnSaleCreated:
                    m_NewLookupItem.SetSystemSettingValue(true.ToString());
                    break;
                case SystemSettings.OpportWebDefaultSalesperson:
                    // Guid.Empty text is the default for id settings, and it compares equal to a
                    // saved Guid.Empty.
                    m_NewLookupItem.SetSystemSettingValue(Guid.Empty.ToString());
                    break;
                case SystemSettings.OpportTestDriveInsurance:
                    m_NewLookupItem.SetSystemSettingValue(new DOConfigContainer().OpportTestDriveInsExcess.ToString());
                    break;
                case SystemSettings.OpportTestDriveDurationMins:
                    m_NewLookupItem.SetSystemSettingValue(new DOConfigContainer().OpportTestDriveDurationMins.ToString());
                    break;
                case SystemSettings.AccPurchaseOrderDefaultStatus:
                    m_NewLookupItem.SetSystemSettingValue(2010.ToString());
                    break;
                case SystemSettings.AccFinanceFeeExportMode:
                    m_NewLookupItem.SetSystemSettingValue(0.ToString());
                    break;
                case SystemSettings.AccVehicleTradeExportMode:
                    m_NewLookupItem.SetSystemSettingValue(0.ToString());
                    break;
                case SystemSettings.AccPurchaseInvoicesDueDate:
                    m_NewLookupItem.SetSystemSettingValue(0.ToString());
                    break;
                case SystemSettings.AccPurchaseInvoicesSplitMode:
                    m_NewLookupItem.SetSystemSettingValue(0.ToString());
                    break;
                case SystemSettings.AccPeriodOpenStart:
                    // By default the open accounting period runs from GeneralConstants.MinimumDate
                    // to GeneralConstants.MaximumDate. Both are formatted like the saved values.
                    m_NewLookupItem.SetSystemSettingValue(GeneralConstants.MinimumDate.ToString(DOLookupExternal.SYSTEM_SETTING_DATETIME_FORMAT, System.Globalization.CultureInfo.InvariantCulture));
                    break;
                case SystemSettings.AccPeriodOpenEnd:
                    m_NewLookupItem.SetSystemSettingValue(GeneralConstants.MaximumDate.ToString(DOLookupExternal.SYSTEM_SETTING_DATETIME_FORMAT, System.Globalization.CultureInfo.InvariantCulture));
                    break;
                case SystemSettings.AccScriptPostSelectItemsPendingExport:
                    m_NewLookupItem.SetSystemSettingValue(String.Empty);
                    break;
                case SystemSettings.AccPartAllocationTransactions:
                    m_NewLookupItem.SetSystemSettingValue(0.ToString());
                    break;
                case SystemSettings.DefaultVehicleInsuranceId:
                    m_NewLookupItem.SetSystemSettingValue(Guid.Empty.ToString());
                    break;
                case SystemSettings.DefaultBreakdownInsuranceId:
                    m_NewLookupItem.SetSystemSettingValue(Guid.Empty.ToString());
                    break;
                case SystemSettings.DefaultVehicleServicePlanId:
                    m_NewLookupItem.SetSystemSettingValue(Guid.Empty.ToString());
                    break;
                case SystemSettings.DefaultEquityInsuranceId:
                    m_NewLookupItem.SetSystemSettingValue(Guid.Empty.ToString());
                    break;
                case SystemSettings.DefaultPaymentInsuranceId:
                    m_NewLookupItem.SetSystemSettingValue(Guid.Empty.ToString());
                    break;
                case SystemSettings.DefaultPaymentInsuranceBenefitValue:
                    // The benefit value default is also taken from a new DOConfigContainer.
                    m_NewLookupItem.SetSystemSettingValue(new DOConfigContainer().DefaultPaymentInsuranceBenefitValue.ToString());
                    break;
                case SystemSettings.DefaultPaymentInsuranceIsJoint:
                    m_NewLookupItem.SetSystemSettingValue(false.ToString());
                    break;
                case SystemSettings.ElbeLioUser:
                    m_NewLookupItem.SetSystemSettingValue(false.ToString());
                    break;
                case SystemSettings.ShowroomGoogleDriveMode:
                    m_NewLookupItem.SetSystemSettingValue(false.ToString());
                    break;
                case SystemSettings.EventScriptOnContactCreated:
                    m_NewLookupItem.SetSystemSettingValue(String.Empty);
                    break;
                case SystemSettings.EventScriptOnContactSaving:
                    m_NewLookupItem.SetSystemSettingValue(String.Empty);
                    break;
                case SystemSettings.EventScriptOnContactSaved:
                    m_NewLookupItem.SetSystemSettingValue(String.Empty);
                    break;
                case SystemSettings.EventScriptOnVehicleCreated:
                    m_NewLookupItem.SetSystemSettingValue(String.Empty);
                    break;
                case SystemSettings.EventScriptOnVehicleSaving:
                    m_NewLookupItem.SetSystemSettingValue(String.Empty);
                    break;
                case SystemSettings.EventScriptOnVehicleSaved:
                    m_NewLookupItem.SetSystemSettingValue(String.Empty);
                    break;
                case SystemSettings.EventScriptOnSaleCreated:
                    m_NewLookupItem.SetSystemSettingValue(String.Empty);
                    break;
                case SystemSettings.EventScriptOnSaleSaving:
                    m_NewLookupItem.SetSystemSettingValue(String.Empty);
                    break;
                case SystemSettings.EventScriptOnSaleSaved:
                    m_NewLookupItem.SetSystemSettingValue(String.Empty);
                    break;
                case SystemSettings.EventScriptOnOpportunityCreated:
                    m_NewLookupItem.SetSystemSettingValue(String.Empty);
                    break;
                case SystemSettings.EventScriptOnOpportunitySaving:
                    m_NewLookupItem.SetSystemSettingValue(String.Empty);
                    break;
                case SystemSettings.EventScriptOnOpportunitySaved:
                    m_NewLookupItem.SetSystemSettingValue(String.Empty);
                    break;
                case SystemSettings.EventScriptOnActivityCreated:
                    m_NewLookupItem.SetSystemSettingValue(String.Empty);
                    break;
                case SystemSettings.EventScriptOnActivitySaving:
                    m_NewLookupItem.SetSystemSettingValue(String.Empty);
                    break;
                case SystemSettings.EventScriptOnActivitySaved:
                    m_NewLookupItem.SetSystemSettingValue(String.Empty);
                    break;
            }

            // The returned item is not yet persisted.
            return m_NewLookupItem;
        }

        /// <summary>
        /// Writes one setting only when its stored string differs from value. In that case it first
        /// logs the change with the old value, then updates the item and saves it. For a missing
        /// setting the comparison is against the default from SelectSystemSetting, so a value equal
        /// to that default is never written.
        /// </summary>
        private void SaveSystemSetting(SystemSettings systemSetting, string value)
        {
            var m_DOLookupExternal = this.SelectSystemSetting(systemSetting);
            if (m_DOLookupExternal != null)
            {
                // This is an ordinal string comparison. For example, "True" against "True" does
                // nothing, but "10" against "20" logs and saves.
                if (m_DOLookupExternal.GetSystemSettingStringValue() != value)
                {
                    // The event is recorded before the value is overwritten, so the old value is
                    // read while the item still holds it.
                    this.SaveSystemEventUpdate(systemSetting, m_DOLookupExternal.GetSystemSettingStringValue(), value);

                    m_DOLookupExternal.SetSystemSettingValue(value);
                    // The save passes null as the old object, so the item is saved in full. That
                    // covers both existing and new items.
                    this.SaveLookupExternal(null, m_DOLookupExternal);
                }
            }
        }

        #region Events
        /// <summary>
        /// Records a SystemSetting update event. The detail text has the form "Setting:
        /// old-&gt;new".
        /// </summary>
        private void SaveSystemEventUpdate(SystemSettings systemSetting, string oldValue, string newValue)
        {
            // Matching is by name: the setting's enum name must also be a member name of
            // LookupInternalCollection. Settings without such a member are logged with their raw
            // values.
            if (Enum.IsDefined(typeof(LookupInternalCollection), systemSetting.ToString()) == true)
            {
                var m_LookupInternalCollection = (LookupInternalCollection)Enum.Parse(typeof(LookupInternalCollection), systemSetting.ToString());

                int m_OldValueID = 0; int m_NewValueID = 0;
                // Both values must parse as integers. If either one fails, for example on Guid or
                // boolean text, both are logged raw.
                if (Int32.TryParse(oldValue, out m_OldValueID) == true
                    && Int32.TryParse(newValue, out m_NewValueID) == true)
                {
                    var m_LookupInternal1 = this.SelectLookupInternal(m_LookupInternalCollection, m_OldValueID);
                    // The old value becomes "Name(value)". For example, "10" becomes "<lookup
                    // name>(10)", where the name comes from the internal lookup with that id.
                    oldValue = String.Format("{0}({1})",
                        m_LookupInternal1.Name,
                        oldValue);

                    var m_LookupInternal2 = this.SelectLookupInternal(m_LookupInternalCollection, m_NewValueID);
                    newValue = String.Format("{0}({1})",
                        m_LookupInternal2.Name,
                        newValue);
                }
            }

            // The event is saved for every call, whether or not the values were rewritten with
            // names.
            this.SaveSystemEvent(
                                    SystemEventType.Updated,
                                    SystemEventCategory.SystemSetting,
                                    "System Setting",
                                    String.Format("{0} System Setting updated", systemSetting),
                                    String.Format("{0}: {1}->{2}", systemSetting, oldValue, newValue));
        }
        #endregion


        #endregion

        #region Config Container
        #region General Config
        /// <summary>
        /// Builds an unsaved general record. Its base currency comes from
        /// SelectCurrency(ApiUtils.AUD), its tax status from the Incl tax status, and its tax rate
        /// depends on the current database time.
        /// </summary>
        private DOConfigGeneral m_SelectConfigGeneralCreateNew()
        {
            DOConfigGeneral m_DOConfigGeneral = new DOConfigGeneral();
            m_DOConfigGeneral.BaseCurrencyId = this.SelectCurrency(ApiUtils.AUD).CurrencyId;
            m_DOConfigGeneral.BaseTaxStatusId = this.SelectTaxStatus(TaxStatusEnum.Incl).TaxStatusId;

            // The rate is chosen by comparing DataAccess.CurrentDateTime with the fixed cutoff in
            // the code: 12.5 before it, 15.0 from it on.
            if (this.DataAccess.CurrentDateTime < new DateTime(2010, 10, 1))
            {
                m_DOConfigGeneral.BaseTaxRate = 12.5m;
            }
            else
            {
                m_DOConfigGeneral.BaseTaxRate = 15.0m;
            }

            return m_DOConfigGeneral;
        }

        /// <summary>
        /// The overload without arguments always allows the cache.
        /// </summary>
        public DOConfigGeneral SelectConfigGeneral()
        {
            return this.SelectConfigGeneral(true);
        }

        /// <summary>
        /// Configuration setting Record
        /// can only have one ITEM per dotsac DB
        /// </summary>
        public DOConfigGeneral SelectConfigGeneral(bool useCache)
        {
            // The cache key comes from GetKey with ApiUtils.ConfigGeneral. SaveConfigGeneral
            // invalidates the same key.
            var m_Key = this.GetKey(ApiUtils.ConfigGeneral);
            bool m_ForceDBRead = false;

            // cache cannot be used or we have exceeded the timespan for this cache to get refreshed
            if (this.CacheMode != CacheMode.CacheOnly)
            {
                // Outside CacheOnly mode, an entry older than CacheSecondsConfig forces a database
                // read. For example, with 60 seconds and an entry created at 10:00:00, a call at
                // 10:01:01 re-reads. In CacheOnly mode the entry's age is ignored.
                if (EnvironmentCache.GetCacheCreation(m_Key).AddSeconds(this.CacheSecondsConfig) < DateTime.Now)
                {
                    m_ForceDBRead = true;
                }
            }

            // useCache false always forces a read, whatever the cache mode or age.
            if (useCache == false)
            {
                m_ForceDBRead = true;
            }

            DOConfigGeneral m_DOConfigGeneral = EnvironmentCache.GetObject(m_Key) as DOConfigGeneral;
            // The database is read when the cache has no DOConfigGeneral, or when a read was
            // forced above.
            if (null == m_DOConfigGeneral || m_ForceDBRead)
            {
                // A separate DAEnvironment is built on the current user session and connection
                // adapter for these reads.
                var m_DAEnvironment = new DAEnvironment(this.CurrentUserSession, this.CurrentConnectionAdapter, null);

                // The record is always the row with itemid 1. Its currency and tax status are then
                // loaded by the ids it holds.
                m_DOConfigGeneral = (DOConfigGeneral)m_DAEnvironment.SelectWhereSingleObject(typeof(DOConfigGeneral), "itemid = 1");
                m_DOConfigGeneral.BaseCurrency = (DOCurrency)m_DAEnvironment.SelectWhereSingleObject(typeof(DOCurrency), "currencyid = {0}", m_DOConfigGeneral.BaseCurrencyId);
                m_DOConfigGeneral.BaseTaxStatus = (DOTaxStatus)m_DAEnvironment.SelectWhereSingleObject(typeof(DOTaxStatus), "taxstatusid = {0}", m_DOConfigGeneral.BaseTaxStatusId);

                // A non-empty BaseTimeZone is resolved with TimeZoneInfo.FindSystemTimeZoneById,
                // which throws if no such zone exists on the machine. An empty BaseTimeZone leaves
                // the info null.
                if (m_DOConfigGeneral.BaseTimeZone.Length > 0)
                {
                    m_DOConfigGeneral.BaseTimeZoneInfo = TimeZoneInfo.FindSystemTimeZoneById(m_DOConfigGeneral.BaseTimeZone);
                }
                else
                {
                    m_DOConfigGeneral.BaseTimeZoneInfo = null;
                }

                if (null == m_DOConfigGeneral)
                {
                    m_DOConfigGeneral = this.m_SelectConfigGeneralCreateNew();
                }

                // The cached entry is stamped with DateTime.Now. The age check above compares
                // against this stamp.
                EnvironmentCache.SetObject(m_Key, m_DOConfigGeneral, DateTime.Now);
            }

            return m_DOConfigGeneral;
        }

        /// <summary>
        /// Saves the general record. On request it can also re-tax unsold vehicles, saving them in
        /// the same transaction.
        /// </summary>
        private void SaveConfigGeneral(
            DOConfigGeneral oldObject,
            DOConfigGeneral newObject,
            bool applyBaseTaxRateChange)
        {
            var m_DOVehicleCollection = new DOBaseCollection();

            // StorageResourceEnable cannot be switched off once it is on in the database. A false
            // value is forced back to true when the current itemid 1 row has it set.
            if(newObject.StorageResourceEnable == false)
            {
                var m_CurrentConfigGeneral = (DOConfigGeneral)this.DataAccess.SelectWhereSingleObject(typeof(DOConfigGeneral), "itemid = 1");
                if(m_CurrentConfigGeneral.StorageResourceEnable == true)
                {
                    newObject.StorageResourceEnable = true;
                }
            }

            // Vehicles are re-taxed only when the caller asks for it and the rate actually
            // changed. With no old object (a null old container) the rate counts as changed.
            if (applyBaseTaxRateChange == true)
            {
                // Lifted comparison: a null oldObject gives null, which never equals the new rate,
                // so the re-tax runs.
                if (oldObject?.BaseTaxRate != newObject.BaseTaxRate)
                {
                    // Each unsold vehicle gets the new rate. Its four price tax amounts are
                    // recalculated from each price's tax status and amount, and the current tax
                    // amount is passed along to CalculateTax.
                    var m_DOVehicleUnsold = this.Vehicle.SelectUnsoldVehicles();
                    foreach (DOVehicle m_DOVehicle in m_DOVehicleUnsold)
                    {
                        m_DOVehicle.PriceTaxRate = newObject.BaseTaxRate;

                        m_DOVehicle.RetailPriceTaxAmount =
                            this.CalculateTax(
                                m_DOVehicle.RetailPriceTaxStatusEnum,
                                m_DOVehicle.RetailPriceAmount,
                                m_DOVehicle.PriceTaxRate,
                                m_DOVehicle.RetailPriceTaxAmount);
                        m_DOVehicle.WholesalePriceTaxAmount =
                            this.CalculateTax(
                                m_DOVehicle.WholesalePriceTaxStatusEnum,
                                m_DOVehicle.WholesalePriceAmount,
                                m_DOVehicle.PriceTaxRate,
                                m_DOVehicle.WholesalePriceTaxAmount);
                        m_DOVehicle.Other1PriceTaxAmount =
                            this.CalculateTax(
                                m_DOVehicle.Other1PriceTaxStatusEnum,
                                m_DOVehicle.Other1PriceAmount,
                                m_DOVehicle.PriceTaxRate,
                                m_DOVehicle.Other1PriceTaxAmount);
                        m_DOVehicle.Other2PriceTaxAmount =
                            this.CalculateTax(
                                m_DOVehicle.Other2PriceTaxStatusEnum,
                                m_DOVehicle.Other2PriceAmount,
                                m_DOVehicle.PriceTaxRate,
                                m_DOVehicle.Other2PriceTaxAmount);

                        // Changed vehicles are only gathered here. They are written inside the
                        // transaction below, together with the record.
                        m_DOVehicleCollection.Add(m_DOVehicle);
                    }
                }
            }

            // Do Everything
            bool Started = this.DataAccess.BeginTransaction();
            try
            {
                // The vehicle save is skipped when nothing was re-taxed. That happens when
                // applyBaseTaxRateChange is false, the rate is unchanged, or there are no unsold
                // vehicles.
                if (m_DOVehicleCollection.Count > 0)
                {
                    // Null as the old collection saves every gathered vehicle in full.
                    this.DataAccess.Save((DOBaseCollection)null, m_DOVehicleCollection);
                }

                this.DataAccess.Save(oldObject, newObject);

                var m_Key = this.GetKey(ApiUtils.ConfigGeneral);
                // The cached general record is dropped before commit, so the next
                // SelectConfigGeneral reads the database.
                EnvironmentCache.Invalidate(m_Key);

                this.DataAccess.CommitTransaction(Started);
            }
            catch
            {
                // On failure the vehicle and record saves are rolled back together, and the
                // exception is rethrown.
                this.DataAccess.RollbackTransaction(Started);
                throw;
            }
        }
        #endregion

        #region DOConfigVersion
        /// <summary>
        /// The overload without arguments always allows the cache.
        /// </summary>
        public DOConfigVersion SelectConfigVersion()
        {
            return this.SelectConfigVersion(true);
        }

        /// <summary>
        /// Returns the cached version record when allowed. Otherwise it reads the itemid 1 row.
        /// </summary>
        public DOConfigVersion SelectConfigVersion(bool useCache)
        {
            DOConfigVersion m_DOConfigVersion = null;
            var m_Key = this.GetKey(ApiUtils.ConfigVersion);

            // With useCache false the cache is bypassed, and the record is always read from the
            // database.
            if (useCache)
            {
                m_DOConfigVersion = EnvironmentCache.GetObject(m_Key) as DOConfigVersion;
            }

            if (m_DOConfigVersion == null)
            {
                m_DOConfigVersion =
                    (DOConfigVersion)this.DataAccess.SelectWhereSingleObject(typeof(DOConfigVersion), "itemid = 1");
            }

            // The result is written back to the cache on every call, even a cache hit. This
            // refreshes the entry's stamp with DataAccess.CurrentDateTime.
            EnvironmentCache.SetObject(m_Key, m_DOConfigVersion, this.DataAccess.CurrentDateTime);

            return m_DOConfigVersion;
        }
        #endregion
        #endregion
    }
}
