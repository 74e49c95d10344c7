/*
 * Adds a list of dealerships to the shared result base; the list stays null unless assigned.
 */
using DorsaFen.Api.Sdk.v1.DataObjects.General;
using System.Collections.Generic;

namespace DorsaFen.Api.Sdk.v1.DataObjects
{
    public class DTODealershipResults : DTOResultBase
    {
        public List<DTODealership> Dealerships
        {
            get; set;
        }
    }
}
