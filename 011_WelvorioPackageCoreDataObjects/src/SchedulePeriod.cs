/*
 * Names how often a schedule runs, Daily (1000) or Weekly (1010), with None at 0 and Undefined at
 * 1020.
 */
using System.Runtime.Serialization;

namespace Welvorio.Package.Core.DataObjects;

[DataContract(Namespace = DataContractDataConstants.Namespace)]
public enum SchedulePeriod
{
    [EnumMember]
    None = 0
    ,[EnumMember]
    Daily = 1_000
    ,[EnumMember]
    Weekly = 1_010,
    // Members that the administration views (012) name.
    [EnumMember]
    Undefined = 1_020
}
