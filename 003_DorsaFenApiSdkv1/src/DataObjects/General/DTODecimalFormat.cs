/*
 * Wraps a decimal amount and splits it into whole dollars and two-digit cents for display.
 */
using System;

namespace DorsaFen.Api.Sdk.v1.DataObjects.General
{
    public class DTODecimalFormat
    {
        public DTODecimalFormat(decimal amount)
        {
            this.Value = amount;
        }

        public decimal Value { get; set; }

        public string ValueCents
        {
            get
            {
                // 12.345 leaves 0.345, and times 100 this truncates to 34. 12.05 gives 5, which is
                // padded to "05".
                return ((int)((Value % 1) * 100)).ToString().PadLeft(2, '0');
            }
        }

        public int ValueDollars
        {
            get
            {
                return (int)Math.Truncate(Value);
            }
        }
    }
}
