namespace Welvorio.Package.Core.BusinessRules.DealerzoneService {
    using System.Diagnostics;
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DOCampaignProgram", Namespace="http://schemas.datacontract.org/2004/07/DealerNetwork.DataObjects.Campaign", IsReference=true)]
    public class DOCampaignProgram : DOBase {
    }
}
