/*
 * Ties an original filename to a numeric company id and a line date.
 */
using System;

namespace Photo360.Api.Sdk.v1.DataObjects
{
    public class DTOInvoiceLineFile
    {
        public Int32 CompanyId { get; set; }
        public String OriginalFilename { get; set; }
        public DateTime LineDate { get; set; }
    }
}
