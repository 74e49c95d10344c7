/*
 * Offers creation, lookup, saving, deletion, searching, stocktake creation and usage search for
 * parts by forwarding each call to one BRPart rules object. The BRPart is created from the base
 * class's current session on the first call that needs it. It is then reused for the facade's
 * lifetime, so every operation on one facade shares it.
 */
using Framework = GarveRo;
using GarveRo.Core.BusinessFacade;
using GarveRo.Core.Common.Session;
using Welvorio.Package.Core.BusinessRules;
using Welvorio.Package.Core.DataObjects;
using System;

namespace Welvorio.Package.Core.BusinessFacade
{
  public class BFPart : BFBase
  {
    /// <summary>
    /// Stays null until the first call made through BrPart.
    /// </summary>
    private BRPart _brPart;

    private BRPart BrPart
    {
      get
      {
        if (_brPart == null)
          _brPart = new BRPart(CurrentUserSession);
        return _brPart;
      }
    }

    public BFPart(UserSessionContextBase userSession)
      : base(userSession)
    {
    }

    public DOPart CreatePart()
    {
      return BrPart.CreatePart();
    }

    public DOPart SelectPart(Guid id)
    {
      return BrPart.SelectPart(id);
    }

    public Framework.Core.DataObjects.DOBaseCollection SelectParts(Guid includeId, bool includeInactive, bool includeNone)
    {
      return BrPart.SelectParts(includeId, includeInactive, includeNone);
    }

    /// <summary>
    /// Both the previous and the new state of the part are handed over together, and the facade
    /// does no comparison of its own.
    /// </summary>
    public void SavePart(DOPart oldObject, DOPart newObject)
    {
      BrPart.SavePart(oldObject, newObject);
    }

    public void DeletePart(DOPart part)
    {
      BrPart.DeletePart(part);
    }

    public Framework.Core.DataObjects.DOBaseCollection SearchParts(Guid dealershipId, Guid supplierId, string query, bool includeInactive)
    {
      return BrPart.SearchParts(dealershipId, supplierId, query, includeInactive);
    }

    public DOPartStocktake CreatePartStocktake(DOPart part)
    {
      return BrPart.CreatePartStocktake(part);
    }

    public Framework.Core.DataObjects.DOBaseCollection SearchPartUsage(Guid partId)
    {
      return BrPart.SearchPartUsage(partId);
    }
  }
}
