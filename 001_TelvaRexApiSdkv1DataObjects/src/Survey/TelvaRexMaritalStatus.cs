/*
 * Status values run from None at zero through Widowed at six, with PreferNoToAnswer explicitly set
 * to seven.
 */
namespace TelvaRex.Api.Sdk.v1.DataObjects.Survey
{
    using System;

    public enum TelvaRexMaritalStatus
    {
        None = 0,
        Single = 1,
        Married = 2,
        DeFacto = 3,
        Separated = 4,
        Divorced = 5,
        Widowed = 6,
        // Members that the business rules (010) name.
        PreferNoToAnswer = 7
    }
}
