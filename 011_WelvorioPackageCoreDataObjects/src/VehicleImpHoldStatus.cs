namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Values must stay under 400, because the import check treats anything below 400 as valid.
    /// </summary>
    public enum VehicleImpHoldStatus  // note:  cannot > 390, else under 400 criteria in imp_for_valid!
    {
        New = 100,

        // skippables
        Changed = 200,
        Processed = 300,
        Ignored = 400,
        // Members that the business rules (010) name.
        Electronically_Registered,
        ReadyToImport,
        Imported,
        Failed
    }
}
