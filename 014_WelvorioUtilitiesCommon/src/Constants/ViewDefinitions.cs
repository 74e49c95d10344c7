/*
 * Holds grid view definitions as string constants, each a semicolon-separated record: an entity
 * type, the key field Id, an empty segment, Active, a context such as None, SearchDialog or
 * ProductFamily, then a comma-separated field list and a comma-separated caption list, closed by a
 * final semicolon. The two lists are matched by position, so the caption entry at index n belongs
 * to the field at index n. Some definitions hold a {0} placeholder in the field list and a {1}
 * placeholder in the caption list. A few short constants start with a comma and carry matching
 * extra fields and captions for those slots. Nothing here parses or formats.
 */
using System;

namespace Welvorio.Utilities.Common.Constants
{
  public partial class ViewDefinitions
  {
    #region Admin

    /// <summary>
    /// This is the smallest form. Split on ';', it yields LookupExternal, Id, an empty string,
    /// Active, None, "Id,Active,Name", "Id,Active,Name", and a trailing empty string from the
    /// closing semicolon: eight items in all.
    /// </summary>
    public const string AdminLookupExternalBasic = "LookupExternal;Id;;Active;None;Id,Active,Name;Id,Active,Name;";

    /// <summary>
    /// Captions are display text and may contain spaces, as "Frequently Used" does for
    /// FrequentlyUsedCaption. Commas and semicolons are separators, so a comma inside a caption
    /// would split it in two and shift every later caption off its field.
    /// </summary>
    public const string AdminCountry = "Country;Id;;Active;None;Id,Active,Name,Code,FrequentlyUsedCaption;Id,Active,Name,Code,Frequently Used;";

    /// <summary>
    /// Pairing is by position, not by name. Reference at index 3 is shown as "Code", and
    /// ExchangeRate at index 4 as "FX Rate".
    /// </summary>
    public const string AdminCurrency = "Currency;Id;;Active;None;Id,Active,Name,Reference,ExchangeRate,AutoUpdateCaption;Id,Active,Name,Code,FX Rate,Auto Update;";

    public const string AdminDealership = "Dealership;Id;;Active;None;Id,Active,Name,Reference;Id,Active,Name,Code;";

    /// <summary>
    /// Name is captioned "Last Name" and Reference "Code". When adding or moving a column, edit the
    /// field list and the caption list together so the indexes stay matched.
    /// </summary>
    public const string AdminUser = "User;Id;;Active;None;Id,Active,FirstName,Name,Reference,Username,PrimaryEmail;Id,Active,First Name,Last Name,Code,Username,Email;";

    public const string AdminManufacturer = "Manufacturer;Id;;Active;None;Id,Active,Name;Id,Active,Name;";

    public const string AdminTransmission = "Transmission;Id;;Active;None;Id,Active,Name,Reference;Id,Active,Name,Short Code;";

    public const string AdminBodyStyle = "BodyStyle;Id;;Active;None;Id,Active,Name,Reference;Id,Active,Name,Short Code;";

    public const string AdminConstructionType = "ConstructionType;Id;;Active;None;Id,Active,Name;Id,Active,Name;";

    /// <summary>
    /// CustomField1 is a generic slot; only its caption, Color, says what the column shows.
    /// </summary>
    public const string AdminLookupColor = "LookupColor;Id;;Active;None;Id,Active,Name,CustomField1;Id,Active,Name,Color;";

    public const string AdminWheelComposition = "WheelComposition;Id;;Active;None;Id,Active,Name;Id,Active,Name;";

    public const string AdminTyreCondition = "TyreCondition;Id;;Active;None;Id,Active,Name;Id,Active,Name;";

    public const string AdminInteriorTrim = "InteriorTrim;Id;;Active;None;Id,Active,Name;Id,Active,Name;";

    public const string AdminSeatMaterial = "SeatMaterial;Id;;Active;None;Id,Active,Name;Id,Active,Name;";

    public const string AdminEngineType = "EngineType;Id;;Active;None;Id,Active,Name;Id,Active,Name;";

    public const string AdminFuelType = "FuelType;Id;;Active;None;Id,Active,Name;Id,Active,Name;";

    public const string AdminDriveSystem = "DriveSystem;Id;;Active;None;Id,Active,Name;Id,Active,Name;";

    /// <summary>
    /// The Product entity appears here with context None, below with ProductFamily and
    /// SearchDialog. Those definitions share their first segments and differ in context and
    /// columns.
    /// </summary>
    public const string AdminProduct = "Product;Id;;Active;None;Id,Active,Reference,PartCaption,PrefSupplierCaption,CategoryCaption,PurCurrencyDisplay,SaleCurrencyDisplay;Id,Active,Product Code,Part,Preferred Supplier,Category,Purchase Cost,Sale Price;";

    public const string AdminProductFamily = "ProductFamily;Id;;Active;None;Id,Active,Caption;Id,Active,Product Family;";

    public const string AdminProductFamilyProductBreakdownInsurance = "Product;Id;;Active;ProductFamily;Id,Active,ProductVariant,PeriodCaption,ExcessCaption,ClaimLimitCaption,PurCurrencyDisplay,SaleCurrencyDisplay;Id,Active,Product Variant,Term,Excess,Claim Limit,Purchase Cost,Sale Price;";

    /// <summary>
    /// This payment variant lists the raw PurAmount and SaleAmount with "(%)" captions. The
    /// breakdown variant above uses the currency display fields instead.
    /// </summary>
    public const string AdminProductFamilyProductPaymentInsurance = "Product;Id;;Active;ProductFamily;Id,Active,ProductVariant,PeriodCaption,PurAmount,SaleAmount;Id,Active,Product Variant,Term,Purchase Cost (%),Sale Price (%);";

