/*
 * Groups three product lists with three matching provider configurations, one pair each for Mbi,
 * PpiCci and Gap.
 */
using System.Collections.Generic;
using DorsaFen.Api.Sdk.v1.DataObjects.Dealbuilder;

namespace DorsaFen.Api.Sdk.v1.DataObjects.Insurance
{
    public class DTOInsuranceConfig
    {
        /// <summary>
        /// Creates every list and config up front so a fresh instance never exposes null
        /// collections; the public setters can still replace them with null.
        /// </summary>
        public DTOInsuranceConfig()
        {
            MbiProducts = new List<DTOInsuranceProductDealbuilder>();
            PpiCciProducts = new List<DTOInsuranceProductDealbuilder>();
            GapProducts = new List<DTOInsuranceProductDealbuilder>();

            // Each new DTOInsuranceProviderConfig runs its base constructor, so its own lists also
            // start empty.
            MbiConfig = new DTOInsuranceProviderConfig();
            PpiCciConfig = new DTOInsuranceProviderConfig();
            GapConfig = new DTOInsuranceProviderConfig();
        }

        public List<DTOInsuranceProductDealbuilder> MbiProducts
        {
            get;
            set;
        }

        public List<DTOInsuranceProductDealbuilder> PpiCciProducts
        {
            get;
            set;
        }

        public List<DTOInsuranceProductDealbuilder> GapProducts
        {
            get;
            set;
        }

        public DTOInsuranceProviderConfig MbiConfig
        {
            get;
            set;
        }

        public DTOInsuranceProviderConfig PpiCciConfig
        {
            get;
            set;
        }

        public DTOInsuranceProviderConfig GapConfig
        {
            get;
            set;
        }
    }
}
