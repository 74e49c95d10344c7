using GarveRo.Core.BusinessRules;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;

namespace Welvorio.Package.Core.BusinessRules
{
    public partial class BRVehicle : BRBase
    {
        public void PopulateVehicleExpenses(DOVehicle vehicle, bool recreate, bool validate)
        {
            var isImported = IsImportedVehicle(vehicle);

            if (recreate)
            {
                // Walks backwards so RemoveAt does not shift entries still to be visited; Unknown
                // and VehicleDescriptionTemplatePlaceHolders entries always survive a recreate.
                for (var ve = vehicle.VehicleExpenses.Count - 1; ve >= 0; ve--)
                {
                    var vehicleExpense = (DOVehicleExp)vehicle.VehicleExpenses[ve];
                    if (vehicleExpense.ExpenseType != VehicleExpenseType.Unknown &&
                        vehicleExpense.ExpenseType != VehicleExpenseType.VehicleDescriptionTemplatePlaceHolders)
                        vehicle.VehicleExpenses.RemoveAt(ve);
                }
            }

            // SiteCleaning and Towing appear in both sets, so they persist when a vehicle switches
            // between imported and local.
            var vehicleExpenseTypes = new VehicleExpenseType[] { };

            if (isImported)
                vehicleExpenseTypes = new VehicleExpenseType[]
                {
                    VehicleExpenseType.ImportedDemand,
                    VehicleExpenseType.ImportedIncom,
                    VehicleExpenseType.ImportedInvestor,
                    VehicleExpenseType.ImportedOther,
                    VehicleExpenseType.ImportedSpecificInvestor,
                    VehicleExpenseType.ImportLicenceFees,
                    VehicleExpenseType.ImportEclassProtectionFees,
                    VehicleExpenseType.SiteCleaning,
                    VehicleExpenseType.Towing
                };
            else
                vehicleExpenseTypes = new VehicleExpenseType[]
                {
                    VehicleExpenseType.LicencingFee,
                    VehicleExpenseType.SiteFee,
                    VehicleExpenseType.SiteCleaning,
                    VehicleExpenseType.Towing
                };

            foreach (var vet in vehicleExpenseTypes)
            {
                var found = false;
                // Scans from the end, so the last matching entry is the one kept and earlier
                // duplicates are removed; without validate, duplicates are left in place.
                for (var ve = vehicle.VehicleExpenses.Count - 1; ve >= 0; ve--)
                {
                    var vehicleExpense = (DOVehicleExp)vehicle.VehicleExpenses[ve];
                    if (vehicleExpense.ExpenseType == vet)
                    {
                        if (found)
                        {
                            if (validate)
                                vehicle.VehicleExpenses.RemoveAt(ve);
                        }
                        else
                        {
                            found = true;
                        }
                    }
                }

                // Adds one entry per missing type, so after this loop every standard type for the
                // vehicle's kind is present at least once.
                if (!found)
                    vehicle.VehicleExpenses.Add(CreateVehicleExpense(vehicle, vet));
            }

            // Drops entries whose type is not in the current set, e.g. a LicencingFee left over
            // after a vehicle became imported; Unknown and VehicleDescriptionTemplatePlaceHolders
            // are never dropped.
            for (var ve = vehicle.VehicleExpenses.Count - 1; ve >= 0; ve--)
            {
                var vehicleExpense = (DOVehicleExp)vehicle.VehicleExpenses[ve];
                if (vehicleExpense.ExpenseType != VehicleExpenseType.Unknown &&
                    vehicleExpense.ExpenseType != VehicleExpenseType.VehicleDescriptionTemplatePlaceHolders)
                {
                    var found = false;
                    foreach (var vet in vehicleExpenseTypes)
                    {
                        if (vehicleExpense.ExpenseType == vet)
                            found = true;
                    }

                    if (!found)
                        vehicle.VehicleExpenses.RemoveAt(ve);
                }
            }
        }

        public void SetActiveVehicle(DOVehicle vehicle, bool active)
        {
            // When deactivating, the vehicle is reloaded by id first, so the passed-in object is
            // not the one saved.
            if (!active)
                vehicle = SelectVehicle(vehicle.VehicleId, true);
            vehicle.Active = active;
            SaveVehicle(null, vehicle);
        }
    }
}