    public const string AdminProductFamilyProductPaymentProtectionInsurance = "Product;Id;;Active;ProductFamily;Id,Active,ProductVariant,PeriodCaption,SaleAmount,SaleComAmount;Id,Active,Product Variant,Term,Sale Price (%),Commission (%);";

    public const string AdminLetter = "ReportSpecLetter;Id;;Active;None;Id,Active,Name,Description;Id,Active,Title,Description;";

    public const string AdminEmail = "ReportSpecEmail;Id;;Active;None;Id,Active,Name,Description;Id,Active,Title,Description;";

    public const string AdminTaskPlan = "TaskPlan;Id;;Active;None;Id,Active,Name,ActionCaption,TriggerCaption,AssigneeCaption;Id,Active,Title,Action,Trigger,Assignee;";

    public const string AdminExportText = "ExportText;Id;;Active;None;Id,Active,Name,Description;Id,Active,Reference,Text;";

    public const string AdminOfferText = "OfferText;Id;;Active;None;Id,Active,Name,Description;Id,Active,Reference,Text;";

    public const string AdminSmsText = "SmsText;Id;;Active;None;Id,Active,Name,Description;Id,Active,Name,Text;";

    /// <summary>
    /// IsDefaultCaption, the seventh field, is captioned "Default". Both lists hold seven items.
    /// </summary>
    public const string AdminVehicleTemplate = "VehicleTemplate;Id;;Active;None;Id,Active,Caption,VehicleClassCaption,VehiclePurchaseTypeCaption,DealershipCaption,IsDefaultCaption;Id,Active,Template Name,Default Vehicle Class,Purchase Type,Applicable Dealership,Default;";

    public const string AdminImageOverlay = "ImageOverlay;Id;;Active;None;Id,Active,Name;Id,Active,Name;";

    public const string AdminReport = "ReportSpec;Id;;Active;None;Id,Active,Name,SpecTypeCaption,SpecFuncCaption,IsCustomCaption;Id,Active,Title,Report Type,Report Function,Custom Report;";

    public const string AdminAdvertSpec = "AdvertSpec;Id;;Active;None;Id,Active,Name,EditTemplateCaption,PrintTemplateCaption;Id,Active,Title,Edit Template,Print Template;";
    
    /// <summary>
    /// This definition and the next are identical except for the fifth field: ActiveCaption here,
    /// AccExportActiveCaption below. Both are captioned "Enabled" under the AccExportCategory
    /// context.
    /// </summary>
    public const string AdminAccExportCategory = "LookupExternal;Id;;Active;AccExportCategory;Id,Active,Name,CustomField1,ActiveCaption;Id,Active,Item Type,Account,Enabled;";

    public const string AdminAccExportExpenseCategory = "LookupExternal;Id;;Active;AccExportCategory;Id,Active,Name,CustomField1,AccExportActiveCaption;Id,Active,Item Type,Account,Enabled;";

    /// <summary>
    /// Sequence is captioned "Field Order". The CustomField context distinguishes this
    /// LookupExternal view from the None and AccExportCategory ones.
    /// </summary>
    public const string AdminCustomFields = "LookupExternal;Id;;Active;CustomField;Id,Active,Name,Sequence,ActiveCaption;Id,Active,Field Label,Field Order,Enabled;";

    public const string AdminAdvertText = "AdvertText;Id;;Active;None;Id,Active,Name,Description;Id,Active,Reference,Text;";

    public const string AdminVehiclePoster = "VehiclePoster;Id;;Active;None;Id,Active,Name,Description;Id,Active,Title,Description;";

    public const string AdminSpecialCondition = "SpecialCondition;Id;;Active;None;Id,Active,Name,Description;Id,Active,Reference,Text;";

    /// <summary>
    /// Same entity and context as AdminLookupExternalBasic, but the third column is Reference
    /// instead of Name.
    /// </summary>
    public const string AdminCustomScripts = "LookupExternal;Id;;Active;None;Id,Active,Reference;Id,Active,Reference;";

    public const string AdminFuelSaverText = "FuelSaverText;Id;;Active;None;Id,Active,Name,Description;Id,Active,Reference,Text;";

    public const string AdminUserRole = "UserRole;Id;;Active;None;Id,Active,Name;Id,Active,Name;";

    #endregion

    #region Main

    /// <summary>
    /// ContactType is captioned "Type", Name "Company", Phone "Home Phone" and DirectDial "Work
    /// Phone". The same phone captions recur in the other Contact and SaleContact views.
    /// </summary>
    public const string MainContact = "Contact;Id;;Active;None;Id,Active,ContactType,FirstName,LastName,Name,Phone,DirectDial,Mobile,PrimaryEmail,AccountOwnerName;Id,Active,Type,First Name,Last Name,Company,Home Phone,Work Phone,Mobile Phone,Email,Owner;";

