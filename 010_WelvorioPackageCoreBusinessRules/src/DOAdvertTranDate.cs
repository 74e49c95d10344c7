/*
 * Pairs a start and end timestamp and works out when the following period starts.
 */
using System;


namespace Welvorio.Package.Core.BusinessRules
{
    public class DOAdvertTranDate
    {
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }

        /// <summary>
        /// The next period starts one minute after EndDate. For example, an EndDate of 23:59 gives
        /// 00:00 on the next day.
        /// </summary>
        public DateTime GetNextStartDate()
        {
            return this.EndDate.AddMinutes(1);
        }
    }

    
}
