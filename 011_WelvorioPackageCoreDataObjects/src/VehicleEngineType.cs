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
    }
}
