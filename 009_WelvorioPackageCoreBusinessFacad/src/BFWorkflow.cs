/*
 * Gives callers workflow operations for tasks, task plans, server tasks, notifications, push
 * device tokens, retrospective task generation, field merging and email tasks. It does this by
 * forwarding every call to one BRWorkflow business rules object. The rules object is created on
 * first access from the inherited CurrentUserSession and reused for the life of the facade, so
 * every call on one instance goes through the same object and session. Arguments and results pass
 * through unchanged, with no validation or caching here. Overloads differ only in which BRWorkflow
 * overload they reach.
 */
using System;
using System.Security.Principal;

using GarveRo.Core.BusinessFacade;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataObjects;

using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.BusinessRules;

namespace Welvorio.Package.Core.BusinessFacade
{
	/// <summary>
	/// Business facade for workflow.
	/// </summary>
	public class BFWorkflow : BFBase
	{
		#region Constructors

		/// <summary>
		/// Instantiate a new workflow facade.
		/// </summary>
		/// <param name="userSession">The user session relating to the requesting user.</param>
		public BFWorkflow(UserSessionContextBase userSession) : base(userSession)
		{
		}

		#endregion

		#region Private Properties

		/// <summary>
		/// Backing field for the rules object; it stays null until the _BRWorkflow property is
		/// first read.
		/// </summary>
		private BRWorkflow _brWorkflow;
		/// <summary>
		/// Facade methods always go through this property, so the rules object is created before
		/// the first delegated call.
		/// </summary>
		private BRWorkflow _BRWorkflow
		{
			get
			{
				// The object is built only when the field is null, so later calls reuse the
				// instance and any state it keeps.
				if (_brWorkflow == null)
				{
					// The session is taken from CurrentUserSession at first access and fixed for
					// this rules object from then on.
					_brWorkflow = new BRWorkflow(CurrentUserSession);
				}
				return _brWorkflow;
			}
		}

		#endregion

		#region Page Methods

		#region Tasks

		/// <summary>
		/// The new task's type, status and priority are supplied up front; persisting it is a
		/// separate SaveTask call.
		/// </summary>
		public DOTask CreateTask(TaskType taskType, TaskStatus taskStatus, TaskPriority taskPriority)
		{
			return _BRWorkflow.CreateTask(taskType, taskStatus, taskPriority);
		}

		/// <summary>
		/// recursive is forwarded as given; how much related data it loads is decided by
		/// BRWorkflow.
		/// </summary>
		public DOTask SelectTask(Guid id, bool recursive)
		{
			return _BRWorkflow.SelectTask(id, recursive);
		}

		public DOBaseCollection SelectAutoTasksDue()
		{
			return _BRWorkflow.SelectAutoTasksDue();
		}

		/// <summary>
		/// Old and new versions are passed together; any comparison between them is done in the
		/// rules layer.
		/// </summary>
		public void SaveTask(DOTask oldObject, DOTask newObject)
		{
			_BRWorkflow.SaveTask(oldObject, newObject);
		}

		public void DeleteTask(DOTask task)
		{
			_BRWorkflow.DeleteTask(task);
		}

		/// <summary>
		/// Deletes a whole collection in one rules call, instead of calling DeleteTask for each
		/// item.
		/// </summary>
		public void DeleteTasks(DOBaseCollection tasks)
		{
			_BRWorkflow.DeleteTasks(tasks);
		}

        /// <summary>
        /// All ten criteria are forwarded positionally in the same order, so adding or reordering a
        /// parameter here must match the BRWorkflow signature.
        /// </summary>
        public DOBaseCollection SearchTasks(
            Guid taskTypeId, Guid taskStatusId, string query, DateTime startDate, DateTime endDate,
            Guid vehicleId, Guid saleId, Guid customerId, Guid assigneeId,
            TaskReminderPeriod reminderPeriod
        )
		{
            return _BRWorkflow.SearchTasks(taskTypeId, taskStatusId, query, startDate, endDate, vehicleId, saleId, customerId, assigneeId, reminderPeriod);
        }

        /// <summary>
        /// refreshCache is forwarded unchanged, so the caller decides whether the rules layer may
        /// use cached reminder data.
        /// </summary>
        public DOBaseCollection SelectReminderTasksDue(bool refreshCache)
        {
            return _BRWorkflow.SelectReminderTasksDue(refreshCache);
        }

        /// <summary>
        /// The reminder period is passed as a DOLookupInternal rather than as the
        /// TaskReminderPeriod enum used in SearchTasks.
        /// </summary>
        public void SnoozeReminderTask(DOTask task, DOLookupInternal reminderPeriod)
        {
            _BRWorkflow.SnoozeReminderTask(task, reminderPeriod);
        }

