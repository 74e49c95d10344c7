using System;
using Microsoft.Rest;
using Newtonsoft.Json;
namespace Elbelio.Api.Models
{
    /// <summary>
    /// A stored export definition. LastExportDateCaption is display text, not a date.
    /// </summary>
    public class DTOExportSpec
    {
        /// <summary>
        /// Initializes a new instance of the DTOExportSpec class.
        /// </summary>
        public DTOExportSpec()
        {
        }

        /// <summary>
        /// Initializes a new instance of the DTOExportSpec class.
        /// </summary>
        public DTOExportSpec(System.Guid? id = default(System.Guid?), string caption = default(string), string lastExportDateCaption = default(string), bool? exportFlagsAllowAuctions = default(bool?), bool? exportScheduled = default(bool?), DTOLookupInternal dataFilter = default(DTOLookupInternal))
        {
            Id = id;
            Caption = caption;
            LastExportDateCaption = lastExportDateCaption;
            ExportFlagsAllowAuctions = exportFlagsAllowAuctions;
            // ExportScheduled and ExportFlagsAllowAuctions are nullable. When they are missing
            // they read as null, not false.
            ExportScheduled = exportScheduled;
            // DataFilter holds a reference to the object passed in, not a copy.
            DataFilter = dataFilter;
        }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public System.Guid? Id { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "caption")]
        public string Caption { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "lastExportDateCaption")]
        public string LastExportDateCaption { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "exportFlagsAllowAuctions")]
        public bool? ExportFlagsAllowAuctions { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "exportScheduled")]
        public bool? ExportScheduled { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "dataFilter")]
        public DTOLookupInternal DataFilter { get; set; }
    }
}
