using System.Linq;

namespace Welvorio.Package.Core.BusinessRules
{
    /// <summary>
    /// A config object holding optional dealerzone config overrides to use when calling the api instead of values from the account configuration
    /// </summary>
    public class DODealerzoneConfig
    {
        /// <summary>
        /// Optional dealerzone username override to use instead of the one from the account configuration.
        /// </summary>
        public string DzUsernameOverride { get; set; }

        /// <summary>
        /// Optional dealerzone password override to use instead of the one from the account configuration.
        /// </summary>
        public string DzPasswordOverride { get; set; }

        /// <summary>
        /// Optional dealerzone base url override to use instead of the one from the account configuration.
        /// </summary>
        public string DzBaseUrlOverride { get; set; }

        /// <summary>
        /// Optional dealerzone base address API override to use instead of the one from the account configuration.
        /// </summary>
        public string DzBaseAddressAPIOverride { get; set; }

        /// <summary>
        /// Optional dealerzone base address REST API override to use instead of the one from the account configuration.
        /// </summary>
        public string DzBaseAddressRestAPIOverride { get; set; }
    }
}
