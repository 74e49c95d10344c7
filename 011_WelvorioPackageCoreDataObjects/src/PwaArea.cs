/*
 * Lists areas as PwaArea values; WorkstationTab has no explicit value and so is 11, one past
 * Wholesale.
 */
using System.Runtime.Serialization;
using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects;

[DataContract(Namespace = DataContractDataConstants.Namespace)]
[ServiceImplEnum]
public enum PwaArea
{
    [EnumMember]
    Wholesale = 10,
    // Members that Home (015) names.
    WorkstationTab
}
