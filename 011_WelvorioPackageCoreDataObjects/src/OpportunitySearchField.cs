namespace Welvorio.Package.Core.DataObjects
{
    public enum OpportunitySearchField
    {
        /// <summary>
        /// Zero is the default, so an unset search looks in all fields.
        /// </summary>
        AllFields = 0,
        OpportunityId = 100,
        // Members that the business rules (010) name.
        Normal,
        SaleId
    }
}
