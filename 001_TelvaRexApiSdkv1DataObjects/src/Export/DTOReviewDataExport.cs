/*
 * A page of exported reviews with its page size and the total count across all pages.
 */
using System.Collections.Generic;

namespace TelvaRex.Api.Sdk.v1.DataObjects.Export
{
    public class DTOReviewDataExport
    {
        public int TotalResults { get; set; }
        public int PageSize { get; set; }
        public List<DTODealerReviewExport> Reviews { get; set; } 
    }
}
