/*
 * Delegate shape for a callback taking progress metadata and a progress event handler.
 */
using GarveRo.Core.DataObjects;
using Welvorio.Utilities.Common.Events;

namespace Welvorio.Package.Core.DataObjects
{
    public delegate void ProcessMonitorDelegate(DOProgressMetaData progressMetaData, ProgressEventHandler progressEventHandler);
}
