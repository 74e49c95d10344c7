#pragma warning disable 1591

namespace Welvorio.Package.Core.BusinessRules.FuelSaverSoap {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.dotnous.co.nz/ws", ConfigurationName="FuelSaverSoap.motfuelSoap")]
    public interface motfuelSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dotnous.co.nz/ws/V3", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet V3(string login, string plate, string plate2, string vin, string modelcode, string modelvariant, string chassisnumber, string listingid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dotnous.co.nz/ws/V3", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> V3Async(string login, string plate, string plate2, string vin, string modelcode, string modelvariant, string chassisnumber, string listingid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dotnous.co.nz/ws/V3CCD", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet V3CCD(string login, string plate, string plate2, string vin, string modelcode, string modelvariant, string chassisnumber, string listingid, string CCDpriceEligible);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.dotnous.co.nz/ws/V3CCD", ReplyAction="*")]
        System.Threading.Tasks.Task<System.Data.DataSet> V3CCDAsync(string login, string plate, string plate2, string vin, string modelcode, string modelvariant, string chassisnumber, string listingid, string CCDpriceEligible);
    }
}

#pragma warning restore 1591
