/*
 * Runs the server's scheduled background work and single queue messages: short, long and daily job
 * batches, marketing and telvarex task runs, document-signature follow-up, vehicle-wanted
 * matching, and clean-up of export and vehicle image blobs. Each batch method calls a fixed
 * sequence of step methods. Each step catches its own exceptions and returns error text, so the
 * batch joins those strings into one report and a failing step does not stop the later ones. All
 * steps work through lazily built business-rule and data-access helpers that share the base
 * class's session and connection adapter. The constructor may replace that session with a server
 * identity, and each helper is built with whatever session is current at its first use.
 */
using GarveRo.Core.BusinessRules;
using System;
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using System.Linq;
using System.Threading;
using System.Collections.Generic;
using System.Diagnostics;
using System.ServiceModel;

using GarveRo.Core.DataAccess;
using GarveRo.Core.DataObjects;
using GarveRo.Core.Common.Session;
using GarveRo.Core.Common.DTO;

using Welvorio.Package.Core.DataAccess;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.DataObjects.DTI;

using Welvorio.Package.Core.BusinessRules.QueueProcessors;
using Welvorio.Package.Core.BusinessRules.QueueProcessors.Implementation;

using Welvorio.Utilities.Common;
using Welvorio.Utilities.Common.Constants;
using Welvorio.Utilities.Common.Extensions;
using Welvorio.Utilities.Common.Cryptography;
using Welvorio.Package.Core.BusinessRules.Marketing.DataObjects;

using Microsoft.WindowsAzure.Storage.Blob;

using DealerzoneService = Welvorio.Package.Core.BusinessRules.DealerzoneService;
using System.Collections;
using System.Collections.ObjectModel;
using System.Windows;
using Welvorio.Package.Core.BusinessRules.Server;


namespace Welvorio.Package.Core.BusinessRules
{
    /// <summary>
    /// Every helper property below copies CacheMode and OperatingMode from this instance when it
    /// first builds its helper; helpers that already exist are not rebuilt or reassigned if those
    /// modes change later.
    /// </summary>
    public class BRServer : BRBase
    {
        /// <summary>
        /// Procedure name passed to ExecuteProcedure by DoServerJobsDatabaseMaintenance during the
        /// daily batch.
        /// </summary>
        private const string ServerDailyMaintenanceProcedure = "PLACEHOLDER_DAILY_MAINTENANCE_PROCEDURE";

        #region Constructors

        /// <summary>
        /// Chains to the two-argument constructor with a null connection adapter, so the
        /// server-session rewrite there applies to this form too.
        /// </summary>
        public BRServer(UserSessionContextBase userSession) :
            this(userSession, null)
        {
        }

        /// <summary>
        /// Passes the session and adapter to BRBase first; the body then acts only for
        /// server-interface sessions, rewriting the session and creating a server DZ account when
        /// one is missing.
        /// </summary>
        public BRServer(UserSessionContextBase userSession,
            IConnectionAdapter connectionAdapter) : base(userSession,
            connectionAdapter)
        {
            // Any other interface keeps the caller's session unchanged and skips the DZ account
            // step entirely.
            if (userSession != null && userSession.UserInterface == UserInterface.Server)
            {
                // Keeps the caller's encryption key and connection string but replaces the owner
                // with the server user and server dealership ids, so the rest of the work runs
                // under the server identity.
                base.CurrentUserSession = new UserSessionContextBase(GeneralConstants.ServerUserId,
                    GeneralConstants.ServerDealershipId, base.CurrentUserSession.EncryptionKey,
                    base.CurrentUserSession.ConnectionString, UserInterface.Server);

                // This is the first access to CurrentBRCompany, so the company helper is built
                // here with the session just set; its lazy getter does not rebuild it when the
                // session is replaced again below.
                var serverUser = this.CurrentBRCompany.SelectUser(base.CurrentUserSession.OwnerId);
                // When the server user is filed under another parent, the session is rebuilt with
                // that ParentId in the dealership position, while the user id, encryption key and
                // connection string stay the same.
                if (serverUser.ParentId != GeneralConstants.ServerDealershipId)
                {
                    base.CurrentUserSession = new UserSessionContextBase(GeneralConstants.ServerUserId, serverUser.ParentId,
                    base.CurrentUserSession.EncryptionKey, base.CurrentUserSession.ConnectionString, UserInterface.Server);
                }


                // Any exception inside this block, from the spec lookup through to the save, is
                // swallowed, so construction finishes without the account rather than failing.
                try // to make sure the server dz account exists
                {
                    var dtoInterface = this.CurrentBRInterface.SelectExtensionSpec(ExtenSpecKey.DatafeedVehiclelistingsService_v_3_0);

                    // Only a vehicle listings spec with a non-empty account key leads to the
                    // account check; otherwise nothing is created.
                    if (dtoInterface.VehListParamAccountKey != Guid.Empty)
                    {
                        // Reads the server user again to get its stored DZ username and password.
                        var serverUserContact = this.CurrentBRCompany.SelectUser(base.CurrentUserSession.OwnerId);

                        // Either a blank username or a blank password is enough to create a new
                        // account; a user that already has both is left untouched.
                        if (serverUserContact.DZUsername.Length == 0 || serverUserContact.DZPassword.Length == 0) // Need to create a user
                        {
                            var serverDZUser = this.CurrentBRDealerzone.CreateUser(true);

                            serverDZUser.FirstName = GeneralMessages.ServerUserFirstName;
                            serverDZUser.LastName = GeneralMessages.ServerUserLastName;
                            // The address format receives the first eight characters of a new
                            // GUID, so each created account gets a different address.
                            serverDZUser.EmailAddress = string.Format(GeneralMessages.ServerUserEmailAddress,
                                Guid.NewGuid().ToString().Substring(0, 8));
                            // The password comes from a second, separate GUID and is copied into
                            // ConfirmPassword so both fields match when the user is saved.
                            serverDZUser.Password = Guid.NewGuid().ToString().Substring(0, 8);
                            serverDZUser.ConfirmPassword = serverDZUser.Password;

                            this.CurrentBRDealerzone.SaveUser(serverDZUser);
                        }
                    }
                }
                catch
                {
                }
            }

        }

        #endregion

        #region Properties

        #region Business Rule Properties

        /// <summary>
        /// Building DAServer needs the base time zone from the general configuration, so its first
        /// access also builds CurrentBREnvironment and reads that configuration.
        /// </summary>
        protected DAServer CurrentDAServer
        {
            get
            {
                if (this.daServer == null)
                {
                    this.daServer = new DAServer(base.CurrentUserSession,
                        base.CurrentConnectionAdapter, CurrentBREnvironment.SelectConfigGeneral().BaseTimeZoneInfo);
                }
                return this.daServer;
            }
        }

        /// <summary>
        /// Each helper property follows the same rule: build on first access with the current
        /// session and connection adapter, copy CacheMode and OperatingMode, then return the cached
        /// instance on every later call.
        /// </summary>
        protected BREnvironment CurrentBREnvironment
        {
            get
            {
                if (this.brEnvironment == null)
                {
                    this.brEnvironment = new BREnvironment(base.CurrentUserSession,
                        base.CurrentConnectionAdapter);
                    this.brEnvironment.CacheMode = base.CacheMode;
                    this.brEnvironment.OperatingMode = base.OperatingMode;
                }
                return this.brEnvironment;
            }
        }

        protected BRCompany CurrentBRCompany
        {
            get
            {
                if (this.brCompany == null)
                {
                    this.brCompany = new BRCompany(base.CurrentUserSession,
                        base.CurrentConnectionAdapter);
                    this.brCompany.CacheMode = base.CacheMode;
                    this.brCompany.OperatingMode = base.OperatingMode;
                }
                return this.brCompany;
            }
        }

        protected BRVehicle CurrentBRVehicle
        {
            get
            {
                if (this.brVehicle == null)
                {
                    this.brVehicle = new BRVehicle(base.CurrentUserSession,
                        base.CurrentConnectionAdapter);
                    this.brVehicle.CacheMode = base.CacheMode;
                    this.brVehicle.OperatingMode = base.OperatingMode;
                }
                return this.brVehicle;
            }
        }

        protected BRReportContext CurrentBRReportContext
        {
            get
            {
                if (this.brReportContext == null)
                {
                    this.brReportContext = new BRReportContext(base.CurrentUserSession,
                        base.CurrentConnectionAdapter);
                    this.brReportContext.CacheMode = base.CacheMode;
                    this.brReportContext.OperatingMode = base.OperatingMode;
                }
                return this.brReportContext;
            }
        }

        protected BRTrade CurrentBRTrade
        {
            get
            {
                if (this.brTrade == null)
                {
                    this.brTrade = new BRTrade(base.CurrentUserSession,
                        base.CurrentConnectionAdapter);
                    this.brTrade.CacheMode = base.CacheMode;
                    this.brTrade.OperatingMode = base.OperatingMode;
                }
                return this.brTrade;
            }
        }

        protected BRInterface CurrentBRInterface
        {
            get
            {
                if (this.brInterface == null)
                {
                    this.brInterface = new BRInterface(base.CurrentUserSession,
                        base.CurrentConnectionAdapter);
                    this.brInterface.CacheMode = base.CacheMode;
                    this.brInterface.OperatingMode = base.OperatingMode;
                }
                return this.brInterface;
            }
        }

        protected BRLicensing CurrentBRLicensing
        {
            get
            {
                if (this.brLicensing == null)
                {
                    this.brLicensing = new BRLicensing(base.CurrentUserSession,
                        base.CurrentConnectionAdapter);
                    this.brLicensing.CacheMode = base.CacheMode;
                    this.brLicensing.OperatingMode = base.OperatingMode;
                }
                return this.brLicensing;
            }
        }

        protected BRWorkflow CurrentBRWorkflow
        {
            get
            {
                if (this.brWorkflow == null)
                {
                    this.brWorkflow = new BRWorkflow(base.CurrentUserSession,
                        base.CurrentConnectionAdapter);
                    this.brWorkflow.CacheMode = base.CacheMode;
                    this.brWorkflow.OperatingMode = base.OperatingMode;
                }
                return this.brWorkflow;
            }
        }

        protected BRDealerzone CurrentBRDealerzone
        {
            get
            {
                if (this.brDealerzone == null)
                {
                    this.brDealerzone = new BRDealerzone(base.CurrentUserSession,
                        base.CurrentConnectionAdapter);
                    this.brDealerzone.CacheMode = base.CacheMode;
                    this.brDealerzone.OperatingMode = base.OperatingMode;
                }
                return this.brDealerzone;
            }
        }

        private BRTelvaRex CurrentBRTelvaRex
        {
            get
            {
                if (this.brTelvaRex == null)
                {
                    this.brTelvaRex = new BRTelvaRex(base.CurrentUserSession,
                        base.CurrentConnectionAdapter);
                    this.brTelvaRex.CacheMode = base.CacheMode;
                    this.brTelvaRex.OperatingMode = base.OperatingMode;
                }
                return this.brTelvaRex;
            }
        }

        private BRScriptContext CurrentBRScriptContext
        {
            get
            {
                if (this.brScriptContext == null)
                {
                    this.brScriptContext = new BRScriptContext(base.CurrentUserSession,
                        base.CurrentConnectionAdapter);
                    this.brScriptContext.CacheMode = base.CacheMode;
                    this.brScriptContext.OperatingMode = base.OperatingMode;
                }
                return this.brScriptContext;
            }
        }

        private BRStats CurrentBRStats
        {
            get
            {
                if (this.brStats == null)
                {
                    this.brStats = new BRStats(base.CurrentUserSession,
                        base.CurrentConnectionAdapter);
                    this.brStats.CacheMode = base.CacheMode;
                    this.brStats.OperatingMode = base.OperatingMode;
                }
                return this.brStats;
            }
        }

        private BRMarketing CurrentBRMarketing
        {
            get
            {
                if (this.brMarketing == null)
                {
                    this.brMarketing = new BRMarketing(base.CurrentUserSession,
                        base.CurrentConnectionAdapter);
                    this.brMarketing.CacheMode = base.CacheMode;
                    this.brMarketing.OperatingMode = base.OperatingMode;
                }
                return this.brMarketing;
            }
        }

        private BRAdvertising CurrentBRAdvertising
        {
            get
            {
                if (this.brAdvertising == null)
                {
                    this.brAdvertising = new BRAdvertising(base.CurrentUserSession,
                        base.CurrentConnectionAdapter);
                    this.brAdvertising.CacheMode = base.CacheMode;
                    this.brAdvertising.OperatingMode = base.OperatingMode;
                }
                return this.brAdvertising;
            }
        }

        protected BRAzure CurrentBrAzure
        {
            get
            {
                if (this.brAzure == null)
                {
                    this.brAzure = new BRAzure(base.CurrentUserSession, base.CurrentConnectionAdapter);
                    this.brAzure.CacheMode = base.CacheMode;
                    this.brAzure.OperatingMode = base.OperatingMode;
                }
                return this.brAzure;
            }
        }

        protected BRIntelligence CurrentBRIntelligence
        {
            get
            {
                if (this.brIntelligence == null)
                {
                    this.brIntelligence = new BRIntelligence(base.CurrentUserSession, base.CurrentConnectionAdapter);
                    this.brIntelligence.CacheMode = base.CacheMode;
                    this.brIntelligence.OperatingMode = base.OperatingMode;
                }
                return this.brIntelligence;
            }
        }

        #endregion

        #endregion

        #region Server Route.....

