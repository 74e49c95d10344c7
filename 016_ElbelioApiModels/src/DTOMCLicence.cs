/*
 * Holds licence details as JSON: edition strings for Elbelio, accounting and finance, plus a
 * dealership count. Each property is mapped to a camelCase key and is null when the JSON omits it.
 */
using Newtonsoft.Json;

namespace Elbelio.Api.Models
{
    public class DTOMCLicence
    {
        /// <summary>
        /// Empty Constructor
        /// </summary>
        public DTOMCLicence() { }

        /// <summary>
        /// Full Constructor
        /// </summary>
        public DTOMCLicence(string elbelioEdition = null , int? elbelioDealerships = null , string accountingEdition = null , string financeEdition = null )
        {
            
            ElbelioEdition = elbelioEdition;
            
            ElbelioDealerships = elbelioDealerships;
            
            AccountingEdition = accountingEdition;
            
            FinanceEdition = financeEdition;
            
        }

        [JsonProperty(PropertyName = "elbelioEdition")]
        public string ElbelioEdition { get; set; }

        /// <summary>
        /// The count is int? with no bounds, so null and 0 stay distinct.
        /// </summary>
        [JsonProperty(PropertyName = "elbelioDealerships")]
        public int? ElbelioDealerships { get; set; }

        [JsonProperty(PropertyName = "accountingEdition")]
        public string AccountingEdition { get; set; }

        [JsonProperty(PropertyName = "financeEdition")]
        public string FinanceEdition { get; set; }

    }
}
