using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Reflection;
using System.Threading;
using System.Xml;
using GarveRo.Core.BusinessRules;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataAccess;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessRules.Marketing;
using Welvorio.Package.Core.BusinessRules.Marketing.DataObjects;
using Welvorio.Package.Core.DataAccess;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.Common.Constants;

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
            using (var client = Marketing.Implementation.MarketingTemplateSms.GetSmtpClient())
            {
                message.From = new MailAddress(from);
                foreach (var address in to) message.To.Add(address);
                if (!string.IsNullOrWhiteSpace(cc)) message.CC.Add(cc);
                if (!string.IsNullOrWhiteSpace(bcc)) message.Bcc.Add(bcc);
                message.Subject = subject;
                message.Body = body;
                message.IsBodyHtml = isHtml;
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

        private DAWorkflow _da;
        private DAWorkflow DA
        {
            get
            {
                if (_da == null)
                {
                    _da = new DAWorkflow(CurrentUserSession, CurrentConnectionAdapter, new BREnvironment(CurrentUserSession, CurrentConnectionAdapter).SelectConfigGeneral().BaseTimeZoneInfo);
                }
                return _da;
            }
        }

        // The latest live sale that sold the vehicle (SaleVehicleType 0), whose customer a vehicle
        // expiry campaign writes to.
        private const string FilterSaleOfVehicle = "RecordType = 0 and SaleStatusEnum != 2 and SaleId in (select sv.SaleId from SaleVehicle sv where sv.VehicleId = {0} and sv.SaleVehicleType = 0) order by SaleDate desc";

        /// <summary>
        /// Runs one due marketing task: merges the campaign template of the task's type with the
        /// task's data, sends it, adds the outcome to results and saves the task. A task without a
        /// campaign or template throws, and the caller reports it.
        /// </summary>
        public void RunTask(DOTask task, List<DealerzoneService.DOCampaign> campaigns, List<DOMarketingCorrespondenceResultLight> results,
            List<DealerzoneService.DOAzureBlobResource> resources, CancellationToken cancellationToken, DealerzoneService.DTOAccountSettings settings)
        {
            var taskType = (TaskType)task.TaskType.Member;
            var campaign = campaigns.FirstOrDefault(c => c.CampaignId == task.CampaignId);
            if (campaign == null)
                throw new Exception(string.Format("Campaign {0} of task {1} could not be found", task.CampaignId, task.TaskId));
            if (taskType == TaskType.MarketingSendSms && settings != null && !settings.CanSendApiSms)
                throw new Exception(string.Format("The account cannot send SMS for task {0}", task.TaskId));

            var template = MarketingTemplateFactory.Factory.GetMarketingTaskItemTemplate(taskType, this);
            if (template == null)
                throw new Exception(string.Format("No marketing template handles task {0} of type {1}", task.TaskId, task.TaskTypeCaption));

            var output = template.PerformTemplateMerge(task, campaign, BuildTaskDocument(task, campaign, template, resources));

            var workflow = new BRWorkflow(CurrentUserSession, CurrentConnectionAdapter);
            // The SMS template sends only while the stored task is Executing; the letter template
            // files its document while the task is still Scheduled.
            if (taskType == TaskType.MarketingSendSms)
                SetTaskStatus(workflow, task, TaskStatus.Executing);
            var result = template.PerformCorrespondence(task, campaign, output, cancellationToken);

            results.Add(new DOMarketingCorrespondenceResultLight
            {
                Success = result.Success,
                Url = result.Url,
                TaskId = task.TaskId,
                TaskCaption = task.Caption,
                TaskType = taskType
            });

            if (result.DisableTaskSave)
                return;

            if (!string.IsNullOrWhiteSpace(result.Message))
                task.Description = task.Description + result.Message;
            if (result.Success)
            {
                task.OutgoingMessageContent = Newtonsoft.Json.JsonConvert.SerializeObject(result.OutputMessage);
                SetTaskStatus(workflow, task, TaskStatus.Completed);
            }
            else if (result.RetryFailedTask)
            {
                // Back to Scheduled so the next run tries it again.
                SetTaskStatus(workflow, task, TaskStatus.Scheduled);
            }
            else
            {
                // A failed send becomes a marketing error task, which the due and duplicate
                // checks leave out.
                task.TaskType = new BREnvironment(CurrentUserSession, CurrentConnectionAdapter).SelectLookupInternal(LookupInternalCollection.TaskType, (int)TaskType.MarketingError);
                task.TaskTypeId = task.TaskType.LookupInternalId;
                SetTaskStatus(workflow, task, TaskStatus.Completed);
            }
        }

        private void SetTaskStatus(BRWorkflow workflow, DOTask task, TaskStatus taskStatus)
        {
            task.TaskStatus = new BREnvironment(CurrentUserSession, CurrentConnectionAdapter).SelectLookupInternal(LookupInternalCollection.TaskStatus, (int)taskStatus);
            task.TaskStatusId = task.TaskStatus.LookupInternalId;
            workflow.SaveTask(null, task);
        }

        /// <summary>
        /// The merge data of a task: its customer, vehicle, sale, activity and sale product (each
        /// an element of its simple properties), the campaign's callback link and the marketing
        /// resources by reference.
        /// </summary>
        private XmlDocument BuildTaskDocument(DOTask task, DealerzoneService.DOCampaign campaign, IMarketingTemplateType template, List<DealerzoneService.DOAzureBlobResource> resources)
        {
            var doc = new XmlDocument();
            var root = doc.AppendChild(doc.CreateElement("Task"));
            AppendObject(doc, root, "Task", task);
            AppendObject(doc, root, "Customer", task.Customer1);
            AppendObject(doc, root, "Vehicle", task.Vehicle1);
            AppendObject(doc, root, "Sale", task.Sale1);
            AppendObject(doc, root, "Activity", task.OpportActivity1);
            AppendObject(doc, root, "SaleProduct", task.SaleProduct1);
            AppendValue(doc, root, "CallbackLink", task.Customer1 != null ? template.BuildCallbackLink(task, campaign) : string.Empty);
            var resourcesNode = root.AppendChild(doc.CreateElement("Resources"));
            foreach (var resource in resources ?? new List<DealerzoneService.DOAzureBlobResource>())
            {
                var resourceNode = (XmlElement)AppendValue(doc, resourcesNode, "Resource", resource.Uri?.ToString());
                resourceNode.SetAttribute("Reference", resource.Meta_ResourceReference ?? string.Empty);
            }
            return doc;
        }

        private static void AppendObject(XmlDocument doc, XmlNode parent, string name, object item)
        {
            if (item == null) return;
            var node = parent.AppendChild(doc.CreateElement(name));
            foreach (var property in item.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                var type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                if (!property.CanRead || property.GetIndexParameters().Length > 0 ||
                    !(type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal) || type == typeof(DateTime) || type == typeof(Guid)))
                    continue;
                object value;
                try { value = property.GetValue(item, null); }
                catch (TargetInvocationException) { continue; }
                AppendValue(doc, node, property.Name, value is DateTime date ? date.ToString("s") : Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        private static XmlNode AppendValue(XmlDocument doc, XmlNode parent, string name, string value)
        {
            var node = parent.AppendChild(doc.CreateElement(name));
            node.InnerText = value ?? string.Empty;
            return node;
        }

        /// <summary>
        /// Schedules the marketing tasks of the send day for every campaign whose list is based on a
        /// sale date, a vehicle licence or WOF/COF expiry or a customer birthday: one task per
        /// sale, vehicle or customer whose date falls on the campaign's offset from the send day,
        /// unless the campaign already holds a task for it. Vehicle expiry dates are first checked
        /// with a car check when the config asks for it. Returns a line per campaign that failed.
        /// </summary>
        public string GenerateMarketingTasks(DOMarketingConfig config, CancellationToken cancellationToken)
        {
            var response = string.Empty;
            var dealerzone = new BRDealerzone(CurrentUserSession, CurrentConnectionAdapter);
            var trade = new BRTrade(CurrentUserSession, CurrentConnectionAdapter);
            var dealerships = new BRCompany(CurrentUserSession, CurrentConnectionAdapter).SelectDealerships(Guid.Empty, false).Cast<DOCompany>().ToList();
            // The run time is an evening (see BRServer.BuildMarketingGenerateTasksConfig); its
            // tasks go out the day after it.
            var sendDay = config.RunTime.Date.AddDays(1);

            foreach (var campaign in dealerzone.GetCampaigns())
            {
                if (cancellationToken.IsCancellationRequested) break;
                try
                {
                    var dealership = dealerships.FirstOrDefault(d => string.Equals(d.Reference, campaign.DealershipShortCode, StringComparison.InvariantCultureIgnoreCase));
                    if (dealership == null) continue;

                    var from = GetCampaignReferenceDate(campaign, sendDay);
                    var to = from.AddDays(1);
                    switch (campaign.ListDateType)
                    {
                        case DealerzoneService.CampaignListDateType.SaleSaleDate:
                        case DealerzoneService.CampaignListDateType.SaleDeliveryDate:
                            var filter = campaign.ListDateType == DealerzoneService.CampaignListDateType.SaleSaleDate ? DOSale.FilterSaleDateBetween : DOSale.FilterDeliveryDateBetween;
                            foreach (DOSale sale in DA.SelectWhere(typeof(DOSale), filter, from, to.AddSeconds(-1), dealership.Id, GeneralConstants.MinimumDate))
                            {
                                var fullSale = trade.SelectSale(sale.SaleId, true);
                                CreateMarketingTask(campaign, sendDay, fullSale.PrimaryCustomer, fullSale.PrimarySaleVehicle, fullSale);
                            }
                            break;
                        case DealerzoneService.CampaignListDateType.VehicleRegExpiryDate:
                        case DealerzoneService.CampaignListDateType.VehicleCOFExpiryDate:
                            var licence = campaign.ListDateType == DealerzoneService.CampaignListDateType.VehicleRegExpiryDate;
                            foreach (DOVehicle vehicle in DA.SelectWhere(typeof(DOVehicle), licence ? DOVehicle.FilterLicenseExpiry : DOVehicle.FilterWofCofExpiry, from, to, dealership.Id, GeneralConstants.MinimumDate))
                            {
                                if (licence ? config.PerformCarChecksForLicenseExpiry : config.PerformCarChecksForWofExpiry)
                                {
                                    // A car check that gives another expiry date moves the vehicle
                                    // out of this run.
                                    var check = dealerzone.GenerateMarketingVehicleCheck(vehicle.RegNo);
                                    var checkedDate = licence ? check.RegExpiryDate : check.COFExpiryDate;
                                    if (checkedDate > GeneralConstants.MinimumDate && (checkedDate < from || checkedDate >= to)) continue;
                                }
                                var sale = DA.SelectWhere(typeof(DOSale), FilterSaleOfVehicle, vehicle.VehicleId).Cast<DOSale>().FirstOrDefault();
                                if (sale == null) continue;
                                var fullSale = trade.SelectSale(sale.SaleId, true);
                                CreateMarketingTask(campaign, sendDay, fullSale.PrimaryCustomer, vehicle, fullSale);
                            }
                            break;
                        case DealerzoneService.CampaignListDateType.CustomerBirthday:
                            // Customers whose birthday is the send day; contacts belong to no
                            // dealership, so the list is not narrowed to the campaign's.
                            foreach (DOContactBase customer in DA.SelectWhere(typeof(DOContact), DOContactBase.FilterCustomerBirthdays, sendDay, 1, GeneralConstants.MinimumDate))
                            {
                                CreateMarketingTask(campaign, sendDay, customer, null, null);
                            }
                            break;
                    }
                }
                catch (Exception ex)
                {
                    response += string.Format("Campaign {0} ({1}) could not generate its tasks: {2}", campaign.CampaignId, campaign.Name, ex.Message) + Environment.NewLine;
                }
            }
            return response;
        }

        /// <summary>
        /// The list date that a campaign writes about on the send day: On is the send day itself,
        /// Before a date the given period after it (the event is still ahead), After a date the
        /// period before it.
        /// </summary>
        private static DateTime GetCampaignReferenceDate(DealerzoneService.DOCampaign campaign, DateTime sendDay)
        {
            int sign = campaign.TimePrepType == DealerzoneService.TimePrepositionType.Before ? 1 : campaign.TimePrepType == DealerzoneService.TimePrepositionType.After ? -1 : 0;
            int amount = sign * campaign.TimePeriodAmount;
            switch (campaign.TimePeriodType)
            {
                case DealerzoneService.CampaignTimePeriodType.Day: return sendDay.AddDays(amount);
                case DealerzoneService.CampaignTimePeriodType.Week: return sendDay.AddDays(7 * amount);
                case DealerzoneService.CampaignTimePeriodType.Month: return sendDay.AddMonths(amount);
                case DealerzoneService.CampaignTimePeriodType.Year: return sendDay.AddYears(amount);
                default: return sendDay;
            }
        }

        private void CreateMarketingTask(DealerzoneService.DOCampaign campaign, DateTime sendDay, DOContactBase customer, DOVehicle vehicle, DOSale sale)
        {
            if (customer == null) return;
            TaskType taskType;
            TimeSpan startTime;
            switch (campaign.TemplateType)
            {
                case DealerzoneService.CampaignTemplateType.Letter: taskType = TaskType.MarketingPrintLetter; startTime = campaign.TaskStartTimeLetter; break;
                case DealerzoneService.CampaignTemplateType.Sms: taskType = TaskType.MarketingSendSms; startTime = campaign.TaskStartTimeSms; break;
                // Email campaigns get no task: no marketing template sends email.
                default: return;
            }
            var startDate = sendDay.Add(startTime);
            var vehicleId = vehicle?.Id ?? Guid.Empty;
            var saleId = sale?.Id ?? Guid.Empty;
            // The campaign's exclusion period (days) before the start counts as already written to.
            var existing = DA.SelectWhere(typeof(DOTask), DOTask.MarketingTaskExists, campaign.CampaignId, vehicleId, customer.Id, saleId,
                Guid.Empty, Guid.Empty, Guid.Empty, startDate.AddDays(-Math.Max(campaign.DuplicateExclusionPeriod, 1)), Guid.Empty, Guid.Empty);
            if (existing.Count > 0) return;

            var workflow = new BRWorkflow(CurrentUserSession, CurrentConnectionAdapter);
            var task = workflow.CreateTask(taskType, TaskStatus.Scheduled, TaskPriority.Medium);
            task.Name = campaign.Name;
            task.StartDate = startDate;
            task.CampaignId = campaign.CampaignId;
            task.Customer1 = customer;
            if (vehicle != null) task.Vehicle1 = vehicle;
            if (sale != null) task.Sale1 = sale;
            task.AssigneeId = GeneralConstants.ServerUserId;
            workflow.SaveTask(null, task);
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