        /// <summary>
        /// Handles one queue message: picks a processor for its item type, runs it, and returns the
        /// processor's combined output text.
        /// </summary>
        public string DoServerQueueProcessMessage(DTOGeneralQueueItem queueItem, CancellationToken token)
        {
            // The factory is handed this instance along with the item type, so the chosen
            // processor can work through this server object.
            var processor = QueueProcessorFactory.Singleton.GetProvider(queueItem.ItemType, this);
            if (processor == null)
            {
                // An unknown item type is a hard failure; the message carries the whole queue item
                // as JSON so the log shows what arrived.
                throw new Exception(GeneralMessages.DoServerQueueProcessMessagePayloadTypeInvalid +
                                    JsonConvert.SerializeObject(queueItem));
            }

            // Processing runs before finalising, both with the same token, and the two results are
            // joined into one string; if processing throws, finalising does not run.
            var responseMessage = processor.ProcessDataPayload(queueItem, token);
            responseMessage += processor.FinalizeDataPayload(queueItem, token);
            return responseMessage;
        }

        /// <summary>
        /// Runs the frequent job steps in a fixed order and returns their joined output; an empty
        /// result means no step had anything to report.
        /// </summary>
        public string DoServerJobsShort(CancellationToken cancellationToken)
        {
            string response = string.Empty;

            try
            {
                // Each of these steps catches errors inside its main body, so the outer catch here
                // mostly sees failures raised outside those bodies, such as the current-time read
                // at the start of the signature step.
                response += this.DoServerDocumentSignatureTasks(cancellationToken);
                response += this.DoServerJobsUpdateGoogleAnalyticsStats(cancellationToken);
                response += this.DoServerJobsGeneralQueueRunTasks(cancellationToken);
                response += this.DoServerJobsTelvaRexRunTasks(cancellationToken);
            }
            catch (Exception ex)
            {
                // If a step does throw out, the later steps of this batch are skipped and the
                // error text is added after what the earlier steps returned.
                response += string.Format(GeneralMessages.PackageServerServerError,
                    GetExceptionDetails(ex));
            }

            return response;
        }

        /// <summary>
        /// Runs the slower batch, which holds the single step of running due notification export
        /// tasks.
        /// </summary>
        public string DoServerJobsLong(CancellationToken cancellationToken)
        {
            var response = string.Empty;

            try
            {
                response += this.DoServerJobsNotificationGenerationQueueRunTasks(cancellationToken);
            }
            catch (Exception ex)
            {
                response += string.Format(GeneralMessages.PackageServerServerError,
                    GetExceptionDetails(ex));
            }

            return response;
        }

        /// <summary>
        /// Runs the once-a-day steps in sequence and joins their output; each step has its own
        /// try/catch, so one failing step normally does not stop the rest.
        /// </summary>
        public string DoServerJobsDaily(CancellationToken cancellationToken)
        {
            string response = string.Empty;

            try
            {
                // Refreshes the FTP credentials on the integration export specs; like most steps
                // here it returns an empty string on success and error text on failure.
                response += this.DoServerJobsFTPPassword();
                response += this.RefreshInsuranceProducts();
                response += this.DeleteTotal360HistoricalFiles();
                response += this.DownloadVehicleSupplierUpdates();
                // Vehicle-wanted matching runs once, after the supplier import and the workflow
                // step. It reports every match added in the last 24 hours.
                response += this.DoServerJobsWorkflow(cancellationToken);
                response += MatchNewVehiclesToVehicleWanted();
                // Database maintenance runs after the supplier import, workflow and matching steps
                // have finished their work.
                response += this.DoServerJobsDatabaseMaintenance();
                // Last, notification scheduling runs in-process through the queue processor rather
                // than being queued.
                response += this.DoServerJobsGenerateDealerzoneIntegrationQueueItems();
            }
            catch (Exception ex)
            {
                response += string.Format(GeneralMessages.PackageServerServerError,
                    GetExceptionDetails(ex));
            }

            return response;
        }

        /// <summary>
        /// Runs the maintenance procedure; any failure is returned as text instead of thrown, so
        /// the daily batch continues.
        /// </summary>
        private string DoServerJobsDatabaseMaintenance()
        {
            string response = string.Empty;

            try
            {
                this.CurrentDAServer.ExecuteProcedure(ServerDailyMaintenanceProcedure);
            }
            catch (Exception ex)
            {
                response += string.Format(GeneralMessages.PackageServerServerError,
                    GetExceptionDetails(ex));
            }

            return response;
        }

        /// <summary>
        /// Lets the workflow helper process its payload with the caller's token and returns its
        /// text, or error text if it throws.
        /// </summary>
        private string DoServerJobsWorkflow(CancellationToken cancellationToken)
        {
            string response = string.Empty;

            try
            {
                response += this.CurrentBRWorkflow.ProcessDataPayload(cancellationToken);
            }
            catch (Exception ex)
            {
                response += string.Format(GeneralMessages.PackageServerServerError,
                    GetExceptionDetails(ex));
            }

            return response;
        }

