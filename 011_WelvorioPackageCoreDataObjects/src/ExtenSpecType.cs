/*
 * Extension spec kinds numbered in declaration order from None (0).
 */
namespace Welvorio.Package.Core.DataObjects
{
    public enum ExtenSpecType
    {
        None = 0,
        AccountingExport,
        Configuration,
        DealerAftercareRepso,
        DealerIntegration,
        DownloadBlobVehicleSupplier,
        LoanAgreementFields,
        Other,
        VehicleWorkshop,
        /// <summary>
        /// An alias of AccountingExport, so it reads 1 and adds no new value.
        /// </summary>
        AccExport = AccountingExport
    }
}
