/*
 * Declares a partial class made up only of public string constants, each a command name. Other
 * code can compare these names or pass them along instead of writing the literals. There are no
 * methods and no shared state, and no two constants here have the same value. All but nine values
 * spell their member name exactly, so for those nine the value, not the member name, is the string
 * to match. Because each member is const, the compiler copies the literal into every assembly that
 * reads it, so a changed value reaches another assembly only when that assembly is rebuilt.
 */
namespace Welvorio.Utilities.Common.Constants
{
    /// <summary>
    /// Constants for commands that can be invoked by the view.
    /// </summary>
    public partial class ViewCommands
    {
        /// <summary>
        /// The ten ListElement values come first, then four values that leave out the word Element.
        /// A StartsWith test for "ListElement" separates the two sets, while one for "List" matches
        /// all fourteen, because "ListElementPrint" and "ListPrint" both begin with "List".
        /// </summary>
        public const string ListElementAdd = "ListElementAdd";
        public const string ListElementEdit = "ListElementEdit";
        public const string ListElementClone = "ListElementClone";
        public const string ListElementTest = "ListElementTest";
        public const string ListElementDelete = "ListElementDelete";
        public const string ListElementSelect = "ListElementSelect";
        public const string ListElementActivate = "ListElementActivate";
        public const string ListElementDeactivate = "ListElementDeactivate";
        public const string ListElementPrint = "ListElementPrint";
        public const string ListElementRefresh = "ListElementRefresh";
        public const string ListFont = "ListFont";
        public const string ListSave = "ListSave";
        public const string ListSaveDetail = "ListSaveDetail";
        public const string ListPrint = "ListPrint";
        /// <summary>
        /// Each of these four values starts with "Admin". After that comes the area name, Product
        /// or User, and then the action, so a StartsWith test for "AdminUser" matches the last
        /// three.
        /// </summary>
        public const string AdminProductSupplierAddNew = "AdminProductSupplierAddNew";
        public const string AdminUserSetDealerzoneAccount = "AdminUserSetDealerzoneAccount";
        public const string AdminUserResetDealerzoneAccount = "AdminUserResetDealerzoneAccount";
        public const string AdminUserResetFailedLoginCount = "AdminUserResetFailedLoginCount";
        /// <summary>
        /// Five of these six values end in "Complete". LoadingBegin is the only one ending in
        /// "Begin", and it forms a pair with LoadingComplete. The pair is distinct from the next
        /// two values, which use neither ending.
        /// </summary>
        public const string BackupComplete = "BackupComplete";
        public const string ImportComplete = "ImportComplete";
        public const string ExportComplete = "ExportComplete";
        public const string LoadingBegin = "LoadingBegin";
        public const string LoadingComplete = "LoadingComplete";
        public const string ProcessComplete = "ProcessComplete";
        public const string CheckValidUserSession = "CheckValidUserSession";
        public const string RunUpdate = "RunUpdate";
        /// <summary>
        /// These four values form a grid of Customer or Supplier by Contact or Company, and all end
        /// in "Add". SaleCustomerContactAdd and SaleCustomerCompanyAdd repeat the Contact and
        /// Company split further down.
        /// </summary>
        public const string CustomerContactAdd = "CustomerContactAdd";
        public const string CustomerCompanyAdd = "CustomerCompanyAdd";
        public const string SupplierContactAdd = "SupplierContactAdd";
        public const string SupplierCompanyAdd = "SupplierCompanyAdd";
        /// <summary>
        /// These five values use the verb set Edit, Save, Activate, Deactivate and Delete. The
        /// Vehicle and Part groups use the same set, so code that handles one entity's verbs can be
        /// copied by swapping the leading word.
        /// </summary>
        public const string ContactEdit = "ContactEdit";
        public const string ContactSave = "ContactSave";
        public const string ContactActivate = "ContactActivate";
        public const string ContactDeactivate = "ContactDeactivate";
        public const string ContactDelete = "ContactDelete";
        /// <summary>
        /// Spouse, Employer and Employee each take Add, Edit, Find and Remove in that order, which
        /// makes twelve values. A StartsWith test for "ContactEmploy" matches both Employer and
        /// Employee, eight values, but a test for "ContactEmployer" matches only four.
        /// </summary>
        public const string ContactSpouseAdd = "ContactSpouseAdd";
        public const string ContactSpouseEdit = "ContactSpouseEdit";
        public const string ContactSpouseFind = "ContactSpouseFind";
        public const string ContactSpouseRemove = "ContactSpouseRemove";
        public const string ContactEmployerAdd = "ContactEmployerAdd";
        public const string ContactEmployerEdit = "ContactEmployerEdit";
        public const string ContactEmployerFind = "ContactEmployerFind";
        public const string ContactEmployerRemove = "ContactEmployerRemove";
        public const string ContactEmployeeAdd = "ContactEmployeeAdd";
        public const string ContactEmployeeEdit = "ContactEmployeeEdit";
        public const string ContactEmployeeFind = "ContactEmployeeFind";
        public const string ContactEmployeeRemove = "ContactEmployeeRemove";
        /// <summary>
        /// Values that end in "AddNew" do not end in "Add", so an EndsWith("Add") test misses all
        /// of them. These include the four city and country values below and the many AddNew values
        /// in the Vehicle, Sale, Opportunity and Part groups.
        /// </summary>
        public const string ContactReferralMethodAddNew = "ContactReferralMethodAddNew";
        /// <summary>
        /// Physical and Postal each get a City value and a Country value. The four are ordered
        /// City, City, Country, Country, not grouped by Physical or Postal.
        /// </summary>
        public const string ContactPhysicalCityAddNew = "ContactPhysicalCityAddNew";
        public const string ContactPostalCityAddNew = "ContactPostalCityAddNew";
        public const string ContactPhysicalCountryAddNew = "ContactPhysicalCountryAddNew";
        public const string ContactPostalCountryAddNew = "ContactPostalCountryAddNew";
        public const string ContactExtensionFinance = "ContactExtensionFinance";
        public const string ContactExtensionUser = "ContactExtensionUser";
        public const string ContactRefreshAddresses = "ContactRefreshAddresses";
        /// <summary>
        /// The seven kinds listed here recur in the same order in the SaleVehicleSale and
        /// SaleVehiclePurchase groups. Only the first two values here start with "Vehicle", so a
        /// StartsWith("Vehicle") test misses MotorcycleAdd through BoatAdd.
        /// </summary>
        public const string VehiclePassengerAdd = "VehiclePassengerAdd";
        public const string VehicleGoodsAdd = "VehicleGoodsAdd";
        public const string MotorcycleAdd = "MotorcycleAdd";
        public const string CaravanAdd = "CaravanAdd";
        public const string MotorhomeAdd = "MotorhomeAdd";
        public const string MachineAdd = "MachineAdd";
        public const string BoatAdd = "BoatAdd";
        /// <summary>
        /// These use the Contact verb set plus Copy. The Contact group has no Copy, and
        /// ListElementClone uses the word Clone instead.
        /// </summary>
        public const string VehicleEdit = "VehicleEdit";
        public const string VehicleCopy = "VehicleCopy";
        public const string VehicleSave = "VehicleSave";
        public const string VehicleActivate = "VehicleActivate";
        public const string VehicleDeactivate = "VehicleDeactivate";
        public const string VehicleDelete = "VehicleDelete";
        /// <summary>
        /// This value is built the same way as SaleSummaryRecalc further down. The two differ only
        /// in the leading word.
        /// </summary>
        public const string VehicleSummaryRecalc = "VehicleSummaryRecalc";
        public const string VehicleTemplate = "VehicleTemplate";
        public const string VehicleReport = "VehicleReport";
        /// <summary>
        /// A StartsWith test for "VehicleExpense" matches these three values and also the Supplier,
        /// Category, currency and Payment values that follow, eleven in all. Use
        /// "VehicleExpensePayment" to pick out only the last three.
        /// </summary>
        public const string VehicleExpenseAdd = "VehicleExpenseAdd";
        public const string VehicleExpenseEdit = "VehicleExpenseEdit";
        public const string VehicleExpenseDelete = "VehicleExpenseDelete";
        public const string VehicleExpenseSupplierAddNew = "VehicleExpenseSupplierAddNew";
        public const string VehicleExpenseCategoryAddNew = "VehicleExpenseCategoryAddNew";
        public const string VehicleExpenseChangeCurrencyOrFXRate = "VehicleExpenseChangeCurrencyOrFXRate";
        public const string VehicleSupplierEdit = "VehicleSupplierEdit";
        public const string VehicleStatusSupplierAddNew = "VehicleStatusSupplierAddNew";
        /// <summary>
        /// Search appears in only four values: this one, VehicleSupplierLocalVehicleCostSearch,
        /// PartSearch and ToolsMarketingListSearch. Every other lookup value uses Find, so a test
        /// for "Find" does not match these four.
        /// </summary>
        public const string VehicleStatusSupplierSearch = "VehicleStatusSupplierSearch";        
        public const string VehicleInsuranceSupplierAddNew = "VehicleInsuranceSupplierAddNew";
        public const string VehiclePurchaseSupplierAddNew = "VehiclePurchaseSupplierAddNew";
        public const string VehicleExpensePaymentAdd = "VehicleExpensePaymentAdd";
        public const string VehicleExpensePaymentEdit = "VehicleExpensePaymentEdit";
        public const string VehicleExpensePaymentDelete = "VehicleExpensePaymentDelete";
        /// <summary>
        /// The three PurchaseCost values share one prefix and differ only in the last word: Change,
        /// Recreate or Start.
        /// </summary>
        public const string VehiclePurchaseCostChange = "VehiclePurchaseCostChange";
        public const string VehiclePurchaseCostRecreate = "VehiclePurchaseCostRecreate";
        public const string VehiclePurchaseCostStart = "VehiclePurchaseCostStart";
        /// <summary>
        /// A StartsWith test for "VehicleStatus" matches four values: this one, the two
        /// StatusSupplier values above and VehicleStatusList below. It does not match
        /// VehicleFuelTypeChange, even though that value also ends in "Change".
        /// </summary>
        public const string VehicleStatusChange = "VehicleStatusChange";
        public const string VehicleFuelTypeChange = "VehicleFuelTypeChange";
        /// <summary>
        /// Company and Odometer each get a List value and an Add value. Price and Status get only a
        /// List value, so not every List has an Add partner.
        /// </summary>
        public const string VehicleCompanyList = "VehicleCompanyList";
        public const string VehicleCompanyAdd = "VehicleCompanyAdd";
        public const string VehicleOdometerList = "VehicleOdometerList";
        public const string VehicleOdometerAdd = "VehicleOdometerAdd";
        public const string VehiclePriceList = "VehiclePriceList";
        public const string VehicleStatusList = "VehicleStatusList";
        public const string VehiclePrimaryImageEdit = "VehiclePrimaryImageEdit";
        public const string VehicleInsights = "VehicleInsights";
        /// <summary>
        /// This run of 26 AddNew values, ending at VehicleTransManuAddNew, names one vehicle
        /// attribute each. Where a digit follows the attribute, it numbers parallel fields:
        /// ExtColor and FuelType have 1 and 2, while IntColor and EngineType have only 1.
        /// VehicleFuelType1AddNew and VehicleFuelTypeChange share "VehicleFuelType", so a prefix
        /// test on that string matches three values.
        /// </summary>
        public const string VehicleManufacturerAddNew = "VehicleManufacturerAddNew";
        public const string VehicleModelAddNew = "VehicleModelAddNew";
        public const string VehicleVariantAddNew = "VehicleVariantAddNew";
        public const string VehicleBodyStyleAddNew = "VehicleBodyStyleAddNew";
        public const string VehicleConstructionTypeAddNew = "VehicleConstructionTypeAddNew";
        public const string VehicleDeliveryPortAddNew = "VehicleDeliveryPortAddNew";
        public const string VehiclePrevCountryAddNew = "VehiclePrevCountryAddNew";
        public const string VehicleExtColor1AddNew = "VehicleExtColor1AddNew";
        public const string VehicleExtColor2AddNew = "VehicleExtColor2AddNew";
        public const string VehicleSunroofAddNew = "VehicleSunroofAddNew";
        public const string VehicleWheelCompAddNew = "VehicleWheelCompAddNew";
        public const string VehicleTyreConditionAddNew = "VehicleTyreConditionAddNew";
        public const string VehicleExteriorFeatureAddNew = "VehicleExteriorFeatureAddNew";
        public const string VehicleIntColor1AddNew = "VehicleIntColor1AddNew";
        public const string VehicleIntTrimAddNew = "VehicleIntTrimAddNew";
        public const string VehicleSeatMaterialAddNew = "VehicleSeatMaterialAddNew";
        public const string VehicleInteriorFeatureAddNew = "VehicleInteriorFeatureAddNew";
        public const string VehicleEngineType1AddNew = "VehicleEngineType1AddNew";
        public const string VehicleFuelType1AddNew = "VehicleFuelType1AddNew";
        public const string VehicleFuelType2AddNew = "VehicleFuelType2AddNew";
        public const string VehicleTransmissionAddNew = "VehicleTransmissionAddNew";
        public const string VehicleTurboAddNew = "VehicleTurboAddNew";
        public const string VehicleDriveSystemAddNew = "VehicleDriveSystemAddNew";
        public const string VehicleMechanicalFeatureAddNew = "VehicleMechanicalFeatureAddNew";
        public const string VehicleEngineManuAddNew = "VehicleEngineManuAddNew";
        public const string VehicleTransManuAddNew = "VehicleTransManuAddNew";
        /// <summary>
        /// Supplier values here carry Local or Import after "VehicleSupplier". Local has seven
        /// values, counting the Search value and the two further down, and Import has five. Only
        /// Import has Tax, and only Local has PortServices, CustomEntry and a Search value.
        /// </summary>
        public const string VehicleSupplierLocalVehicleCostAddNew = "VehicleSupplierLocalVehicleCostAddNew";
        public const string VehicleSupplierLocalVehicleCostSearch = "VehicleSupplierLocalVehicleCostSearch";
        public const string VehicleSupplierLocalAgentFeeAddNew = "VehicleSupplierLocalAgentFeeAddNew";
        public const string VehicleSupplierLocalFreightAddNew = "VehicleSupplierLocalFreightAddNew";
        public const string VehicleSupplierLocalOtherAddNew = "VehicleSupplierLocalOtherAddNew";
        public const string VehicleSupplierImportVehicleCostAddNew = "VehicleSupplierImportVehicleCostAddNew";
        public const string VehicleSupplierImportAgentFeeAddNew = "VehicleSupplierImportAgentFeeAddNew";
        public const string VehicleSupplierImportFreightAddNew = "VehicleSupplierImportFreightAddNew";
        public const string VehicleSupplierImportOtherAddNew = "VehicleSupplierImportOtherAddNew";
        public const string VehicleSupplierImportTaxAddNew = "VehicleSupplierImportTaxAddNew";
        /// <summary>
        /// These two Local values come after the Import block, so the Local values are not listed
        /// together. A StartsWith("VehicleSupplierLocal") test still matches them.
        /// </summary>
        public const string VehicleSupplierLocalPortServicesAddNew = "VehicleSupplierLocalPortServicesAddNew";
        public const string VehicleSupplierLocalCustomEntryAddNew = "VehicleSupplierLocalCustomEntryAddNew";
        /// <summary>
        /// Export, Offer, Advert and FuelSaver text each have Find and Add. Only Export also has
        /// the two Insert values, so these four kinds of text do not share the same command set.
        /// </summary>
        public const string VehicleExportTextFind = "VehicleExportTextFind";
        public const string VehicleExportTextAdd = "VehicleExportTextAdd";
        public const string VehicleExportTextInsertWildcard = "VehicleExportTextInsertWildcard";
        public const string VehicleExportTextInsertAiText = "VehicleExportTextInsertAiText";
        public const string VehicleOfferTextFind = "VehicleOfferTextFind";
        public const string VehicleOfferTextAdd = "VehicleOfferTextAdd";
        public const string VehicleAdvertTextFind = "VehicleAdvertTextFind";
        public const string VehicleAdvertTextAdd = "VehicleAdvertTextAdd";
        public const string VehicleFuelSaverTextFind = "VehicleFuelSaverTextFind";
        public const string VehicleFuelSaverTextAdd = "VehicleFuelSaverTextAdd";
        public const string VehicleCleanCarEdit = "VehicleCleanCarEdit";
        /// <summary>
        /// Purchase and Return are the only two OnBehalf values in the Vehicle group.
        /// ReportOnBehalf appears further down in the Report group.
        /// </summary>
        public const string VehicleOnBehalfPurchase = "VehicleOnBehalfPurchase";
        public const string VehicleOnBehalfReturn = "VehicleOnBehalfReturn";
        /// <summary>
        /// These two values end in a past-tense word, Generated and Updated, like the Complete
        /// values near the top. Most values in the group end in an imperative verb instead.
        /// </summary>
        public const string VehicleTextAiGenerated = "VehicleTextAiGenerated";
        public const string VehicleFuelSaverUpdated = "VehicleFuelSaverUpdated";

