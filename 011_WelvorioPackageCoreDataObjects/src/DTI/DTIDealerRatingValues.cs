/*
 * Carries a dealership's review summary: its name, the number of reviews, star strings, the
 * percent who would recommend, and an overall rating, all as plain get/set pairs.
 */
using System;
using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects.DTI
{
    public class DTIDealerRatingValues : DOBase
    {
        /// <summary>
        /// for field purposes only, values not persisted
        /// </summary>
        public DTIDealerRatingValues(bool init) : base(init) { }

        private Guid _Id;
        public override Guid Id { get { return _Id; } set { _Id = value; } }

        /// <summary>
        /// Always returns an empty string; DealershipName is not used as the caption.
        /// </summary>
        public override string Caption { get { return string.Empty; } }

        private string _DealershipName;
        public string DealershipName { get { return _DealershipName; } set { _DealershipName = value; } }

        private int _ReviewCount;
        public int ReviewCount { get { return _ReviewCount; } set { _ReviewCount = value; } }

        /// <summary>
        /// One string per entry; the class sets no length or format for the array, and it stays
        /// null until assigned.
        /// </summary>
        private string[] _RatingStars;
        public string[] RatingStars { get { return _RatingStars; } set { _RatingStars = value; } }

        private decimal _WouldRecommendPercent;
        public decimal WouldRecommendPercent { get { return _WouldRecommendPercent; } set { _WouldRecommendPercent = value; } }

        private decimal _RatingOverall;
        public decimal RatingOverall { get { return _RatingOverall; } set { _RatingOverall = value; } }
    }
}
