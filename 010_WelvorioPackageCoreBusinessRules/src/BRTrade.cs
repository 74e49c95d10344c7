/*
 * Builds sale-customer lines that link a sale to a person or a company. The id overload loads the
 * customer and then uses the object overload.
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
  /// <summary>
  /// Trade business rules
  /// </summary>
  public partial class BRTrade : BRBase
  {
    public DOSaleCustomer CreateSaleCustomer(DOSale sale, Guid customerId)
    {
      // The customer is loaded by id, with true passed to SelectContactBase.
      DOContactBase customer = this.ContactRules.SelectContactBase(customerId, true);
      return this.CreateSaleCustomer(sale, customer);
    }

    public DOSaleCustomer CreateSaleCustomer(DOSale sale, DOContactBase customer)
    {
      DOConfigGeneral configGeneral = this.GeneralRules().SelectConfigGeneral();

      DOSaleCustomer saleCustomer = new DOSaleCustomer();
      saleCustomer.SaleId = sale.SaleId;

      // A DOContact fills ContactId and a DOCompany fills CompanyId; any other type, or null,
      // leaves both empty.
      DOContact contact = customer as DOContact;
      DOCompany company = customer as DOCompany;
      saleCustomer.Customer = customer;
      saleCustomer.ContactId = contact != null ? contact.ContactId : Guid.Empty;
      saleCustomer.CompanyId = company != null ? company.ContactId : Guid.Empty;

      return saleCustomer;
    }
  }
}