    /// <summary>
    /// Caption entries can carry colon-separated parts. OdoReading (field index 12) pairs with
    /// "Mask:OdometerCaption:Odometer", which names OdometerCaption and the header Odometer.
    /// OdometerCaption itself (index 13) pairs with "Hidden::OdometerCaption", whose middle part is
    /// empty. The retail price entry adds ":ToolTip:RetailSalePriceDisplayEx", and both of the
    /// fields it names are then listed as Hidden. Icon entries read Icon, icon name, caption.
    /// Before formatting, each list holds 26 items.
    /// </summary>
    public const string MainVehicle = "Vehicle;Id;;Active;None;Id,Active,DisplayColor,StockNo,ManuYear,ManuModelCaption,BodyStyleCode,ExtColorCaption,VINChassisCode,RegNo,EngineSizeCaption,TransmissionCaption,OdoReading,OdometerCaption,VehicleStatusCaption,VehicleStatusElapsedDays,VehicleStatusElapsedDaysCaption,CompanyCode,RetailSalePriceAmount,RetailSalePriceDisplay,RetailSalePriceDisplayEx,SaleDay{0},IconWorkflow,IconVehiclePhoto,IconVehicleIsExported,IconVehicleExportText;Id,Active,DisplayColor,Stock No,Year,Make/Model,Style,Colour,VIN/Chassis,Reg No,Engine,Transmission,Mask:OdometerCaption:Odometer,Hidden::OdometerCaption,Status,Mask:VehicleStatusElapsedDaysCaption:Status Days,Hidden::VehicleStatusElapsedDaysCaption,Dealership,Mask:RetailSalePriceDisplay:Retail/Sold Price:ToolTip:RetailSalePriceDisplayEx,Hidden::RetailSalePriceDisplay,Hidden::RetailSalePriceDisplayEx,Sale Date{1},Icon:IconWorkflow:Vehicle MR13C indicator,Icon:IconImage:Vehicle photo indicator,Icon:IconExport:Vehicle export indicator,Icon:IconText:Vehicle export comment indicator;";

    /// <summary>
    /// {0} follows SalesPersonCaption directly and {1} follows Salesperson, so formatted text lands
    /// at the same index in both lists. No comma precedes either placeholder. Inserted text must
    /// therefore start with a comma and add as many fields as captions. Formatted with two empty
    /// strings, both lists stay at 12 items.
    /// </summary>
    public const string MainSale = "Sale;Id;;Active;None;Id,Active,SaleDay,SaleNo,Reference,VehicleSaleCaption,VehiclePurchaseCaption,SaleStatusCaption,VehicleCustomerCaption,SalesPersonCaption{0},IconWorkflow,IconDigSign;Id,Active,Date of Sale,Sale No,Reference,Vehicles Sold,Vehicles Traded,Sale Status,Customer,Salesperson{1},Icon:IconWorkflow:Workflow status,Icon:IconDigSign:Digital signing status;";

    /// <summary>
    /// IconStatusEnum at index 3 pairs with "Icon:IconOpportNeutral:Opportunity Status", and
    /// IconOpportProbability at 13 pairs with "Icon:None:Probability". OpportOriginCaption is
    /// captioned "Medium". The placeholders follow NextActDate and "Next Action Date", leaving 19
    /// items per list.
    /// </summary>
    public const string MainOpportunity = "Opportunity;Id;;Active;None;Id,Active,DisplayColor,IconStatusEnum,OpenDate,OpportNo,CustomerName,OpportOriginCaption,ReferralMethodCaption,SalesPersonCaption,NextActCaption,NextActDate{0},EstValue,IconOpportProbability,LastActivityCaption,LastActivityStartDay,LastVehicleCaption,ClosedDate,ClosedReasonCaption;Id,Active,DisplayColor,Icon:IconOpportNeutral:Opportunity Status,Open Date,Opp No,Primary Customer,Medium,Referral Method,Owner,Next Action,Next Action Date{1},Est Value,Icon:None:Probability,Last Activity,Last Act Date,Last Act Vehicle,Date Won/Lost,Reason/Assignee;";

    /// <summary>
    /// ItemTotalTaxAmount is captioned "GST", and PaymentLatestDate "Payment Date".
    /// </summary>
    public const string MainSaleInvoice = "AccSaleInvoice;Id;;Active;None;Id,Active,InvoiceNo,CustomerName,InvoiceDate,Reference,DueDate,ItemTotalInclAmount,ItemTotalTaxAmount,StatusCaption,PaymentLatestDate,Comment;Id,Active,Invoice No,Customer,Invoice Date,Reference,Due Date,Total,GST,Status,Payment Date,Comment;";

    public const string MainPurchaseOrder = "AccPurchaseOrder;Id;;Active;None;Id,Active,OrderNo,VehicleCaption,SupplierCaption,OrderDate,DealershipCaption,Description,OrderInclAmount,OrderStatusCaption,ActionedDate,ActionedByContactCaption;Id,Active,Order No,Vehicle,Supplier,Order Date,Dealership,Description,Total,Status,Actioned Date,Actioned By;";

    public const string MainPurchaseInvoice = "AccPurchaseInvoice;Id;;Active;None;Id,Active,InvoiceDate,SupplierName,Reference,ItemTotalInclAmount,ItemTotalTaxAmount,Comment;Id,Active,Invoice Date,Supplier,Reference,Total,GST,Comment;";

    /// <summary>
    /// This uses the same Mask-and-Hidden pairing as MainVehicle, for both the odometer and
    /// WholesalePrice with WholesalePriceCaption. DealershipName is captioned "Supplier".
    /// </summary>
    public const string MainDealerzoneVehicle = "DealerzoneVehicle;Id;;Active;None;Id,Active,DisplayColor,VehicleYear,ManufacturerDesc,ModelDesc,VariantDesc,BodyStyleDesc,ExteriorColourDesc,EngineSizeCaption,FuelTypeDesc,TransmissionDesc,OdometerReading,OdometerCaption,DealershipRegion,DealershipName,StatusDesc,WholesalePrice,WholesalePriceCaption;Id,Active,DisplayColor,Year,Make,Model,Variant,Style,Colour,Engine Size,Fuel,Transmission,Mask:OdometerCaption:Odometer,Hidden::OdometerCaption,Region,Supplier,Status,Mask:WholesalePriceCaption:Wholesale Price,Hidden::WholesalePriceCaption;";

