namespace GarveRo.Core.Common.DTO;

/// <summary>
/// Names the entity carried as json by a DTORequest or DTOResult, which selects the server side
/// handler. No handler is registered yet.
/// </summary>
public enum EntityDataType
{
}
