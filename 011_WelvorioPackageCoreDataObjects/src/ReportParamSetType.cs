/*
 * Tags the kind of parameter a report asks for, with values grouped by range: 340 and 350 for
 * basic check and text boxes, 1010 to 1013 for dates, 1110 and 1120 for expiry days and search
 * query, 1510 for tax status, 2010 to 2050 for people and institutions, 3030 to 3180 for vehicle
 * filters and groupings, 4010 to 4060 for sales, 5010 for customer, 6010 and 6020 for advert
 * transactions, 7010 and 7020 for tasks, and 9010 to 9030 for miscellaneous groupings and lookups.
 * Every member is explicit and marked EnumMember. No member is zero, so
 * default(ReportParamSetType) names none of them.
 */
using System.Runtime.Serialization;
using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects;

[DataContract(Namespace = DataContractDataConstants.Namespace)]
[ServiceImplEnum]
public enum ReportParamSetType
{
    #region Basic

    /// <summary>
    /// Values mostly step by ten within a range, with related members one or two apart, as
    /// Dealership 2010 and Dealership2 2011 or SalesPerson 2020 and BusinessManager 2022.
    /// </summary>
    [EnumMember]
    BasicCheckBox = 340
    ,[EnumMember]
    BasicTextBox = 350

    #endregion

    #region Date Range

    ,[EnumMember]
    StartDate = 1010
    ,[EnumMember]
    EndDate = 1011
    ,[EnumMember]
    AsAtDate = 1012
    ,[EnumMember]
    SingleDate = 1013

    #endregion

    ,[EnumMember]
    ExpiryDays = 1110
    ,[EnumMember]
    SearchQuery = 1120

    #region Tax

    ,[EnumMember]
    TaxStatus = 1510

    #endregion

    #region People and Institutions

    ,[EnumMember]
    Dealership = 2010
    ,[EnumMember]
    Dealership2 = 2011
    ,[EnumMember]
    SalesPerson = 2020
    ,[EnumMember]
    BusinessManager = 2022
    ,[EnumMember]
    AppraisedBy = 2030
    ,[EnumMember]
    Financier = 2040
    ,[EnumMember]
    ReferralMethod = 2050

    #endregion

    #region Vehicle

    ,[EnumMember]
    VehicleStatus = 3030
    ,[EnumMember]
    VehicleKeyInfo = 3040
    ,[EnumMember]
    VehicleSelect = 3050
    ,[EnumMember]
    VehicleGroupBy = 3060
    ,[EnumMember]
    VehicleOrderBy = 3070
    ,[EnumMember]
    VehicleExpensePriceMode = 3080
    ,[EnumMember]
    VehicleExpenseGroupBy = 3090
    ,[EnumMember]
    VehicleExpenseTypeCategory = 3100
    ,[EnumMember]
    VehicleSoldState = 3110
    ,[EnumMember]
    VehicleManufacturer = 3120
    ,[EnumMember]
    VehicleManufacturerModel = 3121
    ,[EnumMember]
    VehicleBodyStyle = 3130
    ,[EnumMember]
    VehicleYearRange = 3140
    ,[EnumMember]
    VehiclePriceRange = 3150
    ,[EnumMember]
    VehicleExpenseCategory = 3160
    ,[EnumMember]
    VehicleExpensePaymentStatus = 3170
    ,[EnumMember]
    VehiclePurchaseType = 3180

    #endregion

    #region Sale

    ,[EnumMember]
    Sale = 4010
    ,[EnumMember]
    SaleGroupBy = 4020
    ,[EnumMember]
    SaleOrderBy = 4022
    ,[EnumMember]
    SaleSelect = 4030
    ,[EnumMember]
    InProgressSale = 4040
    ,[EnumMember]
    SaleType = 4050
    ,[EnumMember]
    TransactionMethod = 4060

    #endregion

    #region Customer

    ,[EnumMember]
    CustomerKeyInfo = 5010

    #endregion

    #region Vehicle Advert Transaction

    ,[EnumMember]
    VehicleAdvertTranGroupBy = 6010
    ,[EnumMember]
    VehicleAdvertTranOrderBy = 6020

    #endregion

    #region Task

    ,[EnumMember]
    TaskStatus = 7010
    ,[EnumMember]
    TaskCategory = 7020

    #endregion

    #region Misc

    ,[EnumMember]
    MiscGroupBy = 9010
    ,[EnumMember]
    AmpdTaskGroupBy = 9020

    #endregion

    // Member that the reports tab (012 TabReports) names.
    ,[EnumMember]
    LookupExternalMulti = 9030
}
