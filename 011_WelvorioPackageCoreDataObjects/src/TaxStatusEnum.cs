namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// 101x are inclusive and exclusive forms, 102x zero or no tax, 103x overrides, and 201x
    /// non-price sale modes.
    /// </summary>
    public enum TaxStatusEnum
    {
        None = 0,
        Inclusive = 1010,
        Exclusive = 1011,
        Zero = 1020,
        Exempt = 1021,
        NotRegistered = 1022,
        OverrideInclusive = 1030,
        OverrideExclusive = 1031,
        TaxAmount = 1040,
        POA = 2010,
        Auction = 2011,
        Tender = 2012,
        // Members that the business rules (010) name.
        AuctionIn,
        AuctionOut,
        BarterExc,
        BarterInc,
        BaseNoTax,
        ExcInc,
        Excluded,
        ExcludingTax,
        ExcludingTaxIn,
        ExclusiveComparative,
        ExclusiveStatutory,
        GST,
        GSTWithheld,
        Gross,
        Gross_TaxFull,
        IncExc,
        IncExcl,
        IncInc,
        IncIncBase,
        Incl,
        IncludingTax,
        IncludingTaxIn,
        InclusiveComparative,
        InclusiveStatutory,
        Net_TaxFull,
        NoTax,
        NonTaxable,
        NoneShowTax,
        Not_Applicable,
        OneOverElevenVAT,
        TaxExclusive,
        TaxExempt,
        TaxExemptable,
        TaxIncl,
        TaxInclusive,
        TaxOnly,
        Taxable
    }

}
