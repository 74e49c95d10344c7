using System;

namespace Welvorio.Package.Core.DataObjects
{
    [Flags]
    public enum ProductFlags
    {
        /// <summary>
        /// The members are separate bits and can be combined; zero means no flag.
        /// </summary>
        None = 0,
        RequiresAdditionalQuestions = 0x1,
        /// <summary>
        /// With this flag, a claim limit of zero is shown as the market value.
        /// </summary>
        DisplayZeroClaimLimitAsMarketValue = 0x2,
        // Members that the business rules (010) name.
        HasSaleQuestion = 4,
        ShowAdditionalQuestions = 8,
        ShowMetersAsMarketValue = 16,
        // Members that the sale forms (015 Sale) name.
        DisableQuote = 1 << 15,
        NoQuote = 1 << 16,
        PreQualplus = 1 << 17
    }
}
