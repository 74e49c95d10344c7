using System;
using Welvorio.Package.Core.DataObjects;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataObjects;
using Welvorio.Utilities.Common.Exceptions;
using Welvorio.Utilities.Common.Events;

namespace Welvorio.Package.Core.BusinessRules.Extensions.ListingAgent
{
    /// <summary>
    /// ExtenSpec Executables for Elbelio
    /// </summary>
    public class ListingAgentVX : ListingAgentBase
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public ListingAgentVX(UserSessionContextBase userSession, DOExtenSpec extenSpec, ProgressEventHandler progressEventHandler) : base(userSession, extenSpec, progressEventHandler) { }

        /// <summary>
        /// Customer Extension method for servicing requests via the activeForm event object.
        /// Services a request to validate inventory for export to elbelio. Requesting entity needs to be a vehicle.
        /// </summary>
        /// <param name="extenServiceType">Enum {ExtenServiceType}. The Export Service to run</param>
        /// <param name="result">The DataObject to write the results to</param>
        /// <param name="extenParams">an object(s) representing the parameters for this service request.</param>
        /// <remarks>Only intended to be called by BusinessRule.RunExtensionProcess().</remarks>
        public override void RunService(ExtenServiceType extenServiceType, DOBaseCollection result, params object[] extenParams)
        {
            DOExtenSpec extenSpecForVX = CurrentBRInterface.SelectExtensionSpec(ExtenSpecKey.ElbeLioVX);
            // This throws when the VX spec is missing, whatever service type was requested.
            if (extenSpecForVX == null)
            {
                throw new ApplicationInvalidOperationException(string.Format(Strings.ExtensionSpecError2, extenServiceType));
            }
            else
            {
                // Other service types pass through silently without validation.
                if (extenServiceType == ExtenServiceType.ListingAgentExport)
                {
                    // Validation for Elbelio
                    DOExportSpec parameterExportSpec = this.GetParameter(extenParams, typeof(DOExportSpec)) as DOExportSpec;
                    DOVehicleResult parameterVehicleResult = this.GetParameter(extenParams, typeof(DOVehicleResult)) as DOVehicleResult;
                    DOBaseCollection parameterCollectionBase = this.GetParameter(extenParams, typeof(DOBaseCollection)) as DOBaseCollection;

                    // A single vehicle takes precedence over a collection. If neither is supplied,
                    // nothing is validated and no error is raised.
                    if (parameterVehicleResult != null)
                    {
                        PerformExtraValidation(parameterExportSpec, parameterVehicleResult);
                    }
                    else if (parameterCollectionBase != null)
                    {
                        // Each element is cast to DOVehicleResult, so an element of another type
                        // throws InvalidCastException.
                        foreach (DOVehicleResult collecVehicle in parameterCollectionBase)
                        {
                            PerformExtraValidation(parameterExportSpec, collecVehicle);                         
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Wholesale Price tax status of VAT and Empty have been added to avoid validation error as Inventory form will always
        /// have Wholesale Price Tax Status has VAT or empty. The only forms which have Wholesale Tax Status as No TAX or Ex-VAT
        /// are Stock or PDC.
        /// Note: 2010 is for VAT and 2011 is for Empty (to show there is no actual value in the database)
        /// </summary>
        private void PerformExtraValidation(DOExportSpec parameterExportSpec, DOVehicleResult parameterVehicleResult)
        {            
            // All checks run and each failure adds one line, so staff see every problem at once.
            string strValidationErrors = string.Empty;

            // A priced vehicle must be NoTax or NoTax_NETT, and an unpriced one (zero or below)
            // must be Ex_VAT, VAT or Empty. For example, 0 with VAT passes, but 5000 with VAT
            // fails.
            if ((parameterVehicleResult.WholesalePriceAmount > 0.00M &&
                    parameterVehicleResult.WholesalePriceTaxStatusEnum != TaxStatusEnum.NoTax &&
                    parameterVehicleResult.WholesalePriceTaxStatusEnum != TaxStatusEnum.NoTax_NETT) ||
                (!(parameterVehicleResult.WholesalePriceAmount > 0.00M) &&
                    parameterVehicleResult.WholesalePriceTaxStatusEnum != TaxStatusEnum.Ex_VAT &&
                    parameterVehicleResult.WholesalePriceTaxStatusEnum != TaxStatusEnum.VAT &&
                    parameterVehicleResult.WholesalePriceTaxStatusEnum != TaxStatusEnum.Empty))
            {
                strValidationErrors += Strings.ValidationAgentErrorWSPrice + Environment.NewLine;
            }
            // Guid.Empty means no selection was made.
            if (parameterVehicleResult.ManuId == Guid.Empty)
            {
                strValidationErrors += Strings.ValidationAgentErrorManufacturer + Environment.NewLine;
            }
            if (parameterVehicleResult.ModelId == Guid.Empty)
            {
                strValidationErrors += Strings.ValidationAgentErrorModels + Environment.NewLine;
            }
            if (parameterVehicleResult.BodyStyleId == Guid.Empty)
            {
                strValidationErrors += Strings.ValidationAgentErrorBodyStyle + Environment.NewLine;
            }
            if (parameterVehicleResult.TransmissionId == Guid.Empty)
            {
                strValidationErrors += Strings.ValidationAgentErrorTransmission + Environment.NewLine;
            }
            //Check for Manu Year. Max Manyear will be Next Year.
            int maxYear = CurrentBREnvironment.GetCurrentDateTime().Year + 1;
            // The range includes both ends. If the current year is N, N+1 passes and N+2 fails.
            // Years below 1886 are rejected.
            if (parameterVehicleResult.ManuYear < 1886 || parameterVehicleResult.ManuYear > maxYear)
            {
                strValidationErrors += string.Format(Strings.ValidationAgentErrorIncorrectManuYear, maxYear) + Environment.NewLine;
            }
            
            // This always overwrites any earlier text. An empty string means the vehicle passed,
            // so previous errors are cleared on a clean run.
            parameterVehicleResult.ValidationText = strValidationErrors;
        }
    }
}
