/*
 * Holds delivery options: an enabled flag, a pricing visibility flag, a source location, a default
 * destination id and a list of priced locations, from which FromPrice takes the cheapest positive
 * price.
 */
using DorsaFen.Api.Sdk.v1.DataObjects.General;
using System.Collections.Generic;
using System.Linq;

namespace DorsaFen.Api.Sdk.v1.DataObjects.Dealbuilder
{
    public class DTODeliverySettings
    {

        public class DTODeliveryLocation
        {
            public int LocationId { get; set; }
            public string Name { get; set; }
            public decimal Price { get; set; }
            public DTODecimalFormat PriceFormatted { get; set; }
            public DTODecimalFormat PerWeekAmount { get; set; }
        }

        public DTODeliverySettings()
        {
            Locations = new List<DTODeliveryLocation>();
        }

        public bool IsDeliveryEnabled { get; set; }
        public bool ShowPricing { get; set; }
        public DTODeliveryLocation DeliveryFromLocation { get; set; }
        public int DefaultToLocationId { get; set; }

        public List<DTODeliveryLocation> Locations { get; set; }

        public DTODecimalFormat FromPrice
        {
            get
            {
                // A new object is built on every read, so changing it does not persist. Prices 0,
                // 25 and 10 give 10. A null or empty list, or one with no price above zero, gives
                // -1.
                var fromPrice = new DTODecimalFormat(-1)
                {
                    Value = Locations
                    ?.Where(x => x.Price > 0)
                    ?.OrderBy(x => x.Price)
                    ?.FirstOrDefault()?.Price ?? -1
                };

                return fromPrice;
            }
        }
        public DTODecimalFormat PerWeekAmount { get; set; }


    }
}