        /// <summary>
        /// These ten values match the SaleDocumentSignature set further down in order and verb,
        /// except that Revoke stands where that set has Cancel. The middle word is also
        /// DigitalSigning here and DocumentSignature there, so one Contains test cannot match both
        /// sets.
        /// </summary>
        public const string VehicleDigitalSigningSend = "VehicleDigitalSigningSend";
        public const string VehicleDigitalSigningSendWholesale = "VehicleDigitalSigningSendWholesale";
        public const string VehicleDigitalSigningCaption = "VehicleDigitalSigningCaption";        
        public const string VehicleDigitalSigningStatus = "VehicleDigitalSigningStatus";
        public const string VehicleDigitalSigningResend = "VehicleDigitalSigningResend";
        public const string VehicleDigitalSigningRevoke = "VehicleDigitalSigningRevoke";
        public const string VehicleDigitalSigningNewRequest = "VehicleDigitalSigningNewRequest";
        public const string VehicleDigitalSigningDocuments = "VehicleDigitalSigningDocuments";
        public const string VehicleDigitalSigningHistory = "VehicleDigitalSigningHistory";
        public const string VehicleDigitalSigningRequests = "VehicleDigitalSigningRequests";

        public const string VehicleExportAmount = "VehicleExportAmount";

        /// <summary>
        /// Most Sale values start with "Sale", so a bare StartsWith("Sale") test matches well over
        /// a hundred values in the following groups. Narrower prefixes such as "SaleVehicle",
        /// "SalePayment" or "SaleFin" are needed to pick out one group.
        /// </summary>
        public const string SaleSave = "SaleSave";
        public const string SaleSettings = "SaleSettings";
        public const string SaleWorkflow = "SaleWorkflow";
        /// <summary>
        /// Register has Complete and Incomplete, and MarkAs has Complete and Incomplete. The
        /// Finance register value has only a Complete form, with no Incomplete partner.
        /// </summary>
        public const string SaleWorkflowRegisterComplete = "SaleWorkflowRegisterComplete";
        public const string SaleWorkflowRegisterIncomplete = "SaleWorkflowRegisterIncomplete";
        public const string SaleFinanceWorkflowRegisterComplete = "SaleFinanceWorkflowRegisterComplete";
        public const string SaleWorkflowMarkAsIncomplete = "SaleWorkflowMarkAsIncomplete";
        public const string SaleWorkflowMarkAsComplete = "SaleWorkflowMarkAsComplete";
        public const string SaleAdd = "SaleAdd";
        public const string SaleEdit = "SaleEdit";
        public const string SaleDelete = "SaleDelete";
        /// <summary>
        /// SalePaymentInsuranceRecalc starts with "SalePayment", so a prefix test meant for the
        /// payment values further down also matches it. All three values here end in "Recalc".
        /// </summary>
        public const string SaleSummaryRecalc = "SaleSummaryRecalc";
        public const string SaleWritebackRecalc = "SaleWritebackRecalc";
        public const string SalePaymentInsuranceRecalc = "SalePaymentInsuranceRecalc";
        public const string SaleReport = "SaleReport";
        public const string SaleRefresh = "SaleRefresh";
        /// <summary>
        /// The two DeliveryDateCheck values share one prefix and differ only in the date named at
        /// the end, SaleDate or InvoiceDate.
        /// </summary>
        public const string SaleDeliveryDateCheckSaleDate = "SaleDeliveryDateCheckSaleDate";
        public const string SaleDeliveryDateCheckInvoiceDate = "SaleDeliveryDateCheckInvoiceDate";
        /// <summary>
        /// In this value the verb Add comes before Vehicle. The SaleVehicle values below put Add
        /// last, so a StartsWith("SaleVehicle") test does not match this one.
        /// </summary>
        public const string SaleAddVehicle = "SaleAddVehicle";

