/*
 * Carries one survey result for a sold vehicle: vehicle details, staff names, sale and survey
 * dates, integer and decimal ratings and a dealer response, all as plain auto-properties. The
 * table mapping is NONE, and Id always reads Guid.Empty and discards writes, so the object has no
 * key of its own. Its setters do no StopPersistence check or dirty marking. Caption combines the
 * stock number with the year, make and model captions built by the helper properties at the end.
 */
using System;

using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects
{
    [Serializable]
    [DatabaseTable(DatabaseTableName.NONE)]
    public sealed class DOTelvaRexSurveyResult : DOBaseCustom
    {
        public DOTelvaRexSurveyResult()
            : this(true)
        {
        }

        public DOTelvaRexSurveyResult(bool init)
            : base(init)
        {
            Initialize(init);
        }

        public override Guid Id
        {
            get { return System.Guid.Empty; }
            set { return; }
        }

        /// <summary>
        /// Skips the stock number when it is empty or equals Strings.ConstZero, and adds
        /// Strings.Dash only when both parts are present. Example: stock "A12" with a non-empty
        /// vehicle caption gives "A12", the dash, then that caption; a stock equal to ConstZero
        /// gives the vehicle caption alone.
        /// </summary>
        public override string Caption
        {
            get
            {
                string caption = string.Empty;
                if (!string.IsNullOrEmpty(VehicleStockNo) && !VehicleStockNo.Equals(Strings.ConstZero))
                {
                    caption += VehicleStockNo;
                }
                string vehicleDesc = VehicleYearManuModelCaption;
                if (!string.IsNullOrEmpty(vehicleDesc))
                {
                    if (caption.Length > 0)
                    {
                        caption += Strings.Dash;
                    }
                    caption += vehicleDesc;
                }
                return caption;
            }
        }


        [DatabaseField("VehicleStockNo")]
        public string VehicleStockNo { get; set; }

        
        [DatabaseField("VehicleYear")]
        public int VehicleYear { get; set; }
        

        [DatabaseField("VehicleMake")]
        public string VehicleMake { get; set; }
        

        [DatabaseField("VehicleModel")]
        public string VehicleModel { get; set; }
        

        [DatabaseField("VehicleVariant")]
        public string VehicleVariant { get; set; }
        

        [DatabaseField("DealershipName")]
        public string DealershipName { get; set; }
        

        [DatabaseField("SaleDate")]
        public DateTime SaleDate { get; set; }
        

        [DatabaseField("SalespersonName")]
        public string SalespersonName { get; set; }
        

        [DatabaseField("BusinessManagerName")]
        public string BusinessManagerName { get; set; }
        

        [DatabaseField("SurveyDate")]
        public DateTime SurveyDate { get; set; }
        

        [DatabaseField("RatingCustomerService")]
        public int RatingCustomerService { get; set; }
        

        [DatabaseField("RatingKnowledge")]
        public int RatingKnowledge { get; set; }
        

        [DatabaseField("RatingFacilities")]
        public int RatingFacilities { get; set; }
        

        [DatabaseField("RatingFinanceInsurance")]
        public int RatingFinanceInsurance { get; set; }
        

        [DatabaseField("RatingTradeIn")]
        public int RatingTradeIn { get; set; }
        

        [DatabaseField("RatingOverall")]
        public int RatingOverall { get; set; }
        

        [DatabaseField("WouldRecommend")]
        public bool WouldRecommend { get; set; }
        

        [DatabaseField("IsConfidential")]
        public bool IsConfidential { get; set; }
        

        [DatabaseField("ReviewedBy")]
        public string ReviewedBy { get; set; }
        

        [DatabaseField("HasDealerResponse")]
        public bool HasDealerResponse { get; set; }
        

        [DatabaseField("DealerResponse")]
        public string DealerResponse { get; set; }
        

        /// <summary>
        /// These product ratings and ReviewCount are decimal, unlike the integer service ratings
        /// above, so they can hold fractional values.
        /// </summary>
        [DatabaseField("RatingAppearance")]
        public decimal RatingAppearance { get; set; }
        

        [DatabaseField("RatingFuelEconomy")]
        public decimal RatingFuelEconomy { get; set; }
        

        [DatabaseField("RatingPerformance")]
        public decimal RatingPerformance { get; set; }
        

        [DatabaseField("RatingPrice")]
        public decimal RatingPrice { get; set; }
        

        [DatabaseField("RatingReliability")]
        public decimal RatingReliability { get; set; }
        

        [DatabaseField("RatingSafety")]
        public decimal RatingSafety { get; set; }
        

        [DatabaseField("RatingSpace")]
        public decimal RatingSpace { get; set; }
        

        [DatabaseField("ReviewCount")]
        public decimal ReviewCount { get; set; }

        /// <summary>
        /// Created on first read and then kept, so RecentHelpfulComments never returns null; there
        /// is no setter, and callers work with the returned instance.
        /// </summary>
        private DOBaseCollection recentHelpfulComments;
        public DOBaseCollection RecentHelpfulComments
        {
            get { return recentHelpfulComments ?? (recentHelpfulComments = new DOBaseCollection()); }
        }

        /// <summary>
        /// Puts Strings.ConstVehicleManuModelFormat between make and model only when both are
        /// present. With only one present, that one is returned; with neither, the result is an
        /// empty string.
        /// </summary>
        public string VehicleManuModelCaption
        {
            get
            {
                string val = string.Empty;
                if (!string.IsNullOrEmpty(VehicleMake))
                {
                    val += VehicleMake;
                }
                if (!string.IsNullOrEmpty(VehicleModel))
                {
                    if (val.Length > 0)
                    {
                        val += Strings.ConstVehicleManuModelFormat;
                    }
                    val += VehicleModel;
                }
                return val;
            }
        }

        /// <summary>
        /// Always formats VehicleYear with the make and model caption, even when the year is 0 or
        /// the caption is empty, so whether Caption treats this value as empty depends on the
        /// resource template rather than on the data.
        /// </summary>
        public string VehicleYearManuModelCaption
        {
            get
            {
                return string.Format(Strings.ConstIntSpaceModelCaption, VehicleYear, VehicleManuModelCaption); ;
            }
        }
    }
}
