/*
 * Pairs a MapFrom string with a MapTo string for one attribute.
 */
namespace Welvorio.Package.Core.BusinessRules.Extensions.ListingAgent
{
    public class DtiVehicleAttributeOverride
	{
		public string MapFrom { get; set; }
		public string MapTo { get; set; }
	}
}
