/*
 * Reuses the whole CSV purchased-vehicle import of VehSupHeiwaAuto and changes only where the
 * files come from. The base import calls GetUriStrings once, then downloads each returned address
 * and parses it with the Heiwa column mapping.
 */
using System;
using Welvorio.Package.Core.DataObjects;
using GarveRo.Core.DataObjects;
using GarveRo.Core.Common.Session;
using Welvorio.Utilities.Common.Cryptography;
using Welvorio.Utilities.Common.Csv;
using Welvorio.Utilities.Common.Events;

namespace Welvorio.Package.Core.BusinessRules.Extensions.VehicleSupplier
{
    public class VehSupAutoPortal : VehSupHeiwaAuto
    {
        public VehSupAutoPortal(UserSessionContextBase userSession, DOExtenSpec extenSpec, ProgressEventHandler progressEventHandler) : base(userSession, extenSpec, progressEventHandler) { }

        /// <summary>
        /// Decrypts AccessKeyAutoPortal with the session's encryption key, then builds one
        /// URL_VEHSUP_AUTOPORTAL address for each non-empty comma-separated entry of
        /// VehSupParamUsername; "a,,b" gives two addresses.
        /// </summary>
        protected override string[] GetUriStrings()
        {
            string accessKey = Hashing.Decrypt(CurrentBREnvironment.SelectConfigContainer().AccessKeyAutoPortal, this.CurrentUserSession.EncryptionKey);

            string[] fileNames = this.ExtenSpec.VehSupParamUsername.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            string[] results = new string[fileNames.Length];
            for (int x = 0; x < fileNames.Length; x++)
            {
                results[x] = string.Format(RawConstants.URL_VEHSUP_AUTOPORTAL, accessKey, fileNames[x]);
            }
            return results;
        }
    }
}
