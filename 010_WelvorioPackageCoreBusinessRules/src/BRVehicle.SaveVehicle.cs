using System;
using GarveRo.Core.BusinessRules;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;

namespace Welvorio.Package.Core.BusinessRules
{
	public partial class BRVehicle : BRBase
	{
		/// <summary>
		/// Saves the vehicle with its history lists, expenses and images in one transaction;
		/// oldObject is null for a new vehicle.
		/// </summary>
		public void SaveVehicle(DOVehicle oldObject, DOVehicle newObject)
		{
			Boolean transaction = this.DAVehicle.BeginTransaction();

			try
			{
				// A changed status (or one the rules ask to record) and a changed price are
				// written to the vehicle's status and price histories.
				if (oldObject == null || oldObject.VehicleStatusId != newObject.VehicleStatusId || newObject.ForceStatusHistorySave)
				{
					newObject.VehicleStatuses.Add(new DOVehicleStatusHis { VehicleId = newObject.VehicleId, VehicleStatusId = newObject.VehicleStatusId, VehicleStatusDesc = newObject.VehicleStatusDesc, VehicleStatusSupId = newObject.VehicleStatusSupId });
					newObject.ForceStatusHistorySave = false;
				}
				if (oldObject == null ? newObject.RetailPriceAmount != 0 : oldObject.RetailPriceAmount != newObject.RetailPriceAmount || oldObject.WholesalePriceAmount != newObject.WholesalePriceAmount || oldObject.Other1PriceAmount != newObject.Other1PriceAmount || oldObject.Other2PriceAmount != newObject.Other2PriceAmount)
				{
					newObject.VehiclePrices.Add(new DOVehiclePriceHis { VehicleId = newObject.VehicleId, RetailPriceTaxStatusEnum = newObject.RetailPriceTaxStatusEnum, RetailPriceAmount = newObject.RetailPriceAmount, RetailPriceTaxAmount = newObject.RetailPriceTaxAmount, WholesalePriceTaxStatusEnum = newObject.WholesalePriceTaxStatusEnum, WholesalePriceAmount = newObject.WholesalePriceAmount, WholesalePriceTaxAmount = newObject.WholesalePriceTaxAmount, Other1PriceTaxStatusEnum = newObject.Other1PriceTaxStatusEnum, Other1PriceAmount = newObject.Other1PriceAmount, Other1PriceTaxAmount = newObject.Other1PriceTaxAmount, Other2PriceTaxStatusEnum = newObject.Other2PriceTaxStatusEnum, Other2PriceAmount = newObject.Other2PriceAmount, Other2PriceTaxAmount = newObject.Other2PriceTaxAmount });
				}
				this.DAVehicle.Save(oldObject, newObject);
				this.DAVehicle.Save(oldObject?.VehicleCompanies, newObject.VehicleCompanies);
				this.DAVehicle.Save(oldObject?.VehicleOdometers, newObject.VehicleOdometers);
				this.DAVehicle.Save(oldObject?.VehiclePrices, newObject.VehiclePrices);
				this.DAVehicle.Save(oldObject?.VehicleStatuses, newObject.VehicleStatuses);
				this.SaveVehicleExpenses(oldObject?.VehicleExpenses, newObject.VehicleExpenses);
				this.SaveVehicleImages(oldObject, newObject);

				this.DAVehicle.CommitTransaction(transaction);
			}
			catch
			{
				this.DAVehicle.RollbackTransaction(transaction);
				throw;
			}
		}

		/// <summary>
		/// A new invoice with blank lines for the invoice forms to fill: no vehicle yet, dated
		/// today, in the base currency. Only the lines that get a vehicle are saved.
		/// </summary>
		public DOVehicleExpInvoice CreateVehicleExpenseInvoice()
		{
			DOVehicleExpInvoice invoice = new DOVehicleExpInvoice();
			for (int i = 0; i < ExpenseInvoiceLineCount; i++)
				invoice.VehicleExpenses.Add(this.CreateVehicleExpense(null, VehicleExpenseType.MiscExpense));
			return invoice;
		}

		private const int ExpenseInvoiceLineCount = 10;

		/// <summary>
		/// Saves the invoice lines that have a vehicle; lines without one are not kept.
		/// </summary>
		public void SaveVehicleExpenseInvoice(DOVehicleExpInvoice oldObject, DOVehicleExpInvoice newObject)
		{
			this.SaveVehicleExpenses(oldObject?.EnteredExpenses, newObject.EnteredExpenses);
		}
	}
}