        /// <summary>
        /// Works through due auto-class tasks and acts on each according to its task plan action,
        /// marking most of them complete.
        /// </summary>
        private string DoServerJobsGeneralQueueRunTasks(CancellationToken cancellationToken)
        {
            string response = string.Empty;

            try
            {
                // All due auto tasks are read in one call; once cancellation is requested the loop
                // below still walks the list but does nothing for the remaining tasks.
                var autoTasks = this.CurrentBRWorkflow.SelectAutoTasksDue(TaskClass.Auto, cancellationToken, 99999999, 0);

                if (autoTasks.Count > 0)
                {
                    foreach (DOTask autoTask in autoTasks)
                    {
                        if (!cancellationToken.IsCancellationRequested)
                        {
                            try
                            {
                                // Server notifications only add a warning line naming the task;
                                // their status is not changed here, unlike the other actions this
                                // method handles. Actions not listed in this chain are passed over
                                // with no change.
                                if (autoTask.TaskPlan.Action == TaskPlanAction.ServerNotification)
                                {
                                    response += string.Format(
                                        GeneralMessages.PackageServerServerWarningPlaceholder,
                                        autoTask.Name);
                                }
                                else if (autoTask.TaskPlan.Action == TaskPlanAction.ServerEmail)
                                {
                                    // Merges task fields into plain text; the merged Subject and
                                    // Comment become the email subject and body.
                                    var reportSpec = this.CurrentBRWorkflow.PerformFieldMerge(autoTask,
                                        TextFormat.PlainText);

                                    // Sends to the assignee's primary email with an address field
                                    // built from the two customers; the task is marked complete
                                    // only after the send returns, so a send that throws leaves
                                    // the task as it was.
                                    this.CurrentBREnvironment.SendEmail(autoTask.Assignee.PrimaryEmail,
                                        this.CurrentBREnvironment.BuildAddressField(autoTask.Customer1,
                                            autoTask.Customer2), string.Empty, string.Empty, reportSpec.Subject,
                                        reportSpec.Comment);
                                    this.SetAutoTaskStatus(autoTask, TaskStatus.Complete);
                                }
                                else if (autoTask.TaskPlan.Action == TaskPlanAction.RemoteNotification)
                                {
                                    // Remote notifications need no server work here and are simply
                                    // completed.
                                    this.SetAutoTaskStatus(autoTask, TaskStatus.Complete);
                                }
                                else if (autoTask.TaskPlan.Action == TaskPlanAction.WorkflowPath)
                                {
                                    // The script runs first; if it throws, the task is not
                                    // completed and the error is reported for that task.
                                    this.CurrentBRScriptContext.ExecuteScript(autoTask);
                                    this.SetAutoTaskStatus(autoTask, TaskStatus.Complete);
                                }
                                else if (autoTask.TaskPlan.Action == TaskPlanAction.Null)
                                {
                                    // Tasks with no plan action are completed either way; only
                                    // workshop sync tasks do any work before that.
                                    if (autoTask.TaskType.Member == (int) TaskType.SynchronizeWorkshop)
                                    {
                                        this.CurrentBRInterface.SyncWorkshop(autoTask, null);
                                        this.SetAutoTaskStatus(autoTask, TaskStatus.Complete);
                                    }
                                    else
                                    {
                                        this.SetAutoTaskStatus(autoTask, TaskStatus.Complete);
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // A failure in one task is reported with the task name, and the
                                // loop moves on to the next task.
                                response += string.Format(
                                    GeneralMessages.DoServerJobsGeneralQueueRunTasksException,
                                    autoTask.Name,
                                    this.GetExceptionDetails(ex));
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Reached when reading the due tasks fails; no task is processed in that case.
                response += string.Format(GeneralMessages.PackageServerServerError,
                    GetExceptionDetails(ex));
            }

            return response;
        }

        /// <summary>
        /// Runs due marketing tasks unless the current time falls in the overnight quiet period,
        /// and returns report text.
        /// </summary>
        public string DoServerJobsMarketingRunTasks(CancellationToken cancellationToken)
        {
            var response = string.Empty;
            var maxRuntime = TimeSpan.FromHours(6);
            var sw = new Stopwatch();
            sw.Start();

            //check and exit if in sleep time
            var maxStartTimeSleeping = new TimeSpan(21, 30, 0);
            var minStartTimeSleeping = new TimeSpan(7, 0, 0);
            // With start 21:30 and end 07:00, TimeBetween treats the range as wrapping midnight:
            // at 22:00, 06:30 or exactly 07:00 the method returns at once with an empty result,
            // while at 12:00 it carries on.
            if (TimeBetween(CurrentBREnvironment.GetCurrentDateTime(), maxStartTimeSleeping, minStartTimeSleeping))
            {
                return response;
            }

            //get tasks
            var autoTasks = CurrentBRWorkflow.SelectAutoTasksDue(TaskClass.Marketing, cancellationToken, 999999999, 0);
            // Campaigns, resources, account settings and prices are fetched only when at least one
            // task is due, and then once for the whole run.
            if (autoTasks.Count > 0)
            {
                //load account owner limits
                var campaigns = this.CurrentBRDealerzone.GetCampaigns();
                var resources = this.CurrentBRDealerzone.GetMarketingResources();
                var settings = this.CurrentBRDealerzone.GetAccountSettings();
                var pricing = this.CurrentBRDealerzone.GetMarketingPrices();

                // Hands everything to the shared runner, which splits the tasks by campaign limits
                // and sends the report emails.
                response += this.DoServerJobsGeneralQueueMarketingCampaignTasks(cancellationToken, autoTasks, campaigns, resources, settings, pricing);
            }

            return response;
        }

        /// <summary>
        /// Runs a caller-supplied task list with freshly loaded campaign data; unlike the other
        /// overload it does no quiet-period check and loads that data even when the list is empty.
        /// </summary>
        public string DoServerJobsMarketingRunTasks(CancellationToken cancellationToken, DOBaseCollection autoTasks)
        {
            var campaigns = CurrentBRDealerzone.GetCampaigns();
            var resources = CurrentBRDealerzone.GetMarketingResources();
            var settings = CurrentBRDealerzone.GetAccountSettings();
            var pricing = CurrentBRDealerzone.GetMarketingPrices();

            var response = DoServerJobsGeneralQueueMarketingCampaignTasks(cancellationToken, autoTasks, campaigns, resources, settings, pricing);

            return response;
        }

        /// <summary>
        /// Runs marketing tasks in two passes that share one result list and one running credit
        /// total, then emails a report of held tasks and a report of print-letter results.
        /// </summary>
        string DoServerJobsGeneralQueueMarketingCampaignTasks(CancellationToken cancellationToken, DOBaseCollection autoTasks, List<DealerzoneService.DOCampaign> campaigns, List<DealerzoneService.DOAzureBlobResource> resources, DealerzoneService.DTOAccountSettings dtoSettings, List<DealerzoneService.DTOMarketingPrice> pricing)
        {
            var response = string.Empty;
            var retValue = new List<DOMarketingCorrespondenceResultLight>();

            try
            {
                // A cancelled token or an empty list does nothing here, though the finally block
                // still runs; with an empty result list it sends nothing.
                if (!cancellationToken.IsCancellationRequested && autoTasks.Count > 0)
                {
                    var emailReport = new StringBuilder();
                    // Starts from the account's current credit; each pass adds task prices to this
                    // total through the ref parameter.
                    var currentAccountCredit = dtoSettings.CurrentAccountCredit;
                    var todaysTasks = new DOBaseCollection();
                    var ignoreLimits = new DOBaseCollection();
                    // Tasks whose campaign ignores daily limits go to their own list; tasks with
                    // no matching campaign go with the limited ones and are later held for the
                    // missing campaign.
                    foreach (DOTask doTask in autoTasks)
                    {
                        var campaign = campaigns.FirstOrDefault(c => c.CampaignId == doTask.CampaignId);
                        if (campaign != null && campaign.IgnoreDailyLimits)
                            ignoreLimits.Add(doTask);
                        else
                            todaysTasks.Add(doTask);
                    }

                    var bRun = false;
                    // The limited pass runs first, so its prices are already in
                    // currentAccountCredit when the ignore-limit pass checks the credit limit.
                    if (ProcessMarketingCampaignTasks(cancellationToken, ref response, retValue, todaysTasks,
                            campaigns, resources, dtoSettings,
                            pricing, emailReport, ref currentAccountCredit))
                        bRun = true;
                    // The ignore-limit pass skips the daily count check but still goes through the
                    // duplicate and credit checks.
                    if (ProcessMarketingCampaignTasks(cancellationToken, ref response, retValue, ignoreLimits,
                            campaigns, resources, dtoSettings,
                            pricing, emailReport, ref currentAccountCredit))
                        bRun = true;

                    // bRun is true only when a pass held back at least one task, and every hold
                    // writes a line to emailReport, so this email goes out only with reasons to
                    // show.
                    if (bRun)
                    {
                        var dealership =
                            CurrentBRCompany.SelectCompany(base.CurrentUserSession.OwnerCompanyId);

                        // The subject lists the dealership's legal reference, its name and the
                        // current time; the body is the held-task report.
                        BRMarketing.SendEmail("server-notifications@mail.example",
                            string.Empty, string.Empty, String.Format(
                                @"Dealer Code: {0}
Dealer Name: {1}
DateTime: {2}",
                                dealership.LegalReference, dealership.ToString(),
                                CurrentBREnvironment.GetCurrentDateTime().ToString("yyyy-MM-dd HH:mm:ss")),
                            emailReport.ToString(),
                            new[]
                            {
                                "campaign-manager@mail.example"
                            });

                        // When a report was sent, the return value is replaced by the report text,
                        // dropping any per-task error text gathered in response before.
                        response = emailReport.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception here ends both passes; the finally block still reports the
                // print-letter results gathered so far.
                response += string.Format(GeneralMessages.DoServerJobsGeneralQueueRunTasksException,
                    TaskClass.Marketing, GetExceptionDetails(ex));
            }
            finally
            {
                // Only print-letter results go into the operations report; results of other task
                // types are not listed.
                var correspondenceMarketing = retValue.Where(t => t.TaskType == TaskType.MarketingPrintLetter).ToList();
                if (correspondenceMarketing.Count > 0)
                {
                    // Successful results list their Url, or the task id and caption when there is
                    // none; failed ones list only the task id under the error heading.
                    var sendMarketingHistory = new StringBuilder(@"Campaign History" + Environment.NewLine);
                    var sendMarketingExceptions = new StringBuilder(@"Campaign Errors" + Environment.NewLine);

                    foreach (var tResult in correspondenceMarketing)
                    {
                        if (tResult.Success)
                        {
                            if (!string.IsNullOrWhiteSpace(tResult.Url))
                                sendMarketingHistory.AppendFormat(@"{0}",
                                    tResult.Url).AppendLine();
                            else
                                sendMarketingHistory.AppendFormat(@"Campaign Id: {0}, Description: {1}",
                                    tResult.TaskId, tResult.TaskCaption).AppendLine();
                        }
                        else
                        {
                            sendMarketingExceptions.AppendFormat(@"{0}",
                                tResult.TaskId).AppendLine();
                        }
                    }
                    // Sent whenever any print-letter result exists, whether or not tasks were held
                    // or an exception occurred.
                    var dealership =
                        CurrentBRCompany.SelectCompany(base.CurrentUserSession.OwnerCompanyId);

                    BRMarketing.SendEmail("server-notifications@mail.example",
                        string.Empty, string.Empty, String.Format(
                            @"Dealer Code: {0}
Dealer Name: {1}
DateTime: {2}",
                            dealership.LegalReference, dealership.ToString(),
                            CurrentBREnvironment.GetCurrentDateTime().ToString("yyyy-MM-dd HH:mm:ss")),
                        sendMarketingHistory.AppendLine().ToString() + sendMarketingExceptions.ToString(),
                        new[]
                        {
                            "operations@mail.example"
                        });
                }
            }

            return response;
        }

        /// <summary>
        /// Reports whether the time of day of datetime lies in a range, both ends included. A start
        /// later than the end wraps midnight: start 21:30 and end 07:00 give true at 23:00, 21:30,
        /// 03:00 and 07:00, and false at 12:00. With start equal to end, every time of day counts
        /// as inside.
        /// </summary>
        public bool TimeBetween(DateTime datetime, TimeSpan start, TimeSpan end)
        {
            // convert datetime to a TimeSpan
            TimeSpan now = datetime.TimeOfDay;
            // see if start comes before end
            if (start < end)
                return start <= now && now <= end;
            // start is after end, so do the inverse comparison
            return !(end < now && now < start);
        }

        /// <summary>
        /// Processes one list of marketing tasks in order and returns true when at least one task
        /// was held back. Each task is populated and then goes through the SMS send window,
        /// repeat-send, daily-count and credit checks; only a task that no check holds is run
        /// through the marketing helper.
        /// </summary>
        private bool ProcessMarketingCampaignTasks(CancellationToken token, ref string response,
            List<DOMarketingCorrespondenceResultLight> retValue, DOBaseCollection autoTasks, List<DealerzoneService.DOCampaign> campaigns, List<DealerzoneService.DOAzureBlobResource> resources,
            DealerzoneService.DTOAccountSettings settings, List<DealerzoneService.DTOMarketingPrice> pricing, StringBuilder emailReport, ref decimal currentAccountCredit)
        {
            var bRun = false;

            // set send window
            var maxStartTimeEmail = new TimeSpan(11, 0, 0);
            // The SMS window starts as 11:00 to 17:30 and can be widened by campaign SMS start
            // times below.
            var maxStartTimeSms = new TimeSpan(17, 30, 0);
            // set sleep window
            var maxStartTimeSleeping = new TimeSpan(21, 30, 0);
            var minStartTimeSleeping = new TimeSpan(7, 0, 0);
            //time limit
            var maxRuntime = TimeSpan.FromHours(2);
            // Each call has its own two-hour budget timed from here, so the two passes of one run
            // can take up to four hours together.
            var sw = new Stopwatch();
            sw.Start();

            //update resource rows per task
            foreach (DOTask reTask in autoTasks)
            {
                if (!token.IsCancellationRequested)
                {
                    //time limit
                    if (sw.Elapsed > maxRuntime)
                    {
                        // Breaking here ends the pass; the remaining tasks are left for a later
                        // run without any report line.
                        break;
                    }

                    //check and break if in sleep time
                    if (TimeBetween(CurrentBREnvironment.GetCurrentDateTime(), maxStartTimeSleeping, minStartTimeSleeping))
                    {
                        // Checked per task, so a pass that runs past 21:30 stops at the next task.
                        break;
                    }

                    // populate objects
                    CurrentBRWorkflow.PopulateTask(reTask, true);

                    // bSendMessage works as a hold flag: any check below sets it true, and RunTask
                    // runs only when it stays false.
                    bool bSendMessage = false;

                    try
                    {
                        // check campaign
                        var campaign = campaigns.FirstOrDefault(c => c.CampaignId == reTask.CampaignId);
                        // A task whose campaign is missing is held with a report line and never
                        // reaches the other checks.
                        if (campaign != null)
                        {
                            // check send window
                            if (reTask.TaskType.Member == (int) TaskType.MarketingSendSms)
                            {
                                // A campaign SMS start later than 11:00 moves the window start to
                                // it; one later than 17:30 moves the end to that start plus one
                                // hour, so 18:00 gives 18:00 to 19:00. Both bounds are declared
                                // outside the loop, so a widened bound stays in force for the
                                // later tasks of this pass.
                                if (campaign.TaskStartTimeSms > maxStartTimeEmail)
                                    maxStartTimeEmail = campaign.TaskStartTimeSms;
                                if (campaign.TaskStartTimeSms > maxStartTimeSms)
                                    maxStartTimeSms = campaign.TaskStartTimeSms.Add(TimeSpan.FromHours(1));

                                if (!TimeBetween(CurrentBREnvironment.GetCurrentDateTime(), maxStartTimeEmail, maxStartTimeSms))
                                {
                                    // An SMS task outside the window is skipped quietly: it is
                                    // neither run nor counted as held, and adds nothing to the
                                    // report.
                                    continue;
                                }
                            }

                            // check that task has not been performed recently
                            if (CheckNotDuplicateMessage(reTask, emailReport, campaign))
                                bSendMessage = true;

                            // check max addresses sent to today
                            bool bCheckMaxRecord = true;
                            if (campaign.IgnoreDailyLimits)
                                bCheckMaxRecord = false;
                            if (bCheckMaxRecord)
                            {
                                // The count covers only the successful results gathered in
                                // retValue during this run, across both passes. It is not a total
                                // kept from one run to the next. A task is held once that count
                                // reaches MarketingMaxDailyCorrespondence.
                                var sentMessages = retValue.Where(c => c.Success).ToList();
                                // With MarketingMaxDailyCorrespondence at 50, tasks are held once
                                // 50 successful results are in retValue; a limit of 0 holds every
                                // task that reaches this check.
                                if (sentMessages.Count() >= settings.MarketingMaxDailyCorrespondence)
                                {
                                    bSendMessage = true;
                                    emailReport.AppendLine().AppendFormat(@"Task {0} was scheduled by campaign {1} of type {2} with status {3}, but was not sent because credit mailout of {4} has been exceeded", reTask.TaskId, reTask.CampaignId, reTask.TaskTypeCaption, reTask.TaskStatusCaption, settings.MarketingMaxDailyCorrespondence);
                                }
                            }

                            // check credit limit
                            var result = CheckTaskCostBelowMaxDailySpend(settings, pricing, emailReport, currentAccountCredit, reTask, campaigns);
                            // The running credit takes the returned total whatever the outcome, so
                            // a task held here, or by the duplicate or count check before, still
                            // adds its price to the total seen by later tasks.
                            currentAccountCredit = result.Item2;
                            if (result.Item1)
                                bSendMessage = true;
                        }
                        else
                        {
                            bSendMessage = true;
                            emailReport.AppendLine().AppendFormat(@"Task {0} was scheduled by campaign {1} of type {2} with status {3}, but was not sent because campaign could not be found", reTask.TaskId, reTask.CampaignId, reTask.TaskTypeCaption, reTask.TaskStatusCaption);
                        }

                        // send
                        if (!bSendMessage)
                        {
                            // retValue is shared with RunTask, and both the daily count above and
                            // the final reports read whatever it holds afterwards.
                            CurrentBRMarketing.RunTask(reTask, campaigns, retValue, resources, token, settings);
                        }
                        else
                        {
                            // Any held task makes the method return true, which leads the caller
                            // to send the held-task email.
                            bRun = true;
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure while checking or running one task is reported with the task
                        // name, and the loop continues with the next task.
                        response +=
                            string.Format(GeneralMessages.DoServerJobsGeneralQueueRunTasksException,
                                reTask.Name,
                                GetExceptionDetails(ex));
                    }
                }
            }
            return bRun;
        }

        /// <summary>
        /// Adds the task's unit price to the running credit and decides whether the result exceeds
        /// the account credit limit; Item1 true means hold the task, and Item2 is the new running
        /// total. Example: total 95, price 10, limit 100 gives 105, over the limit, so (true, 105);
        /// a total of 90 gives exactly 100, not over, so (false, 100).
        /// </summary>
        private Tuple<bool, decimal> CheckTaskCostBelowMaxDailySpend(DealerzoneService.DTOAccountSettings settings,
            List<DealerzoneService.DTOMarketingPrice> pricing, StringBuilder emailReport, decimal currentAccountCredit, DOTask doTask,
            List<DealerzoneService.DOCampaign> campaigns)
        {
            bool bReturn = false;

            var campaign = campaigns.FirstOrDefault(c => c.CampaignId == doTask.CampaignId);
            if (campaign != null)
            {
                TaskPlanAction action = TaskPlanAction.Null;

                // Maps the task type to the plan action used for pricing; any other task type
                // keeps TaskPlanAction.Null.
                switch ((TaskType)doTask.TaskType.Member)
                {
                    case TaskType.MarketingSendEmail:
                        action = TaskPlanAction.ServerEmail;
                        break;

                    case TaskType.MarketingPrintLetter:
                        action = TaskPlanAction.ServerPrint;
                        break;

                    case TaskType.MarketingSendSms:
                        action = TaskPlanAction.ServerSms;
                        break;
                }

                // No product for the action and campaign means no known price, so the task is held
                // with a pricing line and the running total is returned unchanged.
                var product = BRMarketing.MapCampaignTemplateTypeToProduct(pricing, action, campaign);
                if (product != null)
                {
                    currentAccountCredit += product.UnitPrice;
                    if (currentAccountCredit > settings.AccountCreditLimit)
                    {
                        bReturn = true;
                        emailReport.AppendLine().AppendFormat(@"Task {0} was scheduled by campaign {1} of type {2} with status {3}, but was not sent because credit limit of {4} was exceeded: Current amount at {5}", doTask.TaskId, doTask.CampaignId, doTask.TaskTypeCaption, doTask.TaskStatusCaption, settings.AccountCreditLimit, currentAccountCredit);
                    }
                }
                else
                {
                    bReturn = true;
                    emailReport.AppendLine().AppendFormat(@"Task {0} was scheduled by campaign {1} of type {2} with status {3}, but was not sent because pricing table could not be found", doTask.TaskId, doTask.CampaignId, doTask.TaskTypeCaption, doTask.TaskStatusCaption);
                }
            }
            else
            {
                // Also held when the campaign is missing; the total is returned unchanged in that
                // case too.
                bReturn = true;
                emailReport.AppendLine().AppendFormat(@"Task {0} was scheduled by campaign {1} of type {2} with status {3}, but was not sent because campaign could not be found", doTask.TaskId, doTask.CampaignId, doTask.TaskTypeCaption, doTask.TaskStatusCaption);
            }

            return new Tuple<bool, decimal>(bReturn, currentAccountCredit);
        }

        /// <summary>
        /// Returns true when another task with the same campaign and the same linked vehicles,
        /// contacts, sales, activity and product started within a look-back window ending at this
        /// task's start; the caller treats true as a reason to hold the task.
        /// </summary>
        private bool CheckNotDuplicateMessage(DOTask doTask, StringBuilder emailReport, DealerzoneService.DOCampaign campaign)
        {
            var bReturn = false;

            // The window is three months back by default, seven days for monthly or annual
            // campaigns and two days for weekly ones; for a monthly campaign task starting on the
            // 10th, tasks that started from the 3rd to the 10th inclusive count.
            var messageDate = doTask.StartDate.AddMonths(-3);
            if (campaign.RecurringPeriodType == DealerzoneService.RecurringPeriodType.Monthly ||
                campaign.RecurringPeriodType == DealerzoneService.RecurringPeriodType.Annually)
            {
                messageDate = doTask.StartDate.AddDays(-7);
            }
            else if (campaign.RecurringPeriodType == DealerzoneService.RecurringPeriodType.Weekly)
            {
                messageDate = doTask.StartDate.AddDays(-2);
            }

            // Values follow the same order as the ? markers in the WHERE text, so a new column
            // needs its value at the matching position; the TaskId condition keeps the task from
            // matching itself.
            var doMatches = this.CurrentDAServer.SelectWhere(typeof(DOTask),
                @" WHERE 
[CampaignId] = ? AND
[Vehicle1Id] = ? AND
[Contact1Id] = ? AND
[SaleId] = ? AND
[Vehicle2Id] = ? AND
[Contact2Id] = ? AND
[Sale2Id] = ? AND
[OpportActivity1Id] = ? AND
[SaleProduct1Id] = ? AND
[TaskId] <> ? AND
[StartDate] BETWEEN ? AND ?",
                doTask.CampaignId,
                doTask.Vehicle1Id,
                doTask.Contact1Id,
                doTask.Sale1Id,
                doTask.Vehicle2Id,
                doTask.Contact2Id,
                doTask.Sale2Id,
                doTask.OpportActivity1Id,
                doTask.SaleProduct1Id,
                doTask.TaskId,
                messageDate, doTask.StartDate);

            // Any match at all counts, whatever its status.
            if (doMatches.Count > 0)
            {
                bReturn = true;
                emailReport.AppendLine().AppendFormat(@"Task {0} was scheduled by campaign {1} of type {2} with status {3}, but was not sent because task data matches sent task in the past 90 days", doTask.TaskId, doTask.CampaignId, doTask.TaskTypeCaption, doTask.TaskStatusCaption);
            }

            return bReturn;
        }

        /// <summary>
        /// Looks up the internal status record for the enum value and sets both the record and its
        /// id on the task, so the two stay in step before saving.
        /// </summary>
        private void SetAutoTaskStatus(DOTask doTask, TaskStatus taskStatus)
        {
            doTask.TaskStatus = this.CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.TaskStatus,
                (int) taskStatus);
            doTask.TaskStatusId = doTask.TaskStatus.Id;
            // Saves straight away, so each status change is stored on its own.
            this.CurrentBRWorkflow.SaveTask(null, doTask);
        }

        /// <summary>
        /// Unlike the other steps, errors here are returned as raw exception details without the
        /// server-error wrapper text.
        /// </summary>
        private string DoServerJobsUpdateGoogleAnalyticsStats(CancellationToken cancellationToken)
        {
            string response = string.Empty;

            try
            {
                response += this.CurrentBRStats.DoServerUpdateGoogleAnalyticsStats(cancellationToken);
            }
            catch (Exception ex)
            {
                response += GetExceptionDetails(ex);
            }

            return response;
        }

        /// <summary>
        /// Creates telvarex surveys for due tasks. Settings and the extension spec are loaded
        /// once for all tasks.
        /// </summary>
        public string DoServerJobsTelvaRexRunTasks(CancellationToken cancellationToken)
        {
            string response = string.Empty;

            try
            {
                // Settings and the extension spec are read only when at least one telvarex task is
                // due.
                var autoTasks = this.CurrentBRWorkflow.SelectAutoTasksDue(TaskClass.TelvaRex, cancellationToken, 999999999, 0);

                if (autoTasks.Count > 0)
                {
                    var settings = this.CurrentBRDealerzone.GetAccountSettings();
                    var dOExtenSpec = this.CurrentBRInterface.SelectExtensionSpec(ExtenSpecKey.DatafeedTelvaRex_v_11_1);

                    foreach (DOTask autoTask in autoTasks)
                    {
                        // Once cancelled, the remaining tasks are passed over without changes.
                        if (!cancellationToken.IsCancellationRequested)
                        {
                            try
                            {
                                // A null or empty error message from survey creation means
                                // success.
                                var errorMessage = this.CurrentBRTelvaRex.CreateTelvaRexSurvey(autoTask, settings, dOExtenSpec);

                                if (string.IsNullOrEmpty(errorMessage))
                                {
                                    this.SetAutoTaskStatus(autoTask, TaskStatus.Complete);
                                }
                                else
                                {
                                    // A returned error message is kept in the task description and
                                    // the task is abandoned rather than completed.
                                    autoTask.Description = errorMessage;
                                    this.SetAutoTaskStatus(autoTask, TaskStatus.Abandon);
                                }
                            }
                            catch (Exception ex)
                            {
                                // An exception leads to an operations email with the exception
                                // message and stack trace; the task itself is then rescheduled
                                // rather than failed.
                                var dealership =
                                    CurrentBRCompany.SelectCompany(base.CurrentUserSession.OwnerCompanyId);

                                var subject = string.Format(
                                    @"TelvaRex Task Exception - {0}",
                                    dealership.LegalReference, dealership.ToString(),
                                    CurrentBREnvironment.GetCurrentDateTime().ToString("yyyy-MM-dd hh:mm:ss"));
                                var message = string.Format(@"Exception {0}
{1}",
                                    ex.Message, ex.StackTrace);

                                BRMarketing.SendEmail("server-notifications@mail.example",
                                    string.Empty, string.Empty, subject,
                                    message,
                                    new[]
                                    {
                                        "operations@mail.example"
                                    });

                                // Tweak to push out task
                                autoTask.StartDate = autoTask.StartDate.AddDays(1);

                                // Saved without a status change, so the task keeps its current
                                // status with the later start.
                                this.CurrentBRWorkflow.SaveTask(null, autoTask);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                response += string.Format(GeneralMessages.PackageServerServerError,
                    GetExceptionDetails(ex));
            }

            return response;
        }

        /// <summary>
        /// Runs due notification-plan tasks, each naming an export spec in its plan, and runs that
        /// export either as an upload extension or as a regular export.
        /// </summary>
        private string DoServerJobsNotificationGenerationQueueRunTasks(CancellationToken cancellationToken)
        {
            string response = string.Empty;

            try
            {
                var autoTasks = this.CurrentBRWorkflow.SelectAutoTasksDue(cancellationToken);

                if (autoTasks.Count > 0)
                {
                    foreach (DOTask autoTask in autoTasks)
                    {
                        if (!cancellationToken.IsCancellationRequested)
                        {
                            try
                            {
                                // Tasks with any other plan action are passed over without a
                                // status change.
                                if (autoTask.TaskPlan.Action == TaskPlanAction.Notification)
                                {
                                    DOExportSpec dOExportSpec = null;

                                    try
                                    {
                                        // CustomField1 must be exactly 36 characters, the length
                                        // of a hyphenated GUID string, to be read as an export
                                        // spec id; a wrong length or a parse or lookup failure
                                        // leaves the spec null.
                                        if (autoTask.TaskPlan.CustomField1.Length == Guid.Empty.ToString().Length)
                                        {
                                            var exportSpecId = new Guid(autoTask.TaskPlan.CustomField1);
                                            dOExportSpec = this.CurrentBRInterface.SelectExportSpec(exportSpecId);
                                        }
                                    }
                                    catch
                                    {
                                    }

                                    // Without a spec the task is left untouched and is not
                                    // reported or requeued.
                                    if (dOExportSpec != null)
                                    {
                                        // Settings below go on the copy, while the spec as
                                        // selected is still read for the extension key and the
                                        // requeue limits.
                                        var doExportSpec = (DOExportSpec) dOExportSpec.Copy();
                                        doExportSpec.CancellationToken = cancellationToken;

                                        // Two of these extension keys always run as an upload
                                        // extension and three only when the provider is
                                        // InternetServicesAuto; every other spec runs as a regular
                                        // export.
                                        if (dOExportSpec.ExtenKey == ExtenSpecKey.GenXmlTotalsals ||
                                            dOExportSpec.ExtenKey == ExtenSpecKey.GenXmlTotaloption ||
                                            (dOExportSpec.ExtenKey == ExtenSpecKey.GenXmlPribelia_v_1_8 &&
                                             dOExportSpec.SpecProvider.Member == InterfaceCompany.InternetServicesAuto) ||
                                            (dOExportSpec.ExtenKey == ExtenSpecKey.GenXmlPricetargeter_v_2_0 &&
                                             dOExportSpec.SpecProvider.Member == InterfaceCompany.InternetServicesAuto) ||
                                            (dOExportSpec.ExtenKey == ExtenSpecKey.GenXmlPricetargeter_v_3_0 &&
                                             dOExportSpec.SpecProvider.Member == InterfaceCompany.InternetServicesAuto))
                                        {
                                            this.CurrentBRInterface.RunExtensionSpec(dOExportSpec.ExtenKey,
                                                ExtenServiceType.Upload, doExportSpec);
                                        }
                                        else
                                        {
                                            try
                                            {
                                                // CustomField2 may name a data filter the same way;
                                                // it is applied only when it is a non-empty id of a
                                                // report-template lookup, and any parse or lookup
                                                // error is ignored.
                                                if (autoTask.TaskPlan.CustomField2.Length ==
                                                    Guid.Empty.ToString().Length)
                                                {
                                                    var dataFilterId = new Guid(autoTask.TaskPlan.CustomField2);

                                                    if (dataFilterId != Guid.Empty)
                                                    {
                                                        var lookupInternal =
                                                            this.CurrentBREnvironment.SelectLookupInternal(dataFilterId);

                                                        if (lookupInternal != null &&
                                                            lookupInternal.Collection ==
                                                            LookupInternalCollection.ReportTemplate)
                                                        {
                                                            doExportSpec.DataFilter = lookupInternal;
                                                            doExportSpec.DataFilterId = lookupInternal.LookupInternalId;
                                                        }
                                                    }
                                                }
                                            }
                                            catch
                                            {
                                            }

                                            // Regular exports run here always use passive FTP.
                                            doExportSpec.PersistTypeFTPIsPassive = true;
                                            this.CurrentBRInterface.RunExport(doExportSpec, null);
                                        }

                                        // Runs after either kind of run and uses the copy's
                                        // requeue flag to update the dequeue count and status.
                                        this.AutoTaskPostRun(autoTask, dOExportSpec, doExportSpec);
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // Also catches the error AutoTaskPostRun throws when a task is
                                // abandoned after too many requeues.
                                response +=
                                    string.Format(GeneralMessages.DoServerJobsGeneralQueueRunTasksException,
                                        autoTask.Name,
                                        this.GetExceptionDetails(ex));
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                response += string.Format(GeneralMessages.PackageServerServerError,
                    GetExceptionDetails(ex));
            }

            return response;
        }

        /// <summary>
        /// Decides the task's next state after an export: completed, deferred for another run, or
        /// abandoned with an error. With MaxDequeueCount 3 and a requeue requested each time, runs
        /// one to three defer the task and the fourth abandons it and throws.
        /// </summary>
        private void AutoTaskPostRun(DOTask doTask, DOExportSpec originalExportSpec, DOExportSpec exportSpec)
        {
            // The counter rises on every run, whether or not a requeue follows.
            doTask.DequeueCount += 1;

            if (!exportSpec.RequeueTask)
            {
                this.SetAutoTaskStatus(doTask, TaskStatus.Complete);
            }
            else
            {
                // A MaxDequeueCount of 0 or less allows no requeue, so the first requeue request
                // abandons the task.
                if (originalExportSpec.MaxDequeueCount > 0 && doTask.DequeueCount <= originalExportSpec.MaxDequeueCount)

                {
                    // Moves the start forward by the spec's deferral time and sets Abstract,
                    // leaving the task to come due again later.
                    doTask.StartDate = doTask.StartDate.Add(originalExportSpec.RequeueTaskDeferredTime);
                    this.SetAutoTaskStatus(doTask, TaskStatus.Abstract);
                }
                else
                {
                    this.SetAutoTaskStatus(doTask, TaskStatus.Abandon);
                    // Thrown after the abandon status is saved, so the caller reports a task that
                    // is already abandoned.
                    throw new Exception(string.Format(GeneralMessages.ServerErrorTaskNeverCompletedMessage,
                        doTask.Id.ToString()));
                }
            }
        }

        /// <summary>
        /// Chooses the reference time for marketing task generation: before 15:00 it is 22:00 on
        /// the previous day, and from 15:00 on it is the given time itself. For example 09:00 gives
        /// 22:00 yesterday, while 16:30 stays 16:30 today.
        /// </summary>
        public BRMarketing.DOMarketingConfig BuildMarketingGenerateTasksConfig(DateTime currentDate)
        {
            var time = new DateTime();
            if (currentDate.TimeOfDay < new TimeSpan(15, 0, 0)) // last evening
            {
                time = currentDate.AddDays(-1);
                time = new DateTime(time.Year, time.Month, time.Day, 22, 0, 0);
            }
            else // this evening
            {
                time = currentDate;
            }

            // Both car check flags are switched on for every config this method builds.
            var config = new BRMarketing.DOMarketingConfig(time);
            config.PerformCarChecksForLicenseExpiry = true;
            config.PerformCarChecksForWofExpiry = true;
            return config;
        }

        /// <summary>
        /// Generates marketing tasks from the reference time that BuildMarketingGenerateTasksConfig
        /// derives from the environment's current time.
        /// </summary>
        public string DoServerJobsMarketingGenerateTasks(CancellationToken cancellationToken)
        {
            string response = string.Empty;

            try
            {
                var filter = BuildMarketingGenerateTasksConfig(this.CurrentBREnvironment.GetCurrentDateTime());

                response += this.CurrentBRMarketing.GenerateMarketingTasks(filter, cancellationToken);
            }
            catch (Exception ex)
            {
                response += string.Format(GeneralMessages.DoServerJobsMarketingGenerationCriteriaException,
                    GetExceptionDetails(ex));
            }

            return response;
        }

        /// <summary>
        /// Delegates telvarex task creation and wraps any failure as server error text.
        /// </summary>
        public string DoServerJobsTelvaRexGenerateTasks()
        {
            string response = string.Empty;

            try
            {
                response += this.CurrentBRTelvaRex.GenerateTelvaRexTasks();
            }
            catch (Exception ex)
            {
                response += string.Format(GeneralMessages.PackageServerServerError,
                    GetExceptionDetails(ex));
            }

            return response;
        }

        /// <summary>
        /// Runs advertising only when DZ credentials exist; without them the result is an empty
        /// string.
        /// </summary>
        public string DoServerJobsAdvertising(CancellationToken cancellationToken)
        {
            var response = string.Empty;

            try
            {
                if (CurrentBRDealerzone.HasDealerzoneCredentials())
                {
                    // Assignment, not append: the advertising result becomes the whole response,
                    // and error text can only follow it.
                    response = this.CurrentBRAdvertising.RunAdvertising(cancellationToken);
                }
            }
            catch (Exception ex)
            {
                response += string.Format(GeneralMessages.DoServerJobsAdvertisingException, this.GetExceptionDetails(ex));
            }

            return response;
        }

        /// <summary>
        /// Same credential gate as DoServerJobsAdvertising, but runs the daily advertising routine.
        /// </summary>
        public string DoServerJobsAdvertisingLong(CancellationToken cancellationToken)
        {
            var response = string.Empty;

            try
            {
                if (CurrentBRDealerzone.HasDealerzoneCredentials())
                {
                    response = this.CurrentBRAdvertising.RunAdvertisingDailyRoutine(cancellationToken);
                }
            }
            catch (Exception ex)
            {
                response += string.Format(GeneralMessages.DoServerJobsAdvertisingException, this.GetExceptionDetails(ex));
            }

            return response;
        }

        /// <summary>
        /// Runs transactions first and then the daily routine, joining both texts; unlike the other
        /// two advertising methods, errors use the general server-error text.
        /// </summary>
        public string DoServerJobsAdvertisingTransactions(CancellationToken cancellationToken)
        {
            var response = string.Empty;

            try
            {
                if (CurrentBRDealerzone.HasDealerzoneCredentials())
                {
                    response = this.CurrentBRAdvertising.RunAdvertisingTransactions(cancellationToken);
                    response += this.CurrentBRAdvertising.RunAdvertisingDailyRoutine(cancellationToken);
                }
            }
            catch (Exception ex)
            {
                response += string.Format(GeneralMessages.PackageServerServerError,
                    GetExceptionDetails(ex));
            }

            return response;
        }

        /// <summary>
        /// Refreshes insurance products with a null argument and returns only error text, so
        /// success gives an empty string.
        /// </summary>
        public string RefreshInsuranceProducts()
        {
            var response = string.Empty;

            try
            {
                this.CurrentBRDealerzone.RefreshInsuranceProducts(null);
            }
            catch (Exception ex)
            {
                response += string.Format(GeneralMessages.PackageServerServerError, this.GetExceptionDetails(ex));
            }

            return response;
        }

        /// <summary>
        /// Same pattern: success returns an empty string and only a failure produces text.
        /// </summary>
        public string DeleteTotal360HistoricalFiles()
        {
            var response = string.Empty;

            try
            {
                this.CurrentBRDealerzone.DeleteTotal360HistoricalFiles();
            }
            catch (Exception ex)
            {
                response += string.Format(GeneralMessages.PackageServerServerError, this.GetExceptionDetails(ex));
            }

            return response;
        }

        /// <summary>
        /// Downloads vehicle supplier updates and, when matching rows were created since the run
        /// began, posts a week-long stock-feed notification summarising them.
        /// </summary>
        public string DownloadVehicleSupplierUpdates()
        {
            var response = string.Empty;

            try
            {
                // Captured before the download, so rows created during it have CreatedDate at or
                // after this time and are counted below.
                var currentDateTime = this.CurrentDAServer.CurrentDateTime;
                var result = this.CurrentBRInterface.RunExtensionSpec(ExtenSpecType.DownloadBlobVehicleSupplier,
                    ExtenServiceType.Download);
                // Two modification-type codes count as incoming and one as outgoing; only active,
                // undeleted rows are counted.
                var incomingVehicles = this.CurrentDAServer.SelectWhere(typeof (DOVehicleImpHold),
                    @" WHERE [Modification_Type] IN (38000, 38010) AND [Deleted] = 0 AND [Active] = 1 AND [CreatedDate] >= ?", currentDateTime);
                var outgoingVehicles = this.CurrentDAServer.SelectWhere(typeof (DOVehicleImpHold),
                    @" WHERE [Modification_Type] = 38020 AND [Deleted] = 0 AND [Active] = 1 AND [CreatedDate] >= ?", currentDateTime);

                if (incomingVehicles.Count > 0 || outgoingVehicles.Count > 0)
                {
                    var messageBuilder = string.Empty;

                    if (incomingVehicles.Count > 0)
                    {
                        // Message examples: one incoming and three outgoing give "There is 1
                        // vehicle to be purchased and 3 vehicles to be archived from the vehicle
                        // suppliers."; three outgoing alone give "3 vehicles to be archived from
                        // the vehicle suppliers." with no leading "There are".
                        messageBuilder +=
                            $"There {(incomingVehicles.Count == 1 ? "is" : "are")} {incomingVehicles.Count} vehicle{(incomingVehicles.Count == 1 ? string.Empty : "s")} to be purchased";
                    }

                    if (outgoingVehicles.Count > 0)
                    {
                        if (messageBuilder.Length > 0)
                        {
                            messageBuilder += " and ";
                        }

                        messageBuilder +=
                            $"{outgoingVehicles.Count} vehicle{(outgoingVehicles.Count == 1 ? string.Empty : "s")} to be archived";
                    }

                    messageBuilder += " from the vehicle suppliers.";

                    var workflow = this.CurrentBRWorkflow;
                    var title = "Prepare to ex-stock vehicles";
                    const string caption = "Inventory";
                    var content = $"New vehicle data available [{this.CurrentDAServer.CurrentDateTime}]";
                    var summary = messageBuilder;
                    const NotificationContentType contentType = NotificationContentType.Text;
                    string address = string.Empty;
                    var group = NotificationGroup.StockFeed;
                    var groupId = ExternalConstants.NotificationGroupId_ImportPurchasedVehicles;
                    var startDate = currentDateTime;
                    // The notification runs for seven days from the captured time.
                    var finishDate = currentDateTime.AddDays(7);
                    var actions = new DONotification.Action[]
                    {
                        new DONotification.Action
                        {
                            // The single action opens the server console view and needs the
                            // datafeed extension security right.
                            ActionLabel = "Process",
                            SecurityRights =
                                new[]
                                {
                                    SecurityRight.FuncExtensionsDatafeedInstorockservice
                                },
                            ViewCommand = "View|ServerConsole"
                        }
                    };

                    workflow.SaveNotification(title, caption, content, summary, null,
                        contentType, address, group, null,
                        groupId, startDate, finishDate, actions);
                }
            }
            catch (Exception ex)
            {
                response += string.Format(GeneralMessages.PackageServerServerError, this.GetExceptionDetails(ex));
            }

            return response;
        }

        /// <summary>
        /// Follows up incomplete dealership contact agreement signing requests: queues ones not yet
        /// sent, requeues failed ones, and for queued ones checks the provider, then queues
        /// completion, revokes, warns or reminds according to age since creation.
        /// </summary>
        public string DoServerDocumentSignatureTasks(CancellationToken cancellationToken)
        {
            string response = string.Empty;

            // Read once before the loop, so every request is judged against the same time; this
            // read sits outside the try, so a failure here reaches the caller.
            var currentServerDateTime = this.CurrentBREnvironment.GetCurrentDateTime();

            try // Incomplete
            {
                // Reads incomplete signing requests of the dealership contact agreement product
                // class.
                var incompleteSigningRequests =
                    this.CurrentBRTrade.SelectIncompleteSigningRequests(true, ProductClass.DealershipContactAgreement);

                foreach (DOSigningRequest doSigningRequest in incompleteSigningRequests)
                {
                    // On cancellation the method returns at once with what it has, leaving the
                    // remaining requests for the next run.
                    if (cancellationToken.IsCancellationRequested)
                    {
                        return response;
                    }

                    // Requests modified within the last 90 minutes are skipped this run; one
                    // modified at 10:00 is looked at only after 11:30.
                    DateTime modifiedDateExpiredDateTime = doSigningRequest.ModifiedDate.AddMinutes(90);

                    if (currentServerDateTime.CompareTo(modifiedDateExpiredDateTime) > 0)
                    {
                        // Not-queued requests are queued, failed ones are queued again with the
                        // requeue argument set, and every other status goes to the provider check.
                        if (doSigningRequest.QueueStatus == DocumentSignatureQueueStatus.NotQueued)
                        {
                            //  Get payload to send
                            this.CurrentBRTrade.CreateSigningRequestQueueItem(doSigningRequest, false, false, false);
                        }
                        else if (doSigningRequest.QueueStatus == DocumentSignatureQueueStatus.Failed)
                        {
                            //  Will Re-Queue the message
                            this.CurrentBRTrade.CreateSigningRequestQueueItem(doSigningRequest, false, true, false);
                        }
                        else // been queued to create the document
                        {
                            // Age thresholds count from creation: 3 hours for the reminder, 4 for
                            // the timeout notice and 24 for revoking. The checks below run from
                            // the oldest threshold down, so only one applies; for a request
                            // created at 10:00, at 14:30 the 4-hour branch runs and at 13:30 the
                            // reminder branch runs.
                            DateTime dateSend = doSigningRequest.CreatedDate.AddHours(3);
                            DateTime dateSignatureUpdateRequired = doSigningRequest.CreatedDate.AddHours(4);
                            DateTime dateDiscard = doSigningRequest.CreatedDate.AddHours(24);

                            // A new processor is built per request with the current session and
                            // loads the request's state from the signing provider.
                            var signingRequestProcessor =
                                new SigningRequestProcessor(base.CurrentUserSession);

                            try
                            {
                                DTISigningRequest request =
                                    signingRequestProcessor.LoadDocumentSignatureIndex(doSigningRequest.SigningRequestId);

                                // A request revoked at the provider is marked revoked here and set
                                // to Failed, which the branch above requeues on a later run.
                                if (request.Revoked)
                                {
                                    doSigningRequest.WorkflowStatus =
                                        DocumentSignatureWorkflowStatus.DocumentSigningRequestRevoked;
                                    this.CurrentBRTrade.SetDocumentSignatureQueueStatus(doSigningRequest,
                                        DocumentSignatureQueueStatus.Failed);
                                }
                                else if (request.Complete)
                                {
                                    // Completed requests get a payload that updates agreement
                                    // files with no admin check and no dealership notification,
                                    // queued at normal priority with a 12-hour time span argument.
                                    bool updateAgreementFiles = true;
                                    bool adminCheckRequired = false;
                                    bool sendDealershipDocumentSignatureNotification = false;

                                    // Create payload and Queue Message in AzureQueue
                                    SigningRequestProcessor.DTOSigningRequestPayload payload =
                                        this.CurrentBRTrade.GetSigningRequestPayload(doSigningRequest,
                                            updateAgreementFiles, adminCheckRequired,
                                            sendDealershipDocumentSignatureNotification);

                                    DTOGeneralQueueItem dtoGeneralQueueItem = CurrentBrAzure.CreateQueueItem(
                                        GeneralQueueItemType.ProcessDocumentSigning,
                                        base.CurrentUserSession.OwnerId, payload);
                                    this.CurrentBrAzure.QueueGeneralItem(dtoGeneralQueueItem, QueuePriorityType.Normal,
                                        false, TimeSpan.FromHours(12));
                                }
                                else if (currentServerDateTime.CompareTo(dateDiscard) > 0)
                                {
                                    // Past 24 hours an unfinished request is revoked, unless it is
                                    // already Failed.
                                    if (doSigningRequest.QueueStatus != DocumentSignatureQueueStatus.Failed)
                                        this.CurrentBRTrade.RevokeSigningRequest(doSigningRequest,
                                            "Not completed in time.",
                                            false);
                                } // Check if not completed, and outside email time
                                else if (currentServerDateTime.CompareTo(dateSignatureUpdateRequired) > 0)
                                {
                                    // The timeout notice goes out only between 05:00 and 23:00
                                    // inclusive, and only once, since GenerateDocumentTimeOut
                                    // marks it as sent.
                                    var startWindow = new TimeSpan(5, 0, 0);
                                    var endWindow = new TimeSpan(23, 0, 0);

                                    if (TimeBetween(currentServerDateTime, startWindow, endWindow) &&
                                        doSigningRequest.QueueStatus != DocumentSignatureQueueStatus.GenerateDocumentTimeOut)
                                    {
                                        this.CurrentBRTrade.SendDealershipDocumentSignatureNotification(doSigningRequest,
                                            "Agreement timeout", $"{ doSigningRequest.Name }{ ReservedTokens.NameAgreementAbbreviated }{ doSigningRequest.Reference }{ ReservedTokens.CommaWithSpaceDelimiter }Not Signed Within 1 hour.");
                                        this.CurrentBRTrade.SetDocumentSignatureQueueStatus(doSigningRequest,
                                            DocumentSignatureQueueStatus.GenerateDocumentTimeOut);
                                    }
                                } // Check if not completed, and is time for email
                                else if (currentServerDateTime.CompareTo(dateSend) > 0 &&
                                         doSigningRequest.QueueStatus != DocumentSignatureQueueStatus.ClientNotified)
                                {
                                    // Past 3 hours the client gets one reminder, and
                                    // ClientNotified stops a second one.
                                    signingRequestProcessor.SendReminderEmail(doSigningRequest, request);
                                    this.CurrentBRTrade.SetDocumentSignatureQueueStatus(doSigningRequest,
                                        DocumentSignatureQueueStatus.ClientNotified);
                                }
                            }
                            catch (InvalidDataException ex)
                            {
                                // InvalidDataException is treated as the provider refusing the
                                // request for good: it is revoked, made inactive and abandoned,
                                // with the provider message kept in its comment.
                                doSigningRequest.WorkflowStatus = DocumentSignatureWorkflowStatus.DocumentSigningRequestRevoked;
                                doSigningRequest.Active = false;
                                doSigningRequest.Comment = $"According to the signing provider, this Signing Request can't be updated/recovered. - Error message: { ex.Message }";
                                this.CurrentBRTrade.SetDocumentSignatureQueueStatus(doSigningRequest, DocumentSignatureQueueStatus.Abandoned);
                                response += $"Exception: { this.GetExceptionDetails(ex) }; Signing Request Id: { doSigningRequest.SigningRequestId }";
                            }
                            catch (Exception ex)
                            {
                                // Other errors are only reported; the request keeps its state and
                                // is checked again next run.
                                response += $"Exception: { this.GetExceptionDetails(ex) }; Signing Request Id: { doSigningRequest.SigningRequestId }";
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                response += string.Format(GeneralMessages.PackageServerServerError,
                    GetExceptionDetails(ex));
            }

            return response;
        }

        /// <summary>
        /// Finds open vehicle-wanted opportunities whose wanted criteria match recently added
        /// vehicles, and sends a notice for each activity with at least one match created in the
        /// last 24 hours.
        /// </summary>
        public string MatchNewVehiclesToVehicleWanted()
        {
            string response = string.Empty;

            try
            {
                // The 24-hour cut-off below is measured from this environment time.
                var currentDateTime = CurrentBREnvironment.GetCurrentDateTime();

                // create searchable list of vehicles added
                var vehiclesAdded = this.CurrentBRVehicle.SearchVehicles(VehicleView.VehiclesAdded);
                // Nothing further runs when no added vehicles or no open vehicle-wanted
                // opportunities are found.
                if (vehiclesAdded.Count > 0)
                {
                    // create searchable list of vehicles wanted
                    DOBaseCollection opportunityTaskRecords = CurrentBRTrade.SearchOpportunities(OpportunityView.VehiclesWanted, @"", OpportunityStatus.AnyOpen, Guid.Empty, Guid.Empty, Guid.Empty);
                    if (opportunityTaskRecords.Count > 0)
                    {
                        // opportunity records to check
                        var opportunityRecordIds = opportunityTaskRecords.GetIds<DOOpportunityResult>(t => t.OpportId);
                        // Only vehicle-wanted activities of the found opportunities are checked,
                        // and each one is matched separately.
                        var opportunityActivityTaskRecords =
                            CurrentDAServer.SelectWhere(typeof(DOOpportunityActivity),
                                @" WHERE [TaskType] IN (?) AND [OpportId] IN (?)", (int)TaskType.VehicleWanted,
                                opportunityRecordIds);
                        if (opportunityActivityTaskRecords.Count > 0)
                        {
                            foreach (DOOpportunityActivity taskActiivityToCheck in opportunityActivityTaskRecords)
                            {
                                // The opportunity is found by id in the search result and supplies
                                // the notice footer.
                                var taskOpportunity =
                                    (DOOpportunity)opportunityTaskRecords.Get(taskActiivityToCheck.OpportId);

                                // find all vehicles that are a match to the want
                                var matchingVehicleWantedVehicles = CurrentBRIntelligence
                                    .GetSimilarVehiclesFromVehicleWanted(taskActiivityToCheck, vehiclesAdded,
                                        Int32.MaxValue);

                                // find all the vehicles that match that were added in the last 24 hours
                                var listVMEs = matchingVehicleWantedVehicles.Cast<DOVehicleMatchEvaluation>().ToList();
                                // All matches come newest first; the next line keeps those created
                                // strictly within the last day, so at 09:00 a vehicle created at
                                // 09:30 yesterday counts and one created at 08:30 yesterday does
                                // not.
                                var matchingVehiclesAdded = listVMEs.Select(e => e.Vehicle).OrderByDescending(v => v.CreatedDate);
                                var matchingNewVehiclesAdded = matchingVehiclesAdded.Where(v => v.CreatedDate > currentDateTime.AddDays(-1)).ToList();
                                if (matchingNewVehiclesAdded.Any())
                                {
                                    // Both the full match list and the new ones are passed, so the
                                    // notice can list older matches separately.
                                    SendVehicleWantedOpportunityNotificationToAdmin(taskActiivityToCheck, matchingVehiclesAdded, matchingNewVehiclesAdded, taskOpportunity);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                response += string.Format(GeneralMessages.PackageServerServerError, GetExceptionDetails(ex));
            }

            return response;
        }

        /// <summary>
        /// Builds and saves one HTML notification for a vehicle-wanted activity, listing new
        /// matches, then other matches, then the wanted criteria; nothing is saved when there are
        /// no matches or the customer contact is not found.
        /// </summary>
        private void SendVehicleWantedOpportunityNotificationToAdmin(DOOpportunityActivity vehicleWantedActivity, IEnumerable<DOVehicle> allMatchingVehicles, IEnumerable<DOVehicle> newMatchingVehicles, DOOpportunity opportunity)
        {
            if (allMatchingVehicles.Any())
            {
                // get all new vehicles added
                var newVehiclesList = newMatchingVehicles.ToList();

                // get only matching vehicles that are not new
                var notNewMatchingVehicles = allMatchingVehicles.Where(v => !newVehiclesList.Contains(v));

                var tableBreak = GeneralMessages.NotificationMatningVehiclesTableBreak;
                var opportunity1 = CurrentBRTrade.SelectOpportunity(vehicleWantedActivity.OpportId, false);
                DOContactBase sales = null;
                // The notification goes to the opportunity's salesperson when one is set;
                // otherwise no recipient ids are passed.
                if (opportunity1 != null && opportunity1.SalesPersonId != Guid.Empty)
                {
                    sales = CurrentBRCompany.SelectContactBase(opportunity1.SalesPersonId, false);
                }
                // Falls back to the not-available text when the customer has no caption.
                var customerName = GeneralMessages.NotAvailable;

                var customer = CurrentBRCompany.SelectContactBase(vehicleWantedActivity.CustomerId, false);
                if (customer != null)
                {
                    if (!string.IsNullOrWhiteSpace(customer.Caption))
                    {
                        customerName = customer.Caption;
                    }

                    var numberMatchingVehicles = allMatchingVehicles.Count();
                    var numberNewMatchingVehicles = newVehiclesList.Count();
                    // Braces in the customer name are doubled because the subject goes through
                    // string.Format later; a name "A{1}" becomes "A{{1}}" and comes back out as
                    // "A{1}".
                    var emailSubjectCustomer = GeneralMessages.NotificationMatningVehiclesToWantedSubject + customerName.Replace("{", "{{").Replace("}", "}}");
                    // More than one match in total switches to the plural subject text.
                    if (numberMatchingVehicles > 1)
                    {
                        emailSubjectCustomer = GeneralMessages.NotificationMatningVehiclesMultiToWantedSubject + customerName.Replace("{", "{{").Replace("}", "}}");
                    }
                    var emailSubjectAdmin = GeneralMessages.NotificationMatningVehiclesToWantedSubjectBarry;
                    var notificationAdminActions = new List<DONotification.Action>();
                    // The first action opens the opportunity; one vehicle action per listed
                    // vehicle is added after it.
                    var action1 = CurrentBRWorkflow.CreateNotificationAction("Open Opportunity", string.Format("Activity number: \"{0}\" contains a dynamic vehicle list of stock matching their needs", vehicleWantedActivity.ActivityNo), null, NotificationSpecialCommand.None, GeneralConstants.ViewOppCommand, new[] { vehicleWantedActivity.OpportId });
                    notificationAdminActions.Add(action1);

                    var listCustomerRecipients = new List<string>();

                    var emailBodyAdmin = new StringBuilder();
                    // The body is built as plain lines and turned into HTML at the end.
                    emailBodyAdmin.AppendLine(string.Format(GeneralMessages.NotificationMatningVehiclesToWantedMultiTitle, numberMatchingVehicles, customerName, vehicleWantedActivity.ActivityNo));
                    emailBodyAdmin.AppendLine(string.Empty);
                    emailBodyAdmin.AppendLine(string.Empty);

                    var wantedBuilder = new StringBuilder();

                    string strWantYears = null;
                    wantedBuilder.AppendLine(customerName + GeneralMessages.VehicleWantedHeading);
                    // Each range prints both ends when both are above zero, otherwise only the end
                    // that is set; with neither set the line is left out, and with a from value
                    // and a to value of 0 only the from form is used.
                    if ((vehicleWantedActivity.VehicleWantedYearFrom > 0) && (vehicleWantedActivity.VehicleWantedYearTo > 0))
                    {
                        strWantYears = string.Format(GeneralMessages.VehicleWantedYears, vehicleWantedActivity.VehicleWantedYearFrom, vehicleWantedActivity.VehicleWantedYearTo);
                    }
                    else if (vehicleWantedActivity.VehicleWantedYearFrom > 0)
                    {
                        strWantYears = string.Format(GeneralMessages.VehicleWantedYearsFrom, vehicleWantedActivity.VehicleWantedYearFrom);
                    }
                    else if (vehicleWantedActivity.VehicleWantedYearTo > 0)
                    {
                        strWantYears = string.Format(GeneralMessages.VehicleWantedYearsTo, vehicleWantedActivity.VehicleWantedYearTo);
                    }

                    if (!string.IsNullOrWhiteSpace(strWantYears))
                    {
                        wantedBuilder.AppendLine(GeneralMessages.VehicleWantedYear + strWantYears);
                    }

                    if (!string.IsNullOrWhiteSpace(vehicleWantedActivity.VehicleWantedMake))
                    {
                        wantedBuilder.AppendLine(GeneralMessages.VehicleWantedMake + vehicleWantedActivity.VehicleWantedMake);
                    }

                    if (!string.IsNullOrWhiteSpace(vehicleWantedActivity.VehicleWantedModel))
                    {
                        wantedBuilder.AppendLine(GeneralMessages.VehicleWantedModel + vehicleWantedActivity.VehicleWantedModel);
                    }


                    if (!string.IsNullOrWhiteSpace(vehicleWantedActivity.VehicleWantedVariant))
                    {
                        wantedBuilder.AppendLine(GeneralMessages.VehicleWantedVariant + vehicleWantedActivity.VehicleWantedVariant);
                    }

                    if (!string.IsNullOrWhiteSpace(vehicleWantedActivity.VehicleWantedColour))
                    {
                        wantedBuilder.AppendLine(GeneralMessages.VehicleWantedColour + vehicleWantedActivity.VehicleWantedColour);
                    }

                    // A seat count of zero is left out.
                    if (vehicleWantedActivity.VehicleWantedSeatCount > 0)
                    {
                        wantedBuilder.AppendLine(GeneralMessages.VehicleWantedSeats + vehicleWantedActivity.VehicleWantedSeatCount.ToString());
                    }

                    if (!string.IsNullOrWhiteSpace(vehicleWantedActivity.VehicleWantedTransmission))
                    {
                        wantedBuilder.AppendLine(GeneralMessages.VehicleWantedTransmission + vehicleWantedActivity.VehicleWantedTransmission);
                    }

                    if (!string.IsNullOrWhiteSpace(vehicleWantedActivity.VehicleWantedFuelType))
                    {
                        wantedBuilder.AppendLine(GeneralMessages.VehicleWantedFuelType + vehicleWantedActivity.VehicleWantedFuelType);
                    }

                    string strWantEngineSize = null;
                    if ((vehicleWantedActivity.VehicleWantedEngineSizeFrom > 0) && (vehicleWantedActivity.VehicleWantedEngineSizeTo > 0))
                    {
                        strWantEngineSize = String.Format(GeneralMessages.VehicleWantedEngineSize, vehicleWantedActivity.VehicleWantedEngineSizeFrom, vehicleWantedActivity.VehicleWantedEngineSizeTo);
                    }
                    else if (vehicleWantedActivity.VehicleWantedEngineSizeFrom > 0)
                    {
                        strWantEngineSize = String.Format(GeneralMessages.VehicleWantedEngineSizeFrom, vehicleWantedActivity.VehicleWantedEngineSizeFrom);
                    }
                    else if (vehicleWantedActivity.VehicleWantedEngineSizeTo > 0)
                    {
                        strWantEngineSize = String.Format(GeneralMessages.VehicleWantedEngineSizeTo, vehicleWantedActivity.VehicleWantedEngineSizeTo);
                    }

                    if (!string.IsNullOrWhiteSpace(strWantEngineSize))
                    {
                        wantedBuilder.AppendLine(GeneralMessages.VehicleWantedEngineSizeLabel + strWantEngineSize);
                    }

                    string strWantOdo = null;
                    if ((vehicleWantedActivity.VehicleWantedOdoFrom > 0) && (vehicleWantedActivity.VehicleWantedOdoTo > 0))
                    {
                        strWantOdo = String.Format(GeneralMessages.VehicleWantedOdo, vehicleWantedActivity.VehicleWantedOdoFrom, vehicleWantedActivity.VehicleWantedOdoTo);
                    }
                    else if (vehicleWantedActivity.VehicleWantedOdoFrom > 0)
                    {
                        strWantOdo = String.Format(GeneralMessages.VehicleWantedOdoFrom, vehicleWantedActivity.VehicleWantedOdoFrom);
                    }
                    else if (vehicleWantedActivity.VehicleWantedOdoTo > 0)
                    {
                        strWantOdo = String.Format(GeneralMessages.VehicleWantedOdoTo, vehicleWantedActivity.VehicleWantedOdoTo);
                    }

                    if (!string.IsNullOrWhiteSpace(strWantOdo))
                    {
                        wantedBuilder.AppendLine(GeneralMessages.VehicleWantedOdoLabel + strWantOdo);
                    }

                    string strWantPrice = null;
                    if ((vehicleWantedActivity.VehicleWantedPriceFrom > 0) && (vehicleWantedActivity.VehicleWantedPriceTo > 0))
                    {
                        strWantPrice = String.Format(GeneralMessages.VehicleWantedPrice, vehicleWantedActivity.VehicleWantedPriceFrom, vehicleWantedActivity.VehicleWantedPriceTo);
                    }
                    else if (vehicleWantedActivity.VehicleWantedPriceFrom > 0)
                    {
                        strWantPrice = String.Format(GeneralMessages.VehicleWantedPriceFrom, vehicleWantedActivity.VehicleWantedPriceFrom);
                    }
                    else if (vehicleWantedActivity.VehicleWantedPriceTo > 0)
                    {
                        strWantPrice = String.Format(GeneralMessages.VehicleWantedPriceTo, vehicleWantedActivity.VehicleWantedPriceTo);
                    }

                    if (!string.IsNullOrWhiteSpace(strWantPrice))
                    {
                        wantedBuilder.AppendLine(GeneralMessages.VehicleWantedPriceLabel + strWantPrice);
                    }

                    if (wantedBuilder.Length > 0)
                    {
                        wantedBuilder.AppendLine(string.Empty);
                    }

                    // Dealership admin records are looked up by each vehicle's company id to name
                    // its owner; an unknown owner prints an empty name.
                    var emailAllStockMatched = CurrentBRCompany.SelectDealershipsAdmin();

                    emailBodyAdmin.AppendLine(string.Format(GeneralMessages.NotificationMatningVehiclesMultiTile, numberNewMatchingVehicles));
                    emailBodyAdmin.AppendLine(tableBreak);
                    // Each new vehicle adds a body line and a vehicle action.
                    foreach (var vehicle in newVehiclesList)
                    {
                        var dealerOwner = emailAllStockMatched.Get(vehicle.CompanyId) as DOCompany;
                        var vehicle1 = CurrentBRWorkflow.CreateNotificationAction("Autorun Report", string.Format("Stock #{0}", vehicle.StockNo.ToString()), null, NotificationSpecialCommand.None, GeneralConstants.ViewVehicleCommand, new[] { vehicle.VehicleId });
                        notificationAdminActions.Add(vehicle1);

                        emailBodyAdmin.AppendLine(vehicle.Caption + GeneralMessages.From + (dealerOwner?.Caption ?? string.Empty) + GeneralMessages.Break);
                    }

                    // Older matches get their own heading, singular or plural by count, and the
                    // same line and action per vehicle.
                    var existingVehiclesMatched = allMatchingVehicles.Where(v => notNewMatchingVehicles.Contains(v));
                    if (existingVehiclesMatched.Any())
                    {
                        emailBodyAdmin.AppendLine(string.Empty);
                        emailBodyAdmin.AppendLine(string.Empty);

                        var numberMatchingVehiclesOld = existingVehiclesMatched.Count();
                        if (numberMatchingVehiclesOld > 1)
                        {
                            emailBodyAdmin.AppendLine(string.Format(GeneralMessages.NotificationMatningVehiclesMatchingOldStockMulti, numberMatchingVehiclesOld));
                        }
                        else
                        {
                            emailBodyAdmin.AppendLine(string.Format(GeneralMessages.NotificationMatningVehiclesMatchingOldStockSingle, numberMatchingVehiclesOld));
                        }

                        emailBodyAdmin.AppendLine(tableBreak);

                        foreach (DOVehicle vehicle in existingVehiclesMatched)
                        {
                            var dealerOwner = emailAllStockMatched.Get(vehicle.CompanyId) as DOCompany;

                            var action = CurrentBRWorkflow.CreateNotificationAction(
                                "Autorun Report",
                                $"Stock #{vehicle.StockNo.ToString()}", null, NotificationSpecialCommand.None,
                                GeneralConstants.ViewVehicleCommand,
                                new[] { vehicle.VehicleId });
                            notificationAdminActions.Add(action);

                            emailBodyAdmin.AppendLine(
                                vehicle.Caption + GeneralMessages.From + (dealerOwner?.Caption ?? string.Empty) +
                                GeneralMessages.Break);
                        }
                    }

                    emailBodyAdmin.AppendLine(string.Empty);
                    emailBodyAdmin.AppendLine(string.Empty);

                    emailBodyAdmin.AppendLine(wantedBuilder.ToString());

                    emailBodyAdmin.AppendLine(string.Format(GeneralMessages.NotificationMatningVehiclesToWantedFooterBarry, opportunity.OpportNo));

                    // Formatting here turns the doubled braces back into the customer name as
                    // written.
                    emailSubjectCustomer = string.Format(emailSubjectCustomer, customerName);

                    // Alert text arguments are the new-match count, a plural suffix chosen from
                    // the total count, the singular text when exactly one match is new, the
                    // customer name and the activity number.
                    var adminAlertText = string.Format(emailSubjectAdmin, numberNewMatchingVehicles,
                        numberMatchingVehicles > 1 ? "s" : string.Empty,
                        numberNewMatchingVehicles == 1 ? GeneralMessages.NotificationMatningVehiclesSingular : string.Empty,
                        customerName, vehicleWantedActivity.ActivityNo);

                    // Line breaks become HTML breaks to match the Html content type.
                    var emailBodyHtml = emailBodyAdmin.ToString().Replace(Environment.NewLine, "<br />");

                    // Shown for seven days from the machine's local clock through DateTime.Now,
                    // not from the environment time used elsewhere.
                    CurrentBRWorkflow.SaveNotification(emailSubjectCustomer, GeneralConstants.Inventory, Guid.NewGuid().ToString(), adminAlertText, null, NotificationContentType.Html, emailBodyHtml, NotificationGroup.Opportunity, sales != null ? new[] { sales.ContactId } : null, Guid.Parse(GeneralConstants.GroupIdVehicleActivityWarning), DateTime.Now, DateTime.Now.AddDays(7), notificationAdminActions.ToArray());
                }
            }
        }

        /// <summary>
        /// Deletes image blobs in export-spec folders that no active spec still needs and logs a
        /// system event per folder with the removed URIs; it does anything only when some active
        /// spec exports vehicle images as URLs.
        /// </summary>
        public string CleanExportBlobs()
        {
            var response = string.Empty;

            try
            {
                // expirationWindow ends up as the largest ExportVehSold among the active specs;
                // vehicles sold within that window keep their images.
                var expirationWindow = 0;
                var activeExportSpecs = CurrentBRInterface.SelectExportSpecsAdmin();
                var foundActiveFTPExportSpecs = false;
                var foundVehicleImageExportSpecs = false;

                foreach (DOExportSpec dOExportSpec in activeExportSpecs)
                {
                    if (dOExportSpec.Active)
                    {
                        expirationWindow = Math.Max(expirationWindow, dOExportSpec.ExportVehSold);

                        if (dOExportSpec.ExportFlagsIncludeInProgressSales)
                        {
                            foundActiveFTPExportSpecs = true;
                        }

                        if (dOExportSpec.ExportVehicleImagesAsUrls)
                        {
                            foundVehicleImageExportSpecs = true;
                        }
                    }
                }

                // Without any active image-URL spec nothing is listed or deleted.
                if (foundVehicleImageExportSpecs)
                {
                    // Lists the top level of the public container and keeps only folders under the
                    // image prefix.
                    var blobList = CurrentBrAzure.ListCloudBlockBlobsPublic(string.Empty, false).ToList();
                    var exportSpecParentFolders = blobList.Where(b =>
                    {
                        var directory = b as CloudBlobDirectory;
                        return directory != null && directory.Prefix.StartsWith(AzureStorageContainerKeys.ImagePathPrefix);
                    }).ToList();

                    if (exportSpecParentFolders.Any())
                    {
                        // Vehicles still for sale keep their images, and vehicles on the recent or
                        // in-progress sales below are kept as well.
                        var currentUnSoldVehiclesForShop = CurrentBRVehicle.SelectUnsoldVehicles();
                        var soldVehicles = new DOBaseCollection();

                        if (expirationWindow > 0 || foundActiveFTPExportSpecs)
                        {
                            var salesToCheck = new DOBaseCollection();

                            if (expirationWindow > 0)
                            {
                                var currentDateTime = CurrentBREnvironment.GetCurrentDateTime();
                                // The look-back is the window plus a quarter, rounded up to whole
                                // days: 30 gives 37.5, so 38 days.
                                var windowStart = currentDateTime.AddDays(-1d * Math.Ceiling(expirationWindow * 1.25));
                                salesToCheck.Add(CurrentDAServer.SelectWhere(typeof (DOSale), @"WHERE [SaleDateTime] BETWEEN ? AND ?", windowStart, currentDateTime));
                            }

                            if (foundActiveFTPExportSpecs)
                            {
                                // With an in-progress-sales flag set on an active spec, vehicles
                                // on sales still in progress are kept too.
                                salesToCheck.Add(CurrentDAServer.SelectWhere(typeof (DOSale), @" WHERE [Sale_Status] = ?", (int)SaleStatus.InProgress));
                            }

                            if (salesToCheck.Count > 0)
                            {
                                var saleIds = salesToCheck.GetIds<DOSale>(s => s.SaleId);
                                var allInProgressSaleVehicles = CurrentDAServer.SelectWhere(typeof(DOSaleVehicle), @" WHERE [Sale_Vehicle_Type] = ? AND [SaleId] IN (?)", SaleVehicleType.Vehicle, saleIds);
                                if (allInProgressSaleVehicles.Count > 0)
                                {
                                    // Loads the vehicles on those sales, which count as kept
                                    // alongside unsold stock.
                                    soldVehicles = CurrentBRVehicle.SelectVehicles(allInProgressSaleVehicles.GetIds<DOSaleVehicle>(s => s.VehicleId), false);
                                }
                            }
                        }

                        foreach (var item in exportSpecParentFolders)
                        {
                            var fullExportSpecParentFolder = item as CloudBlobDirectory;
                            var fullExportSpecParentFolderPath =
                                $"{fullExportSpecParentFolder.Prefix}{AzureStorageContainerKeys.BlobPathSeparator}";
                            var imageFilesInSpecFolder =
                                CurrentBrAzure.ListCloudBlockBlobsPublic(fullExportSpecParentFolder.Prefix).ToList();
                            var exportSpecId = Guid.Empty;

                            // The folder name without the prefix and separators is read as the
                            // export spec id; a TryParse failure is ignored.
                            Guid.TryParse(fullExportSpecParentFolder.Prefix
                                .Replace(AzureStorageContainerKeys.ImagePathPrefix, string.Empty).Replace(AzureStorageContainerKeys.BlobPathSeparator, string.Empty), out exportSpecId);

                            var exportSpecForExportSpecId =
                                activeExportSpecs.GetFirstItem<DOExportSpec>(c => c.Id == exportSpecId);
                            var imageFilesToRemove = new List<IListBlobItem>();

                            // Folders whose id matches no listed spec are left alone.
                            if (exportSpecForExportSpecId != null)
                            {
                                // For an active spec, blobs are checked one by one; for an
                                // inactive spec the whole folder goes once the spec has gone
                                // unmodified for 30 days.
                                if (exportSpecForExportSpecId.Active)
                                {
                                    var fileNameWithVehicleIdFromBlobsDictionary = new Dictionary<Microsoft.WindowsAzure.Storage.Blob.CloudBlockBlob, Guid>();
                                    var fileInFolderWithVehicleIdFromDBDictionary = new Dictionary<Microsoft.WindowsAzure.Storage.Blob.CloudBlockBlob, Guid>();

                                    // Each blob path after the folder is split on '/': the first
                                    // segment is read as a vehicle id and the first 36 characters
                                    // of the second as an attachment id, so "<vehicle
                                    // guid>/<guid><suffix>" puts the blob in both dictionaries.
                                    foreach (CloudBlockBlob reImageBlobCloudBlockBlobInExportSpecFolder in imageFilesInSpecFolder)
                                    {
                                        var fileNameInExportSpecFolder = reImageBlobCloudBlockBlobInExportSpecFolder.Name
                                            .Replace(fullExportSpecParentFolderPath, string.Empty);
                                        var fileNameSplitByVehPathSeparator =
                                            fileNameInExportSpecFolder.Split('/');
                                        Guid vehicleIdFolder;
                                        if (fileNameSplitByVehPathSeparator[0] != null &&
                                            Guid.TryParse(fileNameSplitByVehPathSeparator[0], out vehicleIdFolder))
                                        {
                                            fileNameWithVehicleIdFromBlobsDictionary.Add(
                                                reImageBlobCloudBlockBlobInExportSpecFolder, vehicleIdFolder);
                                        }

                                        Guid vehicleIdFile;
                                        if (fileNameSplitByVehPathSeparator[1] != null &&
                                            fileNameSplitByVehPathSeparator[1].Length >= Guid.Empty.ToString().Length &&
                                            Guid.TryParse(
                                                fileNameSplitByVehPathSeparator[1].Substring(0,
                                                    Guid.Empty.ToString().Length), out vehicleIdFile))
                                        {
                                            fileInFolderWithVehicleIdFromDBDictionary.Add(
                                                reImageBlobCloudBlockBlobInExportSpecFolder, vehicleIdFile);
                                        }
                                    }

                                    // A blob whose attachment id has no matching vehicle
                                    // attachment record is marked for removal.
                                    var attachmentIdsInFolder = fileInFolderWithVehicleIdFromDBDictionary
                                            .Select(identifier => identifier.Value).ToArray();
                                    var vehicleAttachmentsInFolder = new DOBaseCollection();

                                    if (attachmentIdsInFolder.Any())
                                    {
                                        vehicleAttachmentsInFolder = CurrentDAServer.SelectWhere(
                                        typeof(DOVehicleAttachment),
                                        @" WHERE [AttachmentId] IN (?)", attachmentIdsInFolder);
                                    }

                                    foreach (var item1 in fileInFolderWithVehicleIdFromDBDictionary)
                                    {
                                        if (vehicleAttachmentsInFolder.GetFirstItem<DOVehicleAttachment>
                                            (a => a.VehicleAttachmentId == item1.Value) == null)
                                        {
                                            imageFilesToRemove.Add(item1.Key);
                                        }
                                    }

                                    // Blobs of vehicles that are neither unsold nor on a recent or
                                    // in-progress sale are removed, and so are blobs of known
                                    // vehicles that are not flagged for export and not linked to
                                    // this spec.
                                    foreach (var item1 in fileNameWithVehicleIdFromBlobsDictionary)
                                    {
                                        var unsoldVehicle =
                                            currentUnSoldVehiclesForShop.GetFirstItem<DOVehicle>(
                                                v => v.VehicleId == item1.Value);

                                        if (unsoldVehicle == null)
                                        {
                                            unsoldVehicle =
                                                soldVehicles.GetFirstItem<DOVehicle>(v => v.VehicleId == item1.Value);
                                        }

                                        if (unsoldVehicle == null && !imageFilesToRemove.Contains(item1.Key))
                                        {
                                            imageFilesToRemove.Add(item1.Key);
                                        }
                                        else if (unsoldVehicle != null &&
                                                 !imageFilesToRemove.Contains(item1.Key) &&
                                                 !unsoldVehicle.AdminFlagsIncludeExport &&
                                                 !unsoldVehicle.ExportSpecIds.Contains(exportSpecForExportSpecId.Id))
                                        {
                                            imageFilesToRemove.Add(item1.Key);
                                        }
                                    }
                                }
                                else if (exportSpecForExportSpecId.ModifiedDate < CurrentBREnvironment.GetCurrentDateTime().AddDays(-30))
                                {
                                    imageFilesToRemove.AddRange(imageFilesInSpecFolder);
                                }
                            }

                            // Deletion and its event happen per folder, and the event names the
                            // spec and lists each removed blob URI.
                            if (imageFilesToRemove.Any())
                            {
                                CurrentBrAzure.DeleteCloudBlockBlobsPublic(imageFilesToRemove, CurrentBREnvironment.GetCurrentDateTime());

                                var removedBlobUris = imageFilesToRemove.Select(b => b.Uri.ToString()).ToList();
                                var systemEvent = CurrentBREnvironment.CreateSystemEvent(SystemEventType.Information,
                                    SystemEventCategory.Server, GeneralMessages.CleanExportBlobsEventTitle,
                                    GeneralMessages.CleanExportBlobsEventTitle,
                                    GeneralMessages.CleanExportBlobsEventDescription + exportSpecForExportSpecId.Name +
                                    GeneralMessages.CleanExportBlobsEventFiles +
                                    string.Join(GeneralMessages.ListSeparator, removedBlobUris));
                                CurrentBREnvironment.SaveSystemEvent(null, systemEvent);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                response += string.Format(GeneralMessages.PackageServerServerError, this.GetExceptionDetails(ex));
            }

            return response;
        }

        /// <summary>
        /// Deletes blobs under the vehicles prefix whose first path segment is a vehicle id missing
        /// from vehiclesToKeep, keeping blobs whose first segment is not a GUID. There is no
        /// try/catch, so failures reach the caller, and the return value is always empty.
        /// </summary>
        public string CleanVehicleImageBlobs(DOBaseCollection vehiclesToKeep)
        {
            var blobList = CurrentBrAzure.ListCloudBlockBlobsPublic(string.Empty, false).ToList();
            var vehicleParentFolders = blobList.Where(b => b is CloudBlobDirectory && ((CloudBlobDirectory)b).Prefix.StartsWith(AzureStorageContainerKeys.VehiclesPathPrefix)).ToList();
            var filesToRemove = new List<IListBlobItem>();
            foreach (var item in vehicleParentFolders)
            {
                var fullVehicleParentFolder = item as CloudBlobDirectory;

                var imageFilesInVehicleFolder =
                    CurrentBrAzure.ListCloudBlockBlobsPublic(fullVehicleParentFolder.Prefix).ToList();

                foreach (var item1 in imageFilesInVehicleFolder)
                {
                    var vehicleId = Guid.Empty;
                    var fileNameInExportSpecFolder =
                        ((CloudBlockBlob)item1).Name.Replace(
                            AzureStorageContainerKeys.VehiclesPathPrefix, string.Empty);
                    var fileNameSplitByVehPathSeparator =
                        fileNameInExportSpecFolder.Split(
                            new[] { AzureStorageContainerKeys.BlobPathSeparator },
                            StringSplitOptions.RemoveEmptyEntries);
                    // Removing empty entries means a leading separator does not produce an empty
                    // first segment.
                    if (fileNameSplitByVehPathSeparator[0] != null &&
                        Guid.TryParse(fileNameSplitByVehPathSeparator[0], out vehicleId))
                    {
                        var vehicle = vehiclesToKeep.GetFirstItem<DOVehicleBase>(v => v.VehicleId == vehicleId);
                        if (vehicle == null)
                        {
                            filesToRemove.Add(item1);
                        }
                    }
                }
            }

            if (filesToRemove.Count > 0)
            {
                CurrentBrAzure.DeleteCloudBlockBlobsPublic(filesToRemove, this.CurrentBREnvironment.GetCurrentDateTime());
            }

            return string.Empty;
        }

        /// <summary>
        /// Copies the integration FTP login, stored encrypted in the account settings, into three
        /// export specs, saving each only if it exists.
        /// </summary>
        private string DoServerJobsFTPPassword()
        {
            string response = string.Empty;

            try
            {
                var accountSettings = this.CurrentBRDealerzone.GetAccountSettings();
                // The FTP username and password are decrypted with the server encryption key
                // before being stored on the specs.
                var serverEncryptionKey = ServerSettings.GetServerEncryptionKey();
                var integrationUsername = Hashing.Decrypt(accountSettings.FtpUsername, serverEncryptionKey);
                var integrationPassword = Hashing.Decrypt(accountSettings.FtpPassword, serverEncryptionKey);

                // 600600 - PricesFuture Export
                var dOExportSpec = this.CurrentBRInterface.SelectExportSpec(ExtenSpecKey.GenPricesfuture);
                if (dOExportSpec != null)
                {
                    dOExportSpec.PersistTypeFTPServer = ExternalConstants.TransferLocationAddress_IntegrationFtp;
                    dOExportSpec.PersistTypeFTPUsername = integrationUsername;
                    dOExportSpec.PersistTypeFTPPassword = integrationPassword;

                    this.CurrentBRInterface.SaveExportSpec(null, dOExportSpec);
                }

                // 603000 - CarsalesSellerWebsiteRemoteFull
                dOExportSpec =
                    this.CurrentBRInterface.SelectExportSpec(ExtenSpecKey.CarsalesSellerWebsiterem_v_3_0);
                if (dOExportSpec != null)
                {
                    dOExportSpec.PersistTypeFTPServer = ExternalConstants.TransferLocationAddress_IntegrationFtp;
                    dOExportSpec.PersistTypeFTPUsername = integrationUsername;
                    dOExportSpec.PersistTypeFTPPassword = integrationPassword;

                    this.CurrentBRInterface.SaveExportSpec(null, dOExportSpec);
                }

                // 600700 - MyCNGXmlBundle
                dOExportSpec = this.CurrentBRInterface.SelectExportSpec(ExtenSpecKey.GenMycng);
                if (dOExportSpec != null)
                {
                    // This spec gets the second integration address, while the other two share the
                    // first.
                    dOExportSpec.PersistTypeFTPServer = ExternalConstants.TransferLocationAddress_IntegrationFtp2;
                    dOExportSpec.PersistTypeFTPUsername = integrationUsername;
                    dOExportSpec.PersistTypeFTPPassword = integrationPassword;

                    this.CurrentBRInterface.SaveExportSpec(null, dOExportSpec);
                }
            }
            catch (Exception ex)
            {
                response += string.Format(GeneralMessages.PackageServerServerError, this.GetExceptionDetails(ex));
            }

            return response;
        }
        /// <summary>
        /// Runs the notification-scheduling processor directly in this process instead of queueing
        /// it, with licence-expiry and health-check notifications on and test mode off.
        /// </summary>
        private string DoServerJobsGenerateDealerzoneIntegrationQueueItems()
        {
            string response = string.Empty;
            try
            {
                var payload = new GenerateNotificationsProcessor.DTOGenerateNotificationsPayload()
                {
                    IsTestMode = false,
                    CreateLicenceExpiryNotifications = true,
                    CreateHealthCheckNotifications = true
                };
                Guid dealershipId = Guid.Empty;
                var queueItem = this.CurrentBrAzure.CreateQueueItem(GeneralQueueItemType.ScheduleNotificationEmails, dealershipId, payload);
                var processor = QueueProcessorFactory.Singleton.GetProvider(queueItem.ItemType, this);
                // Uses its own token source that is never cancelled, so the caller's token does
                // not reach this run.
                using (var source = new CancellationTokenSource())
                {
                    // Only ProcessDataPayload runs here; unlike DoServerQueueProcessMessage,
                    // FinalizeDataPayload is not called, and the result replaces the response.
                    response = processor.ProcessDataPayload(queueItem, source.Token);
                }
            }
            catch (Exception ex)
            {
                response += string.Format(GeneralMessages.PackageServerServerError, GetExceptionDetails(ex));
            }

            return response;
        }


        #endregion

        #region Helper_Methods

        /// <summary>
        /// Flattens an exception and its inner exceptions into one text, outermost first, one
        /// formatted block each with message and stack trace; for a WebException with a response,
        /// the response body is read and added after the message, and any error while reading it is
        /// ignored.
        /// </summary>
        protected string GetExceptionDetails(Exception ex)
        {
            string errorMessageServer = string.Empty;

            Exception innerException = ex;
            do
            {
                string innerExceptionDetail = string.Empty;
                // For example, an exception wrapping a WebException yields two blocks, the second
                // one carrying the server's response body.
                if (innerException is WebException webException && webException.Response != null)
                {
                    try
                    {
                        using (WebResponse resp = webException.Response)
                        {
                            using (Stream stream = resp.GetResponseStream())
                            {
                                StreamReader reader = new StreamReader(stream);
                                innerExceptionDetail = reader.ReadToEnd();
                            }
                        }
                    }
                    catch
                    {
                    }
                }

                errorMessageServer += string.Format(GeneralMessages.PackageServerServerHandledException, innerException.Message + Environment.NewLine + innerExceptionDetail, innerException.StackTrace);
                // The loop ends after the innermost exception.
                innerException = innerException.InnerException;
            } while (innerException != null);

            return errorMessageServer;
        }

        #endregion

        #region Class_Variables

        /// <summary>
        /// Backing fields for the lazy helper properties; each stays null until its property is
        /// first read and is never reset afterwards.
        /// </summary>
        private DAServer daServer;
        private BREnvironment brEnvironment;
        private BRCompany brCompany;
        private BRVehicle brVehicle;
        private BRReportContext brReportContext;
        private BRTrade brTrade;
        private BRInterface brInterface;
        private BRLicensing brLicensing;
        private BRWorkflow brWorkflow;
        private BRDealerzone brDealerzone;
        private BRTelvaRex brTelvaRex;
        private BRScriptContext brScriptContext;
        private BRStats brStats;
        private BRMarketing brMarketing;
        private BRAdvertising brAdvertising;
        private BRAzure brAzure;
        private BRIntelligence brIntelligence;

        #endregion
    }
}
