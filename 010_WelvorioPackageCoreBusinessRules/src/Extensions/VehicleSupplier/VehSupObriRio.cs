/*
 * Imports the same CSV layout as VehSupHeiwaAuto from URL_VEHSUP_OBRIRIO addresses, and marks
 * every purchase as tax-inclusive rather than tax-exclusive.
 */
using System;
using System.Data;
using Welvorio.Package.Core.DataObjects;
using GarveRo.Core.DataObjects;
using GarveRo.Core.Common.Session;
using Welvorio.Utilities.Common.Cryptography;
using Welvorio.Utilities.Common.Csv;
using Welvorio.Utilities.Common.Events;

namespace Welvorio.Package.Core.BusinessRules.Extensions.VehicleSupplier
{
    public class VehSupObriRio : VehSupHeiwaAuto
    {
        public VehSupObriRio(UserSessionContextBase userSession, DOExtenSpec extenSpec, ProgressEventHandler progressEventHandler) : base(userSession, extenSpec, progressEventHandler) { }

        /// <summary>
        /// Fills URL_VEHSUP_OBRIRIO with the decrypted AccessKeyObriRio and each non-empty
        /// comma-separated entry of VehSupParamUsername, giving one address per entry.
        /// </summary>
        protected override string[] GetUriStrings()
        {
            string accessKey = Hashing.Decrypt(CurrentBREnvironment.SelectConfigContainer().AccessKeyObriRio, this.CurrentUserSession.EncryptionKey);

            string[] fileNames = this.ExtenSpec.VehSupParamUsername.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            string[] results = new string[fileNames.Length];
            for (int x = 0; x < fileNames.Length; x++)
            {
                results[x] = string.Format(RawConstants.URL_VEHSUP_OBRIRIO, accessKey, fileNames[x]);
            }
            return results;
        }

        /// <returns>Returns a clone of the information for this vehicle as a new vehicle import hold</returns>
        protected override DOVehicleImpHold ParseVehicleRow(DataRow dataRow, DOBaseCollection exchangeRates)
        {
            // All column mapping, the currency choice and the exchange rate come from the base
            // parse. Only the tax status is replaced afterwards, so a row in either currency ends
            // up IncludingTax.
            DOVehicleImpHold target = base.ParseVehicleRow(dataRow, exchangeRates);
            
            target.PurchaseTaxStatusEnum = TaxStatusEnum.IncludingTax;

            return target;
        }
    }
}
