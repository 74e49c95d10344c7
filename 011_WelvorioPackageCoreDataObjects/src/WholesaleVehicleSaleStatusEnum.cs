namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Indicates wholesale vehicle sale type of vehicle
    /// </summary>

    public enum WholesaleVehicleSaleStatusEnum
    {
        /// <summary>
        /// Bit-style values: BuyNowMakeOffer (3) equals MakeOffer (1) combined with BuyNow (2),
        /// though the enum is not marked Flags.
        /// </summary>
        None = 0,
        MakeOffer = 1,
		BuyNow = 2,
		BuyNowMakeOffer = 3
    }
}
