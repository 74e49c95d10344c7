/*
 * Models provider configuration as a tree: each product config holds text lists, a disclosure and
 * child product configs, and the provider variant adds a provider name.
 */
using System.Collections.Generic;

namespace DorsaFen.Api.Sdk.v1.DataObjects.Insurance
{
    public class DTOInsuranceProviderConfig : DTOInsuranceProviderProductConfig
    {
        public string ProviderName
        {
            get; set;
        }
    }

    public class DTOInsuranceProviderProductConfig
    {
        /// <summary>
        /// Starts all four lists empty so nested levels can be filled without null checks;
        /// ProductName and Disclosure stay null.
        /// </summary>
        public DTOInsuranceProviderProductConfig()
        {
            Products = new List<DTOInsuranceProviderProductConfig>();
            ProductIntros = new List<string>();
            Descriptions = new List<string>();
            AdditionalDescriptions = new List<string>();
        }

        public string ProductName
        {
            get; set;
        }

        public List<string> ProductIntros
        {
            get; set;
        }
        public List<string> Descriptions
        {
            get; set;
        }
        public List<string> AdditionalDescriptions
        {
            get; set;
        }

        /// <summary>
        /// A recursive list, so nothing here limits the depth.
        /// </summary>
        public List<DTOInsuranceProviderProductConfig> Products
        {
            get; set;
        }

        public string Disclosure
        {
            get; set;
        }
    }
}
