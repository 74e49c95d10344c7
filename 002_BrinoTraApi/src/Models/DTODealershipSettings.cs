/*
 * Holds the per-dealership feature switches and integration settings that the service exchanges as
 * JSON. These cover the TelvaRex plan tiers, a nested DTODealershipTelvaRexInfo, Dealbuilder
 * export toggles and the wholesale-role flags. Every switch is a nullable bool, so "not sent"
 * (null) stays distinct from false. Newtonsoft.Json builds the object with the parameterless
 * constructor and then maps each member by its JsonProperty name.
 */
namespace BrinoTra.Api.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;

    public partial class DTODealershipSettings
    {
        /// <summary>
        /// Initializes a new instance of the DTODealershipSettings class.
        /// </summary>
        public DTODealershipSettings()
        {
            // This constructor is used for deserialization, so CustomInit runs before any JSON
            // value is set.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the DTODealershipSettings class.
        /// </summary>
        public DTODealershipSettings(string dealershipShortCode = default(string), bool? hasTelvaRex = default(bool?), bool? hasTelvaRexPremium = default(bool?), bool? hasTelvaRexUltimate = default(bool?), bool? hasTelvaRexSharedPlan = default(bool?), bool? isTelvaRexDNPExcluded = default(bool?), bool? hasDorsaFenInsProducts = default(bool?), DTODealershipTelvaRexInfo telvaRexInfo = default(DTODealershipTelvaRexInfo), bool? allowTelvaRexBadges = default(bool?), string dealbuilderApplicationUrl = default(string), string logoUrl = default(string), int? dealbuilderExportConfig = default(int?), bool? dealbuilderExportIsPribeLiaDisabled = default(bool?), bool? dealbuilderExportIsAutotraderDisabled = default(bool?), bool? dealbuilderExportIsNeedACarDisabled = default(bool?), bool? dealbuilderExportIsDealerWebsiteDisabled = default(bool?), bool? vxIsWholesaleDealership = default(bool?), bool? vxIsWholesaleSupplier = default(bool?), bool? vxIsWholesaleImporter = default(bool?))
        {
            // Pass these by name: nineteen optional parameters, many of them bool?, would bind to
            // the wrong switches without an error if given by position.
            DealershipShortCode = dealershipShortCode;
            HasTelvaRex = hasTelvaRex;
            HasTelvaRexPremium = hasTelvaRexPremium;
            HasTelvaRexUltimate = hasTelvaRexUltimate;
            HasTelvaRexSharedPlan = hasTelvaRexSharedPlan;
            IsTelvaRexDNPExcluded = isTelvaRexDNPExcluded;
            HasDorsaFenInsProducts = hasDorsaFenInsProducts;
            // The nested info object may be null even when HasTelvaRex is true; nothing here
            // ties the two together.
            TelvaRexInfo = telvaRexInfo;
            AllowTelvaRexBadges = allowTelvaRexBadges;
            DealbuilderApplicationUrl = dealbuilderApplicationUrl;
            LogoUrl = logoUrl;
            // The export settings arrive both as the integer DealbuilderExportConfig and as four
            // separate bool flags. They are stored independently, and nothing here derives one
            // from the other.
            DealbuilderExportConfig = dealbuilderExportConfig;
            DealbuilderExportIsPribeLiaDisabled = dealbuilderExportIsPribeLiaDisabled;
            DealbuilderExportIsAutotraderDisabled = dealbuilderExportIsAutotraderDisabled;
            DealbuilderExportIsNeedACarDisabled = dealbuilderExportIsNeedACarDisabled;
            DealbuilderExportIsDealerWebsiteDisabled = dealbuilderExportIsDealerWebsiteDisabled;
            VxIsWholesaleDealership = vxIsWholesaleDealership;
            VxIsWholesaleSupplier = vxIsWholesaleSupplier;
            VxIsWholesaleImporter = vxIsWholesaleImporter;
            // CustomInit runs last, so it can see and override every value the caller passed in.
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// JSON member names map one-to-one onto these properties. The export flags below are the
        /// exception, as their wire names contain an underscore.
        /// </summary>
        [JsonProperty(PropertyName = "dealershipShortCode")]
        public string DealershipShortCode { get; set; }

        /// <summary>
        /// HasTelvaRex and the Premium, Ultimate and SharedPlan tiers are separate flags. None of
        /// them implies another here, so each one has to be checked on its own.
        /// </summary>
        [JsonProperty(PropertyName = "hasTelvaRex")]
        public bool? HasTelvaRex { get; set; }

        [JsonProperty(PropertyName = "hasTelvaRexPremium")]
        public bool? HasTelvaRexPremium { get; set; }

        [JsonProperty(PropertyName = "hasTelvaRexUltimate")]
        public bool? HasTelvaRexUltimate { get; set; }

        [JsonProperty(PropertyName = "hasTelvaRexSharedPlan")]
        public bool? HasTelvaRexSharedPlan { get; set; }

        [JsonProperty(PropertyName = "isTelvaRexDNPExcluded")]
        public bool? IsTelvaRexDNPExcluded { get; set; }

        [JsonProperty(PropertyName = "hasDorsaFenInsProducts")]
        public bool? HasDorsaFenInsProducts { get; set; }

        [JsonProperty(PropertyName = "telvaRexInfo")]
        public DTODealershipTelvaRexInfo TelvaRexInfo { get; set; }

        [JsonProperty(PropertyName = "allowTelvaRexBadges")]
        public bool? AllowTelvaRexBadges { get; set; }

        [JsonProperty(PropertyName = "dealbuilderApplicationUrl")]
        public string DealbuilderApplicationUrl { get; set; }

        [JsonProperty(PropertyName = "logoUrl")]
        public string LogoUrl { get; set; }

        [JsonProperty(PropertyName = "dealbuilderExportConfig")]
        public int? DealbuilderExportConfig { get; set; }

        /// <summary>
        /// The wire name "dealbuilderExport_IsPribeLiaDisabled" differs from the C# name. Only this
        /// attribute string connects the two, so it must stay unchanged.
        /// </summary>
        [JsonProperty(PropertyName = "dealbuilderExport_IsPribeLiaDisabled")]
        public bool? DealbuilderExportIsPribeLiaDisabled { get; set; }

        [JsonProperty(PropertyName = "dealbuilderExport_IsAutotraderDisabled")]
        public bool? DealbuilderExportIsAutotraderDisabled { get; set; }

        [JsonProperty(PropertyName = "dealbuilderExport_IsNeedACarDisabled")]
        public bool? DealbuilderExportIsNeedACarDisabled { get; set; }

        [JsonProperty(PropertyName = "dealbuilderExport_IsDealerWebsiteDisabled")]
        public bool? DealbuilderExportIsDealerWebsiteDisabled { get; set; }

        /// <summary>
        /// The Vx wholesale flags are separate from the IsWholesale flags on DTODealership and
        /// DTODealershipResult. Nothing here keeps them in step.
        /// </summary>
        [JsonProperty(PropertyName = "vxIsWholesaleDealership")]
        public bool? VxIsWholesaleDealership { get; set; }

        [JsonProperty(PropertyName = "vxIsWholesaleSupplier")]
        public bool? VxIsWholesaleSupplier { get; set; }

        [JsonProperty(PropertyName = "vxIsWholesaleImporter")]
        public bool? VxIsWholesaleImporter { get; set; }

    }
}
