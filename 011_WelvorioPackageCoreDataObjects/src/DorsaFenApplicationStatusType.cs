/*
 * Status codes follow declaration order from NotSet (0), so inserting a member would shift every
 * later code.
 */
namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// The numeric code of an application's external status.
    /// </summary>
    public enum DorsaFenApplicationStatusType
    {
        NotSet = 0,
        /// <summary>
        /// An alias of NotSet, so both read 0 and Ready is 1.
        /// </summary>
        Unknown = NotSet,
        Ready,
        New,
        VehicleListing,
        AwaitingCustomerApplication,
        AwaitingDealerApplication,
        Submitted,
        Referred,
        ReferredWithDealer,
        AssessingOfferConditions,
        AwaitingTermSheet,
        AwaitingFinalApproval,
        Approved,
        CustomerAccepted,
        AwaitingCustomerSignature,
        DisbursementPending,
        ApprovedAndComplete,
        Active,
        ConvertedToSale,
        Declined,
        Withdrawn,
        /// <summary>
        /// Closed is 21, the highest code.
        /// </summary>
        Closed
    }
}
