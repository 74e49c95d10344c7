namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// HorsePower is listed here even though it is not a size.
    /// </summary>
    public enum VehicleEngineSizeUnit
    {
        CublicCentimeter = 10,
        Litre = 20,
        CubicInches = 30,
        HorsePower = 40,
        // Members that the business rules (010) name.
        NotSpecified
    }
}
