namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Zero is Always, so an unset setting processes images on every import.
    /// </summary>
    public enum ImportVehicleImageProcessingMode
    {
        /// <summary>
        /// Never is 1000, well above the others, so new modes can be added in between.
        /// </summary>
        Always = 0,
        WithNewData = 100,
        Never = 1000,
        // Members that the business rules (010) name.
        ProcessBoth,
        ProcessElectedSupplier
    }
}
