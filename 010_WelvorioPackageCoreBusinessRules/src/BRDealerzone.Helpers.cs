using System;
using System.Globalization;
using System.Xml;
using GarveRo.Core.BusinessRules;
using GarveRo.Core.Common.Constants;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessRules.DealerzoneService;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.DataObjects.DTI;
using DOLookupExternal = Welvorio.Package.Core.DataObjects.DOLookupExternal;
using DOVehicle = Welvorio.Package.Core.DataObjects.DOVehicle;
using VehicleClass = Welvorio.Package.Core.DataObjects.VehicleClass;

namespace Welvorio.Package.Core.BusinessRules
{
    /// <summary>
    /// Helper names the BRDealerzone parts call, each joined to the part that does the work.
    /// </summary>
    public partial class BRDealerzone : BRBase
    {
        // Per-instance locks: cor guards the Service login, cot the account settings fetch and
        // cou the vehicle check report requests.
        private readonly object cor = new object();
        private readonly object cot = new object();
        private readonly object cou = new object();

        /// <summary>
        /// Ids of Dealerzone lookups come from their member number, so equal members give equal
        /// ids.
        /// </summary>
        private Guid GetUniqueIdentifier(int member)
        {
            return ConvertIntToExportCode(member);
        }

        private Guid GetGuidFromDealerzoneIndex(int member)
        {
            return ConvertIntToExportCode(member);
        }

        /// <summary>
        /// One group of config fields, one per type in the order given.
        /// </summary>
        private DOBaseCollection LoadFieldsForRefEnums(params FormFieldType[] fieldTypes)
        {
            return GetConfigFields(fieldTypes);
        }

        private TaxStatusEnum GetTaxStatus(DealerzoneService.TaxStatus taxStatus)
        {
            return ConvertUnitedTaxStatus(taxStatus);
        }

        private TaxStatusEnum MapTaxStatus(DealerzoneService.TaxStatus taxStatus)
        {
            return ConvertUnitedTaxStatus(taxStatus);
        }

        /// <summary>
        /// A statutory status becomes comparative when the tax rate differs from the base rate.
        /// </summary>
        private TaxStatusEnum FixTaxStatus(TaxStatusEnum taxStatus, decimal taxRate, decimal baseTaxRate)
        {
            return ConvertUnitedTaxStatus(taxStatus, taxRate, baseTaxRate);
        }

        /// <summary>
        /// The order status a workflow action asks for; an action with no status gives None, which
        /// callers reject as unsupported.
        /// </summary>
        private ProductOrderStatus GetProductOrderStatus(WorkflowAction workflowAction)
        {
            switch (workflowAction)
            {
                case WorkflowAction.Quote:
                case WorkflowAction.RequestAQuote:
                case WorkflowAction.Submit:
                case WorkflowAction.DealCreateProducts:
                case WorkflowAction.DealQuoteProducts:
                    return ProductOrderStatus.Quote;
                case WorkflowAction.OrderPending:
                case WorkflowAction.Authorize:
                    return ProductOrderStatus.OrderPending;
                case WorkflowAction.OrderConfirmed:
                case WorkflowAction.Bind:
                case WorkflowAction.DealContractProducts:
                    return ProductOrderStatus.OrderConfirmed;
                case WorkflowAction.OrderCancelled:
                case WorkflowAction.Cancel:
                case WorkflowAction.DealCancelProducts:
                    return ProductOrderStatus.OrderCancelled;
                default:
                    return ProductOrderStatus.None;
            }
        }

        private string GetProductOrderStatusDescription(ProductOrderStatus productOrderStatus)
        {
            return productOrderStatus.ToString();
        }

        /// <summary>
        /// Null and None give None; Yes and No map across.
        /// </summary>
        private static PopulatedValueType ConvertBoolToNullableBoolReflectionProcess(bool? value)
        {
            if (value == null)
                return PopulatedValueType.None;
            return value.Value ? PopulatedValueType.Yes : PopulatedValueType.No;
        }

        private static PopulatedValueType ConvertBoolToNullableBoolReflectionProcess(QuestionResult? value)
        {
            switch (value)
            {
                case QuestionResult.Yes:
                    return PopulatedValueType.Yes;
                case QuestionResult.No:
                    return PopulatedValueType.No;
                default:
                    return PopulatedValueType.None;
            }
        }

