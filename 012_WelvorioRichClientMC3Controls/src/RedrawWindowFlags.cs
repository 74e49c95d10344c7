/*
 * Lists the RDW bit flags of the Win32 RedrawWindow call, with uint as the base type. Values
 * combine with |; for example, Invalidate | Erase | AllChildren gives 0x85.
 */
using System;

namespace Welvorio.RichClient.MC3Controls
{
    /// <summary>Flags of the Win32 RedrawWindow call (RDW_*).</summary>
    [Flags]
    public enum RedrawWindowFlags : uint
    {
        Invalidate = 0x1,
        InternalPaint = 0x2,
        Erase = 0x4,
        Validate = 0x8,
        NoInternalPaint = 0x10,
        NoErase = 0x20,
        NoChildren = 0x40,
        AllChildren = 0x80,
        UpdateNow = 0x100,
        EraseNow = 0x200,
        Frame = 0x400,
        NoFrame = 0x800,
    }
}