        public const string SaleVehicleToggleAmpdCorrespond = "SaleVehicleToggleAmpdCorrespond";

        /// <summary>
        /// The Sale side has Find, Remove and the seven vehicle-kind Add values, in the same order
        /// as the standalone Add values in the Vehicle group.
        /// </summary>
        public const string SaleVehicleSaleFind = "SaleVehicleSaleFind";
        public const string SaleVehicleSaleRemove = "SaleVehicleSaleRemove";
        public const string SaleVehicleSalePassengerVehicleAdd = "SaleVehicleSalePasengerVehicleAdd";
        public const string SaleVehicleSaleGoodsVehicleAdd = "SaleVehicleSaleGoodsVehicleAdd";
        public const string SaleVehicleSaleMotorcycleAdd = "SaleVehicleSaleMotorcycleAdd";
        public const string SaleVehicleSaleCaravanAdd = "SaleVehicleSaleCaravanAdd";
        public const string SaleVehicleSaleMotorhomeAdd = "SaleVehicleSaleMotorhomeAdd";
        public const string SaleVehicleSaleMachineAdd = "SaleVehicleSaleMachineAdd";
        public const string SaleVehicleSaleBoatAdd = "SaleVehicleSaleBoatAdd";
        /// <summary>
        /// The Purchase side repeats the Sale side's nine values and adds an Appraisal value, ten
        /// in all.
        /// </summary>
        public const string SaleVehiclePurchaseFind = "SaleVehiclePurchaseFind";
        public const string SaleVehiclePurchaseRemove = "SaleVehiclePurchaseRemove";
        public const string SaleVehiclePurchasePassengerVehicleAdd = "SaleVehiclePurchasePasengerVehicleAdd";
        public const string SaleVehiclePurchaseGoodsVehicleAdd = "SaleVehiclePurchaseGoodsVehicleAdd";
        public const string SaleVehiclePurchaseMotorcycleAdd = "SaleVehiclePurchaseMotorcycleAdd";
        public const string SaleVehiclePurchaseCaravanAdd = "SaleVehiclePurchaseCaravanAdd";
        public const string SaleVehiclePurchaseMotorhomeAdd = "SaleVehiclePurchaseMotorhomeAdd";
        public const string SaleVehiclePurchaseMachineAdd = "SaleVehiclePurchaseMachineAdd";
        public const string SaleVehiclePurchaseBoatAdd = "SaleVehiclePurchaseBoatAdd";
        public const string SaleVehiclePurchaseAppraisalAdd = "SaleVehiclePurchaseAppraisalAdd";