    public const string MainAdvert = "Advert;Id;;Active;None;Id,Active,AdvertDate,AdvertSpecCaption,Reference,Comment;Id,Active,Advert Date,Advert Publication,Reference,Comment;";

    /// <summary>
    /// DealershipCaption is captioned "Default Location", while Location keeps its own name.
    /// QuantityOnHandEffective is shown as "Quantity on Hand".
    /// </summary>
    public const string MainPart = "Part;Id;;Active;None;Id,Active,Name,DealershipCaption,PrefSupplierCaption,SupplierCode,Reference,Location,PartGeneralFlagsNonDiminishingCaption,StockDateEffective,QuantityOnHandEffective;Id,Active,Name,Default Location,Preferred Supplier,Supplier Code,Part Code,Location,Non-diminishing,Last Stocktake,Quantity on Hand;";
    
    #endregion

    #region Search Dialog

    /// <summary>
    /// The entity is BaseObject, and its single data column Caption is shown as "Name".
    /// </summary>
    public const string SearchDialogBase = "BaseObject;Id;;Active;SearchDialog;Id,Active,Caption;Id,Active,Name;";

    public const string SearchDialogUser = "User;Id;;Active;SearchDialog;Id,Active,FirstName,Name,Reference;Id,Active,First Name,Last Name,Code;";

    public const string SearchDialogContact = "Contact;Id;;Active;SearchDialog;Id,Active,FirstName,LastName,Name,DirectDial,Mobile,PrimaryEmail;Id,Active,First Name,Last Name,Company,Work Phone,Mobile Phone,Email;";

    /// <summary>
    /// This has fewer columns than MainVehicle but the same placeholder layout. {0} follows SaleDay
    /// and {1} follows "Sale Date", with 14 items per list before formatting.
    /// </summary>
    public const string SearchDialogVehicle = "Vehicle;Id;;Active;SearchDialog;Id,Active,DisplayColor,StockNo,ManuYear,ManuModelCaption,ExtColorCaption,VINChassisCode,RegNo,OdoReading,OdometerCaption,RetailSalePriceAmount,RetailSalePriceDisplay,SaleDay{0};Id,Active,DisplayColor,Stock No,Year,Make/Model,Colour,VIN/Chassis,Reg No,Mask:OdometerCaption:Odometer,Hidden::OdometerCaption,Mask:RetailSalePriceDisplay:Retail Price,Hidden::RetailSalePriceDisplay,Sale Date{1};";

    /// <summary>
    /// This is a fragment, not a full definition: a leading comma and two field names. If it fills
    /// SearchDialogVehicle's {0} while the next constant fills {1}, both lists grow to 16 items and
    /// stay aligned.
    /// </summary>
    public const string SearchDialogVehicleTotalCostHeader = ",SummaryTotalCostsAmount,TemporaryFieldString1";

    /// <summary>
    /// Keep this in step with the header fragment above. Each starts with a comma and holds two
    /// items: a Total Cost mask over TemporaryFieldString1, then that field marked Hidden.
    /// </summary>
    public const string SearchDialogVehicleTotalCostValue = ",Mask:TemporaryFieldString1:Total Cost,Hidden::TemporaryFieldString1";

    /// <summary>
    /// Unlike most definitions, Active is left out of both lists, so Name sits at index 1 rather
    /// than 2.
    /// </summary>
    public const string SearchDialogPart = "Part;Id;;Active;SearchDialog;Id,Name,PrefSupplierCaption,Reference,QuantityOnHandEffective;Id,Name,Preferred Supplier,Part Code,Quantity on Hand;";

    public const string SearchDialogProduct = "Product;Id;;Active;SearchDialog;Id,Active,Reference,Description,PartCaption,PrefSupplierCaption,CategoryCaption,SaleCurrencyDisplay;Id,Active,Product Code,Description,Part,Preferred Supplier,Category,Sale Price;";

    public const string SearchDialogProductPaymentInsurance = "Product;Id;;Active;SearchDialog;Id,Active,PrefSupplierCaption,Reference,ProductVariant,PeriodCaption;Id,Active,Preferred Supplier,Product Code,Product Variant,Term;";

    /// <summary>
    /// IconProductValidation, the last field, pairs with "Icon:IconWarningOff:Validation".
    /// </summary>
    public const string SearchDialogProductBreakdownInsurance = "Product;Id;;Active;SearchDialog;Id,Active,PrefSupplierCaption,Reference,ProductVariant,PeriodCaption,ExcessCaption,ClaimLimitCaption,SaleCurrencyDisplay,IconProductValidation;Id,Active,Preferred Supplier,Product Code,Product Variant,Term,Excess,Claim Limit,Sale Price,Icon:IconWarningOff:Validation;";

    /// <summary>
    /// This Sale view uses the MoneyOutstanding context and has no placeholders. Its 16 fields
    /// include FinanceDue, PaymentAmount and FinanceOutstanding, captioned "Amount Due", "Paid" and
    /// "Outstanding".
    /// </summary>
    public const string SearchMoneyOutstanding = "Sale;Id;;Active;MoneyOutstanding;Id,Active,SaleDay,SaleNo,Reference,VehicleSaleCaption,VehiclePurchaseCaption,SaleStatusCaption,VehicleCustomerCaption,CompanyCaption,SalesPersonCaption,SettleDate,NetPrice,FinanceDue,PaymentAmount,FinanceOutstanding;Id,Active,Date of Sale,Sale No,Reference,Vehicles Sold,Vehicles Traded,Sale Status,Customer,Dealership,Salesperson,Settlement Date,Net Price,Amount Due,Paid,Outstanding;";

