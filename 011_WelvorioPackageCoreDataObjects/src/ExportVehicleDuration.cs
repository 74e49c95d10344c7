namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Same numbers as the listing agent's Duration (Date is its EndDate, 0); Unset matches none of them.
    /// </summary>
    public enum ExportVehicleDuration
    {
        Date = 0,
        Unset = -2,
        UNDEFINED = Unset
    }
}
