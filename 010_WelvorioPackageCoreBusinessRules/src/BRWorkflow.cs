/*
 * Business rules for tasks, task plans, reminders, data payloads, notifications, push devices and
 * template field merging, built on a workflow data-access object and several sibling rule objects
 * that are each created on first use. Task plans live in the shared environment cache and drive
 * task creation. Saving a plan, sale or vehicle runs GenerateTasks, which works out due dates with
 * GetDueDate and saves new tasks through SaveTask. When SaveTask moves a planned task into a
 * completed-type status, it creates the plan's next occurrence. Reminder lists and snoozes are
 * static and shared by every instance in the process, writes run inside
 * BeginTransaction/CommitTransaction/RollbackTransaction blocks, and field merging fills
 * insert-field references in template text from related vehicles, customers, sales and other
 * objects.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using GarveRo.Core.BusinessRules;
using GarveRo.Core.Common.Constants;
using GarveRo.Core.Common.Exceptions;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataAccess;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessRules.DataPayload;
using Welvorio.Package.Core.BusinessRules.QueueProcessors.Implementation;
using Welvorio.Package.Core.DataAccess;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.DataObjects.DTI;
using Welvorio.Utilities.Common.Events;
using Welvorio.Utilities.Common.Text;

namespace Welvorio.Package.Core.BusinessRules
{
    /// <summary>
    /// Each instance is bound to one user session and an optional connection adapter handed to the
    /// base class. The session's OwnerId is the default owner, creator and assignee for the work
    /// done here. Every helper rule object this class creates reuses the same session and adapter.
    /// </summary>
    public class BRWorkflow : BRBase
    {
        /// <summary>
        /// Created once by CurrentDAWorkflow and then used for every query, save and transaction in
        /// this instance, so the saves between one BeginTransaction and its CommitTransaction all
        /// go through the same object.
        /// </summary>
        private DAWorkflow _daWorkflow;
        private BREnvironment _brEnvironment;
        private BRLicensing _brLicensing;
        private BRCompany _brCompany;
        private BRTrade _brTrade;
        private BRVehicle _brVehicle;
        private BRAzure _brAzure;
        private BRInterface _brInterface;
        /// <summary>
        /// Static, so the due-reminder list is shared by every instance in the process whatever its
        /// session. SelectReminderTasksDue fills it, and code reads it through
        /// _EnvReminderTasksDue.
        /// </summary>
        private static DOBaseCollection _envReminderTasksDue;
        /// <summary>
        /// Static snooze entries keyed by task id. Each entry's CreatedDate holds the time before
        /// which that task's reminder stays hidden.
        /// </summary>
        private static DOBaseCollection _envReminderTasksSnoozed;
        private DAServer _daServer;

        public BRWorkflow(UserSessionContextBase userSession)
            : this(userSession, null)
        {
        }

        public BRWorkflow(UserSessionContextBase userSession, IConnectionAdapter connectionAdapter)
            : base(userSession, connectionAdapter)
        {
        }

        /// <summary>
        /// Built on first access with the base time zone from the environment's general
        /// configuration. CurrentDateTime, which the methods below use for stamps and comparisons,
        /// comes from this object.
        /// </summary>
        private DAWorkflow CurrentDAWorkflow
        {
            get
            {
                if (this._daWorkflow == null)
                {
                    // Reading the general configuration needs CurrentBREnvironment, so the first
                    // access to this property also builds that helper.
                    this._daWorkflow = new DAWorkflow(base.CurrentUserSession, base.CurrentConnectionAdapter, this.CurrentBREnvironment.SelectConfigGeneral().BaseTimeZoneInfo);
                }
                return this._daWorkflow;
            }
        }

        private BREnvironment CurrentBREnvironment
        {
            get
            {
                if (this._brEnvironment == null)
                {
                    this._brEnvironment = new BREnvironment(base.CurrentUserSession, base.CurrentConnectionAdapter);
                    // Cache and operating modes are copied only when the helper is created; later
                    // changes to this instance's modes do not reach a helper that already exists.
                    // The other helper properties follow the same rule.
                    this._brEnvironment.CacheMode = this.CacheMode;
                    this._brEnvironment.OperatingMode = this.OperatingMode;
                }
                return this._brEnvironment;
            }
        }

        private BRLicensing CurrentBRLicensing
        {
            get
            {
                if (this._brLicensing == null)
                {
                    this._brLicensing = new BRLicensing(base.CurrentUserSession, base.CurrentConnectionAdapter);
                    this._brLicensing.CacheMode = this.CacheMode;
                    this._brLicensing.OperatingMode = this.OperatingMode;
                }
                return this._brLicensing;
            }
        }

        /// <summary>
        /// Supplies users, contacts, dealerships and security-rights checks to task population,
        /// field merging and notification targeting.
        /// </summary>
        private BRCompany CurrentBRCompany
        {
            get
            {
                if (this._brCompany == null)
                {
                    this._brCompany = new BRCompany(base.CurrentUserSession, base.CurrentConnectionAdapter);
                    this._brCompany.CacheMode = this.CacheMode;
                    this._brCompany.OperatingMode = this.OperatingMode;
                }
                return this._brCompany;
            }
        }

        /// <summary>
        /// Loads and populates sales, opportunities and activities, and computes sale summaries for
        /// the outstanding-amount field.
        /// </summary>
        private BRTrade CurrentBRTrade
        {
            get
            {
                if (this._brTrade == null)
                {
                    this._brTrade = new BRTrade(base.CurrentUserSession, base.CurrentConnectionAdapter);
                    this._brTrade.CacheMode = this.CacheMode;
                    this._brTrade.OperatingMode = this.OperatingMode;
                }
                return this._brTrade;
            }
        }

        /// <summary>
        /// Loads vehicles, primary images and price history for PopulateTask and the vehicle insert
        /// fields.
        /// </summary>
        private BRVehicle CurrentBRVehicle
        {
            get
            {
                if (this._brVehicle == null)
                {
                    this._brVehicle = new BRVehicle(base.CurrentUserSession, base.CurrentConnectionAdapter);
                    this._brVehicle.CacheMode = this.CacheMode;
                    this._brVehicle.OperatingMode = this.OperatingMode;
                }
                return this._brVehicle;
            }
        }

        /// <summary>
        /// Used only to build and queue push-notification work items in
        /// PostPushNotificationToQueue.
        /// </summary>
        private BRAzure CurrentBRAzure
        {
            get
            {
                if (this._brAzure == null)
                {
                    this._brAzure = new BRAzure(base.CurrentUserSession, base.CurrentConnectionAdapter);
                    this._brAzure.CacheMode = this.CacheMode;
                    this._brAzure.OperatingMode = this.OperatingMode;
                }
                return this._brAzure;
            }
        }

        /// <summary>
        /// Supplies the export specs that server export tasks and their plans refer to.
        /// </summary>
        private BRInterface CurrentBRInterface
        {
            get
            {
                if (this._brInterface == null)
                {
                    this._brInterface = new BRInterface(base.CurrentUserSession, base.CurrentConnectionAdapter);
                    this._brInterface.CacheMode = this.CacheMode;
                    this._brInterface.OperatingMode = this.OperatingMode;
                }
                return this._brInterface;
            }
        }

        /// <summary>
        /// Builds an unsaved task from three enum values. Each value is resolved to its internal
        /// lookup, and both the lookup object and its id are set so later code can read either.
        /// Start and original start are both the current workflow time, and the session owner
        /// becomes creator, assignee and original assignee. Callers change fields and then pass the
        /// task to SaveTask.
        /// </summary>
        public DOTask CreateTask(TaskType taskType, TaskStatus taskStatus, TaskPriority taskPriority)
        {
            DOTask dOTask = new DOTask();
            // Read once so that the start, original start and created stamps are identical.
            DateTime currentDateTime = this.CurrentDAWorkflow.CurrentDateTime;
            dOTask.TaskType = this.CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.TaskType, (int)taskType);
            dOTask.TaskTypeId = dOTask.TaskType.LookupInternalId;
            dOTask.TaskStatus = this.CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.TaskStatus, (int)taskStatus);
            dOTask.TaskStatusId = dOTask.TaskStatus.LookupInternalId;
            dOTask.TaskPriority = this.CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.TaskPriority, (int)taskPriority);
            dOTask.TaskPriorityId = dOTask.TaskPriority.LookupInternalId;
            dOTask.OrigStartDate = currentDateTime;
            dOTask.StartDate = currentDateTime;
            dOTask.DurationSecs = 1800;   // Default to 30 minutes
            dOTask.OrigAssigneeId = base.CurrentUserSession.OwnerId;
            dOTask.AssigneeId = base.CurrentUserSession.OwnerId;
            dOTask.CreatedBy = base.CurrentUserSession.OwnerId;
            dOTask.CreatedDate = currentDateTime;
            return dOTask;
        }

        /// <summary>
        /// Returns null when no row has this id. Otherwise it fills in the lookups and assignee,
        /// and also the related vehicles, sales, customers and activity when recursive is true.
        /// </summary>
        public DOTask SelectTask(Guid id, bool recursive)
        {
            DOTask dOTask = (DOTask)this.CurrentDAWorkflow.SelectById(typeof(DOTask), id);
            if (dOTask != null)
            {
                this.PopulateTask(dOTask, recursive);
            }
            return dOTask;
        }

        /// <summary>
        /// Returns tasks in the given status whose OwnerId equals any one of the four ids and whose
        /// start is on or before the database function's result. Inactive and trashed rows are
        /// skipped, and rows are ordered by start, then assignee. GenerateTasksByTaskPlan passes a
        /// plan id, a vehicle id, a sales id and a sale id in the four id slots. The rows are
        /// returned unpopulated.
        /// </summary>
        private DOBaseCollection SelectTaskByOwnerIdDueDateTime(Guid ownerId, Guid taskSystemAssigneeId, Guid taskSystemUserId, Guid taskSystemNoneAssigneeId, TaskStatus taskStatus)
        {
            DOLookupInternal dOLookupInternal = this.CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.TaskStatus, (int)taskStatus);
            // The cut-off comes from the database server's GETDATE rather than the workflow
            // CurrentDateTime that the other task queries here pass in.
            DOBaseCollection dOBaseCollection = this.CurrentDAWorkflow.SelectWhere(typeof(DOTask), @"
SELECT     *
FROM       tblTask
WHERE      ((OwnerId = @OwnerId) OR (OwnerId = @TaskSystemAssigneeId) OR (OwnerId = @TaskSystemUserId) OR (OwnerId = @TaskSystemNoneAssigneeId))
AND        (TaskStatusId = @TaskStatusId)
AND        (StartDate <= dbo.blaBusDate(GETDATE()))
AND        InActive = 0
AND        InTrash = 0
ORDER BY   StartDate, AssigneeId ASC
", ownerId, taskSystemAssigneeId, taskSystemUserId, taskSystemNoneAssigneeId, dOLookupInternal.LookupInternalId);
            return dOBaseCollection;
        }

        /// <summary>
        /// Uses TaskClass.All, which ignores page size and number. The local token source only
        /// supplies a token, and nothing here cancels it.
        /// </summary>
        public DOBaseCollection SelectAutoTasksDue()
        {
            using (CancellationTokenSource cancellationTokenSource = new CancellationTokenSource())
            {
                return this.SelectAutoTasksDue(TaskClass.All, cancellationTokenSource.Token, 99999999, 0);
            }
        }

        public DOBaseCollection SelectAutoTasksDue(CancellationToken cancellationToken)
        {
            return this.SelectAutoTasksDue(TaskClass.All, cancellationToken, 99999999, 0);
        }

        /// <summary>
        /// Passes a completed-id list holding only Guid.Empty, so the server query's completed-id
        /// filter gets a one-element list rather than an empty one.
        /// </summary>
        public DOBaseCollection SelectAutoTasksDue(TaskClass taskClass, CancellationToken cancellationToken, int pageSize, int pageNumber)
        {
            return this.SelectAutoTasksDue(taskClass, cancellationToken, pageSize, pageNumber, new Guid[] { Guid.Empty });
        }

        /// <summary>
        /// Chooses the query by task class. Every query uses the session owner and the workflow's
        /// current time rather than values from the caller. Only ServerOnly honours paging and the
        /// completed-id list, and it returns rows unpopulated. The other two classes populate each
        /// row recursively until cancellation is requested. An unknown class throws
        /// NotImplementedException.
        /// </summary>
        public DOBaseCollection SelectAutoTasksDue(TaskClass taskClass, CancellationToken cancellationToken, int pageSize, int pageNumber, Guid[] completedTaskIds)
        {
            DOBaseCollection dOBaseCollection = new DOBaseCollection();
            switch (taskClass)
            {
                case TaskClass.ServerOnly:
                    dOBaseCollection = this.SelectServerAutoTasksDue(base.CurrentUserSession.OwnerId, this.CurrentDAWorkflow.CurrentDateTime, cancellationToken, pageSize, pageNumber, completedTaskIds);
                    break;
                case TaskClass.ClientOnly:
                    dOBaseCollection = this.SelectClientAutoTasksDue(base.CurrentUserSession.OwnerId, this.CurrentDAWorkflow.CurrentDateTime, cancellationToken);
                    break;
                case TaskClass.All:
                    dOBaseCollection = this.SelectAllAutoTasksDue(base.CurrentUserSession.OwnerId, this.CurrentDAWorkflow.CurrentDateTime, cancellationToken);
                    break;
                default:
                    throw new NotImplementedException("TaskClass not implemented.");
            }
            return dOBaseCollection;
        }

        /// <summary>
        /// Selects the owner's due server-class tasks of three import task types, excluding tasks
        /// whose LookupId is in completedTaskIds, ordered by task name.
        /// </summary>
        private DOBaseCollection SelectServerAutoTasksDue(Guid ownerId, DateTime currentDateTime, CancellationToken cancellationToken, int pageSize, int pageNumber, Guid[] completedTaskIds)
        {
            DOBaseCollection dOBaseCollection = new DOBaseCollection();
            DOBaseCollection dOBaseCollection2 = new DOBaseCollection();
            // Task status whose member is 1000. The auto-task, server-task and reminder queries in
            // this class all filter on this same status.
            DOLookupInternal dOLookupInternal = this.CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.TaskStatus, 1000);
            // The value pageSize * (pageNumber + 1) is passed as the row cap, which covers every
            // page up to the requested one; pageSize 50 and pageNumber 2 gives 150 rows.
            dOBaseCollection.Add(this.CurrentDAWorkflow.SelectWhere(typeof(DOTask),
@"
SELECT TOP(@RecordsToReturn) *
FROM tblTask
WHERE (OwnerId = @OwnerId)
AND   (RunTimeout > @dbCurrentDateTime)
AND   (TaskStatusId = @TaskStatusId)
AND   (StartDate <= dbo.blaBusDate(@dbCurrentDateTime))
AND   (TaskTypeId IN (@TaskType1, @TaskType2, @TaskType3))
AND   (LookupId NOT IN (SELECT Val From WelvorioSplitValsToGuids(@CompletedTaskIds,',')))
AND    InActive = 0
AND    InTrash = 0
ORDER BY TaskName ASC;
", ownerId, dOLookupInternal.LookupInternalId, currentDateTime, pageSize * (pageNumber + 1), pageSize,
                new int[] { (int)TaskType.ImportVehiclePurchaseNotification, (int)TaskType.ImportVehicleArrivalNotification, (int)TaskType.ImportVehicleRegExpiryReminder }, completedTaskIds));
            // Paging over the capped result in memory, with pageNumber counted from zero. For
            // pageSize 50 and pageNumber 2 it skips 100 rows and takes up to 50, rows 101 to 150.
            // The cancellation token is not checked here, and no row is populated.
            foreach (DOTask dOTask in dOBaseCollection.Skip(pageNumber * pageSize).Take(pageSize))
            {
                dOBaseCollection2.Add(dOTask);
            }
            return dOBaseCollection2;
        }

        /// <summary>
        /// Returns the owner's due client tasks, each populated recursively. Once cancellation is
        /// requested, the remaining rows are returned without population.
        /// </summary>
        private DOBaseCollection SelectClientAutoTasksDue(Guid ownerId, DateTime currentDateTime, CancellationToken cancellationToken)
        {
            DOBaseCollection dOBaseCollection = new DOBaseCollection();
            DOLookupInternal dOLookupInternal = this.CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.TaskStatus, 1000);
            dOBaseCollection.Add(this.CurrentDAWorkflow.SelectWhere(typeof(DOTask),
@"
SELECT *
FROM tblTask
WHERE (OwnerId = @OwnerId)
AND   (RunTimeout > @dbCurrentDateTime)
AND   (TaskStatusId = @TaskStatusId)
AND   (StartDate <= dbo.blaBusDate(@dbCurrentDateTime))
AND   (TaskTypeId IN (@TaskType1))
AND    InActive = 0
AND    InTrash = 0
ORDER BY TaskName ASC;
", ownerId, dOLookupInternal.LookupInternalId, currentDateTime, new int[] { (int)TaskType.ClientTask }
));
            foreach (DOTask dOTask in dOBaseCollection)
            {
                if (!cancellationToken.IsCancellationRequested)
                {
                    this.PopulateTask(dOTask, true);
                }
            }
            return dOBaseCollection;
        }

        /// <summary>
        /// Collects due tasks from two sources: tasks of ManualAuto plans assigned to the owner,
        /// and the owner's tasks whose type lookup has member 60010. Both result sets go into one
        /// collection, so the whole first set comes before the second, each set ordered by start
        /// and then name. The paging arguments of the public overload do not reach this method.
        /// </summary>
        private DOBaseCollection SelectAllAutoTasksDue(Guid ownerId, DateTime currentDateTime, CancellationToken cancellationToken)
        {
            DOBaseCollection dOBaseCollection = new DOBaseCollection();
            DOBaseCollection dOBaseCollection2 = new DOBaseCollection();
            DOLookupInternal dOLookupInternal = this.CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.TaskStatus, 1000);
            // Cached plans, including inactive ones but without the Guid.Empty entry.
            DOBaseCollection dOBaseCollection3 = this.SelectTaskPlans(Guid.Empty, true, false, true);
            foreach (DOTaskPlan dOTaskPlan in dOBaseCollection3)
            {
                if (dOTaskPlan.AutoMethod == TaskCompletionAutoMethod.ManualAuto && dOTaskPlan.AssigneeId == ownerId)
                {
                    dOBaseCollection2.Add(dOTaskPlan);
                }
            }
            // The query is skipped when no plan matches, so an empty id list is never sent to the
            // split function.
            if (dOBaseCollection2.Count > 0)
            {
                dOBaseCollection.Add(this.CurrentDAWorkflow.SelectWhere(typeof(DOTask),
@"
SELECT *
FROM tblTask
WHERE (TaskPlanId IN (SELECT Val From WelvorioSplitValsToGuids(@TaskPlanIds,',')))
AND   (AssigneeId = @AssigneeId)
AND   (RunTimeout > @dbCurrentDateTime)
AND   (TaskStatusId = @TaskStatusId)
AND   (StartDate <= dbo.blaBusDate(@dbCurrentDateTime))
AND    InActive = 0
AND    InTrash = 0
ORDER BY StartDate, TaskName ASC;
", dOBaseCollection2.Ids, ownerId, dOLookupInternal.LookupInternalId, currentDateTime));
            }
            // Task-type lookups are filtered in memory by member value, and their ids feed the
            // second query.
            DOBaseCollection dOBaseCollection4 = this.CurrentBREnvironment.SelectLookupInternalCollection(LookupInternalCollection.TaskType, Guid.Empty, false).GetItems((DOLookupInternal obj) => obj.Member == 60010);
            if (dOBaseCollection4.Count > 0)
            {
                dOBaseCollection.Add(this.CurrentDAWorkflow.SelectWhere(typeof(DOTask),
@"
SELECT *
FROM tblTask
WHERE (TaskTypeId IN (SELECT Val From WelvorioSplitValsToGuids(@TaskTypeIds,',')))
AND   (OwnerId = @OwnerId)
AND   (RunTimeout > @dbCurrentDateTime)
AND   (TaskStatusId = @TaskStatusId)
AND   (StartDate <= dbo.blaBusDate(@dbCurrentDateTime))
AND    InActive = 0
AND    InTrash = 0
ORDER BY StartDate, TaskName ASC;
", dOBaseCollection4.Ids, ownerId, dOLookupInternal.LookupInternalId, currentDateTime));
            }
            // After cancellation, the remaining rows are no longer populated but are still
            // returned.
            foreach (DOTask dOTask in dOBaseCollection)
            {
                if (!cancellationToken.IsCancellationRequested)
                {
                    this.PopulateTask(dOTask, true);
                }
            }
            return dOBaseCollection;
        }

        /// <summary>
        /// Calls the task search procedure with status member 1000 and no type, text, vehicle, sale
        /// or customer filter. The date window runs from the minimum date up to the given time, and
        /// the owner is passed as assignee. The reminder period goes through as its integer value.
        /// </summary>
        private DOBaseCollection SelectReminderTasksDueByOwnerIdDueDateTime(Guid ownerId, DateTime currentDateTime, TaskReminderPeriod reminderPeriod)
        {
            DOLookupInternal dOLookupInternal = this.CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.TaskStatus, 1000);
            return this.SearchTasks(Guid.Empty, dOLookupInternal.LookupInternalId, string.Empty, GeneralConstants.MinimumDate, currentDateTime, Guid.Empty, Guid.Empty, Guid.Empty, ownerId, reminderPeriod);
        }

        /// <summary>
        /// Fills a task's display objects from its ids: type, status and priority lookups, colour,
        /// plan and assignee. When AssigneeId is empty, the assignee is an unsaved placeholder
        /// named [Unassigned]. The assignee comes from the admin user list, so an id missing from
        /// that list leaves Assignee null. When recursive is true, it also loads the related
        /// vehicles, sales, customers and activity, and builds temporary customer and vehicle lists
        /// from the sales.
        /// </summary>
        public void PopulateTask(DOTask task, bool recursive)
        {
            task.TaskType = this.CurrentBREnvironment.SelectLookupInternal(task.TaskTypeId);
            task.TaskStatus = this.CurrentBREnvironment.SelectLookupInternal(task.TaskStatusId);
            task.TaskPriority = this.CurrentBREnvironment.SelectLookupInternal(task.TaskPriorityId);
            task.TaskColor = this.CurrentBREnvironment.SelectLookupExternal(task.TaskColorId);
            // SelectTaskPlan returns null for an id that is not in the plan cache, and that null
            // is stored.
            task.TaskPlan = this.SelectTaskPlan(task.TaskPlanId);
            if (task.AssigneeId != Guid.Empty)
            {
                task.Assignee = (DOContact)this.CurrentBRCompany.SelectUsersAdmin().Get(task.AssigneeId);
            }
            else
            {
                task.Assignee = new DOContact();
                task.Assignee.Id = Guid.Empty;
                task.Assignee.Name = "[Unassigned]";
            }
            if (recursive)
            {
                // A related object is reloaded only when it is missing or its id no longer matches
                // the foreign key, so current objects that are already attached are kept. An empty
                // key leaves the property untouched.
                if (task.Vehicle1 == null || task.Vehicle1.Id != task.Vehicle1Id)
                {
                    if (task.Vehicle1Id != Guid.Empty)
                    {
                        task.Vehicle1 = this.CurrentBRVehicle.SelectVehicle(task.Vehicle1Id, false);
                    }
                }
                if (task.Vehicle2 == null || task.Vehicle2.Id != task.Vehicle2Id)
                {
                    if (task.Vehicle2Id != Guid.Empty)
                    {
                        task.Vehicle2 = this.CurrentBRVehicle.SelectVehicle(task.Vehicle2Id, false);
                    }
                }
                if (task.Sale1 == null || task.Sale1.Id != task.Sale1Id)
                {
                    if (task.Sale1Id != Guid.Empty)
                    {
                        task.Sale1 = this.CurrentBRTrade.SelectSale(task.Sale1Id, false);
                    }
                }
                if (task.Sale2 == null || task.Sale2.Id != task.Sale2Id)
                {
                    if (task.Sale2Id != Guid.Empty)
                    {
                        task.Sale2 = this.CurrentBRTrade.SelectSale(task.Sale2Id, false);
                    }
                }
                if (task.Customer1 == null || task.Customer1.Id != task.Contact1Id)
                {
                    if (task.Contact1Id != Guid.Empty)
                    {
                        task.Customer1 = this.CurrentBRCompany.SelectContactBase(task.Contact1Id, false);
                    }
                }
                if (task.Customer2 == null || task.Customer2.Id != task.Contact2Id)
                {
                    if (task.Contact2Id != Guid.Empty)
                    {
                        task.Customer2 = this.CurrentBRCompany.SelectContactBase(task.Contact2Id, false);
                    }
                }
                // The sales are fully populated only when customers, vehicles or the sale product
                // are still missing, because the fallbacks below read sale members.
                if ((task.Customer1 == null && task.Customer2 == null) || (task.Vehicle1 == null && task.Vehicle2 == null) || task.SaleProduct1 == null)
                {
                    if (task.Sale1 != null)
                    {
                        this.CurrentBRTrade.PopulateSale(task.Sale1);
                    }
                    if (task.Sale2 != null)
                    {
                        this.CurrentBRTrade.PopulateSale(task.Sale2);
                    }
                    if (task.Customer1 == null && task.Customer2 == null)
                    {
                        // The order is sale 1 primary, sale 2 primary, then the secondaries, so
                        // the first entry is sale 1's primary customer whenever that sale exists.
                        DOBaseCollection dOBaseCollection = new DOBaseCollection();
                        if (task.Sale1 != null)
                        {
                            dOBaseCollection.Add(task.Sale1.PrimaryCustomer);
                        }
                        if (task.Sale2 != null)
                        {
                            dOBaseCollection.Add(task.Sale2.PrimaryCustomer);
                        }
                        if (task.Sale1 != null)
                        {
                            dOBaseCollection.Add(task.Sale1.SecondaryCustomer);
                        }
                        if (task.Sale2 != null)
                        {
                            dOBaseCollection.Add(task.Sale2.SecondaryCustomer);
                        }
                        // Stored in TempCustomers; Customer1 and Customer2 themselves stay null.
                        task.TempCustomers.Set(dOBaseCollection);
                    }
                    if (task.Vehicle1 == null && task.Vehicle2 == null)
                    {
                        DOBaseCollection dOBaseCollection2 = new DOBaseCollection();
                        if (task.Sale1 != null)
                        {
                            dOBaseCollection2.Add(task.Sale1.PrimarySaleVehicle);
                        }
                        if (task.Sale2 != null)
                        {
                            dOBaseCollection2.Add(task.Sale2.PrimarySaleVehicle);
                        }
                        if (task.Sale1 != null)
                        {
                            dOBaseCollection2.Add(task.Sale1.SecondarySaleVehicle);
                        }
                        if (task.Sale2 != null)
                        {
                            dOBaseCollection2.Add(task.Sale2.SecondarySaleVehicle);
                        }
                        task.TempVehicles.Set(dOBaseCollection2);
                    }
                    // The product is looked up only among sale 1's products, matched on
                    // SaleProduct1Id.
                    if (task.SaleProduct1 == null && task.SaleProduct1Id != Guid.Empty && task.Sale1 != null)
                    {
                        task.SaleProduct1 = task.Sale1.SaleProducts.GetFirstItem((DOSaleProduct obj) => obj.SaleProductId == task.SaleProduct1Id);
                    }
                }
                if (task.OpportActivity1 == null || task.OpportActivity1.OpportActivityId != task.OpportActivity1Id)
                {
                    if (task.OpportActivity1Id != Guid.Empty)
                    {
                        task.OpportActivity1 = this.CurrentBRTrade.SelectOpportunityActivity(task.OpportActivity1Id, false);
                    }
                }
            }
        }

        /// <summary>
        /// Checks rights, normalises and saves a task, and handles completion side effects in one
        /// transaction. Rights are checked unless the session interface is WorkflowServicesNET, and
        /// internal-support logins skip the check. In synchronization mode, a new task that starts
        /// before now is dropped silently. For an existing task, the stored row replaces the old
        /// object the caller passed, so change detection compares against the database. The
        /// reminder cache is invalidated after the commit.
        /// </summary>
        public void SaveTask(DOTask oldObject, DOTask newObject)
        {
            if (base.CurrentUserSession.UserInterface != UserInterface.WorkflowServicesNET)
            {
                // TaskType is loaded from its id before the rights properties are read.
                if (newObject.TaskType == null)
                {
                    newObject.TaskType = this.CurrentBREnvironment.SelectLookupInternal(newObject.TaskTypeId);
                }
                if (!this.CurrentBRCompany.IsInternalSupportLogin())
                {
                    // Both CanUserCompleteTask and CanUserEditTask must be true. If either is
                    // false, SecurityException is thrown before anything is written.
                    if (!newObject.CanUserCompleteTask || !newObject.CanUserEditTask)
                    {
                        throw new SecurityException("You do not have sufficient rights to edit the selected task.");
                    }
                }
            }
            // Only new tasks are dropped here; an existing task with a past start still saves.
            if (base.OperatingMode == OperatingMode.Synchronization &&
                newObject.PersistenceStatus == ObjectPersistenceStatus.New &&
                newObject.StartDate < this.CurrentDAWorkflow.CurrentDateTime)
            {
                return;
            }
            // For an existing task, the caller's old object is discarded and SelectTask with
            // recursive false reloads the stored row. For a new task, the caller's old object,
            // usually null, is kept.
            if (newObject.PersistenceStatus != ObjectPersistenceStatus.New)
            {
                oldObject = this.SelectTask(newObject.TaskId, false);
            }
            // The original start and assignee are fixed at the first save, so later moves or
            // reassignments keep the first values.
            if (newObject.PersistenceStatus == ObjectPersistenceStatus.New)
            {
                newObject.OrigStartDate = newObject.StartDate;
                newObject.OrigAssigneeId = newObject.AssigneeId;
            }
            DOLookupInternal dOLookupInternal = this.CurrentBREnvironment.SelectLookupInternal(newObject.TaskStatusId);
            // A status with member 2000 or 3000 gets completion stamps, but only when there is no
            // old row or the status changed, so resaving a task already in such a status keeps its
            // first stamp. Member 1000 resets them to an empty id and the maximum date. Any other
            // member leaves them as they are.
            if (dOLookupInternal.Member == 2000 || dOLookupInternal.Member == 3000)
            {
                if (oldObject == null || oldObject.TaskStatusId != newObject.TaskStatusId)
                {
                    newObject.CompletedBy = base.CurrentUserSession.OwnerId;
                    newObject.CompletedDate = this.CurrentDAWorkflow.CurrentDateTime;
                }
            }
            else if (dOLookupInternal.Member == 1000)
            {
                newObject.CompletedBy = Guid.Empty;
                newObject.CompletedDate = GeneralConstants.MaximumDate;
            }
            // Captions are rebuilt only when at least one related object is attached; a task
            // carrying only ids keeps the caption values it already has.
            if (newObject.Vehicle1 != null || newObject.Vehicle2 != null || newObject.Sale1 != null || newObject.Sale2 != null
                || newObject.Customer1 != null || newObject.Customer2 != null || newObject.OpportActivity1 != null || newObject.SaleProduct1 != null)
            {
                DOBaseCollection dOBaseCollection = new DOBaseCollection();
                if (newObject.Vehicle1 != null)
                {
                    dOBaseCollection.Add(newObject.Vehicle1);
                }
                if (newObject.Vehicle2 != null)
                {
                    dOBaseCollection.Add(newObject.Vehicle2);
                }
                DOBaseCollection dOBaseCollection2 = new DOBaseCollection();
                if (newObject.Customer1 != null)
                {
                    dOBaseCollection2.Add(newObject.Customer1);
                }
                if (newObject.Customer2 != null)
                {
                    dOBaseCollection2.Add(newObject.Customer2);
                }
                DOBaseCollection dOBaseCollection3 = new DOBaseCollection();
                if (newObject.Sale1 != null)
                {
                    dOBaseCollection3.Add(newObject.Sale1);
                }
                if (newObject.Sale2 != null)
                {
                    dOBaseCollection3.Add(newObject.Sale2);
                }
                DOBaseCollection dOBaseCollection4 = new DOBaseCollection();
                if (newObject.OpportActivity1 != null)
                {
                    dOBaseCollection4.Add(newObject.OpportActivity1);
                }
                DOBaseCollection dOBaseCollection5 = new DOBaseCollection();
                if (newObject.SaleProduct1 != null)
                {
                    dOBaseCollection5.Add(newObject.SaleProduct1);
                }
                newObject.VehicleCaption = dOBaseCollection.Caption;
                newObject.CustomerCaption = dOBaseCollection2.Caption;
                newObject.SaleCaption = dOBaseCollection3.Caption;
                newObject.OpportActivityCaption = dOBaseCollection4.Caption;
                newObject.SaleProductCaption = dOBaseCollection5.Caption;
            }
            // The flag returned by BeginTransaction is handed back to CommitTransaction or
            // RollbackTransaction on the same data-access object.
            bool flag = this.CurrentDAWorkflow.BeginTransaction();
            try
            {
                this.CurrentDAWorkflow.Save(oldObject, newObject);
                // The next plan occurrence is created only when an existing row moves into member
                // 2000 or 3000 from another status. It runs inside the same transaction, so a
                // failure there also rolls back the task save. A new task that is created already
                // in such a status spawns nothing.
                if (dOLookupInternal.Member == 2000 || dOLookupInternal.Member == 3000)
                {
                    if (oldObject != null)
                    {
                        DOLookupInternal dOLookupInternal2 = this.CurrentBREnvironment.SelectLookupInternal(oldObject.TaskStatusId);
                        if (dOLookupInternal2.Member != 2000 && dOLookupInternal2.Member != 3000)
                        {
                            this.GenerateNextPlanTask(newObject);
                        }
                    }
                }
                this.CurrentDAWorkflow.CommitTransaction(flag);
            }
            catch
            {
                // The rollback is followed by a rethrow of the original exception, and the
                // reminder cache is not invalidated on this path.
                this.CurrentDAWorkflow.RollbackTransaction(flag);
                throw;
            }
            // Runs only after a successful commit, so the next SelectReminderTasksDue reloads the
            // shared reminder list.
            this.InvalidateReminderTasksDue();
        }

        /// <summary>
        /// Applies the same rights rule as SaveTask, except that internal-support logins are not
        /// exempt. The delete runs in its own transaction, and any exception is rolled back and
        /// rethrown.
        /// </summary>
        public void DeleteTask(DOTask task)
        {
            if (base.CurrentUserSession.UserInterface != UserInterface.WorkflowServicesNET)
            {
                if (task.TaskType == null)
                {
                    task.TaskType = this.CurrentBREnvironment.SelectLookupInternal(task.TaskTypeId);
                }
                if (!task.CanUserCompleteTask || !task.CanUserEditTask)
                {
                    throw new SecurityException("You do not have sufficient rights to edit the selected task.");
                }
            }
            bool flag = this.CurrentDAWorkflow.BeginTransaction();
            try
            {
                this.CurrentDAWorkflow.Delete(task);
                this.CurrentDAWorkflow.CommitTransaction(flag);
            }
            catch
            {
                this.CurrentDAWorkflow.RollbackTransaction(flag);
                throw;
            }
        }

        /// <summary>
        /// Every task is checked before anything is deleted, so one task without rights throws and
        /// nothing is removed. All the deletes share one transaction.
        /// </summary>
        public void DeleteTasks(DOBaseCollection tasks)
        {
            if (base.CurrentUserSession.UserInterface != UserInterface.WorkflowServicesNET)
            {
                foreach (DOTask dOTask in tasks)
                {
                    if (dOTask.TaskType == null)
                    {
                        dOTask.TaskType = this.CurrentBREnvironment.SelectLookupInternal(dOTask.TaskTypeId);
                    }
                    if (!dOTask.CanUserCompleteTask || !dOTask.CanUserEditTask)
                    {
                        throw new SecurityException("You do not have sufficient rights to edit the selected task.");
                    }
                }
            }
            bool flag = this.CurrentDAWorkflow.BeginTransaction();
            try
            {
                this.CurrentDAWorkflow.Delete(tasks);
                this.CurrentDAWorkflow.CommitTransaction(flag);
            }
            catch
            {
                this.CurrentDAWorkflow.RollbackTransaction(flag);
                throw;
            }
        }

        /// <summary>
        /// Finds every task linked to the sale. All other filters are empty, the date window runs
        /// from the minimum to the maximum date, and the period is SearchAll.
        /// </summary>
        public DOBaseCollection SearchTasks(DOSale sale)
        {
            return this.SearchTasks(Guid.Empty, Guid.Empty, string.Empty, GeneralConstants.MinimumDate, GeneralConstants.MaximumDate, Guid.Empty, sale.SaleId, Guid.Empty, Guid.Empty, TaskReminderPeriod.SearchAll);
        }

        /// <summary>
        /// Runs the task search procedure for the session owner with these filters in this order,
        /// passing the reminder period as its integer value. The rows are DOTaskResult objects,
        /// populated without their related objects.
        /// </summary>
        public DOBaseCollection SearchTasks(Guid taskTypeId, Guid taskStatusId, string query, DateTime startDate, DateTime endDate, Guid vehicleId, Guid saleId, Guid customerId, Guid assigneeId, TaskReminderPeriod reminderPeriod)
        {
            DOBaseCollection dOBaseCollection = this.CurrentDAWorkflow.ExecuteProcedureCollection(typeof(DOTaskResult), "bspTaskSearch",
                base.CurrentUserSession.OwnerId, taskTypeId, taskStatusId, query, startDate, endDate, vehicleId, saleId, customerId, assigneeId, (int)reminderPeriod);
            foreach (DOTaskResult value in dOBaseCollection)
            {
                this.PopulateTask(value, false);
            }
            return dOBaseCollection;
        }

        /// <summary>
        /// Sorts and labels task results for grouped display. The sort runs only when at least one
        /// comparer exists, using a compound comparer built from the caller's comparer, the
        /// grouping comparer and the due-date comparer, in that order, with null entries passed as
        /// they are. Every row then gets a group id and caption from its type or its name, or empty
        /// strings when not grouped. Any row whose caption ends up empty or null is labelled
        /// [Unknown], so ungrouped rows all fall under [Unknown].
        /// </summary>
        public void GroupTasks(DOBaseCollection tasks, IComparer outsideComparer, TaskGroupBy groupBy, TaskOrderBy orderBy)
        {
            if (tasks != null)
            {
                IComparer comparer = null;
                IComparer comparer2 = null;
                if (groupBy == TaskGroupBy.TaskType)
                {
                    comparer = new TaskTypeComparer();
                }
                else if (groupBy == TaskGroupBy.Name)
                {
                    comparer = new TaskNameComparer();
                }
                if (orderBy == TaskOrderBy.DueDate)
                {
                    comparer2 = new TaskDueDateComparer();
                }
                if (outsideComparer != null || comparer != null || comparer2 != null)
                {
                    tasks.Sort(new CompoundComparer(new IComparer[]
                    {
                        outsideComparer,
                        comparer,
                        comparer2
                    }));
                }
                // Every item must be a DOTaskResult, or the cast in the foreach throws.
                foreach (DOTaskResult dOTaskResult in tasks)
                {
                    if (groupBy == TaskGroupBy.TaskType)
                    {
                        dOTaskResult.GroupById = dOTaskResult.TaskTypeId.ToString();
                        dOTaskResult.GroupByCaption = dOTaskResult.TaskTypeCaption;
                    }
                    else if (groupBy == TaskGroupBy.Name)
                    {
                        dOTaskResult.GroupById = dOTaskResult.Name;
                        dOTaskResult.GroupByCaption = dOTaskResult.Name;
                    }
                    else
                    {
                        dOTaskResult.GroupById = string.Empty;
                        dOTaskResult.GroupByCaption = string.Empty;
                    }
                    if (dOTaskResult.GroupByCaption == null || dOTaskResult.GroupByCaption.Length == 0)
                    {
                        dOTaskResult.GroupById = "[Unknown]";
                        dOTaskResult.GroupByCaption = "[Unknown]";
                    }
                }
            }
        }

        /// <summary>
        /// Sets both the query window for reminders and the number of seconds between reloads of
        /// the shared list.
        /// </summary>
        private static TaskReminderPeriod _EnvReminderPeriod
        {
            get;
            set;
        } = TaskReminderPeriod.ThirtyMinutes;

        /// <summary>
        /// Time of the last reload of the shared reminder list; MinValue forces the next read to
        /// reload.
        /// </summary>
        private static DateTime _EnvReminderPeriodRefreshed
        {
            get;
            set;
        } = DateTime.MinValue;

        /// <summary>
        /// Created on first read, so readers get a collection instead of null.
        /// </summary>
        private static DOBaseCollection _EnvReminderTasksDue
        {
            get
            {
                if (BRWorkflow._envReminderTasksDue == null)
                {
                    BRWorkflow._envReminderTasksDue = new DOBaseCollection();
                }
                return BRWorkflow._envReminderTasksDue;
            }
        }

        private static DOBaseCollection _EnvReminderTasksSnoozed
        {
            get
            {
                if (BRWorkflow._envReminderTasksSnoozed == null)
                {
                    BRWorkflow._envReminderTasksSnoozed = new DOBaseCollection();
                }
                return BRWorkflow._envReminderTasksSnoozed;
            }
        }

        /// <summary>
        /// Returns due reminders that no snooze is hiding. The static list reloads when
        /// refreshCache is true or when the last reload plus the period in seconds is before now.
        /// For example, with an 1800-second period and a reload at time T, a call at T plus 31
        /// minutes reloads and a call at T plus 20 minutes does not. A snoozed task shows again
        /// once its stored release time is reached.
        /// </summary>
        public DOBaseCollection SelectReminderTasksDue(bool refreshCache)
        {
            DateTime currentDateTime = this.CurrentBREnvironment.GetCurrentDateTime();
            // Casting the period enum to int gives the seconds added to the last refresh time.
            if (refreshCache || BRWorkflow._EnvReminderPeriodRefreshed.AddSeconds((int)BRWorkflow._EnvReminderPeriod) < currentDateTime)
            {
                // The reload uses the calling session's owner, and its result replaces the shared
                // list content that every instance reads.
                BRWorkflow._EnvReminderTasksDue.Set(this.SelectReminderTasksDueByOwnerIdDueDateTime(base.CurrentUserSession.OwnerId, currentDateTime, BRWorkflow._EnvReminderPeriod));
                BRWorkflow._EnvReminderPeriodRefreshed = currentDateTime;
            }
            DOBaseCollection dOBaseCollection = new DOBaseCollection();
            foreach (DOTask dOTask in BRWorkflow._EnvReminderTasksDue)
            {
                // Snooze entries are DOLookupInternal objects keyed by task id, so Get returns
                // this task's snooze entry or null.
                DOLookupInternal dOLookupInternal = (DOLookupInternal)BRWorkflow._EnvReminderTasksSnoozed.Get(dOTask.TaskId);
                // A release time equal to now counts as released.
                if (dOLookupInternal == null || dOLookupInternal.CreatedDate <= currentDateTime)
                {
                    dOBaseCollection.Add(dOTask);
                }
            }
            return dOBaseCollection;
        }

        /// <summary>
        /// Resets the refresh stamp without clearing the list, so the old content stays until the
        /// next SelectReminderTasksDue reloads it.
        /// </summary>
        private void InvalidateReminderTasksDue()
        {
            BRWorkflow._EnvReminderPeriodRefreshed = DateTime.MinValue;
        }

        /// <summary>
        /// The reminder-period lookup's Member is added as seconds to the workflow's current time;
        /// a Member of 300 hides the reminder for five minutes.
        /// </summary>
        public void SnoozeReminderTask(DOTask task, DOLookupInternal reminderPeriod)
        {
            DateTime minDueTime = this.CurrentDAWorkflow.CurrentDateTime.AddSeconds(reminderPeriod.Member);
            this.SnoozeReminderTask(task, minDueTime);
        }

        /// <summary>
        /// The task id goes into LookupInternalId and the release time into CreatedDate, and
        /// Replace puts the entry into the shared snooze collection, where SelectReminderTasksDue
        /// looks it up by task id.
        /// </summary>
        private void SnoozeReminderTask(DOTask task, DateTime minDueTime)
        {
            DOLookupInternal dOLookupInternal = new DOLookupInternal();
            dOLookupInternal.LookupInternalId = task.TaskId;
            dOLookupInternal.CreatedDate = minDueTime;
            BRWorkflow._EnvReminderTasksSnoozed.Replace(dOLookupInternal);
        }

        /// <summary>
        /// A new plan uses the Due relation, so GetDueDate returns the reference date unchanged,
        /// and the priority whose member is 2000. Every other field keeps the DOTaskPlan default.
        /// </summary>
        public DOTaskPlan CreateTaskPlan()
        {
            DOTaskPlan dOTaskPlan = new DOTaskPlan();
            dOTaskPlan.TimeRelation = TaskPlanTimeRelation.Due;
            dOTaskPlan.TaskPriorityId = this.CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.TaskPriority, 2000).Id;
            return dOTaskPlan;
        }

        /// <summary>
        /// Returns all cached plans, including inactive ones, without the Guid.Empty entry.
        /// </summary>
        public DOBaseCollection SelectTaskPlansAdmin()
        {
            return this.SelectTaskPlans(Guid.Empty, true, false, true);
        }

        /// <summary>
        /// With useCache, the plans come from the throttled environment cache and are already
        /// populated; without it they are read straight from the table and are not populated. When
        /// includeNone is false, any entry with id Guid.Empty is removed. When includeInactive is
        /// false, the list is filtered through GetActiveItems with includeId.
        /// </summary>
        public DOBaseCollection SelectTaskPlans(Guid includeId, bool includeInactive, bool includeNone, bool useCache)
        {
            DOBaseCollection dOBaseCollection = new DOBaseCollection();
            if (useCache)
            {
                dOBaseCollection = this.SelectTaskPlansCache();
            }
            else
            {
                dOBaseCollection = this.CurrentDAWorkflow.Select(typeof(DOTaskPlan));
            }
            if (!includeNone)
            {
                // Remove(Guid.Empty) drops the entry with the empty id when the collection holds
                // one.
                dOBaseCollection.Remove(Guid.Empty);
            }
            if (!includeInactive)
            {
                dOBaseCollection = dOBaseCollection.GetActiveItems(includeId);
            }
            return dOBaseCollection;
        }

        /// <summary>
        /// Filters the general plan list in memory to plans with the given action.
        /// </summary>
        public DOBaseCollection SelectTaskPlans(TaskPlanAction taskPlanAction, Guid includeId, bool includeInactive, bool includeNone, bool useCache)
        {
            DOBaseCollection dOBaseCollection = new DOBaseCollection();
            foreach (DOTaskPlan dOTaskPlan in this.SelectTaskPlans(includeId, includeInactive, includeNone, useCache))
            {
                if (dOTaskPlan.Action == taskPlanAction)
                {
                    dOBaseCollection.Add(dOTaskPlan);
                }
            }
            return dOBaseCollection;
        }

        /// <summary>
        /// Filters the general plan list in memory to plans with the given reference date, which is
        /// how GenerateTasks finds the plans for each sale or vehicle date.
        /// </summary>
        public DOBaseCollection SelectTaskPlans(TaskPlanReferenceDate taskPlanReferenceDate, Guid includeId, bool includeInactive, bool includeNone, bool useCache)
        {
            DOBaseCollection dOBaseCollection = new DOBaseCollection();
            foreach (DOTaskPlan dOTaskPlan in this.SelectTaskPlans(includeId, includeInactive, includeNone, useCache))
            {
                if (dOTaskPlan.ReferenceDate == taskPlanReferenceDate)
                {
                    dOBaseCollection.Add(dOTaskPlan);
                }
            }
            return dOBaseCollection;
        }

        /// <summary>
        /// Reads through the plan cache, then repopulates the found plan's lookups and assignee; an
        /// unknown id returns null.
        /// </summary>
        public DOTaskPlan SelectTaskPlan(Guid id)
        {
            DOTaskPlan dOTaskPlan = (DOTaskPlan)this.SelectTaskPlansCache().Get(id);
            if (dOTaskPlan != null)
            {
                this.PopulateTaskPlans(dOTaskPlan);
            }
            return dOTaskPlan;
        }

        private void PopulateTaskPlans(DOBaseCollection taskPlan)
        {
            foreach (DOTaskPlan taskPlan2 in taskPlan)
            {
                this.PopulateTaskPlans(taskPlan2);
            }
        }

        /// <summary>
        /// Resolves the four enum fields to internal lookups and resolves the assignee to a user or
        /// to an [Unassigned] placeholder. A user missing from the admin list leaves Assignee null,
        /// and AssigneeRole is set only when a role id exists.
        /// </summary>
        private void PopulateTaskPlans(DOTaskPlan taskPlan)
        {
            taskPlan.ActionLookup = this.CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.TaskPlanAction, (int)taskPlan.Action);
            taskPlan.TimeRelationLookup = this.CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.TaskPlanTimeRelation, (int)taskPlan.TimeRelation);
            taskPlan.TimePeriodLookup = this.CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.TaskPlanTimePeriod, (int)taskPlan.TimePeriod);
            taskPlan.ReferenceDateLookup = this.CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.TaskPlanReferenceDate, (int)taskPlan.ReferenceDate);
            if (taskPlan.AssigneeId != Guid.Empty)
            {
                taskPlan.Assignee = (DOContact)this.CurrentBRCompany.SelectUsersAdmin().Get(taskPlan.AssigneeId);
            }
            else
            {
                taskPlan.Assignee = new DOContact();
                taskPlan.Assignee.Id = Guid.Empty;
                taskPlan.Assignee.Name = "[Unassigned]";
            }
            if (taskPlan.AssigneeRoleId != Guid.Empty)
            {
                taskPlan.AssigneeRole = this.CurrentBREnvironment.SelectLookupInternal(taskPlan.AssigneeRoleId);
            }
        }

        /// <summary>
        /// Saves the plan and regenerates its tasks in one transaction. For an existing plan passed
        /// without an old object, the old object is read from the cache so that GenerateTasks can
        /// compare the old and new specific dates. A new plan passes a null old object, which none
        /// of GenerateTasks' type checks match, so no task is created then. The plan cache is
        /// invalidated after the commit so the next read reloads it.
        /// </summary>
        public void SaveTaskPlan(DOTaskPlan oldObject, DOTaskPlan newObject)
        {
            if (oldObject == null && newObject.PersistenceStatus != ObjectPersistenceStatus.New)
            {
                oldObject = this.SelectTaskPlan(newObject.TaskPlanId);
            }
            bool flag = this.CurrentDAWorkflow.BeginTransaction();
            try
            {
                this.CurrentDAWorkflow.Save(oldObject, newObject);
                this.GenerateTasks(oldObject, newObject);
                this.CurrentDAWorkflow.CommitTransaction(flag);
                this.InvalidateTaskPlanCache();
            }
            catch
            {
                this.CurrentDAWorkflow.RollbackTransaction(flag);
                throw;
            }
        }

        /// <summary>
        /// Deletes the plan in its own transaction and invalidates the plan cache after the commit;
        /// tasks already created from the plan are not touched.
        /// </summary>
        public void DeleteTaskPlan(DOTaskPlan taskPlan)
        {
            bool flag = this.CurrentDAWorkflow.BeginTransaction();
            try
            {
                this.CurrentDAWorkflow.Delete(taskPlan);
                this.CurrentDAWorkflow.CommitTransaction(flag);
                this.InvalidateTaskPlanCache();
            }
            catch
            {
                this.CurrentDAWorkflow.RollbackTransaction(flag);
                throw;
            }
        }

        /// <summary>
        /// Returns all task plans from the shared environment cache. With caching enabled, the
        /// cache is checked for staleness at most once per CacheSecondsLicence seconds. Once that
        /// interval has passed since the last hit, the newest plan ModifiedDate is compared with
        /// the cache creation time, and a newer value forces a reload. A missing entry also
        /// triggers a reload, and reloaded plans are populated before they are stored.
        /// </summary>
        private DOBaseCollection SelectTaskPlansCache()
        {
            string key = base.GetKey(new object[]
            {
                "workflowtaskplans"
            });
            bool flag = false;
            // With caching disabled, the staleness test is skipped, so an existing cache entry is
            // still returned and only a missing one triggers a read.
            if (this.CacheMode != CacheMode.Disabled)
            {
                DateTime currentDateTime = this.CurrentDAWorkflow.CurrentDateTime;
                // Example with a 60-second interval and a last hit at T: a call at T+30s uses the
                // cache without any query, while a call at T+61s checks the table and records a
                // new hit.
                if (BRBase.EnvironmentCache.GetCacheHit(key).AddSeconds(this.CacheSecondsLicence) < currentDateTime)
                {
                    DateTime cacheCreation = BRBase.EnvironmentCache.GetCacheCreation(key);
                    DateTime maxCacheLastModified = this.GetMaxCacheLastModified();
                    flag = (maxCacheLastModified > cacheCreation);
                    // The hit time is recorded after each table check, which starts the next quiet
                    // interval.
                    BRBase.EnvironmentCache.SetCacheHit(key, currentDateTime);
                }
            }
            DOBaseCollection dOBaseCollection = BRBase.EnvironmentCache.GetCollection(key);
            if (dOBaseCollection == null || flag)
            {
                dOBaseCollection = this.CurrentDAWorkflow.Select(typeof(DOTaskPlan));
                this.PopulateTaskPlans(dOBaseCollection);
                // The collection is stored with the workflow's current time as its creation time,
                // and later checks compare that time with ModifiedDate.
                BRBase.EnvironmentCache.SetCollection(key, dOBaseCollection, this.CurrentDAWorkflow.CurrentDateTime);
            }
            return dOBaseCollection.GetAllItems();
        }

        /// <summary>
        /// Uses DOTaskPlan.FilterLastModified to fetch a single plan and returns its ModifiedDate,
        /// or MinValue when there is none, so an empty table never forces a reload.
        /// </summary>
        private DateTime GetMaxCacheLastModified()
        {
            DOTaskPlan dOTaskPlan = (DOTaskPlan)this.CurrentDAWorkflow.SelectWhereSingleObject(typeof(DOTaskPlan), DOTaskPlan.FilterLastModified);
            if (dOTaskPlan != null)
            {
                return dOTaskPlan.ModifiedDate;
            }
            return DateTime.MinValue;
        }

        /// <summary>
        /// Removes the plans entry under the same key that SelectTaskPlansCache builds, so the two
        /// key arrays must stay identical.
        /// </summary>
        public void InvalidateTaskPlanCache()
        {
            string key = base.GetKey(new object[]
            {
                "workflowtaskplans"
            });
            BRBase.EnvironmentCache.Invalidate(key);
        }

        /// <summary>
        /// Looks up the specs with the given ids among all export specs and passes them to the
        /// collection overload. Ids that match no spec are simply left out.
        /// </summary>
        public void CreateServerTaskByExportSpecs(Guid[] exportSpecIds, int toleranceSeconds)
        {
            DOBaseCollection exportSpecs = this.CurrentBRInterface.SelectExportSpecs(Guid.Empty).GetItems<DOBase>(x => exportSpecIds.Contains(x.Id));
            this.CreateServerTaskByExportSpecs(exportSpecs, toleranceSeconds);
        }

        /// <summary>
        /// Creates server export tasks for specs that lack one. Specs already tied to a due server
        /// task inside the tolerance window are subtracted first. Each remaining FTP spec then gets
        /// its plan found or created, and gets a task when none is due. toleranceSeconds moves the
        /// due cut-off forward from now, so 300 also counts tasks starting up to five minutes
        /// ahead.
        /// </summary>
        public void CreateServerTaskByExportSpecs(DOBaseCollection exportSpecs, int toleranceSeconds)
        {
            DateTime minServerDueDate = this.CurrentDAWorkflow.CurrentDateTime.AddSeconds(toleranceSeconds);
            // Throws ValidationException when any existing server task has no plan or an
            // unreadable spec id, and that stops the whole run.
            DOBaseCollection serverTaskExportSpecs = this.GetServerTaskExportSpecs(toleranceSeconds);
            // Subtract removes the specs that already have a due task, so those specs are not
            // given a second one.
            DOBaseCollection dOBaseCollection = exportSpecs.Subtract(serverTaskExportSpecs);
            DateTime currentDateTime = this.CurrentDAWorkflow.CurrentDateTime;
            foreach (DOExportSpec dOExportSpec in dOBaseCollection)
            {
                // Only specs with PersistType FTP and a non-empty server, user name and
                // password get a server task, and only when the server does not start with a
                // backslash.
                if (dOExportSpec.PersistType.Member == (int)ExportPersistType.FTP && dOExportSpec.PersistTypeFTPServer.Length > 0 && dOExportSpec.PersistTypeFTPUsername.Length > 0 && dOExportSpec.PersistTypeFTPPassword.Length > 0 && !dOExportSpec.PersistTypeFTPServer.StartsWith("\\"))
                {
                    this.CreateServerTaskPlanByExportSpec(dOExportSpec, Welvorio.Utilities.Common.Constants.GeneralConstants.ServerUserId, currentDateTime, minServerDueDate);
                }
            }
        }

        /// <summary>
        /// Finds this spec's server-export plan among the cached plans. A plan matches on every
        /// schedule field, the owner, a false IsApplicable and a CustomField1 equal to the spec id
        /// ignoring case. If several plans match, the last one in the loop wins. If none matches,
        /// it builds and saves a new inactive ManualAuto plan with the same field values, so later
        /// searches find it. In both cases it then creates a task if none is due.
        /// </summary>
        private void CreateServerTaskPlanByExportSpec(DOExportSpec exportSpec, Guid ownerId, DateTime specificDate, DateTime minServerDueDate)
        {
            DOTaskPlan dOTaskPlan = null;
            foreach (DOTaskPlan dOTaskPlan2 in this.SelectTaskPlans(Guid.Empty, true, false, true))
            {
                if (dOTaskPlan2.Action == TaskPlanAction.ServerExportSpec && dOTaskPlan2.TimeRelation == TaskPlanTimeRelation.Due && dOTaskPlan2.TimePeriod == TaskPlanTimePeriod.Day && dOTaskPlan2.TimePeriodCount == 0 && dOTaskPlan2.ReferenceDate == TaskPlanReferenceDate.One && dOTaskPlan2.AutoMethod == TaskCompletionAutoMethod.ManualAuto && dOTaskPlan2.AssigneeId == ownerId && !dOTaskPlan2.IsApplicable && dOTaskPlan2.CustomField1.Equals(exportSpec.ExportSpecId.ToString(), StringComparison.InvariantCultureIgnoreCase))
                {
                    dOTaskPlan = dOTaskPlan2;
                }
            }
            if (dOTaskPlan == null)
            {
                dOTaskPlan = this.CreateTaskPlan();
                dOTaskPlan.Name = string.Format("Server Task for Export Spec: {0}", exportSpec);
                dOTaskPlan.Action = TaskPlanAction.ServerExportSpec;
                dOTaskPlan.TimeRelation = TaskPlanTimeRelation.Due;
                dOTaskPlan.TimePeriod = TaskPlanTimePeriod.Day;
                dOTaskPlan.TimePeriodCount = 0;
                dOTaskPlan.ReferenceDate = TaskPlanReferenceDate.One;
                dOTaskPlan.SpecificDate = specificDate;
                dOTaskPlan.CustomField1 = exportSpec.ExportSpecId.ToString();
                // CustomField1 holds the spec id as text and CustomField2 holds the id of the
                // ExportFTP export-node lookup. GetServerTaskExportSpecs parses CustomField1 back
                // into a Guid.
                dOTaskPlan.CustomField2 = this.CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.ExportNodeType, (int)ExportNodeType.ExportFTP).Id.ToString();
                dOTaskPlan.AssigneeId = ownerId;
                dOTaskPlan.TaskName = dOTaskPlan.Name;
                // An inactive plan is still found here and by SelectServerTasks, because both read
                // plans including inactive ones.
                dOTaskPlan.Active = false;
                dOTaskPlan.AutoMethod = TaskCompletionAutoMethod.ManualAuto;
                dOTaskPlan.ReminderSecs = -1;
                // Saving with a null old object creates the plan, but GenerateTasks creates no
                // task for it, so the task comes from CreateServerTask below.
                this.SaveTaskPlan(null, dOTaskPlan);
            }
            // Runs for both found and new plans, and CreateServerTask decides whether a task is
            // needed.
            this.CreateServerTask(dOTaskPlan, ownerId, specificDate, minServerDueDate);
        }

        /// <summary>
        /// Creates a task for the plan only when no active task with status member 1000 exists for
        /// the plan's assignee with a start on or before the database function's result for
        /// minServerDueDate. When a due task exists, nothing is added, so repeated runs do not
        /// stack tasks.
        /// </summary>
        private void CreateServerTask(DOTaskPlan taskPlan, Guid ownerId, DateTime specificDate, DateTime minServerDueDate)
        {
            DOLookupInternal dOLookupInternal = this.CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.TaskStatus, 1000);
            DOBaseCollection dOBaseCollection = this.CurrentDAWorkflow.SelectWhere(typeof(DOTask),
@"
SELECT     *
FROM       tblTask
WHERE      TaskPlanId = @TaskPlanId
AND        AssigneeId = @AssigneeId
AND        TaskStatusId = @TaskStatusId
AND        StartDate <= dbo.blaBusDate(@ServerDueDate)
AND        InActive = 0
AND        InTrash = 0
", taskPlan.Id, taskPlan.AssigneeId, dOLookupInternal.LookupInternalId, minServerDueDate);
            if (dOBaseCollection.Count == 0)
            {
                this.GenerateNewTask(taskPlan, ownerId, specificDate);
            }
        }

        /// <summary>
        /// Maps each due server export task to its export spec. The tasks come from
        /// SelectServerTasks for the server user, up to now plus toleranceSeconds. A task without a
        /// plan, or whose plan's CustomField1 is not a readable spec id, throws ValidationException
        /// and stops the mapping.
        /// </summary>
        public DOBaseCollection GetServerTaskExportSpecs(int toleranceSeconds)
        {
            DateTime minServerDueDate = this.CurrentDAWorkflow.CurrentDateTime.AddSeconds(toleranceSeconds);
            DOBaseCollection dOBaseCollection = this.SelectServerTasks(TaskPlanAction.ServerExportSpec, Welvorio.Utilities.Common.Constants.GeneralConstants.ServerUserId, minServerDueDate);
            DOBaseCollection dOBaseCollection2 = new DOBaseCollection();
            foreach (DOTask dOTask in dOBaseCollection)
            {
                if (dOTask.TaskPlan == null)
                {
                    throw new ValidationException(string.Format("The task {0} cannot be processed because it does not have a task plan. Please contact support to resolve this error.", dOTask.Caption));
                }
                DOExportSpec dOExportSpec = null;
                try
                {
                    // Only a string with the length of Guid.Empty's text, 36 characters, is
                    // parsed. Any exception from parsing or loading is swallowed and leaves the
                    // spec null, which the check below reports.
                    int length = dOTask.TaskPlan.CustomField1.Length;
                    Guid empty = Guid.Empty;
                    if (length == empty.ToString().Length)
                    {
                        Guid id = new Guid(dOTask.TaskPlan.CustomField1);
                        dOExportSpec = this.CurrentBRInterface.SelectExportSpec(id);
                    }
                }
                catch
                {
                }
                if (dOExportSpec == null)
                {
                    throw new ValidationException(string.Format("The task plan {0} cannot be processed because the export spec is corrupt or missing. Please contact support to resolve this error.", dOTask.TaskPlan.Caption));
                }
                dOBaseCollection2.Add(dOExportSpec);
            }
            return dOBaseCollection2;
        }

        /// <summary>
        /// Plans are matched on the same schedule shape as in CreateServerTaskPlanByExportSpec,
        /// without the spec id. The method returns their tasks for the owner that have status
        /// member 1000 and start up to the cut-off, each populated recursively. With no matching
        /// plan, no query runs and the result is empty.
        /// </summary>
        private DOBaseCollection SelectServerTasks(TaskPlanAction taskPlanAction, Guid ownerId, DateTime minServerDueDate)
        {
            DOBaseCollection dOBaseCollection = new DOBaseCollection();
            DOBaseCollection dOBaseCollection2 = new DOBaseCollection();
            DOBaseCollection dOBaseCollection3 = this.SelectTaskPlans(Guid.Empty, true, false, true);
            foreach (DOTaskPlan dOTaskPlan in dOBaseCollection3)
            {
                if (dOTaskPlan.Action == taskPlanAction && dOTaskPlan.TimeRelation == TaskPlanTimeRelation.Due && dOTaskPlan.TimePeriod == TaskPlanTimePeriod.Day && dOTaskPlan.TimePeriodCount == 0 && dOTaskPlan.ReferenceDate == TaskPlanReferenceDate.One && dOTaskPlan.AutoMethod == TaskCompletionAutoMethod.ManualAuto && dOTaskPlan.AssigneeId == ownerId && !dOTaskPlan.IsApplicable)
                {
                    dOBaseCollection2.Add(dOTaskPlan);
                }
            }
            if (dOBaseCollection2.Count > 0)
            {
                DOLookupInternal dOLookupInternal = this.CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.TaskStatus, 1000);
                dOBaseCollection.Add(this.CurrentDAWorkflow.SelectWhere(typeof(DOTask),
@"
SELECT     *
FROM       tblTask
WHERE      TaskPlanId IN (SELECT Val From WelvorioSplitValsToGuids(@TaskPlanIds,','))
AND        AssigneeId = @AssigneeId
AND        TaskStatusId = @TaskStatusId
AND        StartDate <= dbo.blaBusDate(@ServerDueDate)
AND        InActive = 0
AND        InTrash = 0
ORDER BY   StartDate, TaskName ASC
", dOBaseCollection2.Ids, ownerId, dOLookupInternal.LookupInternalId, minServerDueDate));
                foreach (DOTask dOTask in dOBaseCollection)
                {
                    this.PopulateTask(dOTask, true);
                }
            }
            return dOBaseCollection;
        }

        /// <summary>
        /// Processes every stored payload in id order and returns the concatenated error text,
        /// which is empty when all succeed.
        /// </summary>
        public string ProcessDataPayload(CancellationToken cancellationToken)
        {
            Func<DOBaseCollection> dataPayloadProvider = new Func<DOBaseCollection>(this.SelectDataPayloads);
            return this.ProcessDataPayload(dataPayloadProvider, cancellationToken);
        }

        /// <summary>
        /// Does the same as the overload above, limited to the payload with this id.
        /// </summary>
        public string ProcessDataPayload(CancellationToken cancellationToken, Guid dataPayloadId)
        {
            Func<DOBaseCollection> dataPayloadProvider = () => this.SelectDataPayloads(dataPayloadId);
            return this.ProcessDataPayload(dataPayloadProvider, cancellationToken);
        }

        /// <summary>
        /// Claims payloads before processing them. Each fetched row gets a random DataHandle and
        /// the batch is saved. The provider is then called again, and a row is processed only if it
        /// was in the first batch and still carries the handle written here. A row whose handle was
        /// changed by another writer in between is skipped, as is a row that appears only in the
        /// second read. After cancellation is requested, the remaining rows are skipped.
        /// </summary>
        private string ProcessDataPayload(Func<DOBaseCollection> dataPayloadProvider, CancellationToken cancellationToken)
        {
            string text = string.Empty;
            // The provider runs twice, once to read the rows to stamp and once to read them back
            // after the save.
            DOBaseCollection dOBaseCollection = dataPayloadProvider();
            if (dOBaseCollection.Count > 0)
            {
                Random random = new Random();
                foreach (DODataPayload dODataPayload in dOBaseCollection)
                {
                    // All the handles come from one Random created per call, and each is a
                    // non-negative int.
                    dODataPayload.DataHandle = random.Next();
                }
                // All stamped rows are saved in one call with a null old object.
                this.CurrentDAWorkflow.Save(null, dOBaseCollection);
                DOBaseCollection dOBaseCollection2 = dataPayloadProvider();
                foreach (DODataPayload dODataPayload2 in dOBaseCollection2)
                {
                    if (!cancellationToken.IsCancellationRequested)
                    {
                        DODataPayload dODataPayload3 = (DODataPayload)dOBaseCollection.Get(dODataPayload2.Id);
                        // A row missing from the first batch or carrying another handle is left
                        // for whoever wrote that handle.
                        if (dODataPayload3 != null && dODataPayload2.DataHandle == dODataPayload3.DataHandle)
                        {
                            text += this.ProcessDataPayload(dODataPayload2);
                        }
                    }
                }
            }
            return text;
        }

        /// <summary>
        /// Processes one payload with the processor made for its PayloadVersion, deletes the
        /// payload, and logs an information event with the command and the raw payload. Any
        /// exception is caught, logged as an error event and returned as text. When processing
        /// fails, the row is not deleted and stays for a later run.
        /// </summary>
        private string ProcessDataPayload(DODataPayload dODataPayload)
        {
            string text = string.Empty;
            try
            {
                // The factory chooses the processor from the payload version and the session.
                PayloadProcessorBase payloadProcessorBase = PayloadProcessorFactory.CreatePayloadProcessor(base.CurrentUserSession, dODataPayload.PayloadVersion);
                payloadProcessorBase.ProcessDataPayload(dODataPayload);
                bool flag = true;
                if (flag)
                {
                    // The payload is deleted right after its processor returns without error,
                    // before the event is logged.
                    this.DeleteDataPayload(dODataPayload);
                }
                this.CurrentBREnvironment.SaveSystemEvent(SystemEventType.Information, SystemEventCategory.Service, dODataPayload.PayloadCommand.ToString(), "Processed Data Payload", string.Format("Original Data Payload: {0}", dODataPayload.DataPayload));
            }
            catch (Exception ex2)
            {
                string text2 = string.Empty;
                int num = 0;
                // Reading the payload fields is guarded, so a failure there still lets the error
                // event be written with empty payload text and command 0.
                try
                {
                    text2 = dODataPayload.DataPayload;
                    num = dODataPayload.PayloadCommand;
                }
                catch
                {
                }
                this.CurrentBREnvironment.SaveSystemEvent(SystemEventType.Error, SystemEventCategory.Service, num.ToString(), string.Format("Error: {0}", ex2.Message), string.Format("Original Data Payload: {0}", text2));
                text += string.Format("Data Payload: {0}, Error: {1}, Original Data Payload: {2}", num, ex2.Message, text2);
            }
            return text;
        }

        private DOBaseCollection SelectDataPayloads()
        {
            return this.CurrentDAWorkflow.SelectWhere(typeof(DODataPayload), "SELECT * FROM tblDataPayload ORDER BY DataPayloadId");
        }

        private DOBaseCollection SelectDataPayloads(Guid dataPayloadId)
        {
            return this.CurrentDAWorkflow.SelectWhere(typeof(DODataPayload), "SELECT * FROM tblDataPayload WHERE DataPayloadId = @DataPayloadId", dataPayloadId);
        }

        private void DeleteDataPayload(DODataPayload dataPayload)
        {
            this.CurrentDAWorkflow.Delete(dataPayload);
        }

        /// <summary>
        /// Maps the arguments onto an unsaved notification. creatorSignature is stored as Reference
        /// and uniqueReference as Comment, which is the column that the unique-reference lookup and
        /// the duplicate check query. A null image or user-id array leaves the object's own default
        /// in place of null.
        /// </summary>
        public DONotification CreateNotification(string title, string creatorSignature, string uniqueReference, string text, byte[] image,
            NotificationContentType contentType, string content, NotificationGroup notificationGroups, Guid[] notificationUserIds, Guid notificationCategoryId, DateTime startDate, DateTime endDate,
            DONotification.Action[] actions, NotificationDisplayFlag notificationDisplayFlags, string helpUrl)
        {
            DONotification dONotification = new DONotification();
            dONotification.Name = title;
            dONotification.Reference = creatorSignature;
            dONotification.Comment = uniqueReference;
            dONotification.Description = text;
            if (image != null)
            {
                dONotification.Poster = image;
            }
            dONotification.ContentType = contentType;
            dONotification.Content = content;
            dONotification.NotificationGroups = notificationGroups;
            if (notificationUserIds != null)
            {
                dONotification.NotificationUserIds = notificationUserIds;
            }
            dONotification.NotificationCategoryId = notificationCategoryId;
            dONotification.StartDate = startDate;
            dONotification.EndDate = endDate;
            dONotification.Actions = actions;
            dONotification.DisplayFlags = notificationDisplayFlags;
            dONotification.HelpUrl = helpUrl;
            return dONotification;
        }

        /// <summary>
        /// Each null argument leaves the action's default in place; specialCommand is always
        /// assigned.
        /// </summary>
        public DONotification.Action CreateNotificationAction(string imageName, string actionLabel, SecurityRight[] securityRights, NotificationSpecialCommand specialCommand, string viewCommand, Guid[] viewCommandIdParams)
        {
            DONotification.Action result = new DONotification.Action();
            if (imageName != null)
            {
                result.ImageName = imageName;
            }
            if (actionLabel != null)
            {
                result.ActionLabel = actionLabel;
            }
            if (securityRights != null)
            {
                result.SecurityRights = securityRights;
            }
            result.SpecialCommand = specialCommand;
            if (viewCommand != null)
            {
                result.ViewCommand = viewCommand;
            }
            if (viewCommandIdParams != null)
            {
                result.ViewCommandIdParams = viewCommandIdParams;
            }
            return result;
        }

        /// <summary>
        /// Returns the first page of up to 1000 notifications for the session owner, re-sorted here
        /// by StartDate.
        /// </summary>
        public DOBaseCollection SearchNotifications()
        {
            return this.SearchNotifications(base.CurrentUserSession.OwnerId, 1, 1000, true);
        }

        /// <summary>
        /// Paged form for the session owner; the rows keep the procedure's order.
        /// </summary>
        public DOBaseCollection SearchNotifications(int pageNumber, int pageSize)
        {
            return this.SearchNotifications(base.CurrentUserSession.OwnerId, pageNumber, pageSize, false);
        }

        /// <summary>
        /// The procedure receives the owner, the workflow's current time, the page number and the
        /// page size, and each row gets its category lookup.
        /// </summary>
        private DOBaseCollection SearchNotifications(Guid ownerId, int pageNumber, int pageSize, bool sortByStartDateDesc)
        {
            DOBaseCollection dOBaseCollection = this.CurrentDAWorkflow.ExecuteProcedureCollection(typeof(DONotificationResult), "bspNotificationSearch",
                ownerId, this.CurrentDAWorkflow.CurrentDateTime, pageNumber, pageSize);
            foreach (DONotificationResult obj in dOBaseCollection)
            {
                this.PopulateNotification(obj);
            }
            if (sortByStartDateDesc)
            {
                dOBaseCollection.Sort(new GenericPropertyComparer<DONotificationResult, DateTime>((DONotificationResult obj) => obj.StartDate, false));
            }
            return dOBaseCollection;
        }

        public int GetNotificationCount(bool includeReadNotifications)
        {
            return this.GetNotificationCountForUser(base.CurrentUserSession.OwnerId, includeReadNotifications);
        }

        /// <summary>
        /// includeReadNotifications is sent as 1 or 0, and the result is the Count of the single
        /// row returned.
        /// </summary>
        public int GetNotificationCountForUser(Guid userId, bool includeReadNotifications)
        {
            DOCount dOCount = (DOCount)this.CurrentDAWorkflow.ExecuteProcedureSingleObject(typeof(DOCount), "bspNotificationCount",
                userId, includeReadNotifications ? 1 : 0);
            return dOCount.Count;
        }

        public DONotification SelectNotification(Guid id)
        {
            DONotification dONotification = (DONotification)this.CurrentDAWorkflow.SelectById(typeof(DONotification), id);
            if (dONotification != null)
            {
                this.PopulateNotification(dONotification);
            }
            return dONotification;
        }

        /// <summary>
        /// The unique reference is the notification's Comment column; returns null when no row
        /// matches.
        /// </summary>
        public DONotification SelectNotificationByUniqueRef(string uniqueRef)
        {
            DONotification dONotification = (DONotification)this.CurrentDAWorkflow.SelectWhereSingleObject(typeof(DONotification), "SELECT * FROM tblNotification WHERE Comment = @UniqueRef", uniqueRef);
            if (dONotification != null)
            {
                this.PopulateNotification(dONotification);
            }
            return dONotification;
        }

        private void PopulateNotification(DONotification notification)
        {
            notification.NotificationCategory = this.CurrentBREnvironment.SelectLookupExternal(notification.NotificationCategoryId);
        }

        public void SaveNotification(DONotification oldObject, DONotification newObject)
        {
            this.SaveNotification(oldObject, newObject, false, false);
        }

        /// <summary>
        /// For a new notification with a non-blank unique reference, looks for an existing row with
        /// the same reference and a different id. A clash throws ValidationException, or returns
        /// without saving when suppressExceptions is set. The save runs in its own transaction.
        /// After the commit, a push notification is queued only for a new notification, when the
        /// session interface is not WindowsNET and pushing is not disabled.
        /// </summary>
        public void SaveNotification(DONotification oldObject, DONotification newObject, bool suppressExceptions, bool disablePushNotification)
        {
            // Captured before Save, so the push decision below uses the status the object had on
            // entry.
            bool flag = newObject.PersistenceStatus == ObjectPersistenceStatus.New;
            if (newObject.PersistenceStatus == ObjectPersistenceStatus.New && !string.IsNullOrWhiteSpace(newObject.Comment))
            {
                DONotification dONotification = (DONotification)this.CurrentDAWorkflow.SelectWhereSingleObject(typeof(DONotification), "SELECT * FROM tblNotification WHERE Comment = @UniqueRef", newObject.Comment);
                if (dONotification != null && dONotification.NotificationId != newObject.NotificationId)
                {
                    if (!suppressExceptions)
                    {
                        throw new ValidationException("Unable to save notification as a notification with the same unique reference already exists.");
                    }
                    return;
                }
            }
            bool flag2 = this.CurrentDAWorkflow.BeginTransaction();
            try
            {
                this.CurrentDAWorkflow.Save(oldObject, newObject);
                this.CurrentDAWorkflow.CommitTransaction(flag2);
            }
            catch
            {
                this.CurrentDAWorkflow.RollbackTransaction(flag2);
                throw;
            }
            // The push is queued outside the transaction, after the commit, so a queueing failure
            // surfaces after the notification has already been saved.
            if (base.CurrentUserSession.UserInterface != UserInterface.WindowsNET && flag && !disablePushNotification)
            {
                this.PostPushNotificationToQueue(newObject.NotificationId);
            }
        }

        /// <summary>
        /// Queues a push-notification work item carrying only the notification id, with an empty id
        /// as the second argument, normal priority, false for the flag and a 20-minute span as the
        /// final argument.
        /// </summary>
        private void PostPushNotificationToQueue(Guid notificationId)
        {
            PushNotificationProcessor.DTONotificationPayload payload = new PushNotificationProcessor.DTONotificationPayload
            {
                NotificationId = notificationId
            };
            Guid empty = Guid.Empty;
            BRAzure currentBRAzure = this.CurrentBRAzure;
            GarveRo.Core.Common.DTO.DTOGeneralQueueItem entity = currentBRAzure.CreateQueueItem(GarveRo.Core.Common.DTO.GeneralQueueItemType.PushNotification, empty, payload);
            currentBRAzure.QueueGeneralItem(entity, GarveRo.Core.Common.DTO.QueuePriorityType.Normal, false, new TimeSpan?(new TimeSpan(0, 20, 0)));
        }

        /// <summary>
        /// Returns null when the dealership is null. Otherwise it returns the ids of enrolled users
        /// whose parent is the dealership or who have no parent, and that array can be empty.
        /// </summary>
        public Guid[] GetDealershipsUsersEnrolledForNotification(NotificationGroup notificationGroups, Guid notificationCategoryId, DOCompany dealership)
        {
            Guid[] result = null;
            if (dealership != null)
            {
                DOBaseCollection dOBaseCollection = this.CurrentBRCompany.SelectUsers(Guid.Empty, false);
                // Users without a parent are included for every dealership.
                DOBaseCollection items = dOBaseCollection.GetItems((DOContactBase obj) => obj.ParentId == dealership.ContactId || obj.ParentId == Guid.Empty);
                List<Guid> list = new List<Guid>();
                foreach (DOContactBase dOContactBase in items)
                {
                    if (this.IsUserEnrolledForNotification(notificationGroups, notificationCategoryId, dOContactBase))
                    {
                        list.Add(dOContactBase.Id);
                    }
                }
                result = list.ToArray();
            }
            return result;
        }

        /// <summary>
        /// A user is not enrolled if the category is in their excluded list. Otherwise
        /// SalesStatusIncludeGroups enrols the user outright. NotificationGroup.All matches any
        /// user with at least one group, and any other value is tested against the sum of the
        /// user's group codes read as integers. Example: groups with codes 1 and 4 sum to 5, so a
        /// request for group 4 matches (4 &amp; 5 = 4) and a request for group 2 does not.
        /// </summary>
        private bool IsUserEnrolledForNotification(NotificationGroup notificationGroups, Guid notificationCategoryId, DOContactBase user)
        {
            if (user.ContactExtUser != null && user.ContactExtUser.ExclNotificationIds.Contains(notificationCategoryId))
            {
                return false;
            }
            if (user.SalesStatusIncludeGroups)
            {
                return true;
            }
            DOBaseCollection dOBaseCollection = this.CurrentBREnvironment.SelectLookupExternal(user.ContactGroupIds);
            if (notificationGroups == NotificationGroup.All && dOBaseCollection != null && dOBaseCollection.Count > 0)
            {
                return true;
            }
            int num = 0;
            foreach (DOLookupExternal dOLookupExternal in dOBaseCollection)
            {
                // Codes are added together, so when the codes are distinct bit values the sum
                // equals the union of the user's groups.
                num += Convert.ToInt32(dOLookupExternal.Code);
            }
            return ((int)notificationGroups & num) > 0;
        }

        /// <summary>
        /// No display flags, no help link, and a failed save throws.
        /// </summary>
        public void SaveNotification(string title, string creatorSignature, string uniqueReference, string text, byte[] image,
            NotificationContentType contentType, string content, NotificationGroup notificationGroups, Guid[] notificationUserIds, Guid notificationCategoryId, DateTime startDate, DateTime endDate,
            DONotification.Action[] actions)
        {
            this.SaveNotification(title, creatorSignature, uniqueReference, text, image, contentType,
                content,
                notificationGroups, notificationUserIds, notificationCategoryId, startDate, endDate,
                actions, NotificationDisplayFlag.None, string.Empty, false);
        }

        /// <summary>
        /// Passes Guid.Empty as the dealership, so only the explicit user ids are used.
        /// </summary>
        public void SaveNotification(string title, string creatorSignature, string uniqueReference, string text, byte[] image,
            NotificationContentType contentType, string content, NotificationGroup notificationGroups, Guid[] notificationUserIds, Guid notificationCategoryId, DateTime startDate, DateTime endDate,
            DONotification.Action[] actions, NotificationDisplayFlag notificationDisplayFlags, string helpUrl, bool suppressExceptions)
        {
            this.SaveNotification(title, creatorSignature, uniqueReference, text, image, contentType,
                content,
                notificationGroups, notificationUserIds, notificationCategoryId, startDate, endDate,
                actions, notificationDisplayFlags, helpUrl, suppressExceptions, false, Guid.Empty);
        }

        public void SaveNotification(string title, string creatorSignature, string uniqueReference, string text, byte[] image,
            NotificationContentType contentType, string content, NotificationGroup notificationGroups, Guid[] notificationUserIds, Guid notificationCategoryId, DateTime startDate, DateTime endDate,
            DONotification.Action[] actions, NotificationDisplayFlag notificationDisplayFlags, string helpUrl, bool suppressExceptions, bool disablePushNotification)
        {
            this.SaveNotification(title, creatorSignature, uniqueReference, text, image, contentType,
                content,
                notificationGroups, notificationUserIds, notificationCategoryId, startDate, endDate,
                actions, notificationDisplayFlags, helpUrl, suppressExceptions, disablePushNotification, Guid.Empty);
        }

        /// <summary>
        /// With a dealership id, the recipients are the dealership's enrolled users plus the
        /// explicit ids. When both lists are empty, the caller's array is left as it was. The
        /// notification is then built and saved as new, with push suppression and exception
        /// suppression as given.
        /// </summary>
        public void SaveNotification(string title, string creatorSignature, string uniqueReference, string text, byte[] image,
            NotificationContentType contentType, string content, NotificationGroup notificationGroups, Guid[] notificationUserIds, Guid notificationCategoryId, DateTime startDate, DateTime endDate,
            DONotification.Action[] actions, NotificationDisplayFlag notificationDisplayFlags, string helpUrl,
            bool suppressExceptions, bool disablePushNotification, Guid dealershipId)
        {
            if (dealershipId != Guid.Empty)
            {
                List<Guid> list = new List<Guid>();
                DOCompany dealership = this.CurrentBRCompany.SelectDealership(dealershipId);
                Guid[] dealershipsUsersEnrolledForNotification = this.GetDealershipsUsersEnrolledForNotification(notificationGroups, notificationCategoryId, dealership);
                if (dealershipsUsersEnrolledForNotification != null && dealershipsUsersEnrolledForNotification.Length > 0)
                {
                    list.AddRange(dealershipsUsersEnrolledForNotification);
                }
                if (notificationUserIds != null && notificationUserIds.Length > 0)
                {
                    list.AddRange(notificationUserIds);
                }
                if (list.Count > 0)
                {
                    // Distinct removes users who appear in both lists, and empty ids are dropped.
                    notificationUserIds = (from obj in list.Distinct()
                                           where obj != Guid.Empty
                                           select obj).ToArray<Guid>();
                }
            }
            DONotification dONotification = this.CreateNotification(title, creatorSignature, uniqueReference, text, image, contentType,
                content,
                notificationGroups, notificationUserIds, notificationCategoryId, startDate, endDate,
                actions, notificationDisplayFlags, helpUrl);
            this.SaveNotification(null, dONotification, suppressExceptions, disablePushNotification);
        }

        public void ApplyNotificationSpecialCommand(DONotification notification, NotificationSpecialCommand specialCommand)
        {
            this.ApplyNotificationSpecialCommand(base.CurrentUserSession.OwnerId, notification, specialCommand);
        }

        /// <summary>
        /// Each flag present in specialCommand records the user in the matching read, closed or
        /// actioned list. The notification is saved even when no flag is set. It is saved with a
        /// null old object, and since it is not new, no push is queued.
        /// </summary>
        private void ApplyNotificationSpecialCommand(Guid currentOwnerId, DONotification notification, NotificationSpecialCommand specialCommand)
        {
            if (specialCommand.HasFlag(NotificationSpecialCommand.ActionMarkAsRead))
            {
                notification.AddReadBy(currentOwnerId);
            }
            if (specialCommand.HasFlag(NotificationSpecialCommand.ActionMarkAsClosed))
            {
                notification.AddClosedBy(currentOwnerId);
            }
            if (specialCommand.HasFlag(NotificationSpecialCommand.ActionInvokeAction))
            {
                notification.AddActionedBy(currentOwnerId);
            }
            this.SaveNotification(null, notification);
        }

        /// <summary>
        /// Removes the session owner from the read list and saves the notification.
        /// </summary>
        public void RemoveReadBy(DONotification notification)
        {
            notification.RemoveReadBy(base.CurrentUserSession.OwnerId);
            this.SaveNotification(null, notification);
        }

        /// <summary>
        /// Keeps only the actions whose security rights the session user holds, in their stored
        /// order.
        /// </summary>
        public DONotification.Action[] GetNotificationActions(DONotification notification)
        {
            List<DONotification.Action> list = new List<DONotification.Action>();
            foreach (DONotification.Action action in notification.Actions)
            {
                if (this.CurrentBRCompany.HasSecurityRights(action.SecurityRights))
                {
                    list.Add(action);
                }
            }
            return list.ToArray();
        }

        public DOBaseCollection SelectDevicesForUser(Guid userId)
        {
            return this.CurrentDAWorkflow.SelectWhere(typeof(DODevice), "SELECT * FROM tblDevice WHERE UserId = @UserId", userId);
        }

        public DOBaseCollection SelectDevicesForUsers(Guid[] userIds)
        {
            return this.CurrentDAWorkflow.SelectWhere(typeof(DODevice), "SELECT * FROM tblDevice WHERE UserId IN (SELECT Val From WelvorioSplitValsToGuids(@UserIds,','))", userIds);
        }

        /// <summary>
        /// Keeps one device row per user. Every other token of the session owner is deleted first.
        /// The given token is then inserted as an Android device, or, if it is already registered,
        /// its failure count is reset to zero.
        /// </summary>
        public void RegisterUserDeviceToken(string deviceToken)
        {
            // Tokens other than the given one are removed for this user, so only the latest
            // registered token remains.
            DOBaseCollection dOBaseCollection = this.CurrentDAWorkflow.SelectWhere(typeof(DODevice), "SELECT * FROM tblDevice WHERE UserId = @UserId AND Token != @DeviceToken", base.CurrentUserSession.OwnerId, deviceToken);
            if (dOBaseCollection.Count > 0)
            {
                this.CurrentDAWorkflow.Delete(dOBaseCollection);
            }
            DODevice dODevice = (DODevice)this.CurrentDAWorkflow.SelectWhereSingleObject(typeof(DODevice), "SELECT * FROM tblDevice WHERE UserId = @UserId AND Token = @DeviceToken", base.CurrentUserSession.OwnerId, deviceToken);
            if (dODevice == null)
            {
                dODevice = new DODevice
                {
                    Token = deviceToken,
                    ContactId = base.CurrentUserSession.OwnerId,
                    DeviceType = DODevice.DeviceTypeEnum.Android
                };
                this.CurrentDAWorkflow.Save(null, dODevice);
                return;
            }
            // The copy serves as the old object, so the save sees only the failure-count change.
            DOBase saveOldObject = dODevice.Copy();
            dODevice.FailureCount = 0;
            this.CurrentDAWorkflow.Save(saveOldObject, dODevice);
        }

        public void DeregisterUserDeviceToken(string deviceToken)
        {
            DOBaseCollection dOBaseCollection = this.CurrentDAWorkflow.SelectWhere(typeof(DODevice), "SELECT * FROM tblDevice WHERE UserId = @UserId AND Token = @DeviceToken", base.CurrentUserSession.OwnerId, deviceToken);
            if (dOBaseCollection.Count > 0)
            {
                this.CurrentDAWorkflow.Delete(dOBaseCollection);
            }
        }

        /// <summary>
        /// Records one more failed delivery and deactivates the device once the count exceeds 2. At
        /// the third failure the count goes from 2 to 3 and Active turns false. The copy taken
        /// first is the old object for change tracking.
        /// </summary>
        public void HandleDeviceFailure(DODevice device)
        {
            DODevice saveOldObject = (DODevice)device.Copy();
            device.FailureCount = device.FailureCount + 1;
            if (device.FailureCount > 2)
            {
                device.Active = false;
            }
            this.CurrentDAWorkflow.Save(saveOldObject, device);
        }

        /// <summary>
        /// Resets the failure count without touching Active, so a deactivated device stays
        /// inactive.
        /// </summary>
        public void ResetDeviceFailureCount(DODevice device)
        {
            DODevice saveOldObject = (DODevice)device.Copy();
            device.FailureCount = 0;
            this.CurrentDAWorkflow.Save(saveOldObject, device);
        }

        /// <summary>
        /// Created on first use with the environment's base time zone; in this class it is used
        /// only for date conversion in ProcessNotificationPayload.
        /// </summary>
        protected DAServer CurrentDAServer
        {
            get
            {
                if (this._daServer == null)
                {
                    this._daServer = new DAServer(base.CurrentUserSession, base.CurrentConnectionAdapter, this.CurrentBREnvironment.SelectConfigGeneral().BaseTimeZoneInfo);
                }
                return this._daServer;
            }
        }

        /// <summary>
        /// Turns an incoming notification message into a saved notification. The category id must
        /// resolve to an external lookup, or a plain Exception is thrown. When a dealership short
        /// code is given without user ids, the recipients are the enrolled users of the dealership
        /// whose Reference matches the code ignoring case. An unmatched code yields null user ids.
        /// Start and end are read as local times and converted to the base time zone.
        /// </summary>
        public void ProcessNotificationPayload(DTINotification notification)
        {
            DOLookupExternal dOLookupExternal = null;
            if (notification.CategoryId != Guid.Empty)
            {
                dOLookupExternal = this.CurrentBREnvironment.SelectLookupExternal(notification.CategoryId);
            }
            // A CategoryId of Guid.Empty skips the lookup and fails the same way as an unknown id.
            if (dOLookupExternal == null)
            {
                throw new Exception(string.Format("The notification category id ({0}) cannot be converted to a notification category. Please contact support to resolve this error.", notification.CategoryId));
            }
            if (!string.IsNullOrWhiteSpace(notification.DealershipShortCode))
            {
                if (notification.NotificationUserIds == null || notification.NotificationUserIds.Length == 0)
                {
                    List<DOCompany> list = this.CurrentBRCompany.SelectDealerships(Guid.Empty, false).Cast<DOCompany>().ToList<DOCompany>();
                    // SingleOrDefault throws InvalidOperationException when two dealerships share
                    // the reference.
                    DOCompany dealership = list.SingleOrDefault((DOCompany obj) => obj.Reference.Equals(notification.DealershipShortCode, StringComparison.InvariantCultureIgnoreCase));
                    notification.NotificationUserIds = this.GetDealershipsUsersEnrolledForNotification(notification.NotificationGroups, notification.CategoryId, dealership);
                }
            }
            // suppressExceptions is true, so a duplicate unique reference returns quietly without
            // saving.
            this.SaveNotification(notification.Title, notification.CreatorSignature, notification.UniqueReference, notification.Text, notification.Image, notification.NotificationContentType,
                notification.Content,
                notification.NotificationGroups, notification.NotificationUserIds, notification.CategoryId, this.CurrentDAServer.ConvertDateTime(notification.StartDate.LocalDateTime, this.CurrentBREnvironment.SelectConfigGeneral().BaseTimeZoneInfo), this.CurrentDAServer.ConvertDateTime(notification.EndDate.LocalDateTime, this.CurrentBREnvironment.SelectConfigGeneral().BaseTimeZoneInfo),
                notification.Actions, notification.NotificationDisplayFlag, notification.HelpUrl, true, notification.DisablePushNotification);
        }

        /// <summary>
        /// Passes no explicit plans, so the matching plans are loaded from the cache.
        /// </summary>
        public void GenerateTasks(DOBase oldObject, DOBase newObject)
        {
            this.GenerateTasks(oldObject, newObject, null);
        }

        /// <summary>
        /// Creates or moves tasks after a plan, sale or vehicle changes by comparing the reference
        /// date on the old and new objects. Both objects must be the same kind, or nothing happens.
        /// A plan triggers only itself, and only for ReferenceDate One. A trade sale uses the plans
        /// keyed to its sale date or delivery start date. A vehicle uses the six import-date plans.
        /// Explicit taskPlans replace that lookup and force creation.
        /// </summary>
        public void GenerateTasks(DOBase oldObject, DOBase newObject, DOBaseCollection taskPlans)
        {
            DOTaskPlan dOTaskPlan = oldObject as DOTaskPlan;
            DOTaskPlan dOTaskPlan2 = newObject as DOTaskPlan;
            DOSale dOSale = oldObject as DOSale;
            DOSale dOSale2 = newObject as DOSale;
            DOVehicle dOVehicle = oldObject as DOVehicle;
            DOVehicle dOVehicle2 = newObject as DOVehicle;
            if (dOTaskPlan != null && dOTaskPlan2 != null)
            {
                DOBaseCollection dOBaseCollection = new DOBaseCollection();
                DOBaseCollection dOBaseCollection2 = new DOBaseCollection();
                DOBaseCollection dOBaseCollection3 = new DOBaseCollection();
                DOBaseCollection dOBaseCollection4 = new DOBaseCollection();
                DOBaseCollection dOBaseCollection5 = new DOBaseCollection();
                // The plan is compared on its own old and new SpecificDate, with no related
                // objects and with force set, so a plan that has no due task gets one.
                if (dOTaskPlan2.ReferenceDate == TaskPlanReferenceDate.One)
                {
                    this.GenerateTasksByTaskPlan(dOTaskPlan2, oldObject, newObject, dOTaskPlan2.CompanyId, Guid.Empty, dOTaskPlan.SpecificDate, dOTaskPlan2.SpecificDate, Guid.Empty, Guid.Empty, Guid.Empty, true, dOBaseCollection, dOBaseCollection2, dOBaseCollection3, dOBaseCollection4, dOBaseCollection5);
                    return;
                }
            }
            else if (dOSale != null && dOSale2 != null)
            {
                DOBaseCollection dOBaseCollection6 = new DOBaseCollection();
                DOBaseCollection dOBaseCollection7 = new DOBaseCollection();
                DOBaseCollection dOBaseCollection8 = new DOBaseCollection();
                // The sale is the only related object, and the sale id later goes into one of the
                // owner-id slots when existing tasks are looked up.
                dOBaseCollection8.Add(dOSale2);
                DOBaseCollection dOBaseCollection9 = new DOBaseCollection();
                DOBaseCollection dOBaseCollection10 = new DOBaseCollection();
                DOBaseCollection dOBaseCollection11 = new DOBaseCollection();
                if (taskPlans != null && taskPlans.Count > 0)
                {
                    foreach (DOTaskPlan dOTaskPlan3 in taskPlans)
                    {
                        // Explicit plans must all carry a trade-sale reference date. Any other
                        // plan, or a non-trade sale, throws BusinessRulesException.
                        if ((dOSale2.RecordType == SaleRecordType.Trade && dOTaskPlan3.ReferenceDate == TaskPlanReferenceDate.SaleTradeSaleDate) || (dOSale2.RecordType == SaleRecordType.Trade && dOTaskPlan3.ReferenceDate == TaskPlanReferenceDate.SaleConfirmedDelStartDate))
                        {
                            dOBaseCollection11.Add(taskPlans);
                        }
                        else
                        {
                            throw new BusinessRulesException("Task plan reference date is unsupported by the generate tasks method.");
                        }
                    }
                }
                else if (dOSale2.RecordType == SaleRecordType.Trade)
                {
                    // Only active plans are loaded here, and the Guid.Empty entry is excluded.
                    dOBaseCollection11.Add(this.SelectTaskPlans(TaskPlanReferenceDate.SaleTradeSaleDate, Guid.Empty, false, false, true));
                    dOBaseCollection11.Add(this.SelectTaskPlans(TaskPlanReferenceDate.SaleConfirmedDelStartDate, Guid.Empty, false, false, true));
                }
                foreach (DOTaskPlan dOTaskPlan4 in dOBaseCollection11)
                {
                    DateTime specificDateOld = DateTime.MinValue;
                    DateTime specificDateNew = DateTime.MinValue;
                    bool force = false;
                    switch (dOTaskPlan4.ReferenceDate)
                    {
                        case TaskPlanReferenceDate.SaleTradeSaleDate:
                            specificDateOld = dOSale.SaleDate;
                            specificDateNew = dOSale2.SaleDate;
                            force = false;
                            break;
                        case TaskPlanReferenceDate.SaleConfirmedDelStartDate:
                            specificDateOld = dOSale.DelStartDate;
                            specificDateNew = dOSale2.DelStartDate;
                            force = false;
                            break;
                        default:
                            throw new BusinessRulesException("Task plan reference date is unsupported by the generate tasks method.");
                    }
                    // A role lookup with member 1000 assigns the sale's salesperson. Member 2000
                    // assigns the primary sale customer's account owner when that customer is
                    // loaded. Otherwise roleAssigneeId stays empty, and GenerateNewTask falls back
                    // to the plan's assignee.
                    Guid roleAssigneeId = Guid.Empty;
                    if (dOTaskPlan4.AssigneeRoleId != Guid.Empty)
                    {
                        DOLookupInternal dOLookupInternal = this.CurrentBREnvironment.SelectLookupInternal(dOTaskPlan4.AssigneeRoleId);
                        if (dOLookupInternal != null)
                        {
                            if (dOLookupInternal.Member == 1000)
                            {
                                roleAssigneeId = dOSale2.SalesPersonId;
                            }
                            else if (dOLookupInternal.Member == 2000 && dOSale2.PrimarySaleCustomer != null && dOSale2.PrimarySaleCustomer.Customer != null)
                            {
                                roleAssigneeId = dOSale2.PrimarySaleCustomer.Customer.AccountOwnerId;
                            }
                        }
                    }
                    // Explicit plans, as GenerateTasksRetrospectively uses them, always force
                    // creation.
                    force |= (taskPlans != null && taskPlans.Count > 0);
                    this.GenerateTasksByTaskPlan(dOTaskPlan4, oldObject, newObject, dOSale2.CompanyId, roleAssigneeId, specificDateOld, specificDateNew, Guid.Empty, Guid.Empty, dOSale2.SaleId, force, dOBaseCollection6, dOBaseCollection7, dOBaseCollection8, dOBaseCollection9, dOBaseCollection10);
                }
            }
            else if (dOVehicle != null && dOVehicle2 != null)
            {
                DOBaseCollection dOBaseCollection12 = new DOBaseCollection();
                dOBaseCollection12.Add(dOVehicle2);
                DOBaseCollection dOBaseCollection13 = new DOBaseCollection();
                DOBaseCollection dOBaseCollection14 = new DOBaseCollection();
                DOBaseCollection dOBaseCollection15 = new DOBaseCollection();
                DOBaseCollection dOBaseCollection16 = new DOBaseCollection();
                DOBaseCollection dOBaseCollection17 = new DOBaseCollection();
                if (taskPlans != null && taskPlans.Count > 0)
                {
                    foreach (DOTaskPlan dOTaskPlan5 in taskPlans)
                    {
                        // The explicit list must contain only the six vehicle import reference
                        // dates; any other plan throws.
                        if (dOTaskPlan5.ReferenceDate == TaskPlanReferenceDate.VehicleImportPurchaseDateCODDate || dOTaskPlan5.ReferenceDate == TaskPlanReferenceDate.VehicleImportYardArrivalDate || dOTaskPlan5.ReferenceDate == TaskPlanReferenceDate.VehicleImportRegExpiryDate || dOTaskPlan5.ReferenceDate == TaskPlanReferenceDate.VehicleImportCOFExpiryDate || dOTaskPlan5.ReferenceDate == TaskPlanReferenceDate.VehicleImportVesselDepartDate || dOTaskPlan5.ReferenceDate == TaskPlanReferenceDate.VehicleImportVesselArrivalDate)
                        {
                            dOBaseCollection17.Add(taskPlans);
                        }
                        else
                        {
                            throw new BusinessRulesException("Task plan reference date is unsupported by the generate tasks method.");
                        }
                    }
                }
                else
                {
                    dOBaseCollection17.Add(this.SelectTaskPlans(TaskPlanReferenceDate.VehicleImportPurchaseDateCODDate, Guid.Empty, false, false, true));
                    dOBaseCollection17.Add(this.SelectTaskPlans(TaskPlanReferenceDate.VehicleImportYardArrivalDate, Guid.Empty, false, false, true));
                    dOBaseCollection17.Add(this.SelectTaskPlans(TaskPlanReferenceDate.VehicleImportRegExpiryDate, Guid.Empty, false, false, true));
                    dOBaseCollection17.Add(this.SelectTaskPlans(TaskPlanReferenceDate.VehicleImportCOFExpiryDate, Guid.Empty, false, false, true));
                    dOBaseCollection17.Add(this.SelectTaskPlans(TaskPlanReferenceDate.VehicleImportVesselDepartDate, Guid.Empty, false, false, true));
                    dOBaseCollection17.Add(this.SelectTaskPlans(TaskPlanReferenceDate.VehicleImportVesselArrivalDate, Guid.Empty, false, false, true));
                }
                foreach (DOTaskPlan dOTaskPlan6 in dOBaseCollection17)
                {
                    DateTime specificDateOld = DateTime.MinValue;
                    DateTime specificDateNew = DateTime.MinValue;
                    bool force = false;
                    switch (dOTaskPlan6.ReferenceDate)
                    {
                        case TaskPlanReferenceDate.VehicleImportPurchaseDateCODDate:
                            specificDateOld = dOVehicle.PurchaseDate;
                            specificDateNew = dOVehicle2.PurchaseDate;
                            force = false;
                            break;
                        case TaskPlanReferenceDate.VehicleImportYardArrivalDate:
                            specificDateOld = dOVehicle.YardArrivalDate;
                            specificDateNew = dOVehicle2.YardArrivalDate;
                            // Force is set when the old vehicle had no date yet, so the first time
                            // a date is entered a task is created even if no due task is found.
                            force = (dOVehicle.YardArrivalDate == GeneralConstants.MinimumDate);
                            break;
                        case TaskPlanReferenceDate.VehicleImportRegExpiryDate:
                            specificDateOld = dOVehicle.RegExpiryDate;
                            specificDateNew = dOVehicle2.RegExpiryDate;
                            force = (dOVehicle.RegExpiryDate == GeneralConstants.MinimumDate);
                            break;
                        case TaskPlanReferenceDate.VehicleImportCOFExpiryDate:
                            specificDateOld = dOVehicle.COFExpiryDate;
                            specificDateNew = dOVehicle2.COFExpiryDate;
                            force = (dOVehicle.COFExpiryDate == GeneralConstants.MinimumDate);
                            break;
                        case TaskPlanReferenceDate.VehicleImportVesselDepartDate:
                            specificDateOld = dOVehicle.VesselDepartDate;
                            specificDateNew = dOVehicle2.VesselDepartDate;
                            force = (dOVehicle.VesselDepartDate == GeneralConstants.MinimumDate);
                            break;
                        case TaskPlanReferenceDate.VehicleImportVesselArrivalDate:
                            specificDateOld = dOVehicle.PortArrivalDate;
                            specificDateNew = dOVehicle2.PortArrivalDate;
                            force = (dOVehicle.PortArrivalDate == GeneralConstants.MinimumDate);
                            break;
                        default:
                            throw new BusinessRulesException("Task plan reference date is unsupported by the generate tasks method.");
                    }
                    force |= (taskPlans != null && taskPlans.Count > 0);
                    this.GenerateTasksByTaskPlan(dOTaskPlan6, oldObject, newObject, dOVehicle2.CompanyId, Guid.Empty, specificDateOld, specificDateNew, dOVehicle2.VehicleId, Guid.Empty, Guid.Empty, force, dOBaseCollection12, dOBaseCollection13, dOBaseCollection14, dOBaseCollection15, dOBaseCollection16);
                }
            }
        }

        /// <summary>
        /// Decides whether a plan creates a task, moves one or does nothing. A new date not after
        /// the minimum date means the reference is unset, and nothing happens. A plan bound to
        /// another company is skipped. A source object still marked New always gets a task.
        /// Otherwise, when the date changed or force is set, existing due tasks are looked up. If
        /// one exists and the date changed, the first is moved. If none exists, a task is created
        /// only when force is set.
        /// </summary>
        private void GenerateTasksByTaskPlan(DOTaskPlan taskPlan, DOBase oldObject, DOBase newObject, Guid companyId, Guid roleAssigneeId, DateTime specificDateOld, DateTime specificDateNew, Guid vehicleId, Guid salesId, Guid saleId, bool force, DOBaseCollection saleVehicles, DOBaseCollection saleCustomers, DOBaseCollection sales, DOBaseCollection activities, DOBaseCollection saleProducts)
        {
            if (specificDateNew <= GeneralConstants.MinimumDate)
            {
                return;
            }
            // An empty company id on either side lets the plan apply.
            if (companyId != Guid.Empty && taskPlan.CompanyId != Guid.Empty && companyId != taskPlan.CompanyId)
            {
                return;
            }
            // A source object still marked New gets a task straight away at the computed due date,
            // with no duplicate check.
            if (oldObject.PersistenceStatus == ObjectPersistenceStatus.New)
            {
                DateTime dueDate = this.GetDueDate(specificDateNew, taskPlan);
                this.GenerateNewTask(taskPlan, roleAssigneeId, dueDate, saleVehicles, saleCustomers, sales, activities, saleProducts);
                return;
            }
            if (force || specificDateNew != specificDateOld)
            {
                // The plan id and the vehicle, sales and sale ids fill the four owner-id slots of
                // that query, which matches a row when any one of them equals its OwnerId.
                DOBaseCollection dOBaseCollection = this.SelectTaskByOwnerIdDueDateTime(taskPlan.TaskPlanId, vehicleId, salesId, saleId, TaskStatus.Due);
                if (dOBaseCollection.Count > 0)
                {
                    if (specificDateNew != specificDateOld)
                    {
                        // Only the first match, the earliest by start, is moved, and only if its
                        // start differs from the new due date. SaveTask reloads the stored row as
                        // the old object anyway, because the task already exists.
                        DOTask dOTask = (DOTask)dOBaseCollection[0];
                        DateTime startDate = this.GetDueDate(specificDateNew, taskPlan);
                        if (dOTask.StartDate != startDate)
                        {
                            DOTask dOTask2 = (DOTask)dOTask.Copy();
                            dOTask.StartDate = startDate;
                            this.SaveTask(dOTask2, dOTask);
                            return;
                        }
                    }
                }
                else if (force)
                {
                    DateTime dueDate2 = this.GetDueDate(specificDateNew, taskPlan);
                    this.GenerateNewTask(taskPlan, roleAssigneeId, dueDate2, saleVehicles, saleCustomers, sales, activities, saleProducts);
                }
            }
        }

        /// <summary>
        /// Server-task form: the task gets empty related collections.
        /// </summary>
        private DOTask GenerateNewTask(DOTaskPlan taskPlan, Guid ownerId, DateTime specificDate)
        {
            return this.GenerateNewTask(taskPlan, ownerId, specificDate, new DOBaseCollection(), new DOBaseCollection(), new DOBaseCollection(), new DOBaseCollection(), new DOBaseCollection());
        }

        /// <summary>
        /// Uses the plan's own assignee and specific date.
        /// </summary>
        public DOTask GenerateTask(DOTaskPlan taskPlan, DOBaseCollection vehicles, DOBaseCollection customers, DOBaseCollection sales, DOBaseCollection activities, DOBaseCollection saleProducts)
        {
            return this.GenerateNewTask(taskPlan, taskPlan.AssigneeId, taskPlan.SpecificDate, vehicles, customers, sales, activities, saleProducts);
        }

        /// <summary>
        /// Builds, types and saves one task from a plan. COF-expiry plans start in NotDue and all
        /// others in Due. A specific date after the minimum replaces the creation time as start and
        /// original start. ownerId is used as assignee unless it is empty, in which case the plan's
        /// assignee is used. The task type follows the plan action, and an action outside the
        /// listed ones throws before anything is saved. Saving goes through SaveTask, so its rights
        /// checks and completion rules apply.
        /// </summary>
        private DOTask GenerateNewTask(DOTaskPlan taskPlan, Guid ownerId, DateTime specificDate, DOBaseCollection saleVehicles, DOBaseCollection saleCustomers, DOBaseCollection sales, DOBaseCollection activities, DOBaseCollection saleProducts)
        {
            TaskStatus taskStatus = TaskStatus.Due;
            if (taskPlan.Action == TaskPlanAction.ImportVehicleCOFExpiry)
            {
                taskStatus = TaskStatus.NotDue;
            }
            // The type and priority given here are replaced below: the type from the plan action
            // and the priority from the plan.
            DOTask dOTask = this.CreateTask(TaskType.Communal, taskStatus, TaskPriority.Normal);
            if (specificDate > GeneralConstants.MinimumDate)
            {
                dOTask.OrigStartDate = specificDate;
                dOTask.StartDate = specificDate;
            }
            dOTask.Vehicles = saleVehicles;
            dOTask.Customers = saleCustomers;
            dOTask.Sales = sales;
            dOTask.Activities = activities;
            dOTask.SaleProducts = saleProducts;
            // The assignee chosen here becomes both the current and the original assignee.
            dOTask.OrigAssigneeId = ((ownerId != Guid.Empty) ? ownerId : taskPlan.AssigneeId);
            dOTask.AssigneeId = dOTask.OrigAssigneeId;
            dOTask.TaskPlan = taskPlan;
            dOTask.TaskPlanId = taskPlan.TaskPlanId;
            dOTask.Name = taskPlan.TaskName;
            dOTask.Description = taskPlan.TaskDesc;
            dOTask.TaskPriorityId = taskPlan.TaskPriorityId;
            dOTask.TaskColorId = taskPlan.TaskColorId;
            dOTask.ReminderSecs = taskPlan.ReminderSecs;
            dOTask.CampaignId = taskPlan.CampaignId;
            TaskType member = TaskType.Communal;
            if (taskPlan.Action == TaskPlanAction.Notification)
            {
                member = TaskType.Communal;
            }
            else if (taskPlan.Action == TaskPlanAction.Report)
            {
                member = TaskType.PrintJob;
            }
            else if (taskPlan.Action == TaskPlanAction.ServerExportSpec)
            {
                member = TaskType.ServerTaskPlan;
            }
            else if (taskPlan.Action == TaskPlanAction.Email)
            {
                member = TaskType.Email;
            }
            else if (taskPlan.Action == TaskPlanAction.CustomTask1)
            {
                member = TaskType.CustomTask1;
            }
            else if (taskPlan.Action == TaskPlanAction.ImportVehiclePurchase)
            {
                member = TaskType.ImportVehiclePurchaseNotification;
            }
            else if (taskPlan.Action == TaskPlanAction.ImportVehicleArrival)
            {
                member = TaskType.ImportVehicleArrivalNotification;
            }
            else if (taskPlan.Action == TaskPlanAction.ImportVehicleRegExpiry)
            {
                member = TaskType.ImportVehicleRegExpiryReminder;
            }
            else if (taskPlan.Action == TaskPlanAction.ImportVehicleCOFExpiry)
            {
                // COF-expiry tasks take the plan's Description and Comment instead of TaskDesc.
                member = TaskType.ImportVehicleCOFExpiry;
                dOTask.Description = taskPlan.Description;
                dOTask.Comment = taskPlan.Comment;
            }
            else
            {
                throw new Exception("Task plan action is unsupported by the generate tasks method.");
            }
            dOTask.TaskType = this.CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.TaskType, (int)member);
            dOTask.TaskTypeId = dOTask.TaskType.LookupInternalId;
            this.SaveTask(null, dOTask);
            return dOTask;
        }

        public DateTime GetDueDate(DateTime startDate, DOTaskPlan taskPlan)
        {
            return this.GetDueDate(startDate, taskPlan.TimeRelation, taskPlan.TimePeriod, taskPlan.TimePeriodCount);
        }

        /// <summary>
        /// Due returns the reference date unchanged. Before and After shift it by the count in
        /// days, weeks of 7 days, months or years, backwards for Before. Example: After, Week, 2
        /// gives the reference date plus 14 days, and Before, Month, 1 gives one calendar month
        /// earlier. Any other relation, or a period outside the four listed, returns the date
        /// unchanged.
        /// </summary>
        private DateTime GetDueDate(DateTime startDate, TaskPlanTimeRelation timeRelation, TaskPlanTimePeriod timePeriod, int timePeriodCount)
        {
            if (timeRelation == TaskPlanTimeRelation.Due)
            {
                return startDate;
            }
            if (timeRelation == TaskPlanTimeRelation.Before || timeRelation == TaskPlanTimeRelation.After)
            {
                DateTime result = startDate;
                int num = (timeRelation == TaskPlanTimeRelation.Before) ? -1 : 1;
                switch (timePeriod)
                {
                    case TaskPlanTimePeriod.Day:
                        result = result.AddDays((double)(num * timePeriodCount));
                        break;
                    case TaskPlanTimePeriod.Week:
                        result = result.AddDays((double)(num * 7 * timePeriodCount));
                        break;
                    case TaskPlanTimePeriod.Month:
                        result = result.AddMonths(num * timePeriodCount);
                        break;
                    case TaskPlanTimePeriod.Year:
                        result = result.AddYears(num * timePeriodCount);
                        break;
                }
                return result;
            }
            return startDate;
        }

        /// <summary>
        /// Schedules the next occurrence of a completed planned task. Only applicable plans with a
        /// schedule other than None are used. The next date is calculated from the task's original
        /// start, not from when it was completed. Under the NoGenerate past rule, dates before now
        /// are stepped forward until one is now or later, so missed occurrences are not created. A
        /// result at or past the maximum date creates nothing. Otherwise the new task inherits the
        /// assignee and all related objects.
        /// </summary>
        private void GenerateNextPlanTask(DOTask task)
        {
            DOTaskPlan dOTaskPlan = this.SelectTaskPlan(task.TaskPlanId);
            if (dOTaskPlan != null && dOTaskPlan.IsApplicable)
            {
                SchedulePeriod schedulePeriod = SchedulePeriod.None;
                List<DayOfWeek> list = new List<DayOfWeek>();
                List<TimeSpan> list2 = new List<TimeSpan>();
                dOTaskPlan.GetSchedule(out schedulePeriod, out list, out list2);
                if (schedulePeriod != SchedulePeriod.None)
                {
                    DateTime currentDateTime = this.CurrentDAWorkflow.CurrentDateTime;
                    DateTime dateTime = this.CurrentBREnvironment.CalculateNextDate(task.OrigStartDate, schedulePeriod, list, list2);
                    if (dOTaskPlan.PastRule == TaskCreationPastRule.NoGenerate && dateTime < currentDateTime)
                    {
                        do
                        {
                            dateTime = this.CurrentBREnvironment.CalculateNextDate(dateTime, schedulePeriod, list, list2);
                        }
                        while (dateTime < currentDateTime);
                    }
                    if (dateTime < GeneralConstants.MaximumDate)
                    {
                        this.GenerateNewTask(dOTaskPlan, task.AssigneeId, dateTime, task.Vehicles, task.Customers, task.Sales, task.Activities, task.SaleProducts);
                    }
                }
            }
        }

        /// <summary>
        /// Creates missing tasks for sales that fall inside a window worked out from the plan's
        /// offset. Only sale-date and delivery-start plans are supported, and other reference dates
        /// throw ValidationException. Progress is reported before loading, for each sale as a
        /// percentage, and at the end.
        /// </summary>
        public void GenerateTasksRetrospectively(DOProgressMetaData progressMetaData, ProgressEventHandler progressEventHandler)
        {
            DOTaskPlan dOTaskPlan = (DOTaskPlan)progressMetaData.DataObject;
            DateTime currentDateTime = this.CurrentBREnvironment.GetCurrentDateTime();
            DateTime dueDate = this.GetDueDate(currentDateTime, dOTaskPlan);
            // Example: an After plan of 30 days gives a due date of now plus 30 days, so now minus
            // the due date is minus 30 days and minSaleDate becomes now minus 31 days.
            DateTime minSaleDate = currentDateTime.Add(currentDateTime - dueDate).AddDays(-1.0);
            if (dOTaskPlan.ReferenceDate == TaskPlanReferenceDate.SaleTradeSaleDate || dOTaskPlan.ReferenceDate == TaskPlanReferenceDate.SaleConfirmedDelStartDate)
            {
                DOBaseCollection dOBaseCollection = new DOBaseCollection();
                dOBaseCollection.Add(dOTaskPlan);
                if (progressEventHandler != null)
                {
                    progressEventHandler(this, new ProgressEventArgs(0, "Loading sales."));
                }
                DOBaseCollection dOBaseCollection2 = null;
                if (dOTaskPlan.ReferenceDate == TaskPlanReferenceDate.SaleTradeSaleDate)
                {
                    // Sales are searched between minSaleDate and now, with tax-inclusive amounts.
                    dOBaseCollection2 = this.CurrentBRTrade.SearchSales(SaleView.TradeSale, string.Empty, Guid.Empty, Guid.Empty, Guid.Empty, minSaleDate, currentDateTime, TaxStatusEnum.TaxIncl);
                }
                else if (dOTaskPlan.ReferenceDate == TaskPlanReferenceDate.SaleConfirmedDelStartDate)
                {
                    dOBaseCollection2 = this.CurrentBRTrade.SearchSales(SaleView.TradeSaleByDeliveryStart, string.Empty, Guid.Empty, Guid.Empty, Guid.Empty, minSaleDate, currentDateTime, TaxStatusEnum.TaxIncl);
                }
                for (int i = 0; i < dOBaseCollection2.Count; i++)
                {
                    if (progressEventHandler != null)
                    {
                        // i * 100 / Count is integer division, so the third of 8 sales (i = 2)
                        // reports 25.
                        int value = (dOBaseCollection2.Count > 0) ? (i * 100 / dOBaseCollection2.Count) : 0;
                        string message = string.Format("Processing {0}/{1} sales.", i + 1, dOBaseCollection2.Count);
                        progressEventHandler(this, new ProgressEventArgs(value, message));
                    }
                    this.CurrentBRTrade.PopulateSale((DOSale)dOBaseCollection2[i]);
                    // The sale is passed as both old and new, so the dates compare equal, and only
                    // the force that comes from the explicit plan list creates a task where none
                    // is due.
                    this.GenerateTasks(dOBaseCollection2[i], dOBaseCollection2[i], dOBaseCollection);
                }
                if (progressEventHandler != null)
                {
                    progressEventHandler(this, new ProgressEventArgs(100, string.Format("Processing complete. {0} sales processed.", dOBaseCollection2.Count)));
                    return;
                }
            }
            else
            {
                throw new ValidationException("The task plan cannot generate retrospective tasks due to its reference date.");
            }
        }

        /// <summary>
        /// Produces one merged spec per data source. Tasks use their own plan's template, and
        /// contacts use templateReportSpec. Any other object adds a null entry, so positions still
        /// line up with the input.
        /// </summary>
        public DOBaseCollection PerformFieldMerge(DOReportSpec templateReportSpec, DOBaseCollection dataSourceCol, TextFormat textFormat)
        {
            DOBaseCollection dOBaseCollection = new DOBaseCollection();
            foreach (DOBase dataSource in dataSourceCol)
            {
                DOTask dataSource2 = dataSource as DOTask;
                DOContactBase dataSource3 = dataSource as DOContactBase;
                DOReportSpec value = null;
                if (dataSource2 != null)
                {
                    value = this.PerformFieldMerge(dataSource2, textFormat);
                }
                else if (dataSource3 != null)
                {
                    value = this.PerformFieldMerge(templateReportSpec, dataSource3, textFormat);
                }
                dOBaseCollection.Add(value);
            }
            return dOBaseCollection;
        }

        /// <summary>
        /// Builds a merged report spec from the task's plan: Report plans merge the template's
        /// Comment, and Email plans merge its Subject and Comment. The template id is read from
        /// CustomField1 with the same 36-character check used for export specs. A missing or
        /// unreadable template leaves the result empty. The task is populated recursively before
        /// merging. When no plan is found, an empty spec is returned and the task is not populated.
        /// </summary>
        public DOReportSpec PerformFieldMerge(DOTask task, TextFormat textFormat)
        {
            DOReportSpec dOReportSpec = new DOReportSpec();
            DOTaskPlan dOTaskPlan = task.TaskPlan;
            if (dOTaskPlan == null)
            {
                dOTaskPlan = this.SelectTaskPlan(task.TaskPlanId);
            }
            if (dOTaskPlan != null)
            {
                this.PopulateTask(task, true);
                if (dOTaskPlan.Action == TaskPlanAction.Report)
                {
                    DOReportSpec dOReportSpec2 = null;
                    try
                    {
                        int length = dOTaskPlan.CustomField1.Length;
                        Guid empty = Guid.Empty;
                        if (length == empty.ToString().Length)
                        {
                            Guid id = new Guid(dOTaskPlan.CustomField1);
                            dOReportSpec2 = this.CurrentBREnvironment.SelectReportSpec(id);
                        }
                    }
                    catch
                    {
                    }
                    if (dOReportSpec2 != null)
                    {
                        dOReportSpec.Comment = this.PerformFieldMerge(dOReportSpec2.Comment, task.Vehicles, task.Customers, task.Sales, task.Activities, task.SaleProducts, new DOBaseCollection(), new DOBaseCollection(), textFormat);
                    }
                }
                else if (dOTaskPlan.Action == TaskPlanAction.Email)
                {
                    DOReportSpec dOReportSpec3 = null;
                    try
                    {
                        int length2 = dOTaskPlan.CustomField1.Length;
                        Guid empty = Guid.Empty;
                        if (length2 == empty.ToString().Length)
                        {
                            Guid id2 = new Guid(dOTaskPlan.CustomField1);
                            dOReportSpec3 = this.CurrentBREnvironment.SelectReportSpec(id2);
                        }
                    }
                    catch
                    {
                    }
                    if (dOReportSpec3 != null)
                    {
                        dOReportSpec.Subject = this.PerformFieldMerge(dOReportSpec3.Subject, task.Vehicles, task.Customers, task.Sales, task.Activities, task.SaleProducts, new DOBaseCollection(), new DOBaseCollection(), textFormat);
                        dOReportSpec.Comment = this.PerformFieldMerge(dOReportSpec3.Comment, task.Vehicles, task.Customers, task.Sales, task.Activities, task.SaleProducts, new DOBaseCollection(), new DOBaseCollection(), textFormat);
                    }
                }
            }
            return dOReportSpec;
        }

        /// <summary>
        /// Merges a contact-only template. OpportunityActivity specs fill Comment, EmailContact
        /// specs fill Subject and Comment, and any other spec type returns an empty spec. All other
        /// source lists are empty, so customer fields, current date and time, and the session
        /// company's dealership fields are the ones that produce content.
        /// </summary>
        public DOReportSpec PerformFieldMerge(DOReportSpec templateReportSpec, DOContactBase customer, TextFormat textFormat)
        {
            DOBaseCollection saleCustomers = new DOBaseCollection
            {
                customer
            };
            DOBaseCollection vehicles = new DOBaseCollection();
            DOBaseCollection sales = new DOBaseCollection();
            DOBaseCollection activities = new DOBaseCollection();
            DOBaseCollection saleProducts = new DOBaseCollection();
            DOBaseCollection invoices = new DOBaseCollection();
            DOBaseCollection statements = new DOBaseCollection();
            DOReportSpec dOReportSpec = new DOReportSpec();
            if (templateReportSpec.SpecType == ReportSpecType.OpportunityActivity)
            {
                dOReportSpec.Comment = this.PerformFieldMerge(templateReportSpec.Comment, vehicles, saleCustomers, sales, activities, saleProducts, invoices, statements, textFormat);
            }
            else if (templateReportSpec.SpecType == ReportSpecType.EmailContact)
            {
                dOReportSpec.Subject = this.PerformFieldMerge(templateReportSpec.Subject, vehicles, saleCustomers, sales, activities, saleProducts, invoices, statements, textFormat);
                dOReportSpec.Comment = this.PerformFieldMerge(templateReportSpec.Comment, vehicles, saleCustomers, sales, activities, saleProducts, invoices, statements, textFormat);
            }
            return dOReportSpec;
        }

        /// <summary>
        /// Sorts a mixed list into one list per type and merges with them, so the first object of
        /// each type drives the single-value fields. A type outside the seven supported throws
        /// NotImplementedException naming that type.
        /// </summary>
        public string PerformFieldMerge(string input, DOBaseCollection dataSourceCol, TextFormat textFormat)
        {
            string result = input;
            DOBaseCollection dOBaseCollection = new DOBaseCollection();
            DOBaseCollection dOBaseCollection2 = new DOBaseCollection();
            DOBaseCollection dOBaseCollection3 = new DOBaseCollection();
            DOBaseCollection dOBaseCollection4 = new DOBaseCollection();
            DOBaseCollection dOBaseCollection5 = new DOBaseCollection();
            DOBaseCollection dOBaseCollection6 = new DOBaseCollection();
            DOBaseCollection dOBaseCollection7 = new DOBaseCollection();
            foreach (DOBase dOBase in dataSourceCol)
            {
                if (dOBase is DOContactBase)
                {
                    dOBaseCollection.Add(dOBase);
                }
                else if (dOBase is DOVehicle)
                {
                    dOBaseCollection2.Add(dOBase);
                }
                else if (dOBase is DOSale)
                {
                    dOBaseCollection3.Add(dOBase);
                }
                else if (dOBase is DOOpportunityActivity)
                {
                    dOBaseCollection4.Add(dOBase);
                }
                else if (dOBase is DOSaleProduct)
                {
                    dOBaseCollection5.Add(dOBase);
                }
                else if (dOBase is DOAccSaleInvoice)
                {
                    dOBaseCollection6.Add(dOBase);
                }
                else
                {
                    if (!(dOBase is DOStatementParam))
                    {
                        throw new NotImplementedException(string.Format("Unsupported data object type encountered in task field merge routine ({0}).", dOBase.GetType()));
                    }
                    dOBaseCollection7.Add(dOBase);
                }
            }
            result = this.PerformFieldMerge(input, dOBaseCollection2, dOBaseCollection, dOBaseCollection3, dOBaseCollection4, dOBaseCollection5, dOBaseCollection6, dOBaseCollection7, textFormat);
            return result;
        }

        /// <summary>
        /// Replaces insert fields in template text. For each insert-field lookup, the
        /// FieldReference is replaced wherever it appears, and the wildcard form is tried only when
        /// the reference is absent. Values are computed only for fields that appear in the text.
        /// Each field is replaced in full before the next lookup is checked, so a value that
        /// contains another field's reference can be expanded by a later lookup.
        /// </summary>
        private string PerformFieldMerge(string input, DOBaseCollection vehicles, DOBaseCollection customers, DOBaseCollection sales, DOBaseCollection activities, DOBaseCollection saleProducts, DOBaseCollection invoices, DOBaseCollection statements, TextFormat textFormat)
        {
            string text = input;
            foreach (DOBase dOBase in this.CurrentBREnvironment.SelectLookupInternalCollection(LookupInternalCollection.InsertField, Guid.Empty, false))
            {
                DOLookupInternal doLookupInternal = (DOLookupInternal)dOBase;
                if (text.Contains(doLookupInternal.FieldReference))
                {
                    // Each lookup's Member is cast to InsertField to choose the value.
                    string fieldValue = this.GetFieldValue((InsertField)doLookupInternal.Member, vehicles, customers, sales, activities, saleProducts, invoices, statements, textFormat);
                    text = text.Replace(doLookupInternal.FieldReference, fieldValue);
                }
                else if (text.Contains(doLookupInternal.GetInsertFieldWildcard()))
                {
                    string fieldValue2 = this.GetFieldValue((InsertField)doLookupInternal.Member, vehicles, customers, sales, activities, saleProducts, invoices, statements, textFormat);
                    text = text.Replace(doLookupInternal.GetInsertFieldWildcard(), fieldValue2);
                }
            }
            return text;
        }

        /// <summary>
        /// Chooses the dealership for the dealership fields, trying sale, activity, vehicle,
        /// invoice and statement in that order. A trade sale uses its own company. Other sales use
        /// their opportunity's company, and the loaded opportunity is attached to the sale. A
        /// statement uses the parent of its customer's account owner. With no company found, the
        /// session owner's company is used. A company id missing from the admin dealership list
        /// gives null.
        /// </summary>
        private DOCompany SelectDealershipForFieldMapping(DOSale sale, DOOpportunityActivity activity, DOVehicle vehicle, DOAccSaleInvoice invoice, DOStatementParam statement)
        {
            DOCompany dOCompany = null;
            Guid empty = Guid.Empty;
            if (sale != null)
            {
                if (sale.RecordType == SaleRecordType.Trade)
                {
                    empty = sale.CompanyId;
                }
                else
                {
                    DOOpportunity dOOpportunity = this.CurrentBRTrade.SelectOpportunity(sale.OpportId, false);
                    if (dOOpportunity != null)
                    {
                        empty = dOOpportunity.CompanyId;
                        sale.Opportunity = dOOpportunity;
                    }
                }
            }
            else if (activity != null)
            {
                empty = activity.CompanyId;
            }
            else if (vehicle != null)
            {
                empty = vehicle.CompanyId;
            }
            else if (invoice != null)
            {
                empty = invoice.CompanyId;
            }
            else if (statement != null && statement.Customer.AccountOwnerId != Guid.Empty)
            {
                DOContact dOContact = this.CurrentBRCompany.SelectUser(statement.Customer.AccountOwnerId);
                if (dOContact != null && dOContact.ParentId != Guid.Empty)
                {
                    empty = dOContact.ParentId;
                }
            }
            if (empty != Guid.Empty)
            {
                dOCompany = (DOCompany)this.CurrentBRCompany.SelectDealershipsAdmin().Get(empty);
            }
            else
            {
                dOCompany = this.CurrentBRCompany.SelectDealership(base.CurrentUserSession.OwnerCompanyId);
            }
            return dOCompany;
        }

        private static string ConvertToRTFUnicode(string input)
        {
            string text = string.Empty;
            foreach (char c in input)
            {
                if (c == '{' || c == '}')
                {
                    text += "\\" + c.ToString();
                }
                else if (c <= '\u007f')
                {
                    text += c;
                }
                else
                {
                    text = string.Concat(new string[]
                    {
                        text,
                        "\\u",
                        Convert.ToUInt32(c).ToString(),
                        "?"
                    });
                }
            }
            return text;
        }

        /// <summary>
        /// Only RTF changes the text; Text and HTML values are returned as they are.
        /// </summary>
        private string ConvertToTextFormat(string input, TextFormat textFormat)
        {
            if (textFormat == TextFormat.RTF)
            {
                return BRWorkflow.ConvertToRTFUnicode(input);
            }
            return input;
        }

        /// <summary>
        /// Works out one insert field's value. Single-value fields read the first item of each
        /// related list. List-style fields cover every vehicle or customer, joined by a comma and a
        /// space. The line break inside multi-line values is the system newline for Text, \line
        /// plus a newline for RTF, and nothing for any other format. Image fields set flag so their
        /// output skips RTF escaping. A field not listed returns the empty string.
        /// </summary>
        public string GetFieldValue(InsertField field, DOBaseCollection vehicles, DOBaseCollection customers, DOBaseCollection sales, DOBaseCollection activities, DOBaseCollection saleProducts, DOBaseCollection invoices, DOBaseCollection statements, TextFormat textFormat)
        {
            string text = string.Empty;
            if (textFormat == TextFormat.Text)
            {
                text = Environment.NewLine;
            }
            else if (textFormat == TextFormat.RTF)
            {
                text = "\\line" + Environment.NewLine;
            }
            string result = string.Empty;
            DOBaseCollection dOBaseCollection = new DOBaseCollection();
            // Customers are split into people and companies, and the name fields list the people
            // first, then the companies.
            foreach (DOContactBase dOContactBase in customers)
            {
                DOContact dOContact = dOContactBase as DOContact;
                if (dOContact != null)
                {
                    dOBaseCollection.Add(dOContact);
                }
            }
            DOBaseCollection dOBaseCollection2 = new DOBaseCollection();
            foreach (DOContactBase dOContactBase2 in customers)
            {
                DOCompany dOCompany = dOContactBase2 as DOCompany;
                if (dOCompany != null)
                {
                    dOBaseCollection2.Add(dOCompany);
                }
            }
            DOContactBase doContactBase = null;
            if (customers.Count > 0)
            {
                doContactBase = (DOContactBase)customers[0];
            }
            DOContact doContact = null;
            if (dOBaseCollection.Count > 0)
            {
                doContact = (DOContact)dOBaseCollection[0];
            }
            DOCompany doCompany = null;
            if (dOBaseCollection2.Count > 0)
            {
                doCompany = (DOCompany)dOBaseCollection2[0];
            }
            DOSale doSale = null;
            DOSaleFinance doSaleFinance = null;
            if (sales.Count > 0)
            {
                doSale = (DOSale)sales[0];
                // A finance company that is not loaded yet is fetched and attached to the sale's
                // finance record.
                if (doSale.SaleFinance != null)
                {
                    if (doSale.SaleFinance.FinCompany == null)
                    {
                        doSale.SaleFinance.FinCompany = this.CurrentBRCompany.SelectContactBase(doSale.SaleFinance.FinCompanyId, false);
                    }
                    doSaleFinance = doSale.SaleFinance;
                }
            }
            DOVehicle doVehicle = null;
            if (vehicles.Count > 0)
            {
                doVehicle = (DOVehicle)vehicles[0];
            }
            DOOpportunityActivity doOpportunityActivity = null;
            if (activities.Count > 0)
            {
                doOpportunityActivity = (DOOpportunityActivity)activities[0];
            }
            DOSaleProduct doSaleProduct = null;
            if (saleProducts.Count > 0)
            {
                doSaleProduct = (DOSaleProduct)saleProducts[0];
            }
            DOAccSaleInvoice doAccSaleInvoice = null;
            if (invoices.Count > 0)
            {
                doAccSaleInvoice = (DOAccSaleInvoice)invoices[0];
            }
            DOStatementParam doStatementParam = null;
            if (statements.Count > 0)
            {
                doStatementParam = (DOStatementParam)statements[0];
            }
            // Worked out before the switch for every field, so a non-trade sale's opportunity is
            // loaded and attached even when the field is not a dealership field.
            DOCompany doCompany2 = this.SelectDealershipForFieldMapping(doSale, doOpportunityActivity, doVehicle, doAccSaleInvoice, doStatementParam);
            bool flag = false;
            switch (field)
            {
                case InsertField.DateCurrent:
                    result = this.CurrentDAWorkflow.CurrentDateTime.ToShortDateString();
                    break;
                case InsertField.TimeCurrent:
                    // Twelve-hour time with the current culture's AM/PM designator.
                    result = this.CurrentDAWorkflow.CurrentDateTime.ToString("hh:mm tt");
                    break;
                case InsertField.CustomerCaption:
                    foreach (DOBase dOBase in dOBaseCollection)
                    {
                        DOContact dOContact2 = dOBase as DOContact;
                        if (result.Length > 0)
                        {
                            result += ", ";
                        }
                        // Yields the salutation lookup name for each person, not the person's
                        // name; companies are not included.
                        DOLookupInternal doLookupInternal = this.CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.Salutation, (int)dOContact2.Salutation);
                        result += ((doLookupInternal != null) ? doLookupInternal.Name : string.Empty);
                    }
                    break;
                case InsertField.CustomerFirstName:
                    foreach (DOBase dOBase2 in dOBaseCollection)
                    {
                        DOContact dOContact3 = dOBase2 as DOContact;
                        if (result.Length > 0)
                        {
                            result += ", ";
                        }
                        result += StringHelper.ToTitleCase(dOContact3.FirstName);
                    }
                    foreach (DOBase dOBase3 in dOBaseCollection2)
                    {
                        DOCompany dOCompany2 = dOBase3 as DOCompany;
                        if (result.Length > 0)
                        {
                            result += ", ";
                        }
                        result += StringHelper.ToTitleCase(dOCompany2.Name);
                    }
                    break;
                case InsertField.CustomerLastName:
                    foreach (DOBase dOBase4 in customers)
                    {
                        DOContactBase doContactBase2 = (DOContactBase)dOBase4;
                        if (result.Length > 0)
                        {
                            result += ", ";
                        }
                        // Uses Name for both people and companies, in the original customer order.
                        result += StringHelper.ToTitleCase(doContactBase2.Name);
                    }
                    break;
                case InsertField.CustomerFull:
                    foreach (DOBase dOBase5 in dOBaseCollection)
                    {
                        DOContact dOContact4 = dOBase5 as DOContact;
                        if (result.Length > 0)
                        {
                            result += ", ";
                        }
                        string text2 = StringHelper.ToTitleCase(dOContact4.FirstName.Trim());
                        string text3 = StringHelper.ToTitleCase(dOContact4.Name.Trim());
                        // First name and name are trimmed, and a space is added only when both are
                        // non-empty.
                        result = result + text2 + ((text2.Length > 0 && text3.Length > 0) ? " " : string.Empty) + text3.Trim();
                    }
                    foreach (DOBase dOBase6 in dOBaseCollection2)
                    {
                        DOCompany dOCompany3 = (DOCompany)dOBase6;
                        if (result.Length > 0)
                        {
                            result += ", ";
                        }
                        result += StringHelper.ToTitleCase(dOCompany3.Name);
                    }
                    break;
                case InsertField.CustomerPreferred:
                    foreach (DOBase dOBase7 in dOBaseCollection)
                    {
                        DOContact dOContact5 = dOBase7 as DOContact;
                        if (result.Length > 0)
                        {
                            result += ", ";
                        }
                        // PreferredName is used when it is not blank, otherwise FirstName.
                        result += (string.IsNullOrWhiteSpace(dOContact5.PreferredName) ? StringHelper.ToTitleCase(dOContact5.FirstName) : StringHelper.ToTitleCase(dOContact5.PreferredName));
                    }
                    foreach (DOBase dOBase8 in dOBaseCollection2)
                    {
                        DOCompany dOCompany4 = (DOCompany)dOBase8;
                        if (result.Length > 0)
                        {
                            result += ", ";
                        }
                        result += StringHelper.ToTitleCase(dOCompany4.Name);
                    }
                    break;
                case InsertField.CustomerPreferredFull:
                    foreach (DOBase dOBase9 in dOBaseCollection)
                    {
                        DOContact dOContact6 = dOBase9 as DOContact;
                        if (result.Length > 0)
                        {
                            result += ", ";
                        }
                        string str = string.IsNullOrWhiteSpace(dOContact6.PreferredName) ? StringHelper.ToTitleCase(dOContact6.FirstName) : StringHelper.ToTitleCase(dOContact6.PreferredName);
                        result = result + str + ((str.Length > 0 && dOContact6.Name.Length > 0) ? " " : string.Empty) + StringHelper.ToTitleCase(dOContact6.Name);
                    }
                    foreach (DOBase dOBase10 in dOBaseCollection2)
                    {
                        DOCompany dOCompany5 = (DOCompany)dOBase10;
                        if (result.Length > 0)
                        {
                            result += ", ";
                        }
                        result += StringHelper.ToTitleCase(dOCompany5.Name);
                    }
                    break;
                case InsertField.CustomerPreferredFullWithEmail:
                    foreach (DOBase dOBase11 in dOBaseCollection)
                    {
                        DOContact dOContact7 = dOBase11 as DOContact;
                        if (result.Length > 0)
                        {
                            result += ", ";
                        }
                        // Built from the salutation caption, initials and name, each separated by
                        // one space when present. This field does no title-casing, and companies
                        // add their Name as stored.
                        string text4 = dOContact7.SalutationCaption;
                        if (dOContact7.Initials.Length > 0)
                        {
                            if (text4.Length > 0)
                            {
                                text4 += " ";
                            }
                            text4 += dOContact7.Initials;
                        }
                        if (dOContact7.Name.Length > 0)
                        {
                            if (text4.Length > 0)
                            {
                                text4 += " ";
                            }
                            text4 += dOContact7.Name;
                        }
                        result += text4;
                    }
                    foreach (DOBase dOBase12 in dOBaseCollection2)
                    {
                        DOCompany dOCompany6 = (DOCompany)dOBase12;
                        if (result.Length > 0)
                        {
                            result += ", ";
                        }
                        result += dOCompany6.Name;
                    }
                    break;
                case InsertField.CustomerBirthdate:
                    if (doContact != null)
                    {
                        result += doContact.BirthDate.ToShortDateString();
                    }
                    break;
                case InsertField.CustomerBirthdateLongForm:
                    if (doContact != null)
                    {
                        result += doContact.BirthDate.ToLongDateString();
                    }
                    break;
                case InsertField.CustomerAddress1StringSL:
                    if (doContactBase != null)
                    {
                        result += doContactBase.PostalAddressSingleLine;
                    }
                    break;
                case InsertField.CustomerAddress1StringML:
                    if (doContactBase != null)
                    {
                        // The address lines are joined by the format's line break, with nothing
                        // between them for HTML.
                        result += string.Join(text, doContactBase.PostalAddressArray);
                    }
                    break;
                case InsertField.CustomerAddress1Line1:
                    if (doContactBase != null)
                    {
                        result += doContactBase.PostalAddress1;
                        if (doContactBase.PostalAddress2.Length > 0)
                        {
                            if (result.Length > 0)
                            {
                                result += ", ";
                            }
                            result += doContactBase.PostalAddress2;
                        }
                        if (doContactBase.PostalAddress3.Length > 0)
                        {
                            if (result.Length > 0)
                            {
                                result += ", ";
                            }
                            result += doContactBase.PostalAddress3;
                        }
                    }
                    break;
                case InsertField.CustomerAddress1Suburb:
                    if (doContactBase != null)
                    {
                        result += doContactBase.PostalSuburb;
                    }
                    break;
                case InsertField.CustomerAddress1City:
                    if (doContactBase != null)
                    {
                        // A missing city or country object gives the empty string.
                        result += ((doContactBase.PostalCity != null) ? doContactBase.PostalCity.Name : string.Empty);
                    }
                    break;
                case InsertField.CustomerAddress1PostCode:
                    if (doContactBase != null)
                    {
                        result += doContactBase.PostalPostCode;
                    }
                    break;
                case InsertField.CustomerAddress1Country:
                    if (doContactBase != null)
                    {
                        result += ((doContactBase.PostalCountry != null) ? doContactBase.PostalCountry.Name : string.Empty);
                    }
                    break;
                case InsertField.CustomerAddress1StringMarketingML:
                    if (doContactBase != null)
                    {
                        // Replaces result with the marketing address joined by the format's line
                        // break.
                        result = BRWorkflow.GetCustomerMarketingAddressMultiline(text, result, doContactBase);
                    }
                    break;
                case InsertField.CustomerHomePhone:
                    if (doContactBase != null)
                    {
                        result += doContactBase.Phone;
                    }
                    break;
                case InsertField.CustomerHomeFax:
                    if (doContactBase != null)
                    {
                        result += doContactBase.Fax;
                    }
                    break;
                case InsertField.CustomerWorkPhone:
                    if (doContactBase != null)
                    {
                        result += doContactBase.DirectDial;
                    }
                    break;
                case InsertField.CustomerMobile:
                    if (doContactBase != null)
                    {
                        result += doContactBase.Mobile;
                    }
                    break;
                case InsertField.CustomerEmail1:
                    if (doContactBase != null)
                    {
                        result += doContactBase.PrimaryEmail;
                    }
                    break;
                case InsertField.CustomerAccountOwnerCaption:
                    if (doContactBase != null)
                    {
                        // The account owner comes from the admin user list; an owner that is not
                        // found gives the empty string.
                        DOContact doContact8 = (DOContact)this.CurrentBRCompany.SelectUsersAdmin().Get(doContactBase.AccountOwnerId);
                        result += ((doContact8 != null) ? doContact8.Caption : string.Empty);
                    }
                    break;
                case InsertField.SaleDate:
                    if (doSale != null)
                    {
                        result += doSale.SaleDate.ToShortDateString();
                    }
                    break;
                case InsertField.SaleNo:
                    if (doSale != null)
                    {
                        result += doSale.SaleNo.ToString();
                    }
                    break;
                case InsertField.SaleOutstandingAmount:
                    if (doSale != null)
                    {
                        DOConfigGeneral doConfigGeneral = this.CurrentBREnvironment.SelectConfigGeneral();
                        this.CurrentBRTrade.CalculateSummary(doSale, doConfigGeneral.BaseCurrency, TaxStatusEnum.TaxIncl);
                        decimal summaryFinanceOutstandingAmount = doSale.SummaryFinanceOutstandingAmount;
                        // Two decimals are shown only when there is a fractional part: 1234.50
                        // formats with N2 as 1,234.50 in an English culture, and 1200 formats with
                        // N0 as 1,200.
                        string text5 = ((summaryFinanceOutstandingAmount % decimal.One > decimal.Zero) ? "N2" : "N0");
                        result += summaryFinanceOutstandingAmount.ToString(text5);
                    }
                    break;
                case InsertField.SaleSalesPersonFirstName:
                {
                    // Uses the sale's salesperson, or the activity's when there is no sale or the
                    // salesperson is not in the admin list.
                    DOContact doContact9 = this.SelectCurrentContact(doSale, doOpportunityActivity);
                    if (doContact9 != null)
                    {
                        result += StringHelper.ToTitleCase(doContact9.FirstName);
                    }
                    break;
                }
                case InsertField.SaleSalesPersonEmail:
                    if (doSale != null)
                    {
                        DOContact doContact10 = (DOContact)this.CurrentBRCompany.SelectUsersAdmin().Get(doSale.SalesPersonId);
                        result += doContact10.Caption;
                    }
                    break;
                case InsertField.SaleSalesPersonPhone:
                    if (doSale != null)
                    {
                        DOContact doContact11 = (DOContact)this.CurrentBRCompany.SelectUsersAdmin().Get(doSale.SalesPersonId);
                        result += doContact11.Phone;
                    }
                    break;
                case InsertField.SaleSalesPersonMobile:
                {
                    DOContact doContact12 = this.SelectCurrentContact(doSale, doOpportunityActivity);
                    if (doContact12 != null)
                    {
                        result += doContact12.Mobile;
                    }
                    break;
                }
                case InsertField.SaleSalesPersonWork:
                    if (doSale != null)
                    {
                        DOContact doContact13 = (DOContact)this.CurrentBRCompany.SelectUsersAdmin().Get(doSale.SalesPersonId);
                        result += doContact13.PrimaryEmail;
                    }
                    break;
                case InsertField.SaleNRMAMemberExpiry:
                    if (doSale != null)
                    {
                        // Expiry is the sale date plus the service-plan product's period, as a
                        // short date; a Month period of 12 gives the sale date plus 12 months.
                        // Period kinds other than the five listed add nothing.
                        DOSaleProduct saleProduct = doSale.GetSaleProduct(ProductClass.VehicleServicePlan, doSale.PrimarySaleVehicle.VehicleId);
                        if (saleProduct != null)
                        {
                            switch (saleProduct.PeriodEnum)
                            {
                                case TimePeriod.Day:
                                    result += doSale.SaleDate.AddDays((double)saleProduct.PeriodCount).ToString("d");
                                    break;
                                case TimePeriod.Week:
                                    result += doSale.SaleDate.AddDays((double)(saleProduct.PeriodCount * 7)).ToString("d");
                                    break;
                                case TimePeriod.Fortnight:
                                    result += doSale.SaleDate.AddDays((double)(saleProduct.PeriodCount * 14)).ToString("d");
                                    break;
                                case TimePeriod.Month:
                                    result += doSale.SaleDate.AddMonths(saleProduct.PeriodCount).ToString("d");
                                    break;
                                case TimePeriod.Year:
                                    result += doSale.SaleDate.AddYears(saleProduct.PeriodCount).ToString("d");
                                    break;
                            }
                        }
                    }
                    break;
                case InsertField.SaleAccidentReportLetter:
                    if (doSale != null)
                    {
                        // If a service-contract product is present, one year is added to the sale
                        // date; the product's own period is not used.
                        DOSaleProduct saleProduct2 = doSale.GetSaleProduct(ProductClass.ServiceContract, doSale.PrimarySaleVehicle.VehicleId);
                        if (saleProduct2 != null)
                        {
                            result += doSale.SaleDate.AddYears(1).ToString("d");
                        }
                    }
                    break;
                case InsertField.VehicleStockNo:
                    foreach (DOVehicle dOVehicle in vehicles)
                    {
                        if (result.Length > 0)
                        {
                            result += ", ";
                        }
                        result += dOVehicle.StockNo.ToString();
                    }
                    break;
                case InsertField.VehicleRegNo:
                    foreach (DOVehicle dOVehicle2 in vehicles)
                    {
                        if (result.Length > 0)
                        {
                            result += ", ";
                        }
                        result += dOVehicle2.RegNo;
                    }
                    break;
                case InsertField.VehicleMake:
                    foreach (DOVehicle dOVehicle3 in vehicles)
                    {
                        if (result.Length > 0)
                        {
                            result += ", ";
                        }
                        result += dOVehicle3.ManuCaption;
                    }
                    break;
                case InsertField.VehicleMakeModel:
                    foreach (DOVehicle doVehicle2 in vehicles)
                    {
                        if (result.Length > 0)
                        {
                            result += ", ";
                        }
                        result += doVehicle2.ManuCaption;
                        if (doVehicle2.ModelCaption.Length > 0)
                        {
                            if (doVehicle2.ManuCaption.Length > 0)
                            {
                                result += " ";
                            }
                            result += doVehicle2.ModelCaption;
                        }
                    }
                    break;
                case InsertField.VehicleModel:
                    foreach (DOVehicle dOVehicle4 in vehicles)
                    {
                        if (result.Length > 0)
                        {
                            result += ", ";
                        }
                        result += dOVehicle4.ManuModelCaption;
                    }
                    break;
                case InsertField.VehicleThumbnailBase64ML:
                    if (doVehicle != null)
                    {
                        // flag keeps the image output out of RTF escaping, which would otherwise
                        // change the braces in RTF picture data.
                        flag = true;
                        if (doVehicle.VehiclePrimaryImageFullBytes == null)
                        {
                            this.CurrentBRVehicle.PopulateVehiclePrimaryImage(doVehicle);
                        }
                        if (doVehicle.VehiclePrimaryImageFullBytes != null)
                        {
                            ImageHelper imageHelper = new ImageHelper();
                            // The overlay image is downloaded from the configured overlay address
                            // on every call and drawn at the bottom right of the primary image,
                            // and the result is re-encoded as JPEG.
                            byte[] fieldOverlay = ImageHelper.DownloadRemoteImageFile(new Uri(Welvorio.Utilities.Common.Constants.ExternalConstants.Ampd_VehicleSoldOverlayUrl));
                            byte[] fILDValue = null;
                            using (Bitmap bitmap = imageHelper.BuildImage(fieldOverlay))
                            {
                                using (Bitmap bitmap2 = imageHelper.BuildImage(doVehicle.VehiclePrimaryImageFullBytes))
                                {
                                    using (Bitmap bitmap3 = imageHelper.DrawWatermark(bitmap2, bitmap, ImageAnchor.BottomRight, 0, 0, 1f, Welvorio.Utilities.Common.Text.ImageResize.NoResize, 80, Welvorio.Utilities.Common.Text.ImageResize.NoResize, 80, true))
                                    {
                                        using (MemoryStream memoryStream = new MemoryStream())
                                        {
                                            bitmap3.Save(memoryStream, ImageFormat.Jpeg);
                                            byte[] array = new byte[memoryStream.Length];
                                            memoryStream.Position = 0L;
                                            memoryStream.Read(array, 0, (int)memoryStream.Length);
                                            fILDValue = array;
                                        }
                                    }
                                }
                            }
                            if (textFormat == TextFormat.RTF)
                            {
                                using (MemoryStream memoryStream2 = new MemoryStream(fILDValue))
                                {
                                    result += imageHelper.ConvertImageToRtfString(memoryStream2);
                                }
                            }
                            else
                            {
                                result += Convert.ToBase64String(fILDValue);
                            }
                        }
                    }
                    break;
                case InsertField.VehicleImageBase64ML:
                    if (doVehicle != null)
                    {
                        // In HTML with a stored attachment URL, the URL text is used. Otherwise
                        // the image bytes are loaded and embedded: raw base64 for Text, an RTF
                        // picture for RTF, or, for HTML, an img tag with a JPEG data URI fixed at
                        // 526 by 330 pixels.
                        if (textFormat == TextFormat.HTML && doVehicle.VehiclePrimaryImage.AttachmentUrl != string.Empty)
                        {
                            result += doVehicle.VehiclePrimaryImage.AttachmentUrl;
                        }
                        else
                        {
                            flag = true;
                            if (doVehicle.VehiclePrimaryImageFullBytes == null)
                            {
                                this.CurrentBRVehicle.PopulateVehiclePrimaryImage(doVehicle, true, true, true);
                            }
                            if (doVehicle.VehiclePrimaryImageFullBytes != null)
                            {
                                switch (textFormat)
                                {
                                    case TextFormat.Text:
                                        result += Convert.ToBase64String(doVehicle.VehiclePrimaryImageFullBytes);
                                        break;
                                    case TextFormat.RTF:
                                        flag = true;
                                        using (MemoryStream memoryStream3 = new MemoryStream(doVehicle.VehiclePrimaryImageFullBytes))
                                        {
                                            ImageHelper imageHelper2 = new ImageHelper();
                                            result += imageHelper2.ConvertImageToRtfString(memoryStream3);
                                        }
                                        break;
                                    case TextFormat.HTML:
                                        result = string.Concat(new string[]
                                        {
                                            result,
                                            "<IMG class=\"z_cim\" style=\"WIDTH: 526px; HEIGHT: 330px; objectfit: fill\" src=\"data:image/jpeg;base64,",
                                            Convert.ToBase64String(doVehicle.VehiclePrimaryImageFullBytes),
                                            "\" width=\"526\" height=\"330\">"
                                        });
                                        break;
                                }
                            }
                        }
                    }
                    break;
                case InsertField.VehicleImageExtUrlSL:
                    if (doVehicle != null)
                    {
                        flag = true;
                        if (doVehicle.VehiclePrimaryImageFullBytes == null)
                        {
                            this.CurrentBRVehicle.PopulateVehiclePrimaryImage(doVehicle, true, true, true);
                        }
                        if (doVehicle.VehiclePrimaryImageFullBytes != null)
                        {
                            // Resized to 210 by 160 and converted to PNG; the SLS and MD variants
                            // below use 90 by 65 and 260 by 195.
                            result += BRWorkflow.ConvertImageBytesToImageField(textFormat, doVehicle.VehiclePrimaryImageFullBytes, new Size(210, 160));
                        }
                    }
                    break;
                case InsertField.VehicleImageExtUrlSLS:
                    if (doVehicle != null)
                    {
                        flag = true;
                        if (doVehicle.VehiclePrimaryImageFullBytes == null)
                        {
                            this.CurrentBRVehicle.PopulateVehiclePrimaryImage(doVehicle, true, true, true);
                        }
                        if (doVehicle.VehiclePrimaryImageFullBytes != null)
                        {
                            result += BRWorkflow.ConvertImageBytesToImageField(textFormat, doVehicle.VehiclePrimaryImageFullBytes, new Size(90, 65));
                        }
                    }
                    break;
                case InsertField.VehicleImageExtUrlMD:
                    if (doVehicle != null)
                    {
                        flag = true;
                        if (doVehicle.VehiclePrimaryImageFullBytes == null)
                        {
                            this.CurrentBRVehicle.PopulateVehiclePrimaryImage(doVehicle, true, true, true);
                        }
                        if (doVehicle.VehiclePrimaryImageFullBytes != null)
                        {
                            result += BRWorkflow.ConvertImageBytesToImageField(textFormat, doVehicle.VehiclePrimaryImageFullBytes, new Size(260, 195));
                        }
                    }
                    break;
                case InsertField.VehicleRetailPrice:
                    foreach (DOVehicle doVehicle7 in vehicles)
                    {
                        if (result.Length > 0)
                        {
                            result += ", ";
                        }
                        // c0 gives the culture's currency format with no decimals.
                        result += doVehicle7.RetailPriceAmount.ToString("c0");
                    }
                    break;
                case InsertField.VehicleRegFee:
                    foreach (DOVehicle doVehicle8 in vehicles)
                    {
                        if (result.Length > 0)
                        {
                            result += ", ";
                        }
                        result += doVehicle8.Other1PriceAmount.ToString("c0");
                    }
                    break;
                case InsertField.VehicleDriveawayPrice:
                    foreach (DOVehicle dOVehicle9 in vehicles)
                    {
                        if (result.Length > 0)
                        {
                            result += ", ";
                        }
                        result += dOVehicle9.EffectiveRetailPriceDisplay;
                    }
                    break;
                case InsertField.VehicleDriveawayEmail:
                    foreach (DOVehicle dOVehicle10 in vehicles)
                    {
                        if (result.Length > 0)
                        {
                            result += ", ";
                        }
                        result += dOVehicle10.EffectiveRetailPriceDisplayMarketing;
                    }
                    break;
                case InsertField.VehicleEPriceDifference:
                    foreach (DOVehicle dOVehicle11 in vehicles)
                    {
                        if (result.Length > 0)
                        {
                            result += ", ";
                        }
                        if (dOVehicle11.VehiclePrices == null || dOVehicle11.VehiclePrices.Count == 0)
                        {
                            dOVehicle11.VehiclePrices = this.CurrentBRVehicle.SelectVehiclePrices(dOVehicle11);
                        }
                        // The previous-price history entry is read after the price list has been
                        // loaded, if the list was empty before.
                        if (dOVehicle11.VehiclePriceHisPrevious != null)
                        {
                            result += dOVehicle11.VehiclePriceHisPrevious.EffectiveRetailPriceAmount.ToString("c0");
                        }
                    }
                    break;
                case InsertField.VehicleEPriceOldPrice:
                    foreach (DOVehicle dOVehicle12 in vehicles)
                    {
                        if (result.Length > 0)
                        {
                            result += ", ";
                        }
                        if (dOVehicle12.VehiclePrices == null || dOVehicle12.VehiclePrices.Count == 0)
                        {
                            dOVehicle12.VehiclePrices = this.CurrentBRVehicle.SelectVehiclePrices(dOVehicle12);
                        }
                        if (dOVehicle12.VehiclePriceHisPrevious != null)
                        {
                            // Formatted with C, which keeps the culture's default currency
                            // decimals, unlike the c0 fields.
                            result += dOVehicle12.VehiclePriceHisPrevious.EffectiveRetailPriceAmount.ToString("C");
                        }
                    }
                    break;
                case InsertField.VehicleEPriceOpeningPrice:
                    foreach (DOVehicle dOVehicle13 in vehicles)
                    {
                        if (result.Length > 0)
                        {
                            result += ", ";
                        }
                        if (dOVehicle13.VehiclePrices == null || dOVehicle13.VehiclePrices.Count == 0)
                        {
                            dOVehicle13.VehiclePrices = this.CurrentBRVehicle.SelectVehiclePrices(dOVehicle13);
                        }
                        if (dOVehicle13.VehiclePriceHisCurrent != null && dOVehicle13.VehiclePriceHisPrevious != null)
                        {
                            // The absolute gap between the current and previous effective retail
                            // price, so a cut of 500 and a rise of 500 show the same amount.
                            result += Math.Abs(dOVehicle13.VehiclePriceHisCurrent.EffectiveRetailPriceAmount - dOVehicle13.VehiclePriceHisPrevious.EffectiveRetailPriceAmount).ToString("c0");
                        }
                    }
                    break;
                case InsertField.VehicleEPriceOpeningPriceOLD:
                    foreach (DOVehicle dOVehicle14 in vehicles)
                    {
                        if (result.Length > 0)
                        {
                            result += ", ";
                        }
                        if (dOVehicle14.VehiclePrices == null || dOVehicle14.VehiclePrices.Count == 0)
                        {
                            dOVehicle14.VehiclePrices = this.CurrentBRVehicle.SelectVehiclePrices(dOVehicle14);
                        }
                        if (dOVehicle14.VehiclePriceHisCurrent != null && dOVehicle14.VehiclePriceHisPrevious != null)
                        {
                            result += Math.Abs(dOVehicle14.VehiclePriceHisCurrent.EffectiveRetailPriceAmount - dOVehicle14.VehiclePriceHisPrevious.EffectiveRetailPriceAmount).ToString("C");
                        }
                    }
                    break;
                case InsertField.VehicleOdometer:
                    foreach (DOVehicle dOVehicle15 in vehicles)
                    {
                        if (result.Length > 0)
                        {
                            result += ", ";
                        }
                        result += dOVehicle15.OdometerCaption;
                    }
                    break;
                case InsertField.VehicleYear:
                    foreach (DOVehicle dOVehicle16 in vehicles)
                    {
                        if (result.Length > 0)
                        {
                            result += ", ";
                        }
                        result += dOVehicle16.ManuYearCaption;
                    }
                    break;
                case InsertField.VehicleEngineSize:
                    foreach (DOVehicle dOVehicle17 in vehicles)
                    {
                        if (result.Length > 0)
                        {
                            result += ", ";
                        }
                        result += dOVehicle17.EngineSizeCaption;
                    }
                    break;
                case InsertField.VehicleTransmission:
                    foreach (DOVehicle dOVehicle18 in vehicles)
                    {
                        if (result.Length > 0)
                        {
                            result += ", ";
                        }
                        result += dOVehicle18.TransmissionCaption;
                    }
                    break;
                case InsertField.VehicleYearModel:
                    foreach (DOVehicle dOVehicle19 in vehicles)
                    {
                        if (result.Length > 0)
                        {
                            result += ", ";
                        }
                        result += dOVehicle19.YearManuModelCaption;
                    }
                    break;
                case InsertField.VehicleDisableFinanceUseAgainst:
                    foreach (DOVehicle dOVehicle20 in vehicles)
                    {
                        if (result.Length > 0)
                        {
                            result += ", ";
                        }
                        result += dOVehicle20.AdminFlagsDisableFinance.ToString();
                    }
                    break;
                case InsertField.VehicleExpiryCoF:
                    foreach (DOVehicle dOVehicle21 in vehicles)
                    {
                        if (result.Length > 0)
                        {
                            result += ", ";
                        }
                        result += dOVehicle21.COFExpiryDate.ToString("d");
                    }
                    break;
                case InsertField.VehicleExpiryReg:
                    foreach (DOVehicle dOVehicle22 in vehicles)
                    {
                        if (result.Length > 0)
                        {
                            result += ", ";
                        }
                        result += dOVehicle22.RegExpiryDate.ToString("d");
                    }
                    break;
                case InsertField.VehicleCaption:
                    foreach (DOVehicle dOVehicle23 in vehicles)
                    {
                        if (result.Length > 0)
                        {
                            result += ", ";
                        }
                        result += dOVehicle23.CleanVehicleProductCaptionExport;
                    }
                    break;
                case InsertField.DealershipName:
                    // Each dealership field reads one property of the resolved dealership, and
                    // nothing is added when no dealership was found.
                    if (doCompany2 != null)
                    {
                        result += doCompany2.LegalName;
                    }
                    break;
                case InsertField.DealershipLegalName:
                    if (doCompany2 != null)
                    {
                        result += doCompany2.LegalReference;
                    }
                    break;
                case InsertField.DealershipShortName:
                    if (doCompany2 != null)
                    {
                        result += doCompany2.Name;
                    }
                    break;
                case InsertField.DealershipTaxNo:
                    if (doCompany2 != null)
                    {
                        result += doCompany2.TaxNumber;
                    }
                    break;
                case InsertField.DealershipMEDLicenseNo:
                    if (doCompany2 != null)
                    {
                        result += doCompany2.MEDTraderNumber;
                    }
                    break;
                case InsertField.DealershipLTSALicenseNo:
                    if (doCompany2 != null)
                    {
                        result += doCompany2.LTSANumber;
                    }
                    break;
                case InsertField.DealershipAddressPhysicalSL:
                    if (doCompany2 != null)
                    {
                        result += string.Join(text, doCompany2.PhysicalAddressArray);
                    }
                    break;
                case InsertField.DealershipAddressPostalSL:
                    if (doCompany2 != null)
                    {
                        result += string.Join(text, doCompany2.PostalAddressArray);
                    }
                    break;
                case InsertField.DealershipPhoneNo:
                    if (doCompany2 != null)
                    {
                        result += doCompany2.Phone;
                    }
                    break;
                case InsertField.DealershipFaxNo:
                    if (doCompany2 != null)
                    {
                        result += doCompany2.Fax;
                    }
                    break;
                case InsertField.DealershipEmail:
                    if (doCompany2 != null)
                    {
                        result += doCompany2.PrimaryEmail;
                    }
                    break;
                case InsertField.DealershipWebsite:
                    if (doCompany2 != null)
                    {
                        result += doCompany2.Website;
                    }
                    break;
                case InsertField.DealershipWorkshopName:
                    // Workshop fields need the dealership extension record; without it nothing is
                    // added.
                    if (doCompany2 != null && doCompany2.ContactExtDealership != null)
                    {
                        result += doCompany2.ContactExtDealership.WorkshopName;
                    }
                    break;
                case InsertField.DealershipWorkshopPhone:
                    if (doCompany2 != null && doCompany2.ContactExtDealership != null)
                    {
                        result += doCompany2.ContactExtDealership.WorkshopPhone;
                    }
                    break;
                case InsertField.DealershipWorkshopEmail:
                    if (doCompany2 != null && doCompany2.ContactExtDealership != null)
                    {
                        result += doCompany2.ContactExtDealership.WorkshopPrimaryEmail;
                    }
                    break;
                case InsertField.DealershipWorkshopWebsite:
                    if (doCompany2 != null && doCompany2.ContactExtDealership != null)
                    {
                        result += doCompany2.ContactExtDealership.WorkshopWebsite;
                    }
                    break;
                case InsertField.DealershipWorkshopPhysicalAddressSL:
                    if (doCompany2 != null && doCompany2.ContactExtDealership != null)
                    {
                        result += string.Join(text, doCompany2.ContactExtDealership.WorkshopPhysicalAddressArray);
                    }
                    break;
                case InsertField.DealershipBankAccount:
                    if (doCompany2 != null && doCompany2.ContactExtDealership != null)
                    {
                        result += doCompany2.ContactExtDealership.BankAccount;
                    }
                    break;
                case InsertField.OpportunityActivityType:
                    if (doOpportunityActivity != null)
                    {
                        result += doOpportunityActivity.ActivityTypeName;
                    }
                    break;
                case InsertField.OpportunityActivitySalesPerson:
                    // The activity's attached salesperson is used when loaded; otherwise the
                    // contact is fetched by id, and its ToString text is added.
                    if (doOpportunityActivity != null && doOpportunityActivity.SalesPersonId != Guid.Empty)
                    {
                        DOContactBase contactBase = doOpportunityActivity.SalesPerson;
                        if (contactBase == null)
                        {
                            contactBase = this.CurrentBRCompany.SelectContact(doOpportunityActivity.SalesPersonId);
                        }
                        result += contactBase.ToString();
                    }
                    break;
                case InsertField.OpportunityActivityDateStart:
                    if (doOpportunityActivity != null)
                    {
                        // The activity fields assign result instead of appending, which gives the
                        // same value because result starts empty on each call.
                        result = doOpportunityActivity.StartDate.ToShortDateString();
                    }
                    break;
                case InsertField.OpportunityActivityDateEnd:
                    if (doOpportunityActivity != null)
                    {
                        result = doOpportunityActivity.EndDate.ToShortDateString();
                    }
                    break;
                case InsertField.OpportunityActivityNotes:
                    if (doOpportunityActivity != null)
                    {
                        result = doOpportunityActivity.Comment;
                    }
                    break;
                case InsertField.OpportunityActivityResults:
                    if (doOpportunityActivity != null)
                    {
                        result = doOpportunityActivity.Description;
                    }
                    break;
                case InsertField.OpportunityActivityCustomStr6:
                    if (doOpportunityActivity != null)
                    {
                        result = doOpportunityActivity.CustomStr6;
                    }
                    break;
                case InsertField.OpportunityActivityCustomInt1:
                    if (doOpportunityActivity != null)
                    {
                        result = doOpportunityActivity.CustomInt1.ToString();
                    }
                    break;
                case InsertField.OpportunityActivityCustomStr1:
                    if (doOpportunityActivity != null)
                    {
                        result = doOpportunityActivity.CustomStr1;
                    }
                    break;
                case InsertField.OpportunityActivityCustomStr2:
                    if (doOpportunityActivity != null)
                    {
                        result = doOpportunityActivity.CustomStr2;
                    }
                    break;
                case InsertField.OpportunityActivityCustomStr3:
                    if (doOpportunityActivity != null)
                    {
                        result = doOpportunityActivity.CustomStr3;
                    }
                    break;
                case InsertField.OpportunityActivityCustomInt2:
                    if (doOpportunityActivity != null)
                    {
                        result = doOpportunityActivity.CustomInt2.ToString();
                    }
                    break;
                case InsertField.OpportunityActivityCustomStr4:
                    if (doOpportunityActivity != null)
                    {
                        result = doOpportunityActivity.CustomStr4;
                    }
                    break;
                case InsertField.OpportunityActivityCustomInt3:
                    if (doOpportunityActivity != null)
                    {
                        result = doOpportunityActivity.CustomInt3.ToString();
                    }
                    break;
                case InsertField.OpportunityActivityCustomStr5:
                    if (doOpportunityActivity != null)
                    {
                        result = doOpportunityActivity.CustomStr5;
                    }
                    break;
                case InsertField.OpportunityActivityCustomDec1:
                    if (doOpportunityActivity != null)
                    {
                        // N2 gives two decimals with group separators.
                        result = doOpportunityActivity.CustomDec1.ToString("N2");
                    }
                    break;
                case InsertField.SaleProductSupplierName:
                    if (doSaleProduct != null && doSaleProduct.Supplier != null)
                    {
                        result += doSaleProduct.Supplier.Name;
                    }
                    break;
                case InsertField.SaleProductSupplierEmail:
                    if (doSaleProduct != null && doSaleProduct.Supplier != null)
                    {
                        result += doSaleProduct.Supplier.PrimaryEmail;
                    }
                    break;
                case InsertField.SaleProductSupplierPhone:
                    if (doSaleProduct != null && doSaleProduct.Supplier != null)
                    {
                        result += doSaleProduct.Supplier.Phone;
                    }
                    break;
                case InsertField.FinanceCompanyName:
                    if (doSaleFinance != null && doSaleFinance.FinCompany != null)
                    {
                        result += doSaleFinance.FinCompany.Name;
                    }
                    break;
            }
            // Image fields return their content unescaped, and every other result is escaped for
            // RTF when that format is requested.
            if (!flag)
            {
                return this.ConvertToTextFormat(result, textFormat);
            }
            return result;
        }

        /// <summary>
        /// Prefers the sale's salesperson from the admin user list. It then falls back to the
        /// activity's attached salesperson, and then to the admin list entry for the activity's
        /// salesperson id. Returns null when none of these yields a user.
        /// </summary>
        private DOContact SelectCurrentContact(DOSale sale, DOOpportunityActivity activity)
        {
            DOContact dOContact = null;
            if (sale != null)
            {
                dOContact = (DOContact)this.CurrentBRCompany.SelectUsersAdmin().Get(sale.SalesPersonId);
            }
            if (dOContact == null && activity != null && activity.SalesPersonId != Guid.Empty)
            {
                dOContact = (DOContact)activity.SalesPerson;
                if (dOContact == null)
                {
                    dOContact = (DOContact)this.CurrentBRCompany.SelectUsersAdmin().Get(activity.SalesPersonId);
                }
            }
            return dOContact;
        }

        /// <summary>
        /// Merges payment instructions as plain text. Empty input is replaced by a default template
        /// string, which is then merged against the given entities. A result equal to the fixed
        /// missing-instructions message becomes the empty string, as does an empty result.
        /// </summary>
        public string BuildPaymentInstructions(string paymentInstructions, DOBaseCollection entities)
        {
            if (paymentInstructions.Length == 0)
            {
                paymentInstructions = "*[Dealership Sale Details](Refer to your sales contract)";
            }
            if (paymentInstructions.Length > 0)
            {
                paymentInstructions = this.PerformFieldMerge(paymentInstructions, entities, TextFormat.Text);
            }
            if (paymentInstructions.Length > 0 && paymentInstructions != "The account payment instructions are missing. Please call your account manager.")
            {
                return paymentInstructions;
            }
            return string.Empty;
        }

        /// <summary>
        /// Builds a marketing address block from a contact and appends it to output, joined by
        /// fmtNewLine. With a postal address, the postal lines are used unless the postal country
        /// is known and a physical address exists. In that case the physical lines are used when
        /// the physical country is blank or [Unknown], and nothing is added when both countries are
        /// known. Without a postal address, the physical lines are used only when the physical
        /// country is blank or [Unknown].
        /// </summary>
        public static string GetCustomerMarketingAddressMultiline(string fmtNewLine, string output, DOContactBase primaryCustomer)
        {
            string[] array = new string[0];
            string text = "[Unknown]";
            // The captions are read before the country objects are set to null, and the contact
            // passed in keeps the null countries afterwards.
            string postalCountryCaption = primaryCustomer.PostalCountryCaption;
            string physicalCountryCaption = primaryCustomer.PhysicalCountryCaption;
            primaryCustomer.PostalCountry = null;
            primaryCustomer.PhysicalCountry = null;
            if (!string.IsNullOrWhiteSpace(primaryCustomer.PostalAddress1))
            {
                bool flag = true;
                if (postalCountryCaption != text && !string.IsNullOrWhiteSpace(primaryCustomer.PhysicalAddress1) && !string.IsNullOrWhiteSpace(postalCountryCaption) && postalCountryCaption != text)
                {
                    if (string.IsNullOrWhiteSpace(physicalCountryCaption) || physicalCountryCaption == text)
                    {
                        flag = false;
                        array = primaryCustomer.PhysicalAddressArray;
                    }
                    else
                    {
                        flag = false;
                    }
                }
                if (flag)
                {
                    array = primaryCustomer.PostalAddressArray;
                }
            }
            else if (!string.IsNullOrWhiteSpace(primaryCustomer.PhysicalAddress1) && (string.IsNullOrWhiteSpace(physicalCountryCaption) || physicalCountryCaption == text))
            {
                array = primaryCustomer.PhysicalAddressArray;
            }
            output += string.Join(fmtNewLine, array);
            return output;
        }

        /// <summary>
        /// Resizes the image with ResizeMarketingImage and converts it to PNG bytes. Returns an RTF
        /// picture string for RTF, and base64 of the PNG for any other format.
        /// </summary>
        private static string ConvertImageBytesToImageField(TextFormat textFormat, byte[] imageBytes, Size newSize)
        {
            string text = string.Empty;
            ImageHelper imageHelper = new ImageHelper();
            using (Image image = imageHelper.ResizeMarketingImage(imageHelper.BuildImage(imageBytes), newSize))
            {
                byte[] array = imageHelper.ConvertImageToBytes(image as Bitmap, ImageFormat.Png);
                using (MemoryStream memoryStream = new MemoryStream(array))
                {
                    if (textFormat == TextFormat.RTF)
                    {
                        text = imageHelper.ConvertImageToRtfString(memoryStream);
                    }
                    else
                    {
                        text += Convert.ToBase64String(array);
                    }
                }
            }
            return text;
        }

        /// <summary>
        /// Records an email as a task: NotDue status, the subject as name, the body as description,
        /// the server user as assignee and the contact as first customer. It is saved through
        /// SaveTask, so its rights checks apply.
        /// </summary>
        public void CreateEmailTask(DOContactBase contact, string subject, string body)
        {
            DOTask dOTask = this.CreateTask(TaskType.Email, TaskStatus.NotDue, TaskPriority.Normal);
            dOTask.Name = subject;
            dOTask.Description = body;
            dOTask.AssigneeId = Welvorio.Utilities.Common.Constants.GeneralConstants.ServerUserId;
            dOTask.Customer1 = contact;
            this.SaveTask(null, dOTask);
        }
    }
}
