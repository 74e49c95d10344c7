/*
 * Adds no members to DOSalePayment; both constructors pass init to the base and then call
 * Initialize, the parameterless one with true.
 */
using System;
using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects
{
    [Serializable, DatabaseTable("")]
    public class DOSalePaymentResult : DOSalePayment
    {
        public DOSalePaymentResult()
            : this(true)
        {
        }

        public DOSalePaymentResult(bool init)
            : base(init)
        {
            Initialize(init);
        }
    }
}
