namespace TelvaRex.Api.Sdk.v1.DataObjects.General
{
    /// <summary>
    /// Used to transfer surveys between dealers, so FTP survey service knows which dealer ID to use
    /// </summary>
    public class DTOSurveyTransferInfo
    {
        /// <summary>
        /// Surveys move from DealershipIdFrom to DealershipIdTo; the two ids should differ.
        /// </summary>
        public int DealershipIdFrom { get; set; }
        public int DealershipIdTo { get; set; }
    }
}
