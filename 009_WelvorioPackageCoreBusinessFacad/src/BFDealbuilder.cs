/*
 * Routes dealbuilder configuration, insurance-product lookups, sale selection by external system
 * ids, and finance-application submission, withdrawal and disconnection to one BRDealbuilder
 * instance. That instance is created on first use with the session from the constructor and is
 * reused for later calls. Each method forwards its arguments unchanged, and configuration saves
 * take the old and new object together.
 */
using Framework = GarveRo;
using System;
using Welvorio.Package.Core.BusinessRules;
using Welvorio.Package.Core.DataObjects;

namespace Welvorio.Package.Core.BusinessFacade
{
  public class BFDealbuilder : Framework.Core.BusinessFacade.BFBase
  {
    #region Private Variables

    /// <summary>
    /// Null until first use through the BRDealbuilder property.
    /// </summary>
    private BRDealbuilder _brDealbuilder;

    #endregion

    #region Constructors

    public BFDealbuilder(Framework.Core.Common.Session.UserSessionContextBase userSession) : base(userSession)
    {
    }

    #endregion

    #region Private Properties

    /// <summary>
    /// Lazy getter that builds the rules object once from CurrentUserSession and then returns the
    /// same instance.
    /// </summary>
    private BRDealbuilder BRDealbuilder
    {
      get 
      {
        if (_brDealbuilder == null)
          _brDealbuilder = new BRDealbuilder(CurrentUserSession);
        return _brDealbuilder;
      }
    }

    #endregion

    #region Public Methods

    public DOConfigDealbuilder SelectConfigDealbuilder(Guid dealershipId)
    {
      return BRDealbuilder.SelectConfigDealbuilder(dealershipId);
    }

    public void SaveConfigDealbuilder(DOConfigDealbuilder oldObject, DOConfigDealbuilder newObject)
    {
      BRDealbuilder.SaveConfigDealbuilder(oldObject, newObject);
    }

    public Framework.Core.DataObjects.DOBaseCollection GetInsuranceProducts()
    {
      return BRDealbuilder.GetInsuranceProducts();
    }

    public Framework.Core.DataObjects.DOBaseCollection GetInsuranceProductsByVehicle(DOVehicle vehicle, DOSale sale)
    {
      // Insurance products can be listed with no filter, by vehicle and sale, or by vehicle and
      // sale plus a DOConfigDealbuilder the caller already holds.
      return BRDealbuilder.GetInsuranceProductsByVehicle(vehicle, sale);
    }

    public Framework.Core.DataObjects.DOBaseCollection GetInsuranceProductsByVehicle(DOVehicle vehicle, DOSale sale, DOConfigDealbuilder configDealbuilder)
    {
      return BRDealbuilder.GetInsuranceProductsByVehicle(vehicle, sale, configDealbuilder);
    }

    public Framework.Core.DataObjects.DOBaseCollection SelectSales(Guid[] externalSystemIds, bool recursive)
    {
      return BRDealbuilder.SelectSales(externalSystemIds, recursive);
    }

    public void SubmitToFinanceProvider(DOSale sale, ExtenSpecKey finProvider)
    {
      // The two-argument form leaves the save decision to BRDealbuilder; the overload below lets
      // the caller set saveSale.
      BRDealbuilder.SubmitToFinanceProvider(sale, finProvider);
    }
    public void SubmitToFinanceProvider(DOSale sale, ExtenSpecKey finProvider, bool saveSale)
    {
      BRDealbuilder.SubmitToFinanceProvider(sale, finProvider, saveSale);
    }

    public void AddApplicationDocuments(DOSale sale)
    {
      BRDealbuilder.AddApplicationDocuments(sale);
    }

    public void DisconnectSaleFinAppProvider(DOSale sale)
    {
      BRDealbuilder.DisconnectSaleFinAppProvider(sale);
    }

    public void WithdrawFinanceApplication(DOSale sale, ExtenSpecKey finProvider, string reason, string reasonOther)
    {
      // reason and reasonOther are forwarded as given; GetWithdrawReasons returns the reasons list
      // for the same sale and provider.
      BRDealbuilder.WithdrawFinanceApplication(sale, finProvider, reason, reasonOther);
    }

    public Framework.Core.DataObjects.DOBaseCollection GetWithdrawReasons(DOSale sale, ExtenSpecKey finProvider)
    {
      return BRDealbuilder.GetWithdrawReasons(sale, finProvider);
    }

    /// <summary>
    /// finCentralExtenSpec defaults to null, and that null is passed on unchanged.
    /// </summary>
    public FinCentralProviderType GetDefaultFinanceProvider(DOExtenSpec finCentralExtenSpec = null)
    {
      return BRDealbuilder.GetDefaultFinanceProvider(finCentralExtenSpec);
    }

    public string GetDealerPortalUrl(DOSale sale)
    {
      // With a sale the URL request is made for that sale; the parameterless form asks
      // BRDealbuilder without one.
      return BRDealbuilder.GetDealerPortalUrl(sale);
    }

    public string GetDealerPortalUrl()
    {
      return BRDealbuilder.GetDealerPortalUrl();
    }


    #endregion
  }
}
