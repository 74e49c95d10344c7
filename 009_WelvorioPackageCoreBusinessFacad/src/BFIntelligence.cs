/*
 * Exposes vehicle-matching, feature-lookup and AI-description operations by forwarding each public
 * call unchanged to a single BRIntelligence rules object. That object is built from the session
 * held by the BFBase base class the first time it is needed, so constructing the facade does no
 * rules work, and later calls reuse the same instance.
 */
using Framework = GarveRo;
using GarveRo.Core.BusinessFacade;
using GarveRo.Core.Common.Session;
using Welvorio.Package.Core.BusinessRules;
using Welvorio.Package.Core.DataObjects;

namespace Welvorio.Package.Core.BusinessFacade
{
  public class BFIntelligence : BFBase
  {
    /// <summary>
    /// Stays null until BrIntelligence is first read, and is not reassigned after that.
    /// </summary>
    private BRIntelligence _brIntelligence;

    private BRIntelligence BrIntelligence
    {
      get
      {
        if (_brIntelligence == null)
          _brIntelligence = new BRIntelligence(CurrentUserSession);
        return _brIntelligence;
      }
    }

    public BFIntelligence(UserSessionContextBase userSession)
      : base(userSession)
    {
    }

    public DOVehicleMatchCriteria GetVehicleMatchCriteria(DOVehicle vehicle)
    {
      return BrIntelligence.GetVehicleMatchCriteria(vehicle);
    }

    public Framework.Core.DataObjects.DOBaseCollection GetSimilarVehicles(DOVehicleMatchCriteria criteria)
    {
      return BrIntelligence.GetSimilarVehicles(criteria);
    }

    /// <summary>
    /// The arguments are passed in the opposite order from this overload: the rules method takes
    /// the criteria first and the vehicle collection second.
    /// </summary>
    public Framework.Core.DataObjects.DOBaseCollection GetSimilarVehicles(Framework.Core.DataObjects.DOBaseCollection domainVehicles, DOVehicleMatchCriteria criteria)
    {
      return BrIntelligence.GetSimilarVehicles(criteria, domainVehicles);
    }

    public bool MapFeatureToStandardLookup(string feature, DOVehicle vehicle)
    {
      return BrIntelligence.MapFeatureToStandardLookup(feature, vehicle);
    }

    /// <summary>
    /// providerOverride is passed through as given, and any weighing against GetVehicleAiProvider
    /// happens in the rules layer.
    /// </summary>
    public string GenerateVehicleDescription(DOVehicle vehicle, VehicleAiProvider providerOverride)
    {
      return BrIntelligence.GenerateVehicleDescription(vehicle, providerOverride);
    }

    public bool VehicleQualifiesForAi(DOVehicle vehicle)
    {
      return BrIntelligence.VehicleQualifiesForAi(vehicle);
    }

    public VehicleAiProvider GetVehicleAiProvider(DOVehicle vehicle)
    {
      return BrIntelligence.GetVehicleAiProvider(vehicle);
    }
  }
}
