/*
 * Names a relation as Spouse (1) or Employer (2); no member holds zero.
 */
using System.Runtime.Serialization;

namespace Welvorio.Package.Core.DataObjects;

[DataContract(Namespace = DataContractDataConstants.Namespace)]
public enum RelationType
{
    [EnumMember]
    Spouse = 1
    ,[EnumMember]
    Employer = 2
}
