/*
 * Fetches address suggestions from a web service. GetAddressAutocomplete calls PutRequest, which
 * puts the API key, a JSON format flag and the trimmed query into the URL and returns the raw
 * body, or an empty string on any failure. Replies are deserialized into DTIAddress items stamped
 * with a fixed country; an empty reply becomes a single entry flagged IsError.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Web;
using Welvorio.Package.Core.DataObjects.DTI;
using Newtonsoft.Json;

namespace Welvorio.Package.Core.BusinessRules.Helpers.Addresses
{
    public class AddressHelper
    {
        private string ApiKey { get; set; }
        private string AddressUrl { get; set; }

        public AddressHelper(string addressApiKey, string addressUrl)
        {
            ApiKey = addressApiKey;
            AddressUrl = addressUrl;
        }

        public List<DTIAddress> GetAddressAutocomplete(string addressQuery)
        {
            var response = PutRequest(DTIAddressConstants.AutocompleteApiEndpoint, addressQuery);
            var addresses = new List<DTIAddress>();

            // An empty or whitespace reply, including the empty string PutRequest returns after
            // any exception, is the only failure signal, so callers get one error entry instead of
            // an exception.
            if (!string.IsNullOrWhiteSpace(response))
            {
                addresses = JsonConvert.DeserializeObject<List<DTIAddress>>(response);

                foreach (var address in addresses)
                {
                    address.Country = DTIAddressConstants.CountryName;
                }
            }
            else
            {
                addresses.Add(new DTIAddress { Street = DTIAddressConstants.ServiceUnavailableMessage, IsError = true });
            }

            return addresses;
        }

        private string PutRequest(string endpoint, string searchValue)
        {
            // Port -1 makes UriBuilder use the scheme's default port, so no explicit port appears
            // in the built URL.
            var uriBuilder = new UriBuilder(AddressUrl + endpoint)
            {
                Port = -1
            };

            // Parameters already in the endpoint's query are kept; the three set below overwrite
            // any with the same name, and ToString re-encodes them all.
            var parameters = HttpUtility.ParseQueryString(uriBuilder.Query);

            parameters[DTIAddressConstants.QueryStaticIdentifier] = ApiKey;
            parameters[DTIAddressConstants.QueryStaticFormat] = DTIAddressConstants.QueryStaticFormatJson;
            parameters[DTIAddressConstants.QueryStaticQuery] = searchValue.Trim();

            uriBuilder.Query = parameters.ToString();

            try
            {
                // Uses HttpWebRequest's default method, GET; a non-success status makes
                // GetResponse throw, and the catch turns that into an empty result.
                var request = WebRequest.CreateHttp(uriBuilder.ToString());

                using(var webResponse = (HttpWebResponse) request.GetResponse())
                {
                    using(var responseStream = webResponse.GetResponseStream())
                    {
                        using(var reader = new StreamReader(responseStream, Encoding.UTF8))
                        {
                            return reader.ReadToEnd();
                        }
                    }
                }
            }
            catch(Exception)
            {
                return string.Empty;
            }
        }
    }
}
