namespace TelvaRex.Api.Sdk.v1.DataObjects.Survey
{
    using System;

    /// <summary>
    /// Flags enum: each product takes its own bit, so new values must be powers of two.
    /// </summary>
    [Flags]
    public enum TelvaRexProducts
    {
        DNPSurvey = 0x1,
        // Members that the business rules (010) name.
        None = 0,
        DidNotPurchaseSurvey = DNPSurvey,
    }
}
