namespace Elbelio.Api.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public partial class EntityTagHeaderValue
    {
        /// <summary>
        /// Initializes a new instance of the EntityTagHeaderValue class.
        /// </summary>
        public EntityTagHeaderValue()
        {
            // Tag is a reference type here, so after this constructor it is null rather than an
            // empty segment.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the EntityTagHeaderValue class.
        /// </summary>
        public EntityTagHeaderValue(EntityTagHeaderValue any = default(EntityTagHeaderValue), StringSegment tag = default(StringSegment), bool? isWeak = default(bool?))
        {
            // Any is typed as this same class, so a value can nest another EntityTagHeaderValue
            // and a self-reference would loop during serialisation.
            Any = any;
            Tag = tag;
            IsWeak = isWeak;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Setters are private, so after construction these values only change through
        /// deserialisation or CustomInit.
        /// </summary>
        [JsonProperty(PropertyName = "any")]
        public EntityTagHeaderValue Any { get; private set; }

        [JsonProperty(PropertyName = "tag")]
        public StringSegment Tag { get; private set; }

        [JsonProperty(PropertyName = "isWeak")]
        public bool? IsWeak { get; private set; }

    }
}
