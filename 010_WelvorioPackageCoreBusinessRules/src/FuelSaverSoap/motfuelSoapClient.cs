namespace Welvorio.Package.Core.BusinessRules.FuelSaverSoap
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class motfuelSoapClient : System.ServiceModel.ClientBase<motfuelSoap>, motfuelSoap {
        
        public motfuelSoapClient() {
        }
        
        public motfuelSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public motfuelSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public motfuelSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public motfuelSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public System.Data.DataSet V3(string login, string plate, string plate2, string vin, string modelcode, string modelvariant, string chassisnumber, string listingid) {
            return base.Channel.V3(login, plate, plate2, vin, modelcode, modelvariant, chassisnumber, listingid);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> V3Async(string login, string plate, string plate2, string vin, string modelcode, string modelvariant, string chassisnumber, string listingid) {
            return base.Channel.V3Async(login, plate, plate2, vin, modelcode, modelvariant, chassisnumber, listingid);
        }
        
        public System.Data.DataSet V3CCD(string login, string plate, string plate2, string vin, string modelcode, string modelvariant, string chassisnumber, string listingid, string CCDpriceEligible) {
            return base.Channel.V3CCD(login, plate, plate2, vin, modelcode, modelvariant, chassisnumber, listingid, CCDpriceEligible);
        }
        
        public System.Threading.Tasks.Task<System.Data.DataSet> V3CCDAsync(string login, string plate, string plate2, string vin, string modelcode, string modelvariant, string chassisnumber, string listingid, string CCDpriceEligible) {
            return base.Channel.V3CCDAsync(login, plate, plate2, vin, modelcode, modelvariant, chassisnumber, listingid, CCDpriceEligible);
        }
    }
}
