/*
 * Describes an available report through its id, short description, name, type string and the list
 * of parameters it takes, each serialized by Json.NET under a camelCase key.
 */
namespace Elbelio.Api.Models
{
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;
    using System;

    public class DTOReportSpec
    {
        public DTOReportSpec()
        {
        }

        /// <summary>
        /// All arguments default to null, so a spec built without reportParamType has a null list
        /// rather than an empty one, and readers must check for null before iterating.
        /// </summary>
        public DTOReportSpec(System.Guid? reportSpecId = default(System.Guid?), string shortDesc = default(string), string name = default(string), string reportType = default(string), IList<DTOReportParamType> reportParamType = default(IList<DTOReportParamType>))
        {
            ReportSpecId = reportSpecId;
            ShortDesc = shortDesc;
            Name = name;
            ReportType = reportType;
            // The list reference is stored, not copied, so later changes to the caller's list show
            // through this property.
            ReportParamType = reportParamType;
        }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "reportSpecId")]
        public System.Guid? ReportSpecId { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "shortDesc")]
        public string ShortDesc { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "reportType")]
        public string ReportType { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "reportParamType")]
        public IList<DTOReportParamType> ReportParamType { get; set; }
    }
}
