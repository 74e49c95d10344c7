namespace Welvorio.Utilities.Common.DealerBaseService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://api.dealerbase.co.nz/", ConfigurationName="DealerBaseService.ServiceVehicleSelectsSoap")]
    public interface ServiceVehicleSelectsSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.dealerbase.co.nz/HelloWorld", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        HelloWorldResponse HelloWorld(HelloWorldRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.dealerbase.co.nz/GetVehicle", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetVehicleResponse GetVehicle(GetVehicleRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.dealerbase.co.nz/GetVehicleCollectionCount", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetVehicleCollectionCountResponse GetVehicleCollectionCount(GetVehicleCollectionCountRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.dealerbase.co.nz/GetVehicleCollection", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetVehicleCollectionResponse GetVehicleCollection(GetVehicleCollectionRequest request);
    }
}
