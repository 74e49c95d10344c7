using System;
using System.Net.Http;
using System.Net.Http.Headers;
using Microsoft.Rest;
using Newtonsoft.Json;
using Elbelio.Api;
using Elbelio.Api.Models;

namespace Elbelio.Api.Models
{
    /// <summary>
    ///  Describes sale settings.
    /// </summary>
    public class DTOSaleSettings
    {
        /// <summary>
        /// Initializes a new instance of the DTOSaleSettings class.
        /// </summary>
        public DTOSaleSettings()
        {
        }

        /// <summary>
        /// Initializes a new instance of the DTOSaleSettings class.
        /// </summary>
        /// <param name="saleId">Sale GID</param>
        /// <param name="saleNo">Sale number</param>
        public DTOSaleSettings(System.Guid? saleId = default(System.Guid?), int? saleNo = default(int?))
        {
            // Both values default to null, so the parameterless form and this one produce the same
            // object when no arguments are passed.
            SaleId = saleId;
            // This model carries only the sale GID and number, with no settings fields of its own,
            // so it serializes to just saleId and saleNo.
            SaleNo = saleNo;
        }

        /// <summary>
        /// Gets or sets sale GID
        /// </summary>
        [JsonProperty(PropertyName = "saleId")]
        public System.Guid? SaleId { get; set; }

        /// <summary>
        /// Gets or sets sale number
        /// </summary>
        [JsonProperty(PropertyName = "saleNo")]
        public int? SaleNo { get; set; }

    }
}
