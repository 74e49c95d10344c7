namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// PlugInHybrid 31 is a sub-kind of Hybrid 30.
    /// </summary>
    public enum VehicleEngineType
    {
        None = 0,
        InternalCombustion = 10,
        Electric = 20,
        Hybrid = 30,
        PlugInHybrid = 31,
        Alternative = 1000000,
        // Members that the business rules (010) name.
        Di10,
        Ic20,
        OTHER,
        ROTARY31,
        Ty30,
        // No type, as None (a code that names none parses to it); the next member keeps its value.
        Unknown = None,
        FuelCell = 1000007,
        Turbo,
        TurboDiesel,
        LPG,
        // Member that the Facebook listing agent (010) names.
        Diesel = 17300,
    }
}
