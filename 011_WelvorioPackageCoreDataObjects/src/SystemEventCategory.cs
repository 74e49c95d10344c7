namespace Welvorio.Package.Core.DataObjects
{
    public enum SystemEventCategory
    {
        /// <summary>
        /// All takes the implicit value 0 and is meant as a filter, not a stored category.
        /// </summary>
        All,
        // 10s - Security
        SecurityLoginSuccess = 10,
        SecurityLoginError = 11,
        SecurityAccessTokenSuccess = 12,
        // Changes to the security configuration (012 ConfigSecurity).
        Security = 13,
        // 100s - Exports
        VehicleExport = 100,
        /// <summary>
        /// VehicleMovement sits in the 200s with no band heading of its own.
        /// </summary>
        VehicleMovement = 200,
        // 300s - Sales
        SaleCancellation = 300,
        SaleWorkflow = 310,
        // 400s - Accounting
        AccountingAudit = 400,
        AccountingPackage = 410,
        // 500s - Document 
        DocumentAudit = 500,
        // 1000s - Data
        DataPayload = 1000,
        /// <summary>
        /// GeneralChangeAudit falls in the 2000s, between the Data and CRM bands.
        /// </summary>
        GeneralChangeAudit = 2000,
        // 2500s - CRM
        Advertising = 2500,
        // Members that the business rules (010) name.
        Admin,
        DataAccessService,
        DealerzoneGetQuotes,
        DorsaFenApplication,
        Export,
        OnBehalfStatus,
        Server,
        Service,
        System,
        SystemSetting,
        V_Sale,
        Vehicle,
        VehicleProcessing,
        Integration,
        CustomerProfilePribeLiaAccount = 1000000
    }
}
