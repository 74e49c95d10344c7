namespace Elbelio.Api.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System;

    public partial class StringSegment
    {
        /// <summary>
        /// Initializes a new instance of the StringSegment class.
        /// </summary>
        public StringSegment()
        {
            // Every member is null after this constructor; HasValue is null too, not false.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the StringSegment class.
        /// </summary>
        public StringSegment(string buffer = default(string), int? offset = default(int?), int? length = default(int?), string value = default(string), bool? hasValue = default(bool?), string item = default(string))
        {
            // Nothing here checks that Offset and Length fit inside Buffer or that Value agrees
            // with them; a buffer of 5 characters with offset 3 and length 4 is accepted.
            Buffer = buffer;
            Offset = offset;
            Length = length;
            Value = value;
            HasValue = hasValue;
            Item = item;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Private setters make the segment read-only to callers once built or deserialised.
        /// </summary>
        [JsonProperty(PropertyName = "buffer")]
        public string Buffer { get; private set; }

        [JsonProperty(PropertyName = "offset")]
        public int? Offset { get; private set; }

        [JsonProperty(PropertyName = "length")]
        public int? Length { get; private set; }

        [JsonProperty(PropertyName = "value")]
        public string Value { get; private set; }

        [JsonProperty(PropertyName = "hasValue")]
        public bool? HasValue { get; private set; }

        [JsonProperty(PropertyName = "item")]
        public string Item { get; private set; }

    }
}