        /// <summary>
        /// Items attached to a sale use Remove, as here and in the Product, Payment and Fin values.
        /// Top-level values such as SaleDelete, VehicleDelete and ContactDelete use Delete, so a
        /// search for "Delete" finds none of the sale item values.
        /// </summary>
        public const string SaleCustomerFind = "SaleCustomerFind";
        public const string SaleCustomerEdit = "SaleCustomerEdit";
        public const string SaleCustomerRemove = "SaleCustomerRemove";
        public const string SaleCustomerContactAdd = "SaleCustomerContactAdd";
        public const string SaleCustomerCompanyAdd = "SaleCustomerCompanyAdd";

        /// <summary>
        /// Product has two Add forms, plain and Library. Both start with "SaleProduct", and only
        /// the plain one equals "SaleProductAdd", so an exact comparison separates them.
        /// </summary>
        public const string SaleProductAdd = "SaleProductAdd";
        public const string SaleProductLibraryAdd = "SaleProductLibraryAdd";
        public const string SaleProductFind = "SaleProductFind";
        public const string SaleProductEdit = "SaleProductEdit";
        public const string SaleProductRemove = "SaleProductRemove";

        /// <summary>
        /// Silent appears as a suffix only here and in TaskCompleteSilent. In both places it
        /// follows a verb that also has a plain form.
        /// </summary>
        public const string SalePaymentAdd = "SalePaymentAdd";
        public const string SalePaymentAddSilent = "SalePaymentAddSilent";
        public const string SalePaymentEdit = "SalePaymentEdit";
        public const string SalePaymentRemove = "SalePaymentRemove";
        /// <summary>
        /// The Print and Email values share the "Receipt" ending, so an EndsWith("Receipt") test
        /// matches exactly these two.
        /// </summary>
        public const string SalePaymentPrintReceipt = "SalePaymentPrintReceipt";
        public const string SalePaymentEmailReceipt = "SalePaymentEmailReceipt";
        /// <summary>
        /// A StartsWith("SaleFin") test matches this pair and also every SaleFinCompany,
        /// SaleFinApplication and SaleFin insurance value below.
        /// SaleFinanceWorkflowRegisterComplete is not matched, because "SaleFinance" differs from
        /// "SaleFin" after the seventh character.
        /// </summary>
        public const string SaleFinAdd = "SaleFinAdd";
        public const string SaleFinRemove = "SaleFinRemove";

        /// <summary>
        /// This value is built like ContactReferralMethodAddNew in the Contact group, with Sale in
        /// place of Contact.
        /// </summary>
        public const string SaleReferralMethodAddNew = "SaleReferralMethodAddNew";
        public const string SaleFinCompanyAddNew = "SaleFinCompanyAddNew";
        /// <summary>
        /// Edit is the only SaleFinApplication value without the extra suffix that the next five
        /// values carry.
        /// </summary>
        public const string SaleFinApplicationEdit = "SaleFinApplicationEdit";
        /// <summary>
        /// The member name has an underscore before "DorsaFen", but the value does not. It
        /// reads "SaleFinApplicationSubmitDorsaFen_Customer".
        /// </summary>
        public const string SaleFinApplicationSubmit_DorsaFen_Customer = "SaleFinApplicationSubmitDorsaFen_Customer";
        public const string SaleFinApplicationSubmit_DorsaFen_Dealer = "SaleFinApplicationSubmitDorsaFen_Dealer";
        public const string SaleFinApplicationView_DorsaFen = "SaleFinApplicationViewDorsaFen";
        /// <summary>
        /// Unlike the Submit and View values above, this value keeps the underscore from the member
        /// name. The DorsaFen values therefore do not share one naming pattern, so none can
        /// be built from a common prefix.
        /// </summary>
        public const string SaleFinApplicationRemove_DorsaFen = "SaleFinApplicationRemove_DorsaFen";
        /// <summary>
        /// This value also keeps the underscore from the member name. An EndsWith test on the
        /// underscore form matches only this value and the Remove value, and the Submit and View
        /// values fall outside it.
        /// </summary>
        public const string SaleFinApplicationWithdraw_DorsaFen = "SaleFinApplicationWithdraw_DorsaFen";
        /// <summary>
        /// This value sits between the SaleFinApplication values and the SaleFin Select and Remove
        /// pairs. It pairs with SaleFinCompanyAddNew above, with Ins in place of Fin.
        /// </summary>
        public const string SaleInsCompanyAddNew = "SaleInsCompanyAddNew";
        /// <summary>
        /// PaymentInsurance, EquityInsurance, VehicleRegistration, TyreStewardshipFee,
        /// VehicleInsurance and BreakdownInsurance each have a Select value and a Remove value.
        /// VehicleInsurance adds Edit, BreakdownInsurance adds ShowSettings, and a VehicleInsurance
        /// driver value follows.
        /// </summary>
        public const string SaleFinPaymentInsuranceSelect = "SaleFinPaymentInsuranceSelect";
        public const string SaleFinPaymentInsuranceRemove = "SaleFinPaymentInsuranceRemove";
        public const string SaleFinEquityInsuranceSelect = "SaleFinEquityInsuranceSelect";
        public const string SaleFinEquityInsuranceRemove = "SaleFinEquityInsuranceRemove";
        public const string SaleFinVehicleRegistrationSelect = "SaleFinVehicleRegistrationSelect";
        public const string SaleFinVehicleRegistrationRemove = "SaleFinVehicleRegistrationRemove";
        public const string SaleFinVehicleTyreStewardshipFeeSelect = "SaleFinVehicleTyreStewardshipFeeSelect";
        public const string SaleFinVehicleTyreStewardshipFeeRemove = "SaleFinVehicleTyreStewardshipFeeRemove";
        public const string SaleFinVehicleInsuranceSelect = "SaleFinVehicleInsuranceSelect";
        public const string SaleFinVehicleInsuranceRemove = "SaleFinVehicleInsuranceRemove";
        public const string SaleFinVehicleInsuranceEdit = "SaleFinVehicleInsuranceEdit";
        public const string SaleFinBreakdownInsuranceSelect = "SaleFinBreakdownInsuranceSelect";
        public const string SaleFinBreakdownInsuranceRemove = "SaleFinBreakdownInsuranceRemove";
        public const string SaleFinBreakdownInsuranceShowSettings = "SaleFinBreakdownInsuranceShowSettings";
        /// <summary>
        /// This value contains "SaleFinVehicleInsurance", so a prefix test for that string matches
        /// four values: Select, Remove, Edit and this one.
        /// </summary>
        public const string SaleFinVehicleInsuranceDriverRemove = "SaleFinVehicleInsuranceDriverRemove";
        public const string SaleSpcialConditionFind = "SaleSpcialConditionFind";
        public const string SaleSpcialConditionAdd = "SaleSpcialConditionAdd";
        /// <summary>
        /// These ten values follow the order of the Vehicle signing set. A
        /// StartsWith("SaleDocumentSignature") test matches all ten and no other value.
        /// </summary>
        public const string SaleDocumentSignatureSend = "SaleDocumentSignatureSend";
        public const string SaleDocumentSignatureSendWholesale = "SaleDocumentSignatureSendWholesale";
        public const string SaleDocumentSignatureCaption = "SaleDocumentSignatureCaption";
        public const string SaleDocumentSignatureStatus = "SaleDocumentSignatureStatus";
        public const string SaleDocumentSignatureResend = "SaleDocumentSignatureResend";
        public const string SaleDocumentSignatureCancel = "SaleDocumentSignatureCancel";
        public const string SaleDocumentSignatureNewRequest = "SaleDocumentSignatureNewRequest";
        public const string SaleDocumentSignatureDocuments = "SaleDocumentSignatureDocuments";
        public const string SaleDocumentSignatureHistory = "SaleDocumentSignatureHistory";
        public const string SaleDocumentSignatureRequests = "SaleDocumentSignatureRequests";
        /// <summary>
        /// This value is the middle word of the Vehicle signing values and the OpportunityActivity
        /// signing values. A Contains("DigitalSigning") test therefore matches seventeen values,
        /// ten Vehicle, six OpportunityActivity and this one, but none of the Sale signing values.
        /// </summary>
        public const string DigitalSigning = "DigitalSigning";

