using System;
using GarveRo.Core.Common.Extensions;
using Consts = GarveRo.Core.Common.Constants;

namespace GarveRo.Core.Common.Constants
{
    public class GeneralConstants
    {
        #region Dates
        /// <summary>
        /// Both bounds fall at midnight, so times later on the last day exceed MaximumDate.
        /// </summary>
        public static DateTime MinimumDate = new DateTime(1900, 1, 1);
        public static DateTime MaximumDate = new DateTime(2999, 12, 31);
        #endregion

    }
}
