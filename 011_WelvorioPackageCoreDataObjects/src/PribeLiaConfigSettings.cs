/*
 * Bit flags that combine with |. Account and Product are aliases of SyncAccount and Packages, so
 * Packages | OverwritePrice is 17.
 */
using System;

namespace Welvorio.Package.Core.DataObjects
{
    [Flags]
    public enum PribeLiaConfigSettings
    {
        Packages = 1,
        Vehicles = 2,
        SyncAccount = 4,
        None = 0,
        OverwriteLimitIndication = 8,
        OverwritePrice = 16,
        Account = SyncAccount,
        Product = Packages
    }
}
