/*
 * Pairs raw make, model and variant text with resolved make and model entries, an IsMapped flag
 * and new make and model names.
 */
namespace DorsaFen.Api.Sdk.v1.DataObjects.Vehicle
{
    public class DTOVehicleMapping
    {
        public int VehicleMappingId
        {
            get; set;
        }

        public string OriginalMake
        {
            get; set;
        }

        public string OriginalModel
        {
            get; set;
        }

        public string OriginalVariant
        {
            get; set;
        }
        /// <summary>
        /// Each id has a matching object property; they are set independently, so code should not
        /// assume both are filled.
        /// </summary>
        public int MakeId
        {
            get; set;
        }

        public DTOVehicleMakeModel Make
        {
            get; set;
        }
        public int ModelId
        {
            get; set;
        }

        public DTOVehicleMakeModel Model
        {
            get; set;
        }


        public bool IsMapped
        {
            get; set;
        }

        public string NewMake
        {
            get; set;
        }

        public string NewModel
        {
            get; set;
        }
    }
}
