using GarveRo.Core.DataObjects;
using System.Runtime.Serialization;

namespace Welvorio.Package.Core.DataObjects;

[DataContract(Namespace = DataContractDataConstants.Namespace)]
[ServiceImplEnum]
[SimpleEnum]
public enum RemovedVehicleAction
{
    /// <summary>
    /// DeleteVehicle is 0, so an unset action deletes the vehicle rather than retaining it.
    /// </summary>
    [EnumMember]
    DeleteVehicle = 0
    ,[EnumMember]
    RetainVehicle = 1,
    // Members that the business rules (010) name.
    Void,
    // Members that the sale forms (015 Sale) name.
    VehicleDelete = DeleteVehicle,
    TradeInReturn = RetainVehicle
}
