/*
 * Pairs a description with a nullable cost for one extra listed on an application; a missing cost
 * stays null rather than 0.
 */
using System.Net.Http;
using Newtonsoft.Json;


namespace Elbelio.Api.Models
{
    public class DTOApplicationExtra
    {
        public DTOApplicationExtra() { }

        public DTOApplicationExtra(string description = null, double? cost = null)
        {
            Description = description;
            Cost = cost;
        }

        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        [JsonProperty(PropertyName = "cost")]
        public double? Cost { get; set; }
    }
}
