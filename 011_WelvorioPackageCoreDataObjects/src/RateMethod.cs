/*
 * Marks whether a rate is given as an amount (0) or a percent (100).
 */
using System.Runtime.Serialization;

namespace Welvorio.Package.Core.DataObjects;

[DataContract(Namespace = DataContractDataConstants.Namespace)]
public enum RateMethod
{
    [EnumMember]
    Amount = 0
    ,[EnumMember]
    Percent = 100
}