		#endregion

		#region TaskPlans

		public DOTaskPlan CreateTaskPlan()
		{
			return _BRWorkflow.CreateTaskPlan();
		}

        /// <summary>
        /// Takes no filter arguments, unlike the SelectTaskPlans overloads below.
        /// </summary>
        public DOBaseCollection SelectTaskPlansAdmin()
        {
            return _BRWorkflow.SelectTaskPlansAdmin();
        }

		/// <summary>
		/// The second overload adds a TaskPlanAction as its first argument; the Guid and the three
		/// flags keep the same order in both.
		/// </summary>
		public DOBaseCollection SelectTaskPlans(Guid includeId, bool includeInactive, bool includeNone, bool useCache)
		{
			return _BRWorkflow.SelectTaskPlans(includeId, includeInactive, includeNone, useCache);
		}

		public DOBaseCollection SelectTaskPlans(TaskPlanAction taskPlanAction, Guid includeId, bool includeInactive, bool includeNone, bool useCache)
		{
			return _BRWorkflow.SelectTaskPlans(taskPlanAction, includeId, includeInactive, includeNone, useCache);
		}


		public DOTaskPlan SelectTaskPlan(Guid id)
		{
			return _BRWorkflow.SelectTaskPlan(id);
		}

		public void SaveTaskPlan(DOTaskPlan oldObject, DOTaskPlan newObject)
		{
			_BRWorkflow.SaveTaskPlan(oldObject, newObject);
		}

		public void DeleteTaskPlan(DOTaskPlan taskPlan)
		{
			_BRWorkflow.DeleteTaskPlan(taskPlan);
		}

		#endregion

        #region Server Tasks

        /// <summary>
        /// Only tells the rules layer to drop its cached task plans; nothing is reloaded here.
        /// </summary>
        public void InvalidateTaskPlanCache()
        {
            _BRWorkflow.InvalidateTaskPlanCache();
        }

        /// <summary>
        /// The two overloads accept export specs either as an array of Guids or as a collection of
        /// objects; toleranceSeconds is forwarded in both.
        /// </summary>
        public void CreateServerTaskByExportSpecs(Guid[] exportSpecIds, int toleranceSeconds)
        {
            _BRWorkflow.CreateServerTaskByExportSpecs(exportSpecIds, toleranceSeconds);
        }

        public void CreateServerTaskByExportSpecs(DOBaseCollection exportSpecs, int toleranceSeconds)
        {
            _BRWorkflow.CreateServerTaskByExportSpecs(exportSpecs, toleranceSeconds);
        }

        /// <summary>
        /// toleranceSeconds is passed through as an int; how it narrows the returned specs is
        /// decided in BRWorkflow.
        /// </summary>
        public DOBaseCollection GetServerTaskExportSpecs(int toleranceSeconds)
        {
            return _BRWorkflow.GetServerTaskExportSpecs(toleranceSeconds);
        }
        #endregion

		#region Notification

		/// <summary>
		/// Builds an action object for later use in the actions array of SaveNotification; nothing
		/// is saved by this call.
		/// </summary>
		public DONotification.Action CreateNotificationAction(
			string imageName, string actionLabel,
			SecurityRight[] securityRights,
			NotificationSpecialCommand specialCommand,
			string viewCommand, Guid[] viewCommandIdParams
			)
		{
			return _BRWorkflow.CreateNotificationAction(imageName, actionLabel, securityRights, specialCommand, viewCommand, viewCommandIdParams);
		}

		/// <summary>
		/// This overload forwards 18 arguments, including disablePushNotification and dealershipId.
		/// </summary>
		public void SaveNotification(
            string title, string creatorSignature, string uniqueReference, string text, byte[] image,
            NotificationContentType contentType, string content, NotificationGroup notificationGroups,
            Guid[] notificationUserIds, Guid notificationCategoryId, DateTime startDate, DateTime endDate,
            DONotification.Action[] actions, NotificationDisplayFlag notificationDisplayFlags,
            string helpUrl, bool suppressExceptions, bool disablePushNotification,
            Guid dealershipId
			)
		{
			_BRWorkflow.SaveNotification(
				title, creatorSignature, uniqueReference, text, image, contentType, content, notificationGroups,
				notificationUserIds, notificationCategoryId, startDate, endDate, actions, notificationDisplayFlags,
				helpUrl, suppressExceptions, disablePushNotification, dealershipId
				);
		}

