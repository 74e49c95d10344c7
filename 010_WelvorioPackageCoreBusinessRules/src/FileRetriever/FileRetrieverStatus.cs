/*
 * Three outcomes for a file retrieval; Unknown is the default zero value.
 */
namespace Welvorio.Package.Core.BusinessRules.FileRetriever
{
    public enum FileRetrieverStatus
    {
        Unknown,
        Success,
        Error
    }
}
