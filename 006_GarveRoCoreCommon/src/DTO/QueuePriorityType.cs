namespace GarveRo.Core.Common.DTO;

/// <summary>
/// The priority queue a general queue item is put on.
/// </summary>
public enum QueuePriorityType
{
    Normal,
}