        /// <summary>
        /// Standard and Basic are the only two values that start with "FinanceCalculatorView".
        /// </summary>
        public const string FinanceCalculatorViewStandard = "FinanceCalculatorViewStandard";
        public const string FinanceCalculatorViewBasic = "FinanceCalculatorViewBasic";

        /// <summary>
        /// Customer1 and Customer2 each get a Contact value and a Company value. The digit comes
        /// before Contact or Company, so StartsWith("FinanceCalculatorCustomer1") picks out one
        /// customer's two values.
        /// </summary>
        public const string FinanceCalculatorCustomer1ContactAdd = "FinanceCalculatorCustomer1ContactAdd";
        public const string FinanceCalculatorCustomer1CompanyAdd = "FinanceCalculatorCustomer1CompanyAdd";
        public const string FinanceCalculatorCustomer2ContactAdd = "FinanceCalculatorCustomer2ContactAdd";
        public const string FinanceCalculatorCustomer2CompanyAdd = "FinanceCalculatorCustomer2CompanyAdd";
        public const string FinanceApplicationDealerLedLight = "FinanceApplicationDealerLedLight";
        public const string FinanceApplicationCustomerLedLight = "FinanceApplicationCustomerLedLight";

        /// <summary>
        /// These fifteen Add values list activity kinds. The Copy values below repeat the same
        /// fifteen kinds in the same order, so each Add value maps to a Copy value by replacing the
        /// final "Add" with "Copy".
        /// </summary>
        public const string OpportunityFinanceCalcAdd = "OpportunityFinanceCalcAdd";
        public const string OpportunityQuoteAdd = "OpportunityQuoteAdd";
        public const string OpportunityTestDriveAdd = "OpportunityTestDriveAdd";
        public const string OpportunityPriceMyTradeAdd = "OpportunityPriceMyTradeAdd";
        public const string OpportunityEnquiryAdd = "OpportunityEnquiryAdd";
        public const string OpportunityFeedbackAdd = "OpportunityFeedbackAdd";
        public const string OpportunityFinanceAppAdd = "OpportunityFinanceAppAdd";
        public const string OpportunityFollowUpAdd = "OpportunityFollowUpAdd";
        public const string OpportunitySaleAdd = "OpportunitySaleAdd";
        public const string OpportunityNoteAdd = "OpportunityNoteAdd";
        public const string OpportunityOutgoingEmailAdd = "OpportunityOutgoingEmailAdd";
        public const string OpportunityIncomingEmailAdd = "OpportunityIncomingEmailAdd";
        public const string OpportunityOutgoingSMSAdd = "OpportunityOutgoingSMSAdd";
        public const string OpportunityIncomingSMSAdd = "OpportunityIncomingSMSAdd";
        public const string OpportunityVehicleWantedAdd = "OpportunityVehicleWantedAdd";

        /// <summary>
        /// These values mirror the Add list above, one for one. A kind added to one list needs a
        /// matching entry in the other for the pairing to hold.
        /// </summary>
        public const string OpportunityFinanceCalcCopy = "OpportunityFinanceCalcCopy";
        public const string OpportunityQuoteCopy = "OpportunityQuoteCopy";
        public const string OpportunityTestDriveCopy = "OpportunityTestDriveCopy";
        public const string OpportunityPriceMyTradeCopy = "OpportunityPriceMyTradeCopy";
        public const string OpportunityEnquiryCopy = "OpportunityEnquiryCopy";
        public const string OpportunityFeedbackCopy = "OpportunityFeedbackCopy";
        public const string OpportunityFinanceAppCopy = "OpportunityFinanceAppCopy";
        public const string OpportunityFollowUpCopy = "OpportunityFollowUpCopy";
        public const string OpportunitySaleCopy = "OpportunitySaleCopy";
        public const string OpportunityNoteCopy = "OpportunityNoteCopy";
        public const string OpportunityOutgoingEmailCopy = "OpportunityOutgoingEmailCopy";
        public const string OpportunityIncomingEmailCopy = "OpportunityIncomingEmailCopy";
        public const string OpportunityOutgoingSMSCopy = "OpportunityOutgoingSMSCopy";
        public const string OpportunityIncomingSMSCopy = "OpportunityIncomingSMSCopy";
        public const string OpportunityVehicleWantedCopy = "OpportunityVehicleWantedCopy";