    public const string SearchExportText = "ExportText;Id;;Active;SearchDialog;Id,Active,Name,Description;Id,Active,Reference,Text;";

    public const string SearchOfferText = "OfferText;Id;;Active;SearchDialog;Id,Active,Name,Description;Id,Active,Reference,Text;";

    /// <summary>
    /// This Contact view uses the MarketingList context. It shows Caption as "Name" and adds
    /// BirthDate as "DOB".
    /// </summary>
    public const string SearchMarketingList = "Contact;Id;;Active;MarketingList;Id,Active,Caption,Phone,DirectDial,Mobile,PrimaryEmail,BirthDate,PhysicalCityCaption,AccountOwnerName;Id,Active,Name,Home Phone,Work Phone,Mobile Phone,Email,DOB,Physical City,Owner;";

    public const string SearchAdvertText = "AdvertText;Id;;Active;SearchDialog;Id,Active,Name,Description;Id,Active,Reference,Text;";

    public const string SearchExportVehicleField = "ExportVehicleField;Id;;Active;SearchDialog;Id,Active,Name,Description;Id,Active,Name,Description;";

    public const string SearchSpecialConditions = "SpecialCondition;Id;;Active;SearchDialog;Id,Active,Name,Description;Id,Active,Reference,Text;";

    public const string SearchFuelSaverText = "FuelSaverText;Id;;Active;SearchDialog;Id,Active,Name,Description;Id,Active,Reference,Text;";

    /// <summary>
    /// InsertField has only one data column, Name.
    /// </summary>
    public const string SearchInsertFieldText = "InsertField;Id;;Active;SearchDialog;Id,Active,Name;Id,Active,Name;";

    public const string SearchEmailText = "ReportSpecEmail;Id;;Active;SearchDialog;Id,Active,Name,Description;Id,Active,Name,Description;";

    public const string SearchSmsText = "SmsText;Id;;Active;SearchDialog;Id,Active,Name,Description;Id,Active,Name,Text;";

    #endregion

    #region Vehicle

    /// <summary>
    /// FromCompanyCaption, ToCompanyCaption and CreatedByCaption pair by position with the three
    /// transfer captions.
    /// </summary>
    public const string VehicleCompanies = "VehicleCompany;Id;;Active;None;Id,Active,TransferDate,FromCompanyCaption,ToCompanyCaption,CreatedByCaption;Id,Active,Transfer Date,Transferred From, Transferred To,Transferred By;";

    /// <summary>
    /// Name is captioned "Comment" and CreatedByCaption "Modified By". The reading is masked
    /// through OdometerCaption as in MainVehicle.
    /// </summary>
    public const string VehicleOdometers = "VehicleOdometer;Id;;Active;None;Id,Active,OdoDate,OdoReading,OdometerCaption,Name,CreatedByCaption;Id,Active,Date,Mask:OdometerCaption:Reading,Hidden::OdometerCaption,Comment,Modified By;";

    /// <summary>
    /// Other1PriceDisplay is captioned "Special Price" and Other2PriceDisplay "On Road Costs".
    /// </summary>
    public const string VehiclePrices = "VehiclePrice;Id;;Active;None;Id,Active,CreatedDate,RetailPriceDisplay,WholesalePriceDisplay,Other1PriceDisplay,Other2PriceDisplay,CreatedByCaption;Id,Active,Date,Retail Price,Wholesale Price,Special Price,On Road Costs,Modified By;";

    public const string VehicleStatuses = "VehicleStatus;Id;;Active;None;Id,Active,CreatedDate,VehicleStatusCaption,VehicleStatusDesc,VehicleStatusSupCaption,CreatedByCaption;Id,Active,Date,Status,Status Comment,Supplier,Modified By;";

    /// <summary>
    /// Two Mask-and-Hidden pairs sit back to back: ExpenseAmount with ExpenseCurrencyDisplay, then
    /// BaseAmount with BaseCurrencyDisplay. Each list holds 16 items.
    /// </summary>
    public const string VehicleExpenses = "VehicleExpense;Id;;Active;None;Id,Active,ShortCaption,ExpenseDate,PartCaption,SupplierCaption,Reference,CategoryCaption,DealershipCaption,Description,ExpenseAmount,ExpenseCurrencyDisplay,BaseAmount,BaseCurrencyDisplay,SaleOrderCaption,RecurCaption;Id,Active,Type,Date,Part,Supplier,Reference No,Category,Dealership,Description,Mask:ExpenseCurrencyDisplay:Expense Amount,Hidden::ExpenseCurrencyDisplay,Mask:BaseCurrencyDisplay:Base Amount,Hidden::BaseCurrencyDisplay,Sales Order,Recurring;";

    public const string VehicleExpensePayments = "VehicleExpensePayment;Id;;Active;None;Id,Active,PaymentDate,PaymentAmount,BaseAmount,Reference;Id,Active,Date,Payment,Base Amount,Reference;";

    public const string VehicleAdvertHistory = "VehicleAdvert;Id;;Active;None;Id,Active,StartDate,EndDate,AmountSpent,ClickCount,ImpressionCount;Id,Active,Start Date,End Date,Cost,Clicks,Impressions;";

    #endregion

    #region Sale

    public const string SaleContacts = "SaleContact;Id;;Active;None;Id,Active,Caption,Phone,DirectDial,Mobile,PrimaryEmail,CustomerPhysicalAddressCityCaption;Id,Active,Name,Home Phone,Work Phone,Mobile Phone,Email,Physical City;";

