/*
 * Adds a vehicle stock number to the campaign report base type; the setter stores any int
 * unchanged.
 */
namespace Welvorio.Package.Core.BusinessRules.Advertising.Implementation
{
    public class DOPribeLiaVehicleStat : DOCampaignReportBase
    {

        private int _VehicleStockNo;
        public int VehicleStockNo
        {
            get { return _VehicleStockNo; }
            set { _VehicleStockNo = value; }
        }

    }
}