        /// <summary>
        /// These four activity values carry no kind name, unlike the Add and Copy values above, so
        /// they apply to any of the fifteen kinds.
        /// </summary>
        public const string OpportunityActivityEdit = "OpportunityActivityEdit";
        public const string OpportunityActivityDelete = "OpportunityActivityDelete";
        public const string OpportunityActivityPrint = "OpportunityActivityPrint";
        public const string OpportunityActivitySave = "OpportunityActivitySave";

        /// <summary>
        /// PriceMyTrade is the only activity kind with its own values outside the Add and Copy
        /// lists.
        /// </summary>
        public const string OpportunityActivityPriceMyTradeTotalsChanged = "OpportunityActivityPriceMyTradeTotalsChanged";
        public const string OpportunityActivityPriceMyTradeIssuesAddNew = "OpportunityActivityPriceMyTradeIssuesAddNew";
        /// <summary>
        /// This signing set has six values, fewer than the ten in the Vehicle and Sale sets. It
        /// includes View, which neither of those sets has.
        /// </summary>
        public const string OpportunityActivityDigitalSigningSend = "OpportunityActivityDigitalSigningSend";
        public const string OpportunityActivityDigitalSigningResend = "OpportunityActivityDigitalSigningResend";
        public const string OpportunityActivityDigitalSigningRevoke = "OpportunityActivityDigitalSigningRevoke";
        public const string OpportunityActivityDigitalSigningView = "OpportunityActivityDigitalSigningView";
        public const string OpportunityActivityDigitalSigningDocuments = "OpportunityActivityDigitalSigningDocuments";
        public const string OpportunityActivityDigitalSigningRequests = "OpportunityActivityDigitalSigningRequests";

        public const string OpportunityEdit = "OpportunityEdit";
        /// <summary>
        /// Each of the six values that follow begins with this string, which is 15 characters long.
        /// For "OpportunityProb3Stars", removing the prefix leaves "3Stars", and StartsWith on the
        /// prefix matches all six values.
        /// </summary>
        public const string OpportunityProbPrefix = "OpportunityProb";
        public const string OpportunityProbNoStars = "OpportunityProbNoStars";
        public const string OpportunityProb1Star = "OpportunityProb1Star";
        public const string OpportunityProb2Stars = "OpportunityProb2Stars";
        public const string OpportunityProb3Stars = "OpportunityProb3Stars";
        public const string OpportunityProb4Stars = "OpportunityProb4Stars";
        public const string OpportunityProb5Stars = "OpportunityProb5Stars";
        /// <summary>
        /// This prefix is 17 characters long. It leaves "Open", "Won" or "Lost" when removed from
        /// the three values that follow, and no other constant here starts with it.
        /// </summary>
        public const string OpportunityStatusPrefix = "OpportunityStatus";
        public const string OpportunityStatusOpen = "OpportunityStatusOpen";
        public const string OpportunityStatusWon = "OpportunityStatusWon";
        public const string OpportunityStatusLost = "OpportunityStatusLost";
        public const string OpportunitySave = "OpportunitySave";
        /// <summary>
        /// The Won and Lost reason values parallel OpportunityStatusWon and OpportunityStatusLost.
        /// No ReasonOpen value exists to match OpportunityStatusOpen.
        /// </summary>
        public const string OpportunityReasonWonAddNew = "OpportunityReasonWonAddNew";
        public const string OpportunityReasonLostAddNew = "OpportunityReasonLostAddNew";
        public const string OpportunityNextActionAddNew = "OpportunityNextActionAddNew";

        /// <summary>
        /// Most Task values are "Task" plus one verb. TaskAddGeneralTask places its noun after Add,
        /// and ToolsTaskViewer, further down, has a value that also starts with "Task", so
        /// StartsWith("Task") matches it too.
        /// </summary>
        public const string TaskAddGeneralTask = "TaskAddGeneralTask";
        public const string TaskEdit = "TaskEdit";
        public const string TaskDelete = "TaskDelete";
        public const string TaskSnooze = "TaskSnooze";
        public const string TaskComplete = "TaskComplete";
        /// <summary>
        /// A StartsWith("TaskComplete") test matches three values, plain, Silent and Auto. Likewise
        /// StartsWith("TaskDismiss") matches both TaskDismiss and TaskDismissAll.
        /// </summary>
        public const string TaskCompleteSilent = "TaskCompleteSilent";
        public const string TaskCompleteAuto = "TaskCompleteAuto";
        public const string TaskCancel = "TaskCancel";
        public const string TaskPostpone = "TaskPostpone";
        public const string TaskDelegate = "TaskDelegate";
        public const string TaskDismiss = "TaskDismiss";
        public const string TaskDismissAll = "TaskDismissAll";
        public const string TaskPlanApplyRetrospectively = "TaskPlanApplyRetrospectively";

        /// <summary>
        /// Every value in this group starts with "Report". StartsWith("ReportMR1") matches both
        /// ReportMR1BTextOnly and ReportMR13BTextOnly, because the second value continues with "3"
        /// where the first has "B".
        /// </summary>
        public const string ReportVOSA = "ReportVOSA";
        public const string ReportWholesaleInvoice = "ReportWholesaleInvoice";
        public const string ReportBuyAtGateAgreement = "ReportBuyAtGateAgreement";
        public const string ReportMR1BTextOnly = "ReportMR1BTextOnly";
        public const string ReportMR13BTextOnly = "ReportMR13BTextOnly";
        public const string ReportSaleCIN = "ReportSaleCIN";
        public const string ReportDeliveryChecklist = "ReportDeliveryChecklist";
        public const string ReportCIN = "ReportCIN";
        public const string ReportVehicleSummarySheet = "ReportVehicleSummarySheet";
        public const string ReportVehicleFinancialDetails = "ReportVehicleFinancialDetails";
        public const string ReportFuelLabel = "ReportFuelLabel";
        public const string ReportFuelAndSafetyLabel = "ReportFuelAndSafetyLabel";
        public const string ReportOnBehalf = "ReportOnBehalf";
        public const string ReportSaleWorkflowDocuments = "ReportSaleWorkflowDocuments";
        public const string ReportTelvaRexVehicleReport = "ReportTelvaRexVehicleReport";
        public const string ReportStockIDCard = "ReportStockIDCard";

