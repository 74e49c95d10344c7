/*
 * Groups three attribute override pairs, one each for manufacturer, model and body style.
 */
namespace Welvorio.Package.Core.BusinessRules.Extensions.ListingAgent
{
	public class DtiVehicleMapping
	{
		public DtiVehicleAttributeOverride Manufacturer { get; set; }
		public DtiVehicleAttributeOverride Model { get; set; }
		public DtiVehicleAttributeOverride BodyStyle { get; set; }
	}
}
