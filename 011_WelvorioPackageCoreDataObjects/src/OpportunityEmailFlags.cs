/*
 * Opportunity email bits; EmailSent and RequestAppointment combine as 3.
 */
using System;

namespace Welvorio.Package.Core.DataObjects
{
    [Flags]
    public enum OpportunityEmailFlags
    {
        None = 0x0,
        EmailSent = 0x1,
        RequestAppointment = 0x2
    }
}
