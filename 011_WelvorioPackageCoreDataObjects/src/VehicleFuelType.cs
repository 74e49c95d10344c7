namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Zero is the unset value.
    /// </summary>
    public enum VehicleFuelType
    {
        None = 0, // this is run state -- Not Set
        Petrol = 10,
        Diesel = 20,
        Electricity = 30,
        Hydrogen = 40,
        Alternative = 1000000,
    }
}
