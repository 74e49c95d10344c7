using System;
using System.Collections.Generic;
using System.Linq;
using GarveRo.Core.Common.Exceptions;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessRules.Extensions.AiProvider;
using Welvorio.Package.Core.BusinessRules.Intelligence;
using Welvorio.Package.Core.DataObjects;

namespace Welvorio.Package.Core.BusinessRules
{
	/// <summary>
	/// The members of BRIntelligence that the business facade calls: similar vehicles by match
	/// criteria, feature mapping and AI vehicle descriptions.
	/// </summary>
	public partial class BRIntelligence
	{
		#region Similar Vehicles

		/// <summary>
		/// Criteria from the vehicle's make, model, variant, year, odometer, seats, doors, engine
		/// size and retail price, with the default scales.
		/// </summary>
		public DOVehicleMatchCriteria GetVehicleMatchCriteria(DOVehicle vehicle)
		{
			DOVehicleMatchCriteria criteria = new DOVehicleMatchCriteria();
			criteria.Manufacturer = vehicle.ManuCaption ?? string.Empty;
			criteria.Model = vehicle.ModelCaption ?? string.Empty;
			criteria.Variant = vehicle.VariantCaption ?? string.Empty;
			criteria.Year = vehicle.ManuYear > 0 ? vehicle.ManuYear : -1;
			criteria.Odometer = vehicle.OdoReading > 0 ? vehicle.OdoReading : -1;
			criteria.SeatNo = vehicle.SeatNo > 0 ? vehicle.SeatNo : -1;
			criteria.DoorNo = vehicle.DoorNo > 0 ? vehicle.DoorNo : -1;
			criteria.EngineSize = vehicle.EngineSize > 0 ? vehicle.EngineSize : -1;
			criteria.PriceAmount = vehicle.RetailPriceAmount > 0 ? vehicle.RetailPriceAmount : -1;
			return criteria;
		}

		/// <summary>
		/// The current stock ranked against the criteria.
		/// </summary>
		public DOBaseCollection GetSimilarVehicles(DOVehicleMatchCriteria criteria)
		{
			DOBaseCollection vehicles = new BRVehicle(CurrentUserSession, CurrentConnectionAdapter).SearchVehicles(VehicleView.AllCurrentStock);
			return GetSimilarVehicles(criteria, vehicles);
		}

		/// <summary>
		/// The vehicles of the make (when given) as match evaluations, best first, one page of
		/// criteria.PageSize. Each numeric criterion scores 1 within its tolerance and is multiplied
		/// by its devaluation factor for every delta beyond it; another model scores 0.8 and
		/// another variant 0.95.
		/// </summary>
		public DOBaseCollection GetSimilarVehicles(DOVehicleMatchCriteria criteria, DOBaseCollection domainVehicles)
		{
			List<DOVehicleMatchEvaluation> evaluations = new List<DOVehicleMatchEvaluation>();
			foreach (DOVehicle vehicle in domainVehicles)
			{
				if (!TextMatches(criteria.Manufacturer, vehicle.ManuCaption))
				{
					continue;
				}
				decimal factor = (TextMatches(criteria.Model, vehicle.ModelCaption) ? 1m : 0.8m)
					* (TextMatches(criteria.Variant, vehicle.VariantCaption) ? 1m : 0.95m)
					* ScaleFactor(criteria.Year, vehicle.ManuYear, criteria.YearMatchScale)
					* ScaleFactor(criteria.Odometer, vehicle.OdoReading, criteria.OdometerMatchScale)
					* ScaleFactor(criteria.SeatNo, vehicle.SeatNo, criteria.SeatNoMatchScale)
					* ScaleFactor(criteria.DoorNo, vehicle.DoorNo, criteria.DoorNoMatchScale)
					* ScaleFactor(criteria.EngineSize, vehicle.EngineSize, criteria.EngineSizeMatchScale)
					* ScaleFactor(criteria.PriceAmount, vehicle.RetailPriceAmount, criteria.PriceAmountMatchScale);
				evaluations.Add(new DOVehicleMatchEvaluation(true) { Vehicle = vehicle, SimilarityFactor = factor, CertaintyFactor = 1, MatchFactor = factor });
			}
			DOBaseCollection result = new DOBaseCollection();
			foreach (DOVehicleMatchEvaluation evaluation in evaluations.OrderByDescending(e => e.MatchFactor).Skip(criteria.PageNo * criteria.PageSize).Take(criteria.PageSize))
			{
				result.Add(evaluation);
			}
			return result;
		}

