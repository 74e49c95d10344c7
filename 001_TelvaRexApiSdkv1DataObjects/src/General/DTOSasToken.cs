using System;

namespace TelvaRex.Api.Sdk.v1.DataObjects.General
{
    /// <summary>
    /// SAS token for uploading directly to azure blob storage.
    /// </summary>
    public class DTOSasToken
    {
        /// <summary>
        /// The signature is appended to BaseUri as a query string to allow uploads without account
        /// keys.
        /// </summary>
        public Uri BaseUri { get; set; }
        public string SharedAccessSignature { get; set; }
    }
}
