/*
 * Form body for a vehicle product update, carrying product and action names as strings.
 */
namespace PribeLia.Sdk.Vehicle
{
	public class DOVehicleProductRequest
	{
		public string VehicleProduct { get; set; }
		public string ActionType { get; set; }
	}
}
