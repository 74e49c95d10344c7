/*
 * Gathers one dealership's advertising settings: medium flags, six Facebook slide configurations,
 * Google settings, blob resources and text overrides. Two computed properties report whether
 * Facebook or Google advertising is possible. They are derived from the stored customer ids rather
 * than set directly.
 */
using System.Collections.Generic;

namespace Welvorio.Package.Core.BusinessRules
{
    public class DOAdvertisingConfig
    {
        public string DealershipShortCode { get; set; }
        public AdvertMediumFlags AdvertMedium { get; set; }
        public bool CanPublishInstagramAdverts { get; set; }
        /// <summary>
        /// Slides are held as six separate properties rather than a list, so adding a slide means
        /// adding a property.
        /// </summary>
        public DOFacebookSlideConfig FacebookSlide1 { get; set; }
        public DOFacebookSlideConfig FacebookSlide2 { get; set; }
        public DOFacebookSlideConfig FacebookSlide3 { get; set; }
        public DOFacebookSlideConfig FacebookSlide4 { get; set; }
        public DOFacebookSlideConfig FacebookSlide5 { get; set; }
        public DOFacebookSlideConfig FacebookSlide6 { get; set; }
        public DOGoogleAdwordsSettings GoogleConfig { get; set; }
        public List<DOAzureBlobResource> AdvertisingResources { get; set; }
        public string FacebookVehicleLinkUrl { get; set; }
        public string FacebookClientCustomerId { get; set; }
        public string FacebookClientPageId { get; set; }
        public bool HasAdvertising { get; set; }
        /// <summary>
        /// Only the customer id decides this, and a whitespace-only id counts as missing. A blank
        /// page id or link URL does not make it false.
        /// </summary>
        public bool HasFacebookAdvertisingAbility { get { return !string.IsNullOrWhiteSpace(this.FacebookClientCustomerId); } }
        /// <summary>
        /// GoogleConfig is checked for null first, so a dealership without Google settings yields
        /// false instead of throwing.
        /// </summary>
        public bool HasGoogleAdvertisingAbility { get { return GoogleConfig != null && !string.IsNullOrWhiteSpace(this.GoogleConfig.ClientCustomerID); } }
        public bool IsOnStopCredit { get; set; }
        public string Text_OnSaleOverride { get; set; }
        public string Text_JustArrivedOverride { get; set; }
        public string Text_AvailableNowOverride { get; set; }
        public string Text_ArrivingSoonOverride { get; set; }
        public string Text_AdvertHeaderOverride { get; set; }
        public bool AllowPOAAdverts { get; set; }
    }
}
