/*
 * Opportunity progress bits, one per stage, so any set of stages combines by OR; Assigned, Contact
 * and Qualify together make 7.
 */
using System;

namespace Welvorio.Package.Core.DataObjects
{
    [Flags]
    public enum OpportunityProgressFlags
    {
        None = 0x0,

        Assigned = 0x1,
        Contact = 0x2,
        Qualify = 0x4,

        SiteVisit = 0x8,
        TestDrive = 0x10,
        Quote = 0x20,
        Finance = 0x40,
        Sale = 0x80,
        Delivery = 0x100,
        FollowUp = 0x200
    }
}
