/*
 * Payment methods numbered by tens from 10 to 120. No member is 0, so default(TransactionMethod)
 * names no method.
 */
namespace Welvorio.Package.Core.DataObjects
{
    public enum TransactionMethod
    {
        DirectCredit = 10,
        Cheque = 20,
        Cash = 30,
        FinanceCompany = 40,
        CreditCard = 50,
        EFTPOS = 60,
        OnlineBanking = 70,
        PayPal = 80,
        Alipay = 90,
        PayClip = 100,
        BillPayment = 110,
        FetchPayment = 120,
    }
}
