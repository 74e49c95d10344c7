using System;
using GarveRo.Core.BusinessRules;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;

namespace Welvorio.Package.Core.BusinessRules
{
	/// <summary>
	/// Products put on a sale from its finance company's defaults (vehicle, breakdown, equity and
	/// payment insurance and the service plan) and the clean vehicle fee line.
	/// </summary>
	public partial class BRTrade : BRBase
	{
		/// <summary>
		/// Puts the finance company's default products on the sale, each against the primary sale
		/// vehicle: a product replaces the sale's product of the same class unless its keep flag
		/// (in the order vehicle insurance, breakdown insurance, service plan, equity insurance,
		/// payment insurance) is set. Returns the sale products added.
		/// </summary>
		private DOBaseCollection SelectExternalizedProductsResultList(DOSale sale, DOContactExtFin contactExtFin, bool keepVehicleInsurance, bool keepBreakdownInsurance, bool keepServicePlan, bool keepEquityInsurance, bool keepPaymentInsurance)
		{
			Guid[] productIds = ExternalizedProductIds(contactExtFin);
			bool[] keep = { keepVehicleInsurance, keepBreakdownInsurance, keepServicePlan, keepEquityInsurance, keepPaymentInsurance };
			DOBaseCollection added = new DOBaseCollection();
			DOVehicle vehicle = sale.PrimarySaleVehicle;

			for (int i = 0; i < productIds.Length; i++)
			{
				DOProduct product = productIds[i] != Guid.Empty ? this.SelectProduct(productIds[i]) : null;
				if (product == null || (keep[i] && sale.GetSaleProduct(product.ProductClass) != null))
					continue;

				foreach (DOSaleProduct existing in sale.SaleProducts.GetItems<DOSaleProduct>(o => o.ProductClass == product.ProductClass))
					sale.SaleProducts.Remove(existing.Id);

				DOSaleProduct saleProduct = this.CreateSaleProduct(sale, product);
				saleProduct.VehicleId = vehicle != null ? vehicle.Id : Guid.Empty;
				sale.AddSaleProduct(saleProduct);
				added.Add(saleProduct);
			}
			return added;
		}

		private static Guid[] ExternalizedProductIds(DOContactExtFin contactExtFin)
		{
			return new[] { contactExtFin.VehicleInsuranceId, contactExtFin.BreakdownInsuranceId, contactExtFin.VehicleServicePlanId, contactExtFin.EquityInsuranceId, contactExtFin.PaymentInsuranceId };
		}

		/// <summary>
		/// The sale's clean vehicle fee line for the vehicle at the given amount, on the first
		/// active clean vehicle fee product (a blank one when there is none), marked as included in
		/// the sale price or not.
		/// </summary>
		private DOSaleProduct InitializeCleanVehicleFeeProduct(DOSale sale, DOVehicle vehicle, DOConfigContainer configContainer, decimal amount, bool isIncludedInSalePrice)
		{
			DOBaseCollection products = this.SelectProducts(ProductClass.CleanVehicleFee, ProductSubClass.None, Guid.Empty, false);
			DOProduct product = products.Count > 0 ? (DOProduct)products[0] : this.SelectProducts(ProductClass.CleanVehicleFee, ProductSubClass.None, Guid.Empty, true)[0] as DOProduct;

			DOSaleProduct saleProduct = this.CreateSaleProduct(sale, product);
			saleProduct.VehicleId = vehicle.Id;
			saleProduct.SaleAmount = amount;
			saleProduct.SaleTaxAmount = this.GeneralRules().CalculateTax(saleProduct.SaleTaxStatusEnum, amount, configContainer.ConfigGeneral.BaseTaxRate, decimal.Zero);
			saleProduct.CustomFieldsCleanVehicle = new DOSaleProduct.DOSaleProductCleanVehicle { IsIncludedInSalePrice = isIncludedInSalePrice };
			return saleProduct;
		}
	}
}
