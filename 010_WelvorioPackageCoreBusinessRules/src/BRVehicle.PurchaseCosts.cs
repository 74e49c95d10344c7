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
                // Walks backwards so RemoveAt does not shift entries still to be visited; only
                // the purchase cost slots are recreated (the expenses entered on the Expenses tab stay).
                for (var ve = vehicle.VehicleExpenses.Count - 1; ve >= 0; ve--)
                {
                    var vehicleExpense = (DOVehicleExp)vehicle.VehicleExpenses[ve];
                    if (IsPurchaseCostType(vehicleExpense.ExpenseType))
                        vehicle.VehicleExpenses.RemoveAt(ve);
                }
            }

            // The slots are the purchase costs that the vehicle form's purchase cost dialogs (012
            // PassengerVehiclePurchaseCostsImport/Local) show and edit, one expense each; the
            // kinds named here before (LicencingFee, SiteFee, SiteCleaning, Towing, Imported*)
            // no view shows or edits.
            var vehicleExpenseTypes = new VehicleExpenseType[] { };

            if (isImported)
                vehicleExpenseTypes = ImportPurchaseCostTypes;
            else
                vehicleExpenseTypes = LocalPurchaseCostTypes;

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

            // Drops slots that are not in the current set, e.g. a local cost left over after a
            // vehicle became imported; other expenses are never dropped.
            for (var ve = vehicle.VehicleExpenses.Count - 1; ve >= 0; ve--)
            {
                var vehicleExpense = (DOVehicleExp)vehicle.VehicleExpenses[ve];
                if (IsPurchaseCostType(vehicleExpense.ExpenseType))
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

        private static readonly VehicleExpenseType[] ImportPurchaseCostTypes = { VehicleExpenseType.PurchaseCostsDuty, VehicleExpenseType.PurchaseCostsCarriage, VehicleExpenseType.PurchaseCostsCommission, VehicleExpenseType.PurchaseCostsOffice, VehicleExpenseType.PurchaseCostsImportTax, VehicleExpenseType.PurchaseCostsVat, VehicleExpenseType.PurchaseCostsOfficeOther, VehicleExpenseType.PurchaseCostsCommissionOut, VehicleExpenseType.PurchaseCostsOfficeOut };

        private static readonly VehicleExpenseType[] LocalPurchaseCostTypes = { VehicleExpenseType.LocalVehicleCost, VehicleExpenseType.Title_Guarantee, VehicleExpenseType.HandlingFee_Local, VehicleExpenseType.SecurityFee_Local };

        private static bool IsPurchaseCostType(VehicleExpenseType type)
        {
            return System.Array.IndexOf(ImportPurchaseCostTypes, type) >= 0 || System.Array.IndexOf(LocalPurchaseCostTypes, type) >= 0;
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
