/*
 * Holds a from and to date; unset values are DateTime.MinValue and nothing here checks their
 * order.
 */
using System;

namespace DorsaFen.Api.Sdk.v1.DataObjects
{
    public class DTODateRangeRequest
    {
        public DateTime DateFrom
        {
            get; set;
        }
        public DateTime DateTo
        {
            get; set;
        }
    }
}
