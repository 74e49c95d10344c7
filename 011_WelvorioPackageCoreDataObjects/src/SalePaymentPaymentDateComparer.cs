/*
 * Orders sale payments by PaymentDate, earliest first, for sorts that take a non-generic IComparer
 * such as ArrayList.Sort.
 */
using System;
using System.Collections;

namespace Welvorio.Package.Core.DataObjects
{
    public class SalePaymentPaymentDateComparer: IComparer
    {
        #region IComparer Members

        public Int32 Compare(Object object1, Object object2)
        {
            DOSalePayment salePayment1;
            DOSalePayment salePayment2;

            salePayment1 = object1 as DOSalePayment;
            salePayment2 = object2 as DOSalePayment;

            if (salePayment1 != null && salePayment2 != null)
            {
                return (salePayment1.PaymentDate.CompareTo(salePayment2.PaymentDate));
            }

            // A null or non-DOSalePayment value on either side compares as equal to anything.
            return 0;
        }

        #endregion
    }
}
