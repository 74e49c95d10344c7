/*
 * Bit flags that select vehicle-related data sets and combine with |. Each member is its own power
 * of two, so Expenses | ImagePrimary is 5.
 */
using System;

namespace Welvorio.Package.Core.DataObjects
{
    [Flags]
    public enum VehicleData
    {
        None = 0,
        Expenses = 1,

        ImageThumbs = 2,
        ImagePrimary = 4,

        VehicleSupplier = 8,
        VehicleSalePrice = 16,

        SaleBasics = 32,

        PurchaseOrders = 64,

        VehicleStatus = 128,

        VehicleHistory = 256,

        Activities = 512,
        // Members that the business rules (010) name.
        CurrentUserSubscription = 1024,
        DealStructure = 2048,
        Expired = 4096,
        FleetActivities = 8192,
        FullHistory = 16384,
        SaleCustomerPrimary = 32768,
        SaleInformation = 65536,
        Supplier = 131072,
        VehicleImages = 262144,
        VehiclePrimaryImage = 524288,
        VehiclePurchaseOrder = 1048576,
        /// <summary>
        /// 2097152 is 2 to the 21st. A new flag would double it, and an int holds single bits up to
        /// 2 to the 30th.
        /// </summary>
        VehicleSalesperson = 2097152

    }
}
