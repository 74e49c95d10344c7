namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Members of the ClassificationSeriesTransmission internal lookup.
    /// </summary>
    public enum SeriesTransmissionType
    {
        None = 0,
        Automatic,
        Manual,
        Triptronic,
        TiptronicS
    }
}
