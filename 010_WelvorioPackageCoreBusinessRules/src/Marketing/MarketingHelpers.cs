/*
 * Two marketing enums with explicit numbers. EmailTrackingType names kinds of tracking event, and
 * McMarketingUnsubscribe is a flags set of unsubscribe channels.
 */
using System;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.Export.Pdf;
using GrapeCity.ActiveReports.Export.Xml;
using Welvorio.Package.Core.BusinessRules.Marketing.DataObjects;
using Welvorio.Package.Core.DataObjects;

namespace Welvorio.Package.Core.BusinessRules.Marketing
{
    /// <summary>
    /// Values step by ten, except SmsReply at 42, which sits in the gap after SmsDelivery.
    /// </summary>
    public enum EmailTrackingType
    {
        None                         =   0,
        HiddenPixel                  =  10,
        Unsubscribe                  =  20,
        LinkClickThroughTracking     =  30,
        SmsDelivery                  =  40,
        SmsReply                     =  42,
        QrCode1                      =  50,
    }

    /// <summary>
    /// Email is 1 and Sms is 2, so All is 3, and either bit can be tested on its own.
    /// </summary>
    [Flags]
    public enum McMarketingUnsubscribe
    {
        None                         = 0,
        Email                        = 1,
        Sms                          = 2,
        All                         = Email | Sms
    }
}
