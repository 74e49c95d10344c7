/*
 * Push notification state bits; both set together give the value 3.
 */
using System;

namespace Welvorio.Package.Core.DataObjects
{
    [Flags]
    public enum NotificationDisplayFlag
    {
        None = 0,
        PushProcessing = 0x1,
        PushProcessed = 0x2,
    }
}
