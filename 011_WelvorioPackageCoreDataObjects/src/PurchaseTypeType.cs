namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Member values of the vehicle purchase type lookup (LookupInternalCollection.VehiclePurchaseType)
    /// that the vehicle tab (012 TabVehicles) tests for the on-behalf-of menu.
    /// </summary>
    public enum PurchaseTypeType
    {
        OnBehalfOf_WholesaleSold = 10,
        OnBehalfOf_RetailSold = 20
    }
}
