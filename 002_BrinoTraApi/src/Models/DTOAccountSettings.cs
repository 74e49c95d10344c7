/*
 * Describes an account's settings as exchanged in JSON: two credit figures, a daily correspondence
 * cap, names, many nullable on/off feature flags, FTP login strings and two nested lists. Json.NET
 * builds it through the empty constructor and the property setters. Code can instead use the long
 * constructor, where every argument is optional and named arguments pick the few to set. A
 * nullable flag has three states, so null is distinct from false and marks a flag the JSON omitted
 * or sent as null.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace BrinoTra.Api.Models
{
    public class DTOAccountSettings
    {
        public DTOAccountSettings()
        {
        }
        /// <summary>
        /// The 27 parameters run in the same order as the assignments below. Many neighbouring
        /// parameters share the type bool?, so a positional call shifted by one still compiles but
        /// sets the wrong flags. Named arguments avoid this: new DTOAccountSettings(hasMarketing:
        /// true) sets one property and leaves the other 26 null.
        /// </summary>
        public DTOAccountSettings(double? accountCreditLimit = null, int? marketingMaxDailyCorrespondence = null, double? currentAccountCredit = null, string legalName = null, string tradingName = null, bool? hasCarCheck = null, bool? hasBigData = null, bool? hasAutoAttendant = null, bool? hasImportGenie = null, bool? hasMarketing = null, bool? isBigDataOptedIn = null, bool? isElbelioIntegrationEnabled = null, bool? isTelvaRexEnabled = null, string ftpUsername = null, string ftpPassword = null, string ftpPasswordTelvaRex = null, string ftpPasswordElbelio = null, bool? canSendApiEmails = null, bool? canSendApiSms = null, bool? hasAdvertising = null, bool? hasInsurance = null, bool? hasTotal360 = null, bool? hasTelvaRex = null, IList<DTOLookupInternal> carcheckServiceProviders = null, IList<DTODealershipSettings> dealershipSettings = null, bool? isOnStopCredit = null, bool? hideVehiclesFromWholesaleNetwork = null)
        {
            AccountCreditLimit = accountCreditLimit;
            MarketingMaxDailyCorrespondence = marketingMaxDailyCorrespondence;
            CurrentAccountCredit = currentAccountCredit;
            LegalName = legalName;
            TradingName = tradingName;
            HasCarCheck = hasCarCheck;
            HasBigData = hasBigData;
            HasAutoAttendant = hasAutoAttendant;
            HasImportGenie = hasImportGenie;
            HasMarketing = hasMarketing;
            IsBigDataOptedIn = isBigDataOptedIn;
            IsElbelioIntegrationEnabled = isElbelioIntegrationEnabled;
            IsTelvaRexEnabled = isTelvaRexEnabled;
            FtpUsername = ftpUsername;
            FtpPassword = ftpPassword;
            FtpPasswordTelvaRex = ftpPasswordTelvaRex;
            FtpPasswordElbelio = ftpPasswordElbelio;
            CanSendApiEmails = canSendApiEmails;
            CanSendApiSms = canSendApiSms;
            HasAdvertising = hasAdvertising;
            HasInsurance = hasInsurance;
            HasTotal360 = hasTotal360;
            HasTelvaRex = hasTelvaRex;
            // Both lists are stored as the references passed in, not copies, so a caller that
            // later edits its list also changes this object's contents. A null argument leaves the
            // property null rather than an empty list.
            CarcheckServiceProviders = carcheckServiceProviders;
            DealershipSettings = dealershipSettings;
            IsOnStopCredit = isOnStopCredit;
            HideVehiclesFromWholesaleNetwork = hideVehiclesFromWholesaleNetwork;
        }
        /// <summary>
        /// Both credit figures are double?, so amounts use binary floating point; for example, 0.1
        /// + 0.2 does not compare equal to 0.3. This class does no rounding or range checking.
        /// </summary>
        [JsonProperty(PropertyName = "accountCreditLimit")]
        public double? AccountCreditLimit { get; set; }
        /// <summary>
        /// No bounds are enforced here, so zero, negative or null values all pass through as sent.
        /// </summary>
        [JsonProperty(PropertyName = "marketingMaxDailyCorrespondence")]
        public int? MarketingMaxDailyCorrespondence { get; set; }
        [JsonProperty(PropertyName = "currentAccountCredit")]
        public double? CurrentAccountCredit { get; set; }
        [JsonProperty(PropertyName = "legalName")]
        public string LegalName { get; set; }
        [JsonProperty(PropertyName = "tradingName")]
        public string TradingName { get; set; }
        [JsonProperty(PropertyName = "hasCarCheck")]
        public bool? HasCarCheck { get; set; }
        [JsonProperty(PropertyName = "hasBigData")]
        public bool? HasBigData { get; set; }
        [JsonProperty(PropertyName = "hasAutoAttendant")]
        public bool? HasAutoAttendant { get; set; }
        [JsonProperty(PropertyName = "hasImportGenie")]
        public bool? HasImportGenie { get; set; }
        [JsonProperty(PropertyName = "hasMarketing")]
        public bool? HasMarketing { get; set; }
        [JsonProperty(PropertyName = "isBigDataOptedIn")]
        public bool? IsBigDataOptedIn { get; set; }
        [JsonProperty(PropertyName = "isElbelioIntegrationEnabled")]
        public bool? IsElbelioIntegrationEnabled { get; set; }
        [JsonProperty(PropertyName = "isTelvaRexEnabled")]
        public bool? IsTelvaRexEnabled { get; set; }
        /// <summary>
        /// The FTP username and the three FTP password strings travel as ordinary JSON text under
        /// these field names. This class applies no masking or encoding of its own.
        /// </summary>
        [JsonProperty(PropertyName = "ftpUsername")]
        public string FtpUsername { get; set; }
        [JsonProperty(PropertyName = "ftpPassword")]
        public string FtpPassword { get; set; }
        [JsonProperty(PropertyName = "ftpPasswordTelvaRex")]
        public string FtpPasswordTelvaRex { get; set; }
        [JsonProperty(PropertyName = "ftpPasswordElbelio")]
        public string FtpPasswordElbelio { get; set; }
        [JsonProperty(PropertyName = "canSendApiEmails")]
        public bool? CanSendApiEmails { get; set; }
        [JsonProperty(PropertyName = "canSendApiSms")]
        public bool? CanSendApiSms { get; set; }
        [JsonProperty(PropertyName = "hasAdvertising")]
        public bool? HasAdvertising { get; set; }
        [JsonProperty(PropertyName = "hasInsurance")]
        public bool? HasInsurance { get; set; }
        [JsonProperty(PropertyName = "hasTotal360")]
        public bool? HasTotal360 { get; set; }
        [JsonProperty(PropertyName = "hasTelvaRex")]
        public bool? HasTelvaRex { get; set; }
        /// <summary>
        /// Json.NET fills an IList&lt;T&gt; property with a concrete list. A missing field leaves
        /// it null, so readers must check it before iterating.
        /// </summary>
        [JsonProperty(PropertyName = "carcheckServiceProviders")]
        public IList<DTOLookupInternal> CarcheckServiceProviders { get; set; }
        [JsonProperty(PropertyName = "dealershipSettings")]
        public IList<DTODealershipSettings> DealershipSettings { get; set; }
        [JsonProperty(PropertyName = "isOnStopCredit")]
        public bool? IsOnStopCredit { get; set; }
        [JsonProperty(PropertyName = "hideVehiclesFromWholesaleNetwork")]
        public bool? HideVehiclesFromWholesaleNetwork { get; set; }
    }
}