        /// <summary>
        /// The 16-argument overload omits disablePushNotification and dealershipId and calls the
        /// matching shorter BRWorkflow overload, so those values come from that overload.
        /// </summary>
        public void SaveNotification(
            string title, string creatorSignature, string uniqueReference, string text, byte[] image,
            NotificationContentType contentType, string content, NotificationGroup notificationGroups,
            Guid[] notificationUserIds, Guid notificationCategoryId, DateTime startDate, DateTime endDate,
            DONotification.Action[] actions, NotificationDisplayFlag notificationDisplayFlags,
            string helpUrl, bool suppressExceptions
        )
        {
            _BRWorkflow.SaveNotification(
                title, creatorSignature, uniqueReference, text, image, contentType, content, notificationGroups,
                notificationUserIds, notificationCategoryId, startDate, endDate, actions, notificationDisplayFlags,
                helpUrl, suppressExceptions
            );
        }

		public void ApplyNotificationSpecialCommand(DONotification notification, NotificationSpecialCommand specialCommand)
		{
			_BRWorkflow.ApplyNotificationSpecialCommand(notification, specialCommand);
		}

		/// <summary>
		/// Hands the notification to the rules layer unchanged; the read-state change is made in
		/// BRWorkflow.
		/// </summary>
		public void RemoveReadBy(DONotification notification)
		{
			_BRWorkflow.RemoveReadBy(notification);
		}

		/// <summary>
		/// The parameterless search and the paged overload both delegate; the paging numbers are
		/// forwarded without adjustment.
		/// </summary>
		public DOBaseCollection SearchNotifications()
		{
            return _BRWorkflow.SearchNotifications();
		}

        public DOBaseCollection SearchNotifications(int pageNumber, int pageSize)
        {
            return _BRWorkflow.SearchNotifications(pageNumber, pageSize);
        }

        public DONotification SelectNotification(Guid id)
		{
			return _BRWorkflow.SelectNotification(id);
		}

		/// <summary>
		/// includeReadNotifications is forwarded unchanged; the count itself comes from BRWorkflow.
		/// </summary>
		public int GetNotificationCount(bool includeReadNotifications)
		{
			return _BRWorkflow.GetNotificationCount(includeReadNotifications);
		}

		public DONotification.Action[] GetNotificationActions(DONotification notification)
		{
			return _BRWorkflow.GetNotificationActions(notification);
		}

		#endregion

		#region Push Notifications
		/// <summary>
		/// Registering and deregistering both pass the raw token string with no user argument; any
		/// link to a user comes from the rules layer's session.
		/// </summary>
		public void RegisterUserDeviceToken(string deviceToken)
		{
			_BRWorkflow.RegisterUserDeviceToken(deviceToken);
		}

		public void DeregisterUserDeviceToken(string deviceToken)
		{
			_BRWorkflow.DeregisterUserDeviceToken(deviceToken);
		}
		#endregion
		
		#region Retrospective Task Generation

		/// <summary>
		/// The due date is computed by the rules layer from the start date and the plan.
		/// </summary>
		public DateTime GetDueDate(DateTime startDate, DOTaskPlan taskPlan)
		{
			return _BRWorkflow.GetDueDate(startDate, taskPlan);
		}

		/// <summary>
		/// The progress metadata and the handler are forwarded together so the caller can follow
		/// the generation.
		/// </summary>
		public void GenerateTasksRetrospectively(DOProgressMetaData progressMetaData, Welvorio.Utilities.Common.Events.ProgressEventHandler progressEventHandler)
		{
			_BRWorkflow.GenerateTasksRetrospectively(progressMetaData, progressEventHandler);
		}

		#endregion
        #region Field Merge
        /// <summary>
        /// The three overloads return different results: a collection from a template report spec,
        /// a single report spec for a task, or a merged string from plain input text.
        /// </summary>
        public DOBaseCollection PerformFieldMerge(DOReportSpec templateReportSpec, DOBaseCollection dataSourceCol, TextFormat textFormat)
        {
            return _BRWorkflow.PerformFieldMerge(templateReportSpec, dataSourceCol, textFormat);
        }

        public DOReportSpec PerformFieldMerge(DOTask task, TextFormat textFormat)
        {
            return _BRWorkflow.PerformFieldMerge(task, textFormat);
        }

        public string PerformFieldMerge(string input, DOBaseCollection dataSourceCol, TextFormat textFormat)
        {
            return _BRWorkflow.PerformFieldMerge(input, dataSourceCol, textFormat);
        }
        #endregion Field Merge
        /// <summary>
        /// The contact, subject and body go straight to the rules layer, which creates the task;
        /// nothing is returned to the caller.
        /// </summary>
        public void CreateEmailTask(DOContactBase contact, string subject, string body)
        {
            _BRWorkflow.CreateEmailTask(contact, subject, body);
        }

        #endregion
	}
}
