namespace TelvaRex.Api.Sdk.v1.DataObjects.General
{
    /// <summary>
    /// Brief info about a dealer's survey participation and statistics
    /// </summary>
    public class DTODealerSurveyInfo
    {
        /// <summary>
        /// DealershipId is internal; PublicId is the public short id.
        /// </summary>
        public int DealershipId { get; set; }
        public string FTPUsername { get; set; }
        public string DealershipCode { get; set; }
        public string PublicId { get; set; }
        /// <summary>
        /// CompletedSurveys is at most TotalSurveys; divide by TotalSurveys for a completion rate,
        /// checking it for zero first.
        /// </summary>
        public int TotalSurveys { get; set; }
        public int CompletedSurveys { get; set; }
    }
}
