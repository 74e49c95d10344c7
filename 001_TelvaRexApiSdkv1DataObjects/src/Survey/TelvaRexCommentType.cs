namespace TelvaRex.Api.Sdk.v1.DataObjects.Survey
{
    // 2017-06-08 - To enable filtering of comments in TelvaRex website
    public enum TelvaRexCommentType
    {
        Dealer = 0,
        Vehicle = 1
    }
}
