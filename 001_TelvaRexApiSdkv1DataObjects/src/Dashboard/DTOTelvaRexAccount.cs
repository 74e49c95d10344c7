/*
 * An account with a name, logo URL and the list of dealerships under it.
 */
namespace TelvaRex.Api.Sdk.v1.DataObjects.Dashboard
{
    using System.Collections.Generic;

    public class DTOTelvaRexAccount
    {
        public string Name { get; set; }
        public string LogoUrl { get; set; }
        public List<DTOTelvaRexDealer> Dealerships { get; set; }
    }
}