        /// <summary>
        /// ToolsTaskViewer, further down, is the only member of this group whose value does not
        /// start with "Tools". A StartsWith("Tools") test skips it.
        /// </summary>
        public const string ToolsMoneyOutstanding = "ToolsMoneyOutstanding";
        public const string ToolsVehicleCostCalculator = "ToolsVehicleCostCalculator";
        public const string ToolsVehicleProfitCalculator = "ToolsVehicleProfitCalculator";
        /// <summary>
        /// The value here is "ToolsInvoiceEntry", not the member name. The next member's value does
        /// contain "BulkExpenseEntry", so the two are linked only by their member names.
        /// </summary>
        public const string ToolsBulkExpenseEntry = "ToolsInvoiceEntry";
        public const string ToolsBulkExpenseEntry2 = "ToolsBulkExpenseEntry2";
        public const string ToolsImportPurchasedVehicles = "ToolsImportPurchasedVehicles";
        public const string ToolsSendEmail = "ToolsSendEmail";
        public const string ToolsConfigureAccountCodes = "ToolsConfigureAccountCodes";
        public const string ToolsConfigureScriptPostSelectItemsPendingExport = "ToolsConfigureScriptPostSelectItemsPendingExport";
        public const string ToolsConfigureVehicleCustomFields = "ToolsConfigureVehicleCustomFields";
        public const string ToolsConfigureSaleCustomFields = "ToolsConfigureSaleCustomFields";
        public const string ToolsConfigureOpportunityCustomFields = "ToolsConfigureOpportunityCustomFields";
        public const string ToolsConfigureSystemCustomFields = "ToolsConfigureSystemCustomFields";
        /// <summary>
        /// The Contact, Vehicle, Sale, Opportunity and Activity event-script values each come in
        /// Created, Saving and Saved forms, fifteen in all.
        /// </summary>
        public const string ToolsConfigureEventScriptOnContactCreated = "ToolsConfigureEventScriptOnContactCreated";
        public const string ToolsConfigureEventScriptOnContactSaving = "ToolsConfigureEventScriptOnContactSaving";
        public const string ToolsConfigureEventScriptOnContactSaved = "ToolsConfigureEventScriptOnContactSaved";
        public const string ToolsConfigureEventScriptOnVehicleCreated = "ToolsConfigureEventScriptOnVehicleCreated";
        public const string ToolsConfigureEventScriptOnVehicleSaving = "ToolsConfigureEventScriptOnVehicleSaving";
        public const string ToolsConfigureEventScriptOnVehicleSaved = "ToolsConfigureEventScriptOnVehicleSaved";
        public const string ToolsConfigureEventScriptOnSaleCreated = "ToolsConfigureEventScriptOnSaleCreated";
        public const string ToolsConfigureEventScriptOnSaleSaving = "ToolsConfigureEventScriptOnSaleSaving";
        public const string ToolsConfigureEventScriptOnSaleSaved = "ToolsConfigureEventScriptOnSaleSaved";
        public const string ToolsConfigureEventScriptOnOpportunityCreated = "ToolsConfigureEventScriptOnOpportunityCreated";
        public const string ToolsConfigureEventScriptOnOpportunitySaving = "ToolsConfigureEventScriptOnOpportunitySaving";
        public const string ToolsConfigureEventScriptOnOpportunitySaved = "ToolsConfigureEventScriptOnOpportunitySaved";
        public const string ToolsConfigureEventScriptOnActivityCreated = "ToolsConfigureEventScriptOnActivityCreated";
        public const string ToolsConfigureEventScriptOnActivitySaving = "ToolsConfigureEventScriptOnActivitySaving";
        public const string ToolsConfigureEventScriptOnActivitySaved = "ToolsConfigureEventScriptOnActivitySaved";
        /// <summary>
        /// SaleVehicle has only a Created form, with no Saving or Saved partner.
        /// </summary>
        public const string ToolsConfigureEventScriptOnSaleVehicleCreated = "ToolsConfigureEventScriptOnSaleVehicleCreated";
        public const string ToolsConfigureCustomScripts = "ToolsConfigureCustomScripts";
        public const string ToolsLetters = "ToolsLetters";
        public const string ToolsEmails = "ToolsEmails";
        public const string ToolsAdverts = "ToolsAdverts";
        public const string ToolsTaskPlanner = "ToolsTaskPlanner";
        public const string ToolsTaskReminders = "ToolsTaskReminders";
        public const string ToolsDealerzoneCarCheck = "ToolsDealerzoneCarCheck";
        /// <summary>
        /// These seven product values are not all built the same way. Two of them, the registration
        /// and vehicle insurance members, have values that leave out the word Vehicle found in
        /// their member names.
        /// </summary>
        public const string ToolsProductGeneral = "ToolsProductGeneral";
        /// <summary>
        /// This value is "ToolsProductRegistration", without the word Vehicle that appears in the
        /// member name.
        /// </summary>
        public const string ToolsProductVehicleRegistration = "ToolsProductRegistration";
        public const string ToolsProductTyreStewardship = "ToolsProductTyreStewardship";
        /// <summary>
        /// This value is "ToolsProductInsurance". A StartsWith("ToolsProductVehicle") test matches
        /// no value in this group.
        /// </summary>
        public const string ToolsProductVehicleInsurance = "ToolsProductInsurance";
        public const string ToolsProductBreakdownInsurance = "ToolsProductBreakdownInsurance";
        public const string ToolsProductPaymentInsurance = "ToolsProductPaymentInsurance";
        public const string ToolsProductEquityInsurance = "ToolsProductEquityInsurance";
        public const string ToolsImageOverlays = "ToolsImageOverlays";
        public const string ToolsVehiclePosters = "ToolsVehiclePosters";
        public const string ToolsAdvertSpecs = "ToolsAdvertSpecs";
        /// <summary>
        /// This value is "TaskViewer". It has no "Tools" prefix and starts like the Task values
        /// above.
        /// </summary>
        public const string ToolsTaskViewer = "TaskViewer";
        public const string ToolsEventViewer = "ToolsEventViewer";
        public const string ToolsDataExport = "ToolsDataExport";
        public const string ToolsDataImport = "ToolsDataImport";
        public const string ToolsUserPreferences = "ToolsUserPreferences";
        public const string ToolsDocumentBrowser = "ToolsDocumentBrowser";

        /// <summary>
        /// A StartsWith("ToolsImageOverlay") test matches these four values and ToolsImageOverlays
        /// above, five in all. The same happens with "ToolsVehiclePoster", which matches
        /// ToolsVehiclePosters and the Add and Remove values below.
        /// </summary>
        public const string ToolsImageOverlayApplyFirstImage = "ToolsImageOverlayApplyFirstImage";
        public const string ToolsImageOverlayApplyOtherImages = "ToolsImageOverlayApplyOtherImages";
        public const string ToolsImageOverlayClearFirstImage = "ToolsImageOverlayClearFirstImage";
        public const string ToolsImageOverlayClearOtherImages = "ToolsImageOverlayClearOtherImages";
        public const string ToolsVehiclePosterAdd = "ToolsVehiclePosterAdd";
        public const string ToolsVehiclePosterRemove = "ToolsVehiclePosterRemove";

        /// <summary>
        /// The four Marketing values all start with "ToolsMarketing", and only two of them continue
        /// with "List".
        /// </summary>
        public const string ToolsMarketingListSelect = "ToolsMarketingListSelect";
        public const string ToolsMarketingListSearch = "ToolsMarketingListSearch";
        public const string ToolsMarketingLetterMerge = "ToolsMarketingLetterMerge";
        public const string ToolsMarketingPrintLabels = "ToolsMarketingPrintLabels";

