using System;
using GarveRo.Core.BusinessRules;
using Welvorio.Package.Core.DataObjects;

namespace Welvorio.Package.Core.BusinessRules
{
	/// <summary>
	/// The finance record of a sale that has none yet, and the notice of a sale being saved.
	/// </summary>
	public partial class BRTrade : BRBase
	{
		/// <summary>
		/// An unsaved, empty finance record for a sale that has none stored.
		/// </summary>
		private DOSaleFinance EmptySaleFinance(DOSale sale)
		{
			DOSaleFinance saleFinance = new DOSaleFinance();
			saleFinance.SaleId = sale.SaleId;
			saleFinance.Sale = sale;
			return saleFinance;
		}

		/// <summary>
		/// The finance record of a new sale: empty, with the finance starting on the sale date.
		/// </summary>
		private DOSaleFinance GetSaleFinanceForNewSale(DOSale sale)
		{
			DOSaleFinance saleFinance = this.EmptySaleFinance(sale);
			saleFinance.FinStartDate = sale.SaleDate;
			return saleFinance;
		}

		/// <summary>
		/// The sale finance of this data model holds no service fee (only the term, establishment,
		/// registration, admin and referral fees), so there is no service fee profit to set.
		/// </summary>
		private void CalculateSaleProfitServiceFee(DOSale newObject)
		{
		}

		/// <summary>
		/// Tells the user which amounts on the sale's vehicles are other unit costs counted in the
		/// sale price, by adding them to the sale's prompt.
		/// </summary>
		private void SearchOtherStringColumn(DOSale sale, System.Collections.Generic.List<string> amounts)
		{
			if (amounts.Count == 0)
				return;
			if (!string.IsNullOrWhiteSpace(sale.Prompt))
				sale.Prompt += Environment.NewLine;
			sale.Prompt += "Sale price includes other unit cost of " + string.Join(", ", amounts) + "." + Environment.NewLine;
		}

		/// <summary>
		/// Raised by SaveSale with the sale about to be saved, before its transaction begins.
		/// </summary>
		public static event Action<DOSale> SaleSaving;

		private void BroadcastChangesToListeners(DOSale sale)
		{
			SaleSaving?.Invoke(sale);
		}
	}
}
