using DorsaFen.Api.Sdk.v1.DataObjects.Application;
using System.Collections.Generic;

namespace DorsaFen.Api.Sdk.v1.DataObjects.Dealbuilder
{
    /// <summary>
    /// holds all information required to prepopulate a finance application
    /// </summary>
    public class DTOApplicationPrePopDealbuilder : DTOApplicationPrePop
    {
        /// <summary>
        /// collection of extras
        /// </summary>
        public List<DTOApplicationExtraDealbuilder> ExtrasDealbuilder { get; set; }

        /// <summary>
        /// trade in information
        /// </summary>
        public DTOVehicleTradeIn TradeInVehicle { get; set; }
    }
}
