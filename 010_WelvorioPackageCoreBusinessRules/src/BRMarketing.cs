using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Mail;
using GarveRo.Core.BusinessRules;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataAccess;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataAccess;
using Welvorio.Package.Core.DataObjects;

namespace Welvorio.Package.Core.BusinessRules
{
    public partial class BRMarketing : BRBase
    {
        public BRMarketing(UserSessionContextBase userSession)
            : this(userSession, null)
        {
        }

        public BRMarketing(UserSessionContextBase userSession, IConnectionAdapter connectionAdapter)
            : base(userSession, connectionAdapter)
        {
        }

        /// <summary>
        /// Sends a plain-text server email through the server's mail host; cc and bcc are comma
        /// separated lists and may be empty.
        /// </summary>
        public static void SendEmail(string from, string cc, string bcc, string subject, string body, string[] to)
        {
            SendEmail(from, to, cc, bcc, subject, body, false);
        }

        /// <summary>
        /// Sends a server email from the no-reply address. The title and summary head the body;
        /// category and references are not part of the mail.
        /// </summary>
        public static void SendEmail(string to, string cc, string subject, string title, string summary, string body, bool isHtml, string category, string[] references)
        {
            string lineBreak = isHtml ? "<br/>" : Environment.NewLine;
            SendEmail(Welvorio.Utilities.Common.Constants.GeneralConstants.DealerzoneNoReply_EmailAddress, new[] { to }, cc, string.Empty, subject,
                title + lineBreak + summary + lineBreak + lineBreak + body, isHtml);
        }

        private static void SendEmail(string from, string[] to, string cc, string bcc, string subject, string body, bool isHtml)
        {
            using (var message = new MailMessage())
            using (var client = new SmtpClient(Server.ServerSettings.GetEmailHost()))
            {
                message.From = new MailAddress(from);
                foreach (var address in to) message.To.Add(address);
                if (!string.IsNullOrWhiteSpace(cc)) message.CC.Add(cc);
                if (!string.IsNullOrWhiteSpace(bcc)) message.Bcc.Add(bcc);
                message.Subject = subject;
                message.Body = body;
                message.IsBodyHtml = isHtml;
                client.Credentials = new NetworkCredential(Server.ServerSettings.GetEmailUsername(), Server.ServerSettings.GetEmailPassword());
                client.Send(message);
            }
        }

        /// <summary>
        /// The price of the product that a marketing task of the given plan action uses: the
        /// server email, print and SMS actions use the email, letter and SMS prices, any other
        /// action the campaign's own template type. Null when no price is listed for it.
        /// </summary>
        public static DealerzoneService.DTOMarketingPrice MapCampaignTemplateTypeToProduct(List<DealerzoneService.DTOMarketingPrice> pricing, TaskPlanAction action, DealerzoneService.DOCampaign campaign)
        {
            DealerzoneService.CampaignTemplateType templateType;
            switch (action)
            {
                case TaskPlanAction.ServerEmail: templateType = DealerzoneService.CampaignTemplateType.Email; break;
                case TaskPlanAction.ServerPrint: templateType = DealerzoneService.CampaignTemplateType.Letter; break;
                case TaskPlanAction.ServerSms: templateType = DealerzoneService.CampaignTemplateType.Sms; break;
                default: templateType = campaign.TemplateType; break;
            }
            return pricing?.FirstOrDefault(p => p.TemplateType == templateType);
        }

        /// <summary>
        /// The number that marketing SMS go to: the customer's mobile, or null without one.
        /// </summary>
        public static string GetApplicableSmsPhoneNumberFromCustomer(DOContactBase customer)
        {
            return string.IsNullOrWhiteSpace(customer?.Mobile) ? null : customer.Mobile.Trim();
        }

        /// <summary>
        /// The active export specs in the website export slots.
        /// </summary>
        public DOBaseCollection SelectVehicleWebsiteExportableExportSpecs()
        {
            var slots = new[] { Welvorio.Utilities.Common.Constants.ExternalConstants.WebsiteExport_Slot1, Welvorio.Utilities.Common.Constants.ExternalConstants.WebsiteExport_Slot2, Welvorio.Utilities.Common.Constants.ExternalConstants.WebsiteExport_Slot3 };
            var result = new DOBaseCollection();
            foreach (DOExportSpec exportSpec in new BRInterface(CurrentUserSession, CurrentConnectionAdapter).SelectExportSpecs(Guid.Empty))
            {
                if (slots.Contains(exportSpec.Id)) result.Add(exportSpec);
            }
            return result;
        }

        /// <summary>
        /// True when the vehicle is not excluded from exports and is listed on one of the website
        /// export specs.
        /// </summary>
        public bool IsVehicleWebsiteExportable(DOBaseCollection websiteExportSpecs, DOVehicle vehicle)
        {
            if (vehicle.AdminFlagsExcludeExport) return false;
            var vehicleExportSpecIds = vehicle.ExportSpecIds ?? new Guid[0];
            foreach (DOBase exportSpec in websiteExportSpecs)
            {
                if (vehicleExportSpecIds.Contains(exportSpec.Id)) return true;
            }
            return false;
        }

        /// <summary>
        /// What a marketing task generation run covers: its run time and which car checks it performs.
        /// </summary>
        public class DOMarketingConfig
        {
            public DOMarketingConfig(DateTime runTime)
            {
                RunTime = runTime;
            }

            public DateTime RunTime { get; private set; }
            public bool PerformCarChecksForLicenseExpiry { get; set; }
            public bool PerformCarChecksForWofExpiry { get; set; }
        }
    }
}
