namespace Elbelio.Api.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System;

    public partial class Version
    {
        /// <summary>
        /// Initializes a new instance of the Version class.
        /// </summary>
        public Version()
        {
            // Each component is null after this constructor, not zero or -1.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the Version class.
        /// </summary>
        public Version(int? major = default(int?), int? minor = default(int?), int? build = default(int?), int? revision = default(int?), int? majorRevision = default(int?), int? minorRevision = default(int?))
        {
            // The six parts are stored independently; nothing here derives MajorRevision or
            // MinorRevision from Revision or checks that they agree.
            Major = major;
            Minor = minor;
            Build = build;
            Revision = revision;
            MajorRevision = majorRevision;
            MinorRevision = minorRevision;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Private setters keep the version read-only to callers once built or deserialised.
        /// </summary>
        [JsonProperty(PropertyName = "major")]
        public int? Major { get; private set; }

        [JsonProperty(PropertyName = "minor")]
        public int? Minor { get; private set; }

        /// <summary>
        /// Build and Revision are nullable, so a two-part version such as 1.2 can leave them null.
        /// </summary>
        [JsonProperty(PropertyName = "build")]
        public int? Build { get; private set; }

        [JsonProperty(PropertyName = "revision")]
        public int? Revision { get; private set; }

        [JsonProperty(PropertyName = "majorRevision")]
        public int? MajorRevision { get; private set; }

        [JsonProperty(PropertyName = "minorRevision")]
        public int? MinorRevision { get; private set; }

    }
}