    public const string SaleProducts = "SaleProduct;Id;;Active;None;Id,Active,Reference,Description,PartCaption,SupplierCaption,CategoryCaption,SaleCurrencyDisplay;Id,Active,Product Code,Description,Part,Supplier,Category,Sale Price;";

    public const string SalePayments = "SalePayment;Id;;Active;None;Id,Active,PaymentDate,PaymentAmount,TransMethodCaption,Reference,Comment;Id,Active,Payment Date,Payment Amount,Transaction Method,Reference No,Comment;";

    #endregion

    #region Opportunity

    /// <summary>
    /// IconActivityType pairs with "Icon:IconQuote:Activity Type", and VehicleSale is shown as
    /// "Vehicles".
    /// </summary>
    public const string OpportunityActivities = "OpportunityActivity;Id;;Active;None;Id,Active,IconActivityType,StartDate,Caption,VehicleSale;Id,Active,Icon:IconQuote:Activity Type,Date,Title,Vehicles;";

    #endregion

    #region Party

    public const string PartySales = "Sale;Id;;Active;None;Id,Active,SaleDay,SaleNo,VehicleSaleCaption,VehiclePurchaseCaption,SaleStatusCaption,SalesPersonCaption;Id,Active,Date of Sale,Sale No,Vehicles Sold,Vehicles Traded,Sale Status,Salesperson;";

    /// <summary>
    /// This Vehicle view uses the Party context. It ends with IsSaleVehicleAmpdEnabled, captioned
    /// "AMPD".
    /// </summary>
    public const string PartyVehicleSales = "Vehicle;Id;;Active;Party;Id,Active,DisplayColor,StockNo,ManuYear,ManuModelCaption,BodyStyleCode,ExtColorCaption,VINChassisCode,RegNo,EngineSizeCaption,TransmissionCaption,OdoReading,OdometerCaption,VehicleStatusCaption,CompanyCode,RetailSalePriceAmount,RetailSalePriceDisplay,IsSaleVehicleAmpdEnabled;Id,Active,DisplayColor,Stock No,Year,Make/Model,Style,Colour,VIN/Chassis,Reg No,Engine,Transmission,Mask:OdometerCaption:Odometer,Hidden::OdometerCaption,Status,Dealership,Mask:RetailSalePriceDisplay:Retail/Sold Price,Hidden::RetailSalePriceDisplay,AMPD;";

    /// <summary>
    /// SalePriceDisplay is captioned "Purchase Price" and has no Mask entry.
    /// </summary>
    public const string PartyVehiclePurchases = "Vehicle;Id;;Active;Party;Id,Active,DisplayColor,StockNo,ManuYear,ManuModelCaption,BodyStyleCode,ExtColorCaption,VINChassisCode,RegNo,EngineSizeCaption,TransmissionCaption,OdoReading,OdometerCaption,VehicleStatusCaption,CompanyCode,SalePriceDisplay;Id,Active,DisplayColor,Stock No,Year,Make/Model,Style,Colour,VIN/Chassis,Reg No,Engine,Transmission,Mask:OdometerCaption:Odometer,Hidden::OdometerCaption,Status,Dealership,Purchase Price;";

    /// <summary>
    /// The Base-prefixed fields pair with plain name and phone captions.
    /// </summary>
    public const string PartyEmployees = "CompanyEmployee;Id;;Active;None;Id,Active,BaseFirstName,BaseName,BaseDirectDial,BaseMobile;Id,Active,First Name,Last Name,Work Phone,Mobile Phone;";

    #endregion

    #region Tasks

    /// <summary>
    /// DisplayOptions and DisplayColor are listed in both lists under their own names. Three Icon
    /// entries cover type, priority and status.
    /// </summary>
    public const string TaskSearch = "Task;Id;;Active;None;Id,Active,DisplayOptions,DisplayColor,IconTaskType,IconTaskPriority,Caption,StartDate,AssigneeCaption,RelatedObjectCaption,CompletedDate,IconTaskStatus;Id,Active,DisplayOptions,DisplayColor,Icon:IconTaskGeneral:Task Type,Icon:IconTaskMedium:Task Priority,Title,Due Date,Assignee,Associated Objects,Completed Date,Icon:IconTaskPending:Task Status;";

    /// <summary>
    /// The first eight columns match TaskSearch. The Reminder context and the missing assignee,
    /// related-object and completion columns set this view apart.
    /// </summary>
    public const string TaskReminders = "Task;Id;;Active;Reminder;Id,Active,DisplayOptions,DisplayColor,IconTaskType,IconTaskPriority,Caption,StartDate;Id,Active,DisplayOptions,DisplayColor,Icon:IconTaskGeneral:Task Type,Icon:IconTaskMedium:Task Priority,Title,Due Date;";

    #endregion
    
    #region Expansion Specification

    /// <summary>
    /// ExtenSpecCaption is captioned "Supplier", Name "Account", RegYear "Registration" and
    /// VesselDepartDate "ETD".
    /// </summary>
    public const string VehicleImportHolds = "VehicleImportHold;Id;;Active;None;Id,Active,ExtenSpecCaption,Name,ImportStatusCaption,Reference,RegYear,ManuModelCaption,ExtColorCaption,VINChassisCode,EngineSizeCaption,TransmissionCaption,OdoReading,OdometerCaption,VesselName,DeliveryPort,VesselDepartDate,PurchasePriceDisplay,ImageCount,VehicleStatusDesc;Id,Active,Supplier,Account,Status,Reference No,Registration,Make/Model,Colour,Chassis,Engine,Transmission,Mask:OdometerCaption:Odometer,Hidden::OdometerCaption,Vessel,Delivery Port,ETD,Purchase Price,Images,Vehicle Status;";

