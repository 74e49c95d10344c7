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
        // Members that the business rules (010) name.
        Diesel20,
        Electric40,
        ElectricEngine,
        Ethanol,
        Ethanol30,
        LPG,
        NotApplicable,
        OTHER,
        Petrol10,
        // No type, as None (a code that names none parses to it); the next member keeps its value.
        Unknown = None,
        Unleaded = 1000011,
        ULP91,
        ULP95,
        ULP98,
        Hybrid,
        DieselOil,
        Electric,
    }
}
