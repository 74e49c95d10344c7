/*
 * Holds five decimal reconditioning cost amounts by category; nothing here sums or checks them, so
 * negative values are kept.
 */
namespace Welvorio.Package.Core.DataObjects.DTI
{
    public class DTIReconditioningCostItems
    {
        public decimal PaintAndPanel { get; set; }

        public decimal Grooming { get; set; }

        public decimal Mechanical { get; set; }

        public decimal Electrical { get; set; }

        public decimal Other { get; set; }
    }
}
