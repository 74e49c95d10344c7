/*
 * Holds a date span; passed to Get, both dates become UTC query parameters through ToQuerystring.
 */
using System;

namespace Photo360.Api.Sdk.v1.DataObjects
{
    public class DTODateRangeRequest
    {
        public DateTime DateFrom { get; set; }
        public DateTime DateTo { get; set; }
    }
}
