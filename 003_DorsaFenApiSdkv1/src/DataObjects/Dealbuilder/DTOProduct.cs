/*
 * Describes a product with a raw SaleAmount and two DTODecimalFormat amounts; DTOConfigDealbuilder
 * keeps these in per-category lists.
 */
using System;
using DorsaFen.Api.Sdk.v1.DataObjects.General;

namespace DorsaFen.Api.Sdk.v1.DataObjects.Dealbuilder
{
    public class DTOProduct
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public decimal SaleAmount { get; set; }
        /// <summary>
        /// Set separately from SaleAmount; nothing here derives it.
        /// </summary>
        public DTODecimalFormat SaleAmountFormatted { get; set; }
        public DTODecimalFormat SaleAmountPerWeek { get; set; }
        public string ProductDisplayName { get; set; }
    }
}
