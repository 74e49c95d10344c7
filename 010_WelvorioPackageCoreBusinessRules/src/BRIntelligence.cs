using System;
using System.Collections.Generic;
using System.Linq;
using GarveRo.Core.BusinessRules;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataAccess;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataAccess;
using Welvorio.Package.Core.DataObjects;

namespace Welvorio.Package.Core.BusinessRules
{
    public partial class BRIntelligence : BRBase
    {
        public BRIntelligence(UserSessionContextBase userSession)
            : this(userSession, null)
        {
        }

        public BRIntelligence(UserSessionContextBase userSession, IConnectionAdapter connectionAdapter)
            : base(userSession, connectionAdapter)
        {
        }

        /// <summary>
        /// The vehicles that meet every criterion the vehicle-wanted activity gives (make, model
        /// and variant by caption ignoring case; year, odometer, engine size and retail price
        /// within their ranges; seat count), in collection order, at most maxCount. A blank text
        /// or a zero number leaves that criterion out. Each match is a full match (factor 1).
        /// </summary>
        public DOBaseCollection GetSimilarVehiclesFromVehicleWanted(DOOpportunityActivity vehicleWanted, DOBaseCollection vehicles, int maxCount)
        {
            var result = new DOBaseCollection();
            foreach (DOVehicle vehicle in vehicles)
            {
                if (result.Count >= maxCount) break;
                if (!TextMatches(vehicleWanted.VehicleWantedMake, vehicle.ManuCaption)
                    || !TextMatches(vehicleWanted.VehicleWantedModel, vehicle.ModelCaption)
                    || !TextMatches(vehicleWanted.VehicleWantedVariant, vehicle.VariantCaption)
                    || !InRange(vehicle.ManuYear, vehicleWanted.VehicleWantedYearFrom, vehicleWanted.VehicleWantedYearTo)
                    || !InRange(vehicle.OdoReading, vehicleWanted.VehicleWantedOdoFrom, vehicleWanted.VehicleWantedOdoTo)
                    || !InRange(vehicle.EngineSize, vehicleWanted.VehicleWantedEngineSizeFrom, vehicleWanted.VehicleWantedEngineSizeTo)
                    || !InRange(vehicle.RetailPriceAmount, vehicleWanted.VehicleWantedPriceFrom, vehicleWanted.VehicleWantedPriceTo)
                    || (vehicleWanted.VehicleWantedSeatCount > 0 && vehicle.SeatNo != vehicleWanted.VehicleWantedSeatCount))
                {
                    continue;
                }
                result.Add(new DOVehicleMatchEvaluation(true) { Vehicle = vehicle, SimilarityFactor = 1, CertaintyFactor = 1, MatchFactor = 1 });
            }
            return result;
        }

        private static bool TextMatches(string wanted, string value)
        {
            return string.IsNullOrWhiteSpace(wanted) || string.Equals(wanted.Trim(), (value ?? string.Empty).Trim(), StringComparison.InvariantCultureIgnoreCase);
        }

        private static bool InRange(decimal value, decimal from, decimal to)
        {
            return (from <= 0 || value >= from) && (to <= 0 || value <= to);
        }

        /// <summary>
        /// Up to maxCount of the vehicle's features (exterior, then interior, then mechanical) from
        /// the vehicle standard features lookups.
        /// </summary>
        public DOBaseCollection GetVehicleStandardFeatures(DOVehicle vehicle, int maxCount)
        {
            var result = new DOBaseCollection();
            var featureIds = new HashSet<Guid>(vehicle.ExteriorFeatureIds.Concat(vehicle.InteriorFeatureIds).Concat(vehicle.MechanicalFeatureIds));
            var environment = new BREnvironment(CurrentUserSession, CurrentConnectionAdapter);
            foreach (DOLookupInternal feature in environment.SelectLookupInternalCollection(LookupInternalCollection.VehicleStandardFeatures, Guid.Empty, false))
            {
                if (result.Count >= maxCount) break;
                if (featureIds.Contains(feature.Id)) result.Add(feature);
            }
            return result;
        }

        /// <summary>
        /// The vehicles hottest first (VehicleHotFactorComparer): each vehicle's IsHotFactor is
        /// the number of opportunity activities (enquiries, test drives and the like) on it.
        /// </summary>
        public DOBaseCollection GetHotVehicles(DOBaseCollection vehicles)
        {
            var hotVehicles = new DOBaseCollection();
            hotVehicles.Add(vehicles);
            if (vehicles.Count == 0)
            {
                return hotVehicles;
            }
            var environment = new BREnvironment(CurrentUserSession, CurrentConnectionAdapter);
            var dataAccess = new DAVehicle(CurrentUserSession, CurrentConnectionAdapter, environment.SelectConfigGeneral().BaseTimeZoneInfo);
            var activities = dataAccess.SelectWhere(typeof(DOOpportunityActivity), DOOpportunityActivity.FilterVehicles, vehicles.Ids);
            foreach (DOVehicle vehicle in hotVehicles)
            {
                vehicle.IsHotFactor = activities.GetItems<DOOpportunityActivity>(activity => activity.VehicleId == vehicle.VehicleId).Count;
            }
            hotVehicles.Sort(new VehicleHotFactorComparer());
            return hotVehicles;
        }
    }
}
