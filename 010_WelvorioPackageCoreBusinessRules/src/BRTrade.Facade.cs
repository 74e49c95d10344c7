using Welvorio.Package.Core.DataObjects;

namespace Welvorio.Package.Core.BusinessRules
{
	/// <summary>
	/// The members of BRTrade that the business facade calls: putting a financier's terms on a
	/// sale's finance, or taking them off.
	/// </summary>
	public partial class BRTrade
	{
		/// <summary>
		/// Makes the financier the sale's finance company and copies its rates and fees (sell and
		/// buy) onto the sale's finance.
		/// </summary>
		public void UpdateSaleFinance(DOSale sale, DOContactExtFin contactExtFin)
		{
			DOSaleFinance finance = sale.SaleFinance;
			finance.FinCompanyId = contactExtFin.ContactId;
			finance.FinTermRate = contactExtFin.InterestRate;
			finance.BuyFinTermRate = contactExtFin.BuyInterestRate;
			finance.LateInterestRate = contactExtFin.LateInterestRate;
			finance.AdminFee = contactExtFin.AdminFee;
			finance.AdminFeePeriodId = contactExtFin.AdminFeePeriodId;
			finance.AdminTaxStatusEnum = contactExtFin.AdminTaxStatusEnum;
			finance.BuyAdminFee = contactExtFin.BuyAdminFee;
			finance.BuyAdminTaxStatusEnum = contactExtFin.BuyAdminTaxStatusEnum;
			finance.CostSecRegFee = contactExtFin.CostSecRegFee;
			finance.CostSecRegTaxStatusEnum = contactExtFin.CostSecRegTaxStatusEnum;
			finance.BuyCostSecRegFee = contactExtFin.BuyCostSecRegFee;
			finance.BuyCostSecRegTaxStatusEnum = contactExtFin.BuyCostSecRegTaxStatusEnum;
			finance.CostEstFee = contactExtFin.CostEstFee;
			finance.CostEstTaxStatusEnum = contactExtFin.CostEstTaxStatusEnum;
			finance.BuyCostEstFee = contactExtFin.BuyCostEstFee;
			finance.BuyCostEstTaxStatusEnum = contactExtFin.BuyCostEstTaxStatusEnum;
			finance.CostReferralFee = contactExtFin.CostReferralFee;
			finance.CostReferralTaxStatusEnum = contactExtFin.CostReferralTaxStatusEnum;
			finance.BuyCostReferralFee = contactExtFin.BuyCostReferralFee;
			finance.BuyCostReferralTaxStatusEnum = contactExtFin.BuyCostReferralTaxStatusEnum;
		}

		/// <summary>
		/// Takes the financier's terms off the sale's finance when it is the sale's finance company;
		/// a company without a finance extension (or none), which the forms pass as null, off any.
		/// </summary>
		public void RemoveSaleFinance(DOSale sale, DOContactExtFin contactExtFin)
		{
			DOSaleFinance finance = sale.SaleFinance;
			if (finance == null || (contactExtFin != null && finance.FinCompanyId != contactExtFin.ContactId))
			{
				return;
			}
			DOSaleFinance empty = EmptySaleFinance(sale);
			empty.SaleFinanceId = finance.SaleFinanceId;
			empty.FinStartDate = finance.FinStartDate;
			sale.SaleFinance = empty;
		}
	}
}
