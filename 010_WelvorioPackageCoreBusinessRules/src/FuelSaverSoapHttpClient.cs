/*
 * Calls a remote fuel-label SOAP service and returns its answer as a DataSet. The constructor
 * takes the endpoint from server settings under the FuelSaverAddress name, with a built-in default
 * address. fuel_label sends its seven string arguments as a wrapped document-literal request.
 */
using System.Data;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace Welvorio.Package.Core.BusinessRules
{
    [WebServiceBindingAttribute(Name = "motfuelSoap", Namespace = "http://www.dotnous.co.nz/ws")]
    public class FuelSaverSoapHttpClient : SoapHttpClientProtocol
    {
        public FuelSaverSoapHttpClient()
        {
            this.Url = Server.ServerSettings.GetServiceAddress("FuelSaverAddress", "http://ws.fuelsaver.stuff.co.nz/");
        }

        [SoapDocumentMethodAttribute("http://www.dotnous.co.nz/ws/fuel_label", RequestNamespace = "http://www.dotnous.co.nz/ws", ResponseNamespace = "http://www.dotnous.co.nz/ws", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet fuel_label(string login, string plate, string plate2, string vin, string modelcode, string modelvariant, string chassisnumber)
        {
            // The method name passed to Invoke must match the SOAP method, and the first element
            // of the response is cast to DataSet.
            object[] results = this.Invoke(nameof(fuel_label), new object[] {
                login,
                plate,
                plate2,
                vin,
                modelcode,
                modelvariant,
                chassisnumber
            });
            return (DataSet)results[0];
        }
    }
}
