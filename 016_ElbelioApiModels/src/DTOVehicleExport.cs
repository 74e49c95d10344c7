namespace Elbelio.Api.Models
{
    using Microsoft.Rest;
    using Newtonsoft.Json;
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// Settings for sending one vehicle to listing and auction exports. The class holds flags,
    /// prices and text as given, and applies no rules between them.
    /// </summary>
    public class DTOVehicleExport
    {
        /// <summary>
        /// Initializes a new instance of the DTOVehicleExport class.
        /// </summary>
        public DTOVehicleExport()
        {

        }

        /// <summary>
        /// Initializes a new instance of the DTOVehicleExport class.
        /// </summary>
        public DTOVehicleExport(System.Guid? vehicleId = default(System.Guid?), string vehicleClass = default(string), bool? adminFlagsIncludeExport = default(bool?), IList<System.Guid?> exportSpecIds = default(IList<System.Guid?>), bool? adminFlagsIsFeaturedNeedacar = default(bool?), bool? adminFlagsIsFeatured = default(bool?), bool? adminFlagsIsSuperFeatured = default(bool?), bool? adminFlagsIsShowroomPribeLia = default(bool?), bool? chkAuctionExport = default(bool?), System.Guid? auctionExportId = default(System.Guid?), double? startPriceAmount = default(double?), double? reservePriceAmount = default(double?), double? buyNowPriceAmount = default(double?), string exportTitle = default(string), string exportTagline = default(string), string variantAlt = default(string), string stockNoAlt = default(string), string exportDescription = default(string), bool? displayOffer = default(bool?), System.DateTime? offerEndDate = default(System.DateTime?), string offerText = default(string), IList<DTOExportSpec> exportSpecsVals = default(IList<DTOExportSpec>), DTOExportSpec auctionExport = default(DTOExportSpec))
        {
            // Values are stored without checks. For example, a reserve price above the buy-now
            // price, or auction prices with ChkAuctionExport false, are accepted unchanged.
            VehicleId = vehicleId;
            VehicleClass = vehicleClass;
            // The admin flags are nullable. Null means the value was not supplied, which is not
            // the same as false when the object is serialized.
            AdminFlagsIncludeExport = adminFlagsIncludeExport;
            // The list is kept by reference. Its entries are nullable Guids, so a null id can
            // appear inside the list.
            ExportSpecIds = exportSpecIds;
            AdminFlagsIsFeaturedNeedacar = adminFlagsIsFeaturedNeedacar;
            AdminFlagsIsFeatured = adminFlagsIsFeatured;
            AdminFlagsIsSuperFeatured = adminFlagsIsSuperFeatured;
            AdminFlagsIsShowroomPribeLia = adminFlagsIsShowroomPribeLia;
            // The auction checkbox, the auction id and the AuctionExport object are stored
            // separately. Setting one does not set or clear the others.
            ChkAuctionExport = chkAuctionExport;
            AuctionExportId = auctionExportId;
            // Start, reserve and buy-now prices are plain doubles with no ordering enforced. All
            // three may be null.
            StartPriceAmount = startPriceAmount;
            ReservePriceAmount = reservePriceAmount;
            BuyNowPriceAmount = buyNowPriceAmount;
            ExportTitle = exportTitle;
            ExportTagline = exportTagline;
            VariantAlt = variantAlt;
            StockNoAlt = stockNoAlt;
            ExportDescription = exportDescription;
            DisplayOffer = displayOffer;
            // The offer end date is a nullable DateTime kept alongside DisplayOffer and OfferText,
            // with no check that it is set when the offer is shown.
            OfferEndDate = offerEndDate;
            OfferText = offerText;
            // ExportSpecsVals holds full spec objects, while ExportSpecIds holds only ids. Nothing
            // here keeps the two lists the same length or in the same order.
            ExportSpecsVals = exportSpecsVals;
            // The AuctionExport object is stored by reference, and its id is not compared with
            // AuctionExportId.
            AuctionExport = auctionExport;
        }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "vehicleId")]
        public System.Guid? VehicleId { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "vehicleClass")]
        public string VehicleClass { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "adminFlagsIncludeExport")]
        public bool? AdminFlagsIncludeExport { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "exportSpecIds")]
        public IList<System.Guid?> ExportSpecIds { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "adminFlagsIsFeaturedNeedacar")]
        public bool? AdminFlagsIsFeaturedNeedacar { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "adminFlagsIsFeatured")]
        public bool? AdminFlagsIsFeatured { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "adminFlagsIsSuperFeatured")]
        public bool? AdminFlagsIsSuperFeatured { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "adminFlagsIsShowroomPribeLia")]
        public bool? AdminFlagsIsShowroomPribeLia { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "chkAuctionExport")]
        public bool? ChkAuctionExport { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "auctionExportId")]
        public System.Guid? AuctionExportId { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "startPriceAmount")]
        public double? StartPriceAmount { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "reservePriceAmount")]
        public double? ReservePriceAmount { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "buyNowPriceAmount")]
        public double? BuyNowPriceAmount { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "exportTitle")]
        public string ExportTitle { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "exportTagline")]
        public string ExportTagline { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "variantAlt")]
        public string VariantAlt { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "stockNoAlt")]
        public string StockNoAlt { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "exportDescription")]
        public string ExportDescription { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "displayOffer")]
        public bool? DisplayOffer { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "offerEndDate")]
        public System.DateTime? OfferEndDate { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "offerText")]
        public string OfferText { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "exportSpecsVals")]
        public IList<DTOExportSpec> ExportSpecsVals { get; set; }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [JsonProperty(PropertyName = "auctionExport")]
        public DTOExportSpec AuctionExport { get; set; }

    }
}
