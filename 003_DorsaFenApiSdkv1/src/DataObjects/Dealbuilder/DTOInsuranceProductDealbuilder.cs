/*
 * Extends DTOInsuranceProduct with two DTODecimalFormat amounts, which split a value into whole
 * dollars and two-digit cents.
 */
using DorsaFen.Api.Sdk.v1.DataObjects.General;
using DorsaFen.Api.Sdk.v1.DataObjects.Insurance;

namespace DorsaFen.Api.Sdk.v1.DataObjects.Dealbuilder
{
    public class DTOInsuranceProductDealbuilder : DTOInsuranceProduct
    {
        public DTODecimalFormat SaleAmountFormatted { get; set; }
        public DTODecimalFormat SaleAmountPerWeek { get; set; }
    }
}
