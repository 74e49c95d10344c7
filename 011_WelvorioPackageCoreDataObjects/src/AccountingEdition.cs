/*
 * Accounting edition codes: None 0, HasAccounting 1, DealerRun 2.
 */
namespace Welvorio.Package.Core.DataObjects
{
    public enum AccountingEdition
    {
        None = 0,
        HasAccounting,
        DealerRun
    }
}