    #endregion

    #region System Event

    /// <summary>
    /// "Icon::Event Type" leaves the icon name empty, the same empty-middle form that Hidden
    /// entries use.
    /// </summary>
    public const string SystemEventSearch = "SystemEvent;Id;;Active;None;Id,Active,IconEventType,CreatedDate,UserCaption,EnvironmentCaption,Caption,Description;Id,Active,Icon::Event Type,Date and Time,User,Environment,Title,Description;";

    #endregion

    #region Opportunity

    /// <summary>
    /// This has the same icon pairs as MainOpportunity in a different order, and no placeholders.
    /// </summary>
    public const string OpportunitySearch = "Opportunity;Id;;Active;None;Id,Active,OpenDate,OpportNo,Caption,ReferralMethodCaption,SalesPersonCaption,EstValue,IconOpportProbability,IconStatusEnum,ClosedDate,ClosedReasonCaption;Id,Active,Open Date,Opp No,Title,Referral Method,Owner,Est Value,Icon:None:Probability,Icon:IconOpportNeutral:Opportunity Status,Date Won/Lost,Reason/Assignee;";

    public const string OpportunityActivitySearch = "OpportunityActivity;Id;;Active;SearchDialog;Id,Active,IconActivityType,StartDate,Caption,VehicleCustomer,SalesPersonCaption;Id,Active,Icon:IconQuote:Activity Type,Date,Title,Customer,Salesperson;";

    #endregion

    #region Exports

    /// <summary>
    /// The last two fields, PribeLiaListingId and PribeLiaCategoryCaption, are captioned "TM
    /// Listing Id" and "TM Category".
    /// </summary>
    public const string VehicleExportPribeLia = "Vehicle;Id;;Active;ExportSetting;Id,Active,StockNo,ManuYear,ManuModelCaption,ExtColorCaption,RegNo,OdoReading,OdometerCaption,RetailSalePriceAmount,RetailSalePriceDisplay,PribeLiaListingId,PribeLiaCategoryCaption;Id,Active,Stock No,Year,Make/Model,Colour,Reg No,Mask:OdometerCaption:Odometer,Hidden::OdometerCaption,Mask:RetailSalePriceDisplay:Retail/Sold Price,Hidden::RetailSalePriceDisplay,TM Listing Id,TM Category;";

    public const string VehicleExportPribeLiaCategory = "LookupExternal;Id;;Active;ExportCategory;Id,Active,Description,Reference;Id,Active,Category,Number;";

    /// <summary>
    /// Generic slots carry the data here: TemporaryFieldLong1 is "Listing Id", and
    /// TemporaryFieldString1 to TemporaryFieldString7 map in order to Kilometres through
    /// Transmission. Only the caption list gives these slots their meaning.
    /// </summary>
    public const string VehicleExportPribeLiaVehicle = "Vehicle;Id;;Active;ExportCategory;Id,Active,TemporaryFieldLong1,Name,Reference,TemporaryFieldString1,TemporaryFieldString2,TemporaryFieldString3,TemporaryFieldString4,TemporaryFieldString5,TemporaryFieldString6,TemporaryFieldString7,RetailPriceAmount,CreatedDate;Id,Active,Listing Id,Title,Category,Kilometres,Exterior Colour,Doors,Body Style,Fuel Type,Engine Size,Transmission,Start Price,Start Date;";

    /// <summary>
    /// The entity is ExportVehicle, not Vehicle. It adds ExportActionCaption, IsClassifiedCaption
    /// and ExportCostCaption after the listing columns.
    /// </summary>
    public const string PendingExportPribeLiaVehicles = "ExportVehicle;Id;;Active;ExportSetting;Id,Active,DisplayColor,StockNo,ManuYear,ManuModelCaption,ExtColorCaption,RegNo,OdoReading,OdometerCaption,RetailSalePriceAmount,RetailSalePriceDisplay,PribeLiaListingId,PribeLiaCategoryCaption,ExportActionCaption,IsClassifiedCaption,ExportCostCaption;Id,Active,DisplayColor,Stock No,Year,Make/Model,Colour,Reg No,Mask:OdometerCaption:Odometer,Hidden::OdometerCaption,Mask:RetailSalePriceDisplay:Retail/Sold Price,Hidden::RetailSalePriceDisplay,TM Listing Id,TM Category,Export Action,Listing Type,Estimated Cost;";

    /// <summary>
    /// The placeholders sit before the final validation column, not at the end. {0} follows
    /// IconVehicleExportText and {1} follows its icon caption, so inserted columns appear ahead of
    /// IconVehicleValidation.
    /// </summary>
    public const string ExportVehicleActions = "Vehicle;Id;;Active;ExportVehicleActions;Id,Active,DisplayColor,StockNo,ManuYear,ManuModelCaption,BodyStyleCode,ExtColorCaption,VINChassisCode,RegNo,EngineSizeCaption,TransmissionCaption,OdoReading,OdometerCaption,VehicleStatusCaption,CompanyCode,RetailSalePriceAmount,RetailSalePriceDisplay,SaleDay,IconWorkflow,IconVehiclePhoto,IconVehicleIsExported,IconVehicleExportText{0},IconVehicleValidation;Id,Active,DisplayColor,Stock No,Year,Make/Model,Style,Colour,VIN/Chassis,Reg No,Engine,Transmission,Mask:OdometerCaption:Odometer,Hidden::OdometerCaption,Status,Dealership,Mask:RetailSalePriceDisplay:Retail/Sold Price,Hidden::RetailSalePriceDisplay,Sale Date,Icon:IconWorkflow:Vehicle MR13C indicator,Icon:IconImage:Vehicle photo indicator,Icon:IconExport:Vehicle export indicator,Icon:IconText:Vehicle export comment indicator{1},Icon:IconWarningOff:Validation;";

