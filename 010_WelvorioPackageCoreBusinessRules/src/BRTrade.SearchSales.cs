using System;
using GarveRo.Core.BusinessRules;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.Common.Constants;

namespace Welvorio.Package.Core.BusinessRules
{
	/// <summary>
	/// The sale searches of the sales lists: every form runs the one search procedure, with empty
	/// ids, all statuses and the full date range for the filters it does not give.
	/// </summary>
	public partial class BRTrade : BRBase
	{
		public DOBaseCollection SearchSales(SaleView view, string query, Guid dealershipId)
		{
			return this.SearchSales(view, query, dealershipId, SaleStatus.All);
		}

		public DOBaseCollection SearchSales(SaleView view, string query, Guid dealershipId, SaleStatus saleStatusEnum)
		{
			return this.SearchSales(view, query, SaleSearchField.AllFields, Guid.Empty, Guid.Empty, dealershipId, saleStatusEnum, DateTime.MinValue, DateTime.MaxValue, TaxStatusEnum.None);
		}

		public DOBaseCollection SearchSales(SaleView view, string query, Guid customerId, Guid dealershipId)
		{
			return this.SearchSales(view, query, SaleSearchField.AllFields, customerId, Guid.Empty, dealershipId, SaleStatus.All, DateTime.MinValue, DateTime.MaxValue, TaxStatusEnum.None);
		}

		public DOBaseCollection SearchSales(SaleView view, string query, Guid customerId, Guid salespersonId, Guid dealershipId, DateTime startDate, DateTime endDate, TaxStatusEnum taxStatusEnum)
		{
			return this.SearchSales(view, query, SaleSearchField.AllFields, customerId, salespersonId, dealershipId, SaleStatus.All, startDate, endDate, taxStatusEnum);
		}

		/// <summary>
		/// The query is read as the given field only (e.g. sale ids), with no other filter.
		/// </summary>
		public DOBaseCollection SearchSales(SaleView view, string query, SaleSearchField saleSearchField)
		{
			return this.SearchSales(view, query, saleSearchField, Guid.Empty, Guid.Empty, Guid.Empty, SaleStatus.All, DateTime.MinValue, DateTime.MaxValue, TaxStatusEnum.None);
		}

		/// <summary>
		/// Runs TradeSaleSearch for the current owner and fills in each result's status and type
		/// lookups, its salesperson and its dealership. Dates outside the database's range are passed as the range's ends.
		/// </summary>
		private DOBaseCollection SearchSales(SaleView view, string query, SaleSearchField saleSearchField, Guid customerId, Guid salespersonId, Guid dealershipId, SaleStatus saleStatusEnum, DateTime startDate, DateTime endDate, TaxStatusEnum taxStatusEnum)
		{
			startDate = startDate < GeneralConstants.MinimumDate ? GeneralConstants.MinimumDate : startDate;
			endDate = endDate > GeneralConstants.MaximumDate ? GeneralConstants.MaximumDate : endDate;

			DOBaseCollection sales = this.DataAccess.ExecuteProcedureCollection(typeof(DOSaleResult), "TradeSaleSearch", this.CurrentUserSession.OwnerId, view, query ?? string.Empty, saleSearchField, customerId, salespersonId, dealershipId, saleStatusEnum, startDate, endDate, taxStatusEnum);
			foreach (DOSaleResult sale in sales)
			{
				sale.SaleStatus = this.BR.SelectLookupInternal(LookupInternalCollection.SaleStatus, (int)sale.SaleStatusEnum);
				sale.SaleType = this.BR.SelectLookupInternal(LookupInternalCollection.SaleType, (int)sale.SaleTypeEnum);
				sale.SalesPerson = this.ContactRules.SelectUser(sale.SalesPersonId);
				sale.Company = this.ContactRules.SelectCompany(sale.CompanyId, false);
			}
			return sales;
		}
	}
}
