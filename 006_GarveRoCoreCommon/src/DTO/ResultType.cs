namespace GarveRo.Core.Common.DTO;

/// <summary>
/// Outcome of a DTORequest, returned in DTOResult.ResultStatusType.
/// </summary>
public enum ResultType
{
}
