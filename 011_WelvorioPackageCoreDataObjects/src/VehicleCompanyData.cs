/*
 * Vehicle company data selection: None (0) or Vehicles (1).
 */
namespace Welvorio.Package.Core.DataObjects
{
    public enum VehicleCompanyData
    {
        None = 0,
        Vehicles = 1,
    }
}
