namespace TelvaRex.Api.Sdk.v1.DataObjects.Survey
{
    // 2017-06-08 - To enable filtering of comments in TelvaRex website
    public enum TelvaRexReviewFilterType
    {
        /// <summary>
        /// Values one to five match star counts directly; the recommend filters start at ten so the
        /// ranges never meet.
        /// </summary>
        None = 0,
        OneStar = 1,
        TwoStars = 2,
        ThreeStars = 3,
        FourStars = 4,
        FiveStars = 5,
        WouldRecommend = 10,
        WouldNotRecommend = 11
    }
}
