/*
 * Holds shared values: currency precision, names, fixed user, dealership and client ids, date
 * bounds, a scheme's date window, separators, address templates, signing revocation reasons,
 * one-time-code and device-remember limits, and multi-factor authentication status codes. Ints and
 * strings are const and compiled into callers, while Guid and DateTime members are static fields
 * set once on first use.
 */
namespace Welvorio.Utilities.Common.Constants
{
    using System;

    public class GeneralConstants
    {
        /// <summary>
        /// Decimal places for currency amounts. Being const, it is compiled into each caller, so a
        /// change reaches other assemblies only after they are rebuilt.
        /// </summary>
        public const int CurrencyPrecision = 2;

        public const string EventLogName = "Application";
        public const string ApplicationName = "Elbelio";
        public const string ApplicationLegalNameLong = "Elbelio Technologies Limited";
        public const string ApplicationLegalNameShort = "Elbelio Technologies Ltd";

        /// <summary>
        /// new Guid(string) also accepts the braced form used in this class, giving the same value
        /// as the bare hyphenated text.
        /// </summary>
        public static Guid ServerUserId = new Guid("{0B79AA0D-3FB8-4EC8-A7D3-9B0425E71423}");
        public static Guid SupportUserId = new Guid("{6161d4bb-e2ae-4b53-a86e-2f982090d785}");

        public static Guid ServerDealershipId = new Guid("{8254C42D-134F-472A-B6B3-B94599E0E275}");

        public static Guid ClientId_ElbelioDesktop = new Guid("6D8AF602-6F18-4449-8FDA-44B0327D54EE");
        public static Guid ClientId_ElbelioEmbedded = new Guid("A897A104-AB4F-45E5-8E94-A50218919C18");

        public static Guid Ad_ClientId_ElbelioDesktop = new Guid("CAB3275B-7BCB-4132-8DD4-03E469067B38");
        public static Guid Ad_SecurityGroupId_Support = new Guid("ddc7f07e-13c1-44ce-ba95-fbe1ac89c22f");

        public static DateTime MinimumDate = new DateTime(1900, 1, 1);
        /// <summary>
        /// Both bounds fall at midnight, so any time later on the maximum's day compares greater
        /// than MaximumDate, and the same is true of the scheme end date below.
        /// </summary>
        public static DateTime MaximumDate = new DateTime(2999, 12, 31);

        public static string Support_Contact_Phone = "0800 455 608";

        public static DateTime CleanCarSchemeV1_StartDate = new DateTime(2022, 4, 1);
        public static DateTime CleanCarSchemeV1_EndDate = new DateTime(2023, 12, 31);

        public const string EmailAddressSeparator = ",";

        public const string Url_Module_VX = "https://app.elbelio.co.nz/wholesale";
        public const string HelpTopicUrl = "https://www.elbelio.co.nz/helptopic.aspx?id={0}";
        public const string SupportToolUrl = "https://www.elbelio.co.nz/supporttool";
        /// <summary>
        /// string.Format needs five arguments here, in the order app version, database version,
        /// domain, machine, user. Passing fewer throws FormatException, and the values are inserted
        /// without URL encoding.
        /// </summary>
        public const string DownloadLinkUrl = "https://www.elbelio.co.nz/download3.aspx?appver={0}&dbver={1}&domain={2}&machine={3}&user={4}";
        public const string DemoServicesUrl = "https://www.elbelio.co.nz/demo.asmx";

        public const string RevokedReason_ReportDataChanged = "Report data changed";
        public const string RevokedReason_ReportTemplateChanged = "Report template changed";

        public const string RevokedReason_RequestExpired = "Request expired";
        public const string RevokedReason_RequestReplaced = "New request";

        public const string DealerzoneNoReply_EmailAddress = "no-reply@elbelio.co.nz";

        public const int OtpExpiryMinutes = 10;

        public const int MfaDeviceRememberRollingWindow = 14;

        public const int MfaDeviceRememberExpiryDays = 30;

        //List of MFA Status Codes
        public const Int32 MFA_MultiFactorAuthenticationRequired = 428;        
        public const Int32 MFA_MultiFactorAuthenticationFailed = 412;
        public const Int32 MFA_EmailAuthenticationRequired = 207;
        public const Int32 MFA_SetupRequired = 424;
        public const Int32 MFA_SetupConfirmationFailed = 406;
        public const Int32 MFA_MultiFactorCodeFailed = 403;
        // Members that the business rules (010) name; their values are not in the sources.
        public const string ViewOppCommand = "";
        public const string ViewVehicleCommand = "";
        public const string Inventory = "";
        public const string GroupIdVehicleActivityWarning = "00000000-0000-0000-0000-000000000000";
        // The separator that Home joins several record ids with for one search (the vehicle and sale
        // open commands); a hidden string, as 011's EncodedStrings.KeySeparator, so empty.
        public const string KeySeparator = "";
    }
}
