/*
 * Holds the notes section of a sale: special conditions text, internal notes, an
 * uninvited-direct-sale flag and a related lookup, keyed by the sale's id and number and embedded
 * by DTOSaleDetails under "notes".
 */
using System;
using Newtonsoft.Json;
using Microsoft.Rest;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using Microsoft.Rest.TransientFaultHandling;

namespace Elbelio.Api.Models
{
    /// <summary>
    /// SaleNotes DTO 
    /// </summary>
    public class DTOSaleNotes
    {
        /// <summary>
        /// Initializes a new instance of the DTOSaleNotes class.
        /// </summary>
        public DTOSaleNotes()
        {
        }

        /// <summary>
        /// Initializes a new instance of the DTOSaleNotes class.
        /// </summary>
        public DTOSaleNotes(Guid? saleId = default(Guid?), int? saleNo = default(int?), string specialConditions = default(string), string internalNotes = default(string), bool? uninvitedDirectSale = default(bool?), DTOLookupExternal saleSpecialConditionsList = default(DTOLookupExternal))
        {
            SaleId = saleId;
            SaleNo = saleNo;
            SpecialConditions = specialConditions;
            InternalNotes = internalNotes;
            UninvitedDirectSale = uninvitedDirectSale;
            SaleSpecialConditionsList = saleSpecialConditionsList;
        }

        [JsonProperty(PropertyName = "saleId")]
        public Guid? SaleId { get; set; }

        [JsonProperty(PropertyName = "saleNo")]
        public int? SaleNo { get; set; }

        [JsonProperty(PropertyName = "specialConditions")]
        public string SpecialConditions { get; set; }

        [JsonProperty(PropertyName = "internalNotes")]
        public string InternalNotes { get; set; }

        /// <summary>
        /// Nullable, so a missing flag reads as null and callers must decide how to treat it.
        /// </summary>
        [JsonProperty(PropertyName = "uninvitedDirectSale")]
        public bool? UninvitedDirectSale { get; set; }

        /// <summary>
        /// Typed as a single DTOLookupExternal rather than a list, and kept apart from the
        /// SpecialConditions text, which nothing here derives from it.
        /// </summary>
        [JsonProperty(PropertyName = "saleSpecialConditionsList")]
        public DTOLookupExternal SaleSpecialConditionsList { get; set; }

    }
}
