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
        // Tax excluded: the Exclusive status above (a numeric amount). The next member keeps its value.
        ExcludingTax = Exclusive,
        ExcludingTaxIn = 2021,
        ExclusiveComparative,
        ExclusiveStatutory,
        GST,
        GSTWithheld,
        // Gross: tax included, the Inclusive status above (the sale summary's stored payments). The next member keeps its value.
        Gross = Inclusive,
        Gross_TaxFull = 2027,
        IncExc,
        IncExcl,
        IncInc,
        IncIncBase,
        Incl,
        // Tax included: the Inclusive status above (a numeric amount). The next member keeps its value.
        IncludingTax = Inclusive,
        IncludingTaxIn = 2034,
        InclusiveComparative,
        InclusiveStatutory,
        Net_TaxFull,
        // The untaxed status that the rules give a sale's finance profit and a priced wholesale
        // vehicle: zero-rated, a numeric amount with no tax. The members after keep their values.
        NoTax = Zero,
        // Untaxed as well: the profit calculator shows its profit as a non-taxable amount.
        NonTaxable = Zero,
        NoneShowTax = 2040,
        Not_Applicable,
        OneOverElevenVAT,
        TaxExclusive,
        TaxExempt,
        TaxExemptable,
        TaxIncl,
        TaxInclusive,
        TaxOnly,
        Taxable,
        NoTax_NETT,
        Ex_VAT,
        VAT,
        Empty,
        TaxPaid,
        RetailSale,
        Applicable,
        TaxFree,
        ConsumptionTaxExemptionCalculate,
        ConsumptionTaxWithdrawnConsumptionPortion,
        ConsumptionTaxPaidConsumptionPortion,
        WithholdingTax,
        NonCreditable,
        FullExclusive,
        DutyInclusive,
        // Members that the sale views (012) name.
        SpecialSpecific,
        UnitExempt,
        Manual,
        ManualRate,
        // Member that the buy-at-gate dialog (012) names: its summary's purchase costs including GST ("Inc GST"),
        // the Inclusive status. The next member keeps its value.
        FMSTGST10 = Inclusive,
        // Members that the currency tax box (012) names.
        RECORDING = 2070,
        CANADIAN_GST_17,
        CANADIAN_HST_15,
        CANADIAN_PST_7,
        // Other names that the sale views (012 PassengerSaleProductQuote, PassengerSaleVehiclePurchase) name.
        TradingStandardInclusive = Inclusive,
        Fee = Inclusive,
        // Members that the sale forms (015 Sale) name.
        Undefined = None,
        TaxVariable = 15500,
        // Members that the extension settings (012 ExtensionParams) name.
        ForeignStandardRateMarginWithSaleTax = 16400,
        ForeignStandardRateMarginWithoutSaleTax = 16401,
        ForeignStandardRateMarginNoZeroWithSaleTax = 16402,
        ForeignStandardRateMarginNoZeroWithoutSaleTax = 16403
    }

}