		/// <summary>
		/// 1 when no target is set (negative) or the value is within tolerance; otherwise the
		/// devaluation factor to the power of the started deltas beyond it.
		/// </summary>
		private static decimal ScaleFactor(decimal target, decimal value, DOVehicleMatchNumericScale scale)
		{
			if (target < 0 || scale == null)
			{
				return 1m;
			}
			decimal rate = scale.ToleranceRateMethod == RateMethod.Percent ? target / 100m : 1m;
			decimal difference = value - target;
			decimal tolerance = (difference > 0 ? scale.UpperTolerance : scale.LowerTolerance) * rate;
			decimal delta = (difference > 0 ? scale.UpperDevaluationDelta : scale.LowerDevaluationDelta) * rate;
			decimal beyond = Math.Abs(difference) - tolerance;
			if (beyond <= 0 || delta <= 0)
			{
				return 1m;
			}
			return (decimal)Math.Pow((double)(difference > 0 ? scale.UpperDevaluationFactor : scale.LowerDevaluationFactor), (double)Math.Ceiling(beyond / delta));
		}

		#endregion

		#region Features

		/// <summary>
		/// Adds the exterior, interior or mechanical feature whose code is the feature text to the
		/// vehicle; false when none of the three lookups has it.
		/// </summary>
		public bool MapFeatureToStandardLookup(string feature, DOVehicle vehicle)
		{
			string code = (feature ?? string.Empty).Trim();
			if (code.Length == 0)
			{
				return false;
			}
			BREnvironment environment = new BREnvironment(CurrentUserSession, CurrentConnectionAdapter);
			foreach (LookupExternalCollection collection in new[] { LookupExternalCollection.VehicleExteriorFeatures, LookupExternalCollection.VehicleInteriorFeatures, LookupExternalCollection.VehicleMechanicalFeatures })
			{
				DOLookupExternal lookup = environment.SelectLookupExternalCollectionAdmin(vehicle.VehicleClass, collection)
					.GetFirstItem<DOLookupExternal>(e => string.Equals(e.Code, code, StringComparison.InvariantCultureIgnoreCase));
				if (lookup == null)
				{
					continue;
				}
				switch (collection)
				{
					case LookupExternalCollection.VehicleExteriorFeatures:
						vehicle.ExteriorFeatureIds = vehicle.ExteriorFeatureIds.Union(new[] { lookup.Id }).ToArray();
						break;
					case LookupExternalCollection.VehicleInteriorFeatures:
						vehicle.InteriorFeatureIds = vehicle.InteriorFeatureIds.Union(new[] { lookup.Id }).ToArray();
						break;
					default:
						vehicle.MechanicalFeatureIds = vehicle.MechanicalFeatureIds.Union(new[] { lookup.Id }).ToArray();
						break;
				}
				return true;
			}
			return false;
		}

		#endregion

		#region AI Descriptions

		/// <summary>
		/// The AI provider configured for the vehicle's dealership.
		/// </summary>
		public VehicleAiProvider GetVehicleAiProvider(DOVehicle vehicle)
		{
			DOCompany dealership = new BRCompany(CurrentUserSession, CurrentConnectionAdapter).SelectCompany(vehicle.CompanyId, true);
			return dealership?.ContactExtDealership?.VehicleAiProvider ?? VehicleAiProvider.None;
		}

		/// <summary>
		/// The dealership has a provider and the vehicle has a make and model to describe.
		/// </summary>
		public bool VehicleQualifiesForAi(DOVehicle vehicle)
		{
			return GetVehicleAiProvider(vehicle) != VehicleAiProvider.None
				&& !string.IsNullOrWhiteSpace(vehicle.ManuCaption) && !string.IsNullOrWhiteSpace(vehicle.ModelCaption);
		}

		/// <summary>
		/// The description written by providerOverride, or by the dealership's provider when None.
		/// </summary>
		public string GenerateVehicleDescription(DOVehicle vehicle, VehicleAiProvider providerOverride)
		{
			VehicleAiProvider provider = providerOverride != VehicleAiProvider.None ? providerOverride : GetVehicleAiProvider(vehicle);
			switch (provider)
			{
				case VehicleAiProvider.Elbelio:
					return new AIProviderElbelio(new BRElbelioAPI(CurrentUserSession, CurrentConnectionAdapter)).GenerateVehicleDescription(vehicle);
				case VehicleAiProvider.DriveText:
					DOExtenSpec extenSpec = new BRInterface(CurrentUserSession, CurrentConnectionAdapter).SelectExtensionSpec(ExtenSpecKey.VehDriveText);
					DOCompany dealership = new BRCompany(CurrentUserSession, CurrentConnectionAdapter).SelectCompany(vehicle.CompanyId, true);
					return new AiProviderDriveText(new BREnvironment(CurrentUserSession, CurrentConnectionAdapter), extenSpec)
						.GenerateVehicleDescription(vehicle, dealership?.ContactExtDealership?.VehicleAiProviderUsername);
				default:
					throw new ValidationException("No AI provider is set up for the vehicle's dealership.");
			}
		}

		#endregion
	}
}
