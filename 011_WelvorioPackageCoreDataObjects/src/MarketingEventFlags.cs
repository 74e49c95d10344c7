/*
 * Marketing event bits that combine by bitwise OR; All covers the five bits 0x1 to 0x10, value 31,
 * leaving InvoiceProcessing and the later bits 64 to 512 outside it.
 */
using System;

namespace Welvorio.Package.Core.DataObjects
{
    [Flags]
    public enum MarketingEventFlags
    {
        None = 0x0,
        OpenEmail = 0x1,
        Unsubscribe = 0x2,
        LinkClickThrough = 0x4,
        Bounced = 0x8,
        Invoiced = 0x10,
        InvoiceProcessing = 0x20,
        All = OpenEmail + Unsubscribe + LinkClickThrough + Bounced + Invoiced,
        // Members that the business rules (010) name.
        Bounce = 64,
        Click = 128,
        Open = 256,
        Unsub = 512
    }
}
