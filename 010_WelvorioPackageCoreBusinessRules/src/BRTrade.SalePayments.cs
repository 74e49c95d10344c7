/*
 * Creates new sale payment objects and runs the payment search. It can also attach the sale
 * records to a set of payment results using one batched query.
 */
using System;
using GarveRo.Core.Common;
using GarveRo.Core.Common.Exceptions;
using GarveRo.Core.DataObjects;
using GarveRo.Core.DataAccess;
using GarveRo.Core.BusinessRules;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.DataAccess;

namespace Welvorio.Package.Core.BusinessRules
{
  public partial class BRTrade : BRBase
  {
    #region Methods

    public DOSalePayment CreateSalePayment(DOSale sale)
    {
      var result = new DOSalePayment();
      result.SaleId = sale.SaleId;
      // The payment date is today with the time removed.
      result.PaymentDate = DataAccess.CurrentDateTime.Date;
   
      // Link
      result.Sale = sale;

      return result;
    }
    #endregion


    #region Search

    public DOBaseCollection SearchSalePayments(Guid dealershipId, Guid salespersonId, SaleType saleType, InProgressSale inProgressSale, TransactionMethod transactionMethod, DateTime startDate, DateTime endDate)
    {
      // Unlike the product search, the start and end dates are passed with their time of day
      // intact.
      var salePayments = DataAccess.ExecuteProcedureCollection(typeof(DOSalePaymentResult), "TradeSalePaymentSearch", CurrentUserSession.OwnerId, dealershipId, salespersonId, saleType, inProgressSale, transactionMethod, startDate, endDate);

      foreach (DOSalePaymentResult salePayment in salePayments)
      {
        PopulateSalePayment(salePayment);
      }

      return salePayments;
    }
        
    public void PopulateSalePayments(DOBaseCollection salePayments, SalePaymentData salePaymentData)
    {
      // An empty collection does nothing. The Sale flag is tested with a bitwise AND, so other
      // flags may be combined with it.
      if (salePayments.Count > 0)
      {
        // SALE
        if ((salePaymentData & SalePaymentData.Sale) > 0)
        {
          var saleIds = salePayments.GetIds<DOSalePaymentResult>(i => i.SaleId);

          // Get sales for payments
          var sales = DataAccess.SelectWhere(typeof(DOSale), "SaleId IN(@p0)", saleIds);

          // Link sales to payments
          foreach (DOSalePaymentResult salePayment in salePayments)
          {
            var sale = (DOSale)sales.Get(salePayment.SaleId);
            if (sale != null)
              salePayment.Sale = sale;
          }
        }
      }
    }
    #endregion
  }
}