        #region Vehicle report helpers

        /// <summary>
        /// Lookup members of the Carcheck collections that the vehicle report maps to.
        /// </summary>
        private static class PreviousOwnerTypes
        {
            public const int PrivateOwner = 10;
            public const int FinanceCo = 20;
        }

        /// <summary>Odometer statuses (VehicleOdometerStatus): a reading the report flags is inaccurate.</summary>
        private static class OdoStatus
        {
            public const int Unknown = (int)VehicleOdometerStatus.NotAccuratelyDetermined;
            public const int Low = (int)VehicleOdometerStatus.Accurrate;
            public const int High = (int)VehicleOdometerStatus.Inaccurate;
        }

        /// <summary>Odometer units (VehicleOdometerUnit) and the engine size unit (VehicleEngineSizeUnit).</summary>
        private static class Units
        {
            public const int Kilometre = (int)VehicleOdometerUnit.Kilometer;
            public const int Miles = (int)VehicleOdometerUnit.Mile;
            public const int Cubic_Centimetre = (int)VehicleEngineSizeUnit.CublicCentimeter;
        }

        private static class PurchaseTypes
        {
            public const int Sold = 80;
        }

        /// <summary>
        /// Drive system names the report's axle texts are mapped to before the lookup is retried.
        /// </summary>
        private static class VehicleTrakDriveSystem
        {
            public const string FrontWheelDrive = "FrontWheelDrive";
            public const string FourWheelDrive = "FourWheelDrive";
            public const string RearWheelDrive = "RearWheelDrive";
        }

        /// <summary>
        /// Holder of the named report alert texts, each under its working value.
        /// </summary>
        private static class Local
        {
            public static string CODE006 => "The vehicle is marked as having a security interest, but the report shows no financial interest.";
            public static string CODE008 => "The report's fuel type {0} is not known.";
            public static string CODE010 => "The report names no supplier (neither an employer nor a source company).";
            public static string ERR013 => "The report's drive system {0} is not known.";
        }

        /// <summary>
        /// An alert entry for the report's error list; the message is its Description.
        /// </summary>
        private DOLookupExternal CreateAlert(string message)
        {
            DOLookupExternal alert = new DOLookupExternal();
            alert.Description = message;
            return alert;
        }

        /// <summary>
        /// The year of the child's date read in the given format, or defaultValue when the node is
        /// missing or the text is not such a date.
        /// </summary>
        private int GetChildNodeYear(XmlNode parent, string childNodeName, string format, int defaultValue)
        {
            DateTime date;
            if (DateTime.TryParseExact(GetChildNode(parent, childNodeName), format, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
            {
                return date.Year;
            }
            return defaultValue;
        }

        /// <summary>
        /// Takes the report's current odometer reading when it is dated later than the vehicle's.
        /// </summary>
        private void UpdateVehicleOdoHis(DOVehicle vehicle, XmlNode xmlVehicleData, DateTime odometerDate)
        {
            int odoReading = GetChildNodeInt(xmlVehicleData, "V_Odo", 0);
            if (odoReading > 0 && odometerDate > GeneralConstants.MinimumDate && odometerDate > vehicle.OdoDate)
            {
                vehicle.OdoReading = odoReading;
                vehicle.OdoDate = odometerDate;
            }
        }

        /// <summary>
        /// Fuel types and engine type for a report fuel text; "Petrol/Electric" gives two fuels.
        /// Any of them is null when it has no lookup.
        /// </summary>
        private (DOLookupExternal fuel1, DOLookupExternal fuel2, DOLookupExternal engineType) GetFuelAndEngineTypes(string fuelText, VehicleClass vehicleClass)
        {
            string[] fuels = fuelText.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            DOLookupExternal fuel1 = this.BREObject.SelectLookupExternal(vehicleClass, LookupExternalCollection.VehicleFuelType, fuels.Length > 0 ? fuels[0].Trim() : fuelText);
            DOLookupExternal fuel2 = fuels.Length > 1 ? this.BREObject.SelectLookupExternal(vehicleClass, LookupExternalCollection.VehicleFuelType, fuels[1].Trim()) : null;
            DOLookupExternal engineType = this.BREObject.SelectLookupExternal(vehicleClass, LookupExternalCollection.VehicleEngineType, fuelText);
            return (fuel1, fuel2, engineType);
        }

        #endregion
    }
}
