/*
 * Describes one make or model entry with a collection type and class, a link to its parent entry,
 * and active, deleted and provider flags.
 */
using static DorsaFen.Api.Sdk.v1.DataObjects.General.Enums;

namespace DorsaFen.Api.Sdk.v1.DataObjects.Vehicle
{
    public class DTOVehicleMakeModel
    {
        public int VehicleMakeModelId
        {
            get; set;
        }

        public string DisplayName
        {
            get; set;
        }

        public VehicleCollectionType CollectionType
        {
            get; set;
        }

        public VehicleClass VehicleClass
        {
            get; set;
        }

        /// <summary>
        /// Nothing keeps ParentId and ParentMakeModel in step; either can be set without the other.
        /// </summary>
        public int ParentId
        {
            get; set;
        }

        public DTOVehicleMakeModel ParentMakeModel
        {
            get; set;
        }

        public bool IsActive
        {
            get; set;
        }

        public bool IsDeleted
        {
            get; set;
        }

        public bool HasFinProvider_ThornV2
        {
            get; set;
        }
    }
}
