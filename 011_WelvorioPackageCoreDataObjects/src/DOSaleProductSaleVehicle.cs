using System;

namespace Welvorio.Package.Core.DataObjects
{
    public partial class DOSaleProduct
    {
        /// <summary>
        /// The id of the sale's vehicle line for this product's vehicle; empty when the product has
        /// no sale or its vehicle is not on the sale. Not persisted.
        /// </summary>
        public Guid SaleVehicleId
        {
            get
            {
                DOSaleVehicle saleVehicle = this.Sale?.SaleVehicles.GetFirstItem<DOSaleVehicle>(o => o.VehicleId == this.VehicleId);
                return saleVehicle != null ? saleVehicle.SaleVehicleId : Guid.Empty;
            }
        }
    }
}
