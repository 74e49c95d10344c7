/*
 * Holds one existing result record (name, description, reference, created date and comment), each
 * nullable and mapped to a camelCase JSON key.
 */
using System;

using System.Net.Http;
using Newtonsoft.Json;


namespace Elbelio.Api.Models
{
    public class DTOCarCheckExistingResult
    {
        public DTOCarCheckExistingResult() { }

        /// <summary>
        /// Every argument is optional and defaults to null, so callers set only the fields they
        /// have. Nothing is validated.
        /// </summary>
        public DTOCarCheckExistingResult(string name = null, string description = null, string reference = null, DateTime? createdDate = null, string comment = null)
        {
            Name = name;
            Description = description;
            Reference = reference;
            CreatedDate = createdDate;
            Comment = comment;
        }

        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        [JsonProperty(PropertyName = "reference")]
        public string Reference { get; set; }

        [JsonProperty(PropertyName = "createdDate")]
        public DateTime? CreatedDate { get; set; }

        [JsonProperty(PropertyName = "comment")]
        public string Comment { get; set; }
    }
}
