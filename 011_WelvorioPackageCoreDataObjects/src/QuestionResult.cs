using GarveRo.Core.DataObjects;
using System.Runtime.Serialization;

namespace Welvorio.Package.Core.DataObjects;

[DataContract(Namespace = DataContractDataConstants.Namespace)]
[SimpleEnum]
public enum QuestionResult
{
    /// <summary>
    /// Members are implicit, so None is 0, Yes is 1 and No is 2. Reordering them changes these
    /// numbers.
    /// </summary>
    None
    ,Yes
    ,No,
    // Members that the business rules (010) name.
    NotDefined,
    NotSet
    // Members that the sale product qualify view (012) names.
    ,DontKnow
    ,QuestionAnswered
    ,QuestionNotAnswered
}