        /// <summary>
        /// All Accounting values start with "Accounting". A Contains("SalePayment") test matches
        /// the AccountingSalePayment values as well as the Sale group's SalePayment values and
        /// SalePaymentInsuranceRecalc.
        /// </summary>
        public const string AccountingRunExport = "AccountingRunExport";
        public const string AccountingMarkExported = "AccountingMarkExported";
        public const string AccountingExportCategoryEdit = "AccountingExportCategoryEdit";
        public const string AccountingSaleInvoiceInbox = "AccountingSaleInvoiceInbox";
        public const string AccountingSaleInvoiceAdd = "AccountingSaleInvoiceAdd";
        public const string AccountingSaleInvoiceAddSaleOrders = "AccountingSaleInvoiceAddSaleOrders";
        public const string AccountingSaleInvoiceEdit = "AccountingSaleInvoiceEdit";
        public const string AccountingSaleInvoiceSave = "AccountingSaleInvoiceSave";
        public const string AccountingSaleInvoicePrint = "AccountingSaleInvoicePrint";
        public const string AccountingSaleInvoicePay = "AccountingSaleInvoicePay";
        public const string AccountingSaleInvoiceUnpay = "AccountingSaleInvoiceUnpay";
        public const string AccountingSaleInvoiceCancel = "AccountingSaleInvoiceCancel";
        public const string AccountingSaleInvoiceStatement = "AccountingSaleInvoiceStatement";
        public const string AccountingSalePaymentAdd = "AccountingSalePaymentAdd";
        public const string AccountingSalePaymentEdit = "AccountingSalePaymentEdit";
        public const string AccountingSalePaymentPrint = "AccountingSalePaymentPrint";
        public const string AccountingSalePaymentDelete = "AccountingSalePaymentDelete";
        public const string AccountingPurchaseOrderInbox = "AccountingPurchaseOrderInbox";
        public const string AccountingPurchaseOrderAdd = "AccountingPurchaseOrderAdd";
        /// <summary>
        /// A StartsWith("AccountingPurchaseOrderAdd") test matches five values: plain Add, the
        /// three AddSame forms and AddFromVehicleExpense. "AccountingPurchaseOrderAddSame" matches
        /// only the three.
        /// </summary>
        public const string AccountingPurchaseOrderAddSameVehicle = "AccountingPurchaseOrderAddSameVehicle";
        public const string AccountingPurchaseOrderAddSameSupplier = "AccountingPurchaseOrderAddSameSupplier";
        public const string AccountingPurchaseOrderAddSameVehicleAndSupplier = "AccountingPurchaseOrderAddSameVehicleAndSupplier";
        public const string AccountingPurchaseOrderAddFromVehicleExpense = "AccountingPurchaseOrderAddFromVehicleExpense";
        public const string AccountingPurchaseOrderEdit = "AccountingPurchaseOrderEdit";
        public const string AccountingPurchaseOrderSave = "AccountingPurchaseOrderSave";
        public const string AccountingPurchaseOrderPrint = "AccountingPurchaseOrderPrint";
        public const string AccountingPurchaseOrderEmail = "AccountingPurchaseOrderEmail";
        public const string AccountingPurchaseOrderApprove = "AccountingPurchaseOrderApprove";
        public const string AccountingPurchaseOrderCancel = "AccountingPurchaseOrderCancel";
        /// <summary>
        /// The purchase invoice values use Delete, while the purchase order values above end with
        /// Cancel. The sale invoice values have both Cancel and Unpay.
        /// </summary>
        public const string AccountingPurchaseInvoiceInbox = "AccountingPurchaseInvoiceInbox";
        public const string AccountingPurchaseInvoiceAdd = "AccountingPurchaseInvoiceAdd";
        public const string AccountingPurchaseInvoiceAddSameSupplier = "AccountingPurchaseInvoiceAddSameSupplier";
        public const string AccountingPurchaseInvoiceEdit = "AccountingPurchaseInvoiceEdit";
        public const string AccountingPurchaseInvoiceSave = "AccountingPurchaseInvoiceSave";
        public const string AccountingPurchaseInvoiceDelete = "AccountingPurchaseInvoiceDelete";
        public const string AccountingExportItemEditOrigin = "AccountingExportItemEditOrigin";

        /// <summary>
        /// This group uses the same Add, Edit, Save, Activate, Deactivate and Delete verbs as the
        /// Contact and Vehicle groups, followed by its own AddNew and Search values.
        /// </summary>
        public const string PartAdd = "PartAdd";
        public const string PartEdit = "PartEdit";
        public const string PartSave = "PartSave";
        public const string PartActivate = "PartActivate";
        public const string PartDeactivate = "PartDeactivate";
        public const string PartDelete = "PartDelete";
        public const string PartSupplierAddNew = "PartSupplierAddNew";
        public const string PartCategoryAddNew = "PartCategoryAddNew";
        public const string PartStocktakeAddNew = "PartStocktakeAddNew";
        public const string PartSearch = "PartSearch";

        /// <summary>
        /// StartsWith("Advert") matches only these six values. ToolsAdverts, ToolsAdvertSpecs and
        /// the VehicleAdvertText values carry "Advert" later in the string.
        /// </summary>
        public const string AdvertAdd = "AdvertAdd";
        public const string AdvertEdit = "AdvertEdit";
        public const string AdvertPrint = "AdvertPrint";
        public const string AdvertExport = "AdvertExport";
        public const string AdvertEmail = "AdvertEmail";
        public const string AdvertSave = "AdvertSave";

        /// <summary>
        /// Background appears only on this first extension's Download value. The other extension,
        /// further down, has Download and Browse with no Background form.
        /// </summary>
        public const string InvokeExtensionDealerzoneDownload = "InvokeExtensionDealerzoneDownload";
        public const string InvokeExtensionDealerzoneDownloadBackground = "InvokeExtensionDealerzoneDownloadBackground";
        public const string InvokeExtensionDealerzoneBrowse = "InvokeExtensionDealerzoneBrowse";

        public const string InvokeExtensionDealerzoneTraderAcquisition = "InvokeExtensionDealerzoneTraderAcquisition";
        public const string InvokeExtensionDealerzoneTraderAcquisitionReversal = "InvokeExtensionDealerzoneTraderAcquisitionReversal";
        public const string InvokeExtensionMotorWebDownload = "InvokeExtensionMotorWebDownload";

        public const string InvokeExtensionMotorWebBrowse = "InvokeExtensionMotorWebBrowse";
        /// <summary>
        /// This value names the same extension as the values above but has no "InvokeExtension"
        /// prefix. A StartsWith("InvokeExtension") test does not match it.
        /// </summary>
        public const string DealerzoneBrowseVehicle = "DealerzoneBrowseVehicle";

        /// <summary>
        /// The five Notification values all start with "Notification". RunActionScript and Action
        /// both begin with "NotificationAction"? No: only "NotificationAction" starts with that
        /// string, because RunActionScript places "Run" first.
        /// </summary>
        public const string NotificationExpand = "NotificationExpand";
        public const string NotificationDismiss = "NotificationDismiss";
        public const string NotificationHelp = "NotificationHelp";
        public const string NotificationAction = "NotificationAction";
        public const string NotificationRunActionScript = "NotificationRunActionScript";

        public const string ElbelioAPIAuthenticate = "ElbelioAPIAuthenticate";
        /// <summary>
        /// This is the only value with an underscore between words apart from the DorsaFen
        /// group. The value matches the member name.
        /// </summary>
        public const string TabView_Open = "TabView_Open";

        /// <summary>
        /// These values spell the word "Sms", while the Opportunity values spell it "SMS". Ordinal
        /// string comparison is case-sensitive, so a Contains("SMS") test misses both values here.
        /// </summary>
        public const string SmsTextAdd = "SmsTextAdd";
        public const string SmsTextLibrary = "SmsTextLibrary";
    }
}