    /// <summary>
    /// This fragment holds one field behind a leading comma, matching the single caption entry in
    /// the next constant. Together they fit the {0} and {1} slots of ExportVehicleActions.
    /// </summary>
    public const string ExportVehicleActionsNeedacarColumnNames = ",IconVehicleIsFeaturedNeedacar";

    public const string ExportVehicleActionsNeedacarColumnCaptions = ",Icon:IconIsFeatured:Vehicle highlight Status";

    /// <summary>
    /// Two extra segments follow the caption list: "SF,TP" and "SF". Whatever reads this view must
    /// accept more than seven segments. AdminFlagsIsSuperFeaturedPribeLia and
    /// AdminFlagsIsShowroomPribeLia appear under the short captions SF and TP.
    /// </summary>
    public const string ExportVehicleActionsAutobase = "Vehicle;Id;;Active;ExportVehicleActions;Id,Active,DisplayColor,AdminFlagsIsSuperFeaturedPribeLia,AdminFlagsIsShowroomPribeLia,StockNo,ManuYear,ManuModelCaption,BodyStyleCode,ExtColorCaption,VINChassisCode,RegNo,EngineSizeCaption,TransmissionCaption,OdoReading,OdometerCaption,VehicleStatusCaption,CompanyCode,RetailSalePriceAmount,RetailSalePriceDisplay,SaleDay,IconWorkflow,IconVehiclePhoto,IconVehicleIsExported,IconVehicleExportText{0},IconVehicleValidation;Id,Active,DisplayColor,SF,TP,Stock No,Year,Make/Model,Style,Colour,VIN/Chassis,Reg No,Engine,Transmission,Mask:OdometerCaption:Odometer,Hidden::OdometerCaption,Status,Dealership,Mask:RetailSalePriceDisplay:Retail/Sold Price,Hidden::RetailSalePriceDisplay,Sale Date,Icon:IconWorkflow:Vehicle MR13C indicator,Icon:IconImage:Vehicle photo indicator,Icon:IconExport:Vehicle export indicator,Icon:IconText:Vehicle export comment indicator{1},Icon:IconWarningOff:Validation;SF,TP;SF;";

    /// <summary>
    /// This and the next definition differ only in the last column: ItemTaxStatusName as "Tax
    /// Status" here, CreatedDate as "Date Exported" below.
    /// </summary>
    public const string AccountingExportItem = "AccExportItem;Id;;Active;None;Id,Active,ItemDate,ItemTypeCaption,Reference,Description,PartyName,PartyReference,DealershipReference,AccountName,ItemAmount,ItemTaxAmount,ItemTaxStatusName;Id,Active,Date,Type,Reference,Description,Party,Short Code,Dealership,Account,Amount,Tax Amount,Tax Status;";

    public const string AccountingEntityExportItem = "AccExportItem;Id;;Active;None;Id,Active,ItemDate,ItemTypeCaption,Reference,Description,PartyName,PartyReference,DealershipReference,AccountName,ItemAmount,ItemTaxAmount,CreatedDate;Id,Active,Date,Type,Reference,Description,Party,Short Code,Dealership,Account,Amount,Tax Amount,Date Exported;";

    #endregion

    #region Accounting

    /// <summary>
    /// This AccSaleOrder view uses the SearchDialog context. ItemTotalTaxAmount is again captioned
    /// "GST".
    /// </summary>
    public const string AccountingSaleInvoiceSaleOrders = "AccSaleOrder;Id;;Active;SearchDialog;Id,Active,DisplayColor,OrderDate,CustomerName,Reference,VehicleName,VehicleStatusCaption,ItemTotalInclAmount,ItemTotalTaxAmount,DueDate;Id,Active,DisplayColor,Order Date,Customer,Reference,Vehicle,Status,Total,GST,Due Date;";

    public const string AccountingSalePayments = "AccSalePayment;Id;;Active;None;Id,Active,PaymentDate,PaymentAmount,Reference,Comment;Id,Active,Payment Date,Payment Amount,Reference No,Comment;";

    public const string AccountingPurchaseInvoicePurchaseOrders = "AccPurchaseOrder;Id;;Active;SearchDialog;Id,Active,OrderNo,OrderDate,VehicleCaption,Description,OrderInclAmount,OrderTaxAmount;Id,Active,Order No,Order Date,Vehicle,Description,Total,GST;";

    #endregion

    #region Part Usage

    /// <summary>
    /// Four data columns follow Id and Active. UsageEntityTypeCaption is shown as "Type".
    /// </summary>
    public const string PartUsageHistory = "PartUsage;Id;;Active;None;Id,Active,UsageDate,UsageEntityTypeCaption,UsageDesc,UsageQty;Id,Active,Date,Type,Description,Quantity;";
    
    #endregion
    
    #region Autocomplete
    
    /// <summary>
    /// The entity segment is the word None, the same as the context. These two autocomplete views
    /// differ only in the caption for Caption: "Address" here, "Company" below.
    /// </summary>
    public const string AutocompleteAddress = "None;Id;;Active;None;Id,Active,Caption;Id,Active,Address;";

    public const string AutocompleteCompany = "None;Id;;Active;None;Id,Active,Caption;Id,Active,Company;";

    #endregion
  }
}
