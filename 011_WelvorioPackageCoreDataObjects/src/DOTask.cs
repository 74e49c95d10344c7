/*
 * Represents one row of the Task table as a data object. Every property tagged DatabaseField has a
 * setter that first calls base.StopPersistence. When that returns true the setter leaves the value
 * unchanged; otherwise it stores the value and calls base.SetPersistenceStatusDirty. The class
 * also keeps in-memory links to lookup, contact, plan, vehicle, sale, activity and product
 * objects. Assigning a linked vehicle, customer, sale, activity or product also writes its id
 * column, but assigning an id column directly leaves the linked object untouched. Read-only
 * properties turn lookup Member values into icons, display options and permission flags, and
 * string constants hold parameterised filter clauses over the same columns.
 */
using System;
using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects
{
	/// <summary>
	/// Tagged Serializable and DatabaseTable("Task"). The DatabaseField attribute on each property
	/// below names the column that property is paired with.
	/// </summary>
	[Serializable]
	[DatabaseTable("Task")]
	public class DOTask : DOBaseCustom
	{
		#region Constants

		/// <summary>
		/// Two-key ordering: rows sort by Sequence, and Name breaks ties between equal sequences.
		/// </summary>
		public const string OrderBySequenceName = "Sequence, Name";
		/// <summary>
		/// The placeholders are {0} plan, {1} vehicle, {2} contact, {3} sale and {4} status. Each
		/// "{n} in (Column, zero-GUID literal)" clause holds when the argument equals the column or
		/// is that literal itself. Passing the empty GUID for a relation therefore leaves that
		/// relation unfiltered.
		/// </summary>
		public const string TaskPlanStatus = "TaskPlanId = {0} and {1} in (Vehicle1Id, '00000000-0000-0000-0000-000000000000') and {2} in (Contact1Id, '00000000-0000-0000-0000-000000000000') and {3} in (Sale1Id,'00000000-0000-0000-0000-000000000000') and TaskStatusId = {4}";
		/// <summary>
		/// {0} takes a comma-separated list of TaskPlanId values placed inside the IN parentheses.
		/// {1} is the assignee, {2} the status and {3} an exclusive upper bound on StartDate.
		/// </summary>
		public const string PlannedAutoTasksDue = "TaskPlanId in ({0}) and AssigneeId = {1} and TaskStatusId = {2} and StartDate < {3}";
		/// <summary>
		/// Same shape as PlannedAutoTasksDue, except that {0} lists TaskTypeId values instead of
		/// plan ids.
		/// </summary>
		public const string UnplannedAutoTasksDue = "TaskTypeId in ({0}) and AssigneeId = {1} and TaskStatusId = {2} and StartDate < {3}";
		/// <summary>
		/// {0} is the campaign. {1} to {6} pair vehicle, contact and sale for slots 1 and 2, {7} is
		/// a strict lower bound on StartDate, {8} is the activity and {9} the sale product. As in
		/// TaskPlanStatus, an argument equal to the zero-GUID literal matches any row for that
		/// relation.
		/// </summary>
		public const string MarketingTaskExists = "CampaignId = {0} and {1} in (Vehicle1Id, '00000000-0000-0000-0000-000000000000') and {2} in (Contact1Id, '00000000-0000-0000-0000-000000000000') and {3} in (Sale1Id,'00000000-0000-0000-0000-000000000000') and {4} in (Vehicle2Id, '00000000-0000-0000-0000-000000000000') and {5} in (Contact2Id, '00000000-0000-0000-0000-000000000000') and {6} in (Sale2Id,'00000000-0000-0000-0000-000000000000') and (StartDate > {7}) and {8} in (OpportActivity1Id, OpportActivity1Id, '00000000-0000-0000-0000-000000000000') and {9} in (SaleProduct1Id, '00000000-0000-0000-0000-000000000000')";
		/// <summary>
		/// Selects task ids whose type lookup Member is not 59000 and whose status lookup Member is
		/// not 3000, with the same relation matching as MarketingTaskExists. {9} excludes one
		/// TaskId, so a caller can leave out the task being checked. {10} and {11} bound StartDate
		/// as a half-open window, for example StartDate &gt; Monday 00:00 and StartDate &lt;=
		/// Tuesday 00:00.
		/// </summary>
		public const string MarketingTaskDuplicates = "taskid in (select taskid from task t2 inner join LookupInternal liTaskTypes on liTaskTypes.LookupInternalId = t2.TaskTypeId inner join LookupInternal liTaskStatus on liTaskStatus.LookupInternalId = t2.TaskStatusId where liTaskTypes.Member !=59000 and liTaskStatus.Member != 3000 and CampaignId = {0} and {1} in (Vehicle1Id, '00000000-0000-0000-0000-000000000000') and {2} in (Contact1Id, '00000000-0000-0000-0000-000000000000') and {3} in (Sale1Id,'00000000-0000-0000-0000-000000000000') and {4} in (Vehicle2Id, '00000000-0000-0000-0000-000000000000') and {5} in (Contact2Id, '00000000-0000-0000-0000-000000000000') and {6} in (Sale2Id,'00000000-0000-0000-0000-000000000000') and {7} in (OpportActivity1Id, OpportActivity1Id, '00000000-0000-0000-0000-000000000000') and {8} in (SaleProduct1Id, '00000000-0000-0000-0000-000000000000') and taskId != {9} and (StartDate > {10} and StartDate <= {11})) ";
		/// <summary>
		/// Filters to rows that are not deleted and are active, for assignee {0}, status {1} and
		/// StartDate before {2}. The task type must be a LookupInternal row in collection 7010
		/// whose Member is in the list {3}.
		/// </summary>
		public const string MarketingAutoTasksDue = "Deleted = 0 and Active = 1 and AssigneeId = {0} and TaskStatusId = {1} and StartDate < {2} and TaskTypeId in (select LookupInternalId from LookupInternal where Collection = 7010 and Member in ({3}))";
		/// <summary>
		/// The placeholders are not in order: {5} is the Member list, {6} fills the TaskId not-in
		/// list, {3} is the OFFSET and {4} the FETCH size. The rows are ordered by StartDate
		/// ascending before paging. For example, {3}=20 and {4}=10 return the 21st to 30th due
		/// tasks.
		/// </summary>
		public const string MarketingAutoTasksDuePaged = "TaskId in (SELECT TaskId from Task where Deleted = 0 and Active = 1 and AssigneeId = {0} and TaskStatusId = {1} and StartDate < {2} and TaskTypeId in (select LookupInternalId from LookupInternal where Collection = 7010 and Member in ({5}) and TaskId not in ({6})) ORDER BY StartDate ASC OFFSET {3} ROWS FETCH NEXT {4} ROWS ONLY)";
		/// <summary>
		/// Its filter text is identical to MarketingAutoTasksDue, with the same placeholders {0} to
		/// {3}.
		/// </summary>
		public const string TelvaRexAutoTasksDue = "Deleted = 0 and Active = 1 and AssigneeId = {0} and TaskStatusId = {1} and StartDate < {2} and TaskTypeId in (select LookupInternalId from LookupInternal where Collection = 7010 and Member in ({3}))";

		#endregion

		#region Constructors

		/// <summary>
		/// The parameterless constructor always initialises, by chaining to the bool overload with
		/// true.
		/// </summary>
		public DOTask() : this(true)
		{
		}
		/// <summary>
		/// The init flag is passed to the base constructor and, after that constructor returns, to
		/// base.Initialize as well.
		/// </summary>
		public DOTask(bool init) : base(init)
		{
			base.Initialize(init);
		}
		#endregion

		#region Variables

		/// <summary>
		/// These are backing fields for the column properties. They change only through their
		/// setters, which go through the StopPersistence check and mark the object dirty.
		/// </summary>
		private Guid _taskId;
		private Guid _taskTypeId;
		private Guid _taskStatusId;
		private Guid _taskPriorityId;
		private Guid _taskColorId;
		private DateTime _origStartDate;
		private DateTime _startDate;
		private int _durationSecs;
		private Guid _vehicle1Id;
		private Guid _vehicle2Id;
		private string _vehicleCaption;
		private Guid _contact1Id;
		private Guid _contact2Id;
		private string _customerCaption;
		private Guid _sale1Id;
		private Guid _sale2Id;
		private string _saleCaption;
		private Guid _opportActivity1Id;
		private string _opportActivityCaption;
		private Guid _saleProduct1Id;
		private string _saleProductCaption;
		private Guid _origAssigneeId;
		private Guid _assigneeId;
		private int _reminderSecs;
		private Guid _taskPlanId;
		/// <summary>
		/// These two are protected rather than private, so a derived class can read or write them
		/// directly. Doing so skips the StopPersistence check and the dirty marking in the virtual
		/// properties.
		/// </summary>
		protected DateTime _completedDate;
		protected Guid _completedBy;
		private int _campaignId;
		private MarketingEventFlags _marketingEventFlags;
		private int _dequeueCount;
		private string _outgoingMessageContent;
		/// <summary>
		/// This flag has no DatabaseField attribute, and its setter never marks the object dirty.
		/// </summary>
		private bool _isChildTask = false;
		/// <summary>
		/// These are linked objects kept beside their id columns. Nothing in this class loads them
		/// from the ids, so they stay null until a caller assigns them.
		/// </summary>
		private DOLookupInternal _taskType;
		private DOLookupInternal _taskStatus;
		private DOLookupInternal _taskPriority;
		private DOLookupExternal _taskColor;
		private DOContact _origAssignee;
		private DOContact _assignee;
		private DOTaskPlan _taskPlan;
		/// <summary>
		/// A plain in-memory counter; it starts at 0 and is not tagged as a column.
		/// </summary>
		private int _rowCnt = 0;
		private DOContactBase _payloadCustomer;
		/// <summary>
		/// Each of these references is written together with its id column by the matching property
		/// setter below.
		/// </summary>
		private DOVehicle _vehicle1 = null;
		private DOVehicle _vehicle2 = null;
		/// <summary>
		/// The Temp collections start null and are created on first read by their properties.
		/// </summary>
		private DOBaseCollection _tempVehicles = null;
		private DOContactBase _customer1 = null;
		private DOContactBase _customer2 = null;
		private DOBaseCollection _tempCustomers = null;
		private DOSale _sale1 = null;
		private DOSale _sale2 = null;
		private DOBaseCollection _tempSales = null;
		private DOOpportunityActivity _opportActivity1 = null;
		private DOBaseCollection _tempActivities = null;
		private DOSaleProduct _saleProduct1 = null;
		private DOBaseCollection _tempSaleProducts = null;
		/// <summary>
		/// Scratch values with no DatabaseField attribute. Their setters never mark the object
		/// dirty.
		/// </summary>
		private bool _temporaryFieldBoolean1;
		private bool _temporaryFieldBoolean2;
		private bool _temporaryFieldBoolean3;
		private bool _temporaryFieldBoolean4;
		private decimal _temporaryFieldDecimal1;
		private decimal _temporaryFieldDecimal2;
		private decimal _temporaryFieldDecimal3;
		private decimal _temporaryFieldDecimal4;
		private decimal _temporaryFieldDecimal5;
		private decimal _temporaryFieldDecimal6;
		private decimal _temporaryFieldDecimal7;
		private decimal _temporaryFieldDecimal8;
		private string _temporaryFieldString1;
		private string _temporaryFieldString2;
		private string _temporaryFieldString3;
		private string _temporaryFieldString4;
		private string _temporaryFieldString5;
		private string _temporaryFieldString6;
		private string _temporaryFieldString7;
		private string _temporaryFieldString8;
		private DateTime _temporaryFieldDateTime1;
		private DateTime _temporaryFieldDateTime2;
		private DateTime _temporaryFieldDateTime3;
		private DateTime _temporaryFieldDateTime4;
		private string _groupById;
		private string _groupByCaption;

		#endregion

		#region Properties

		/// <summary>
		/// Uses the priority lookup: Member 3000 or higher gives Dark, and a lower value or a
		/// missing lookup gives None. For example, 4000 gives Dark and 2000 gives None.
		/// </summary>
		public override DisplayOptions DisplayOptions
		{
			get
			{
				if(TaskPriority == null)
					return DisplayOptions.None;

				if (TaskPriority.Member >= 3000)
					return DisplayOptions.Dark;
				else
					return DisplayOptions.None;
			}
		}

		/// <summary>
		/// Returns the linked colour lookup's CustomField1, or null when no TaskColor is attached.
		/// TaskColorId alone is not enough.
		/// </summary>
		public override string DisplayColor
		{
			get
			{
				if (TaskColor == null)
					return null;

				return TaskColor.CustomField1;
			}
		}

		/// <summary>
		/// Id is an alias for TaskId, so setting it runs the TaskId setter, including its
		/// persistence check and dirty marking.
		/// </summary>
		public override Guid Id
		{
			get
			{
				return this.TaskId;
			}
			set
			{
				this.TaskId = value;
			}
		}

		/// <summary>
		/// A new object formats CaptionNew with the type caption only. Any other persistence status
		/// also includes Name through CaptionExisting.
		/// </summary>
		public override string Caption
		{
			get
			{
				if (base.PersistenceStatus == ObjectPersistenceStatus.New)
				{
					return string.Format(Resources.CaptionNew, this.TaskTypeCaption);
				}
				else
				{
					return string.Format(Resources.CaptionExisting, this.TaskTypeCaption, this.Name);
				}
			}
		}

		/// <summary>
		/// This is the only column here whose DatabaseField attribute sets IsGuid = true.
		/// </summary>
		[DatabaseField("TaskId", IsGuid = true)]
		public Guid TaskId
		{
			get
			{
				return _taskId;
			}
			set
			{
				// When StopPersistence returns true the setter exits before the assignment, so
				// both the stored value and the dirty state stay as they were.
				if (base.StopPersistence(_taskId, value)) return;

				_taskId = value;
				// Marking dirty after the assignment applies only when StopPersistence returned
				// false; the other column setters follow the same order.
				base.SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("TaskTypeId")]
		public Guid TaskTypeId
		{
			get
			{
				return _taskTypeId;
			}
			set
			{
				if (base.StopPersistence(_taskTypeId, value)) return;

				_taskTypeId = value;
				base.SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("TaskStatusId")]
		public Guid TaskStatusId
		{
			get
			{
				return _taskStatusId;
			}
			set
			{
				if (base.StopPersistence(_taskStatusId, value)) return;

				_taskStatusId = value;
				base.SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("TaskPriorityId")]
		public Guid TaskPriorityId
		{
			get
			{
				return _taskPriorityId;
			}
			set
			{
				if (base.StopPersistence(_taskPriorityId, value)) return;

				_taskPriorityId = value;
				base.SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("TaskColorId")]
		public Guid TaskColorId
		{
			get
			{
				return _taskColorId;
			}
			set
			{
				if (base.StopPersistence(_taskColorId, value)) return;

				_taskColorId = value;
				base.SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("OrigStartDate")]
		public DateTime OrigStartDate
		{
			get
			{
				return _origStartDate;
			}
			set
			{
				if (base.StopPersistence(_origStartDate, value)) return;

				_origStartDate = value;
				base.SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("StartDate")]
		public DateTime StartDate
		{
			get
			{
				return _startDate;
			}
			set
			{
				if (base.StopPersistence(_startDate, value)) return;

				_startDate = value;
				base.SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("DurationSecs")]
		public int DurationSecs
		{
			get
			{
				return _durationSecs;
			}
			set
			{
				if (base.StopPersistence(_durationSecs, value)) return;

				_durationSecs = value;
				base.SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("Vehicle1Id")]
		public Guid Vehicle1Id
		{
			get
			{
				return _vehicle1Id;
			}
			set
			{
				if (base.StopPersistence(_vehicle1Id, value)) return;

				_vehicle1Id = value;
				base.SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("Vehicle2Id")]
		public Guid Vehicle2Id
		{
			get
			{
				return _vehicle2Id;
			}
			set
			{
				if (base.StopPersistence(_vehicle2Id, value)) return;

				_vehicle2Id = value;
				base.SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("VehicleCaption")]
		public string VehicleCaption
		{
			get
			{
				return _vehicleCaption;
			}
			set
			{
				if (base.StopPersistence(_vehicleCaption, value)) return;

				_vehicleCaption = value;
				base.SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("Contact1Id")]
		public Guid Contact1Id
		{
			get
			{
				return _contact1Id;
			}
			set
			{
				if (base.StopPersistence(_contact1Id, value)) return;

				_contact1Id = value;
				base.SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("Contact2Id")]
		public Guid Contact2Id
		{
			get
			{
				return _contact2Id;
			}
			set
			{
				if (base.StopPersistence(_contact2Id, value)) return;

				_contact2Id = value;
				base.SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("CustomerCaption")]
		public string CustomerCaption
		{
			get
			{
				return _customerCaption;
			}
			set
			{
				if (base.StopPersistence(_customerCaption, value)) return;

				_customerCaption = value;
				base.SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("Sale1Id")]
		public Guid Sale1Id
		{
			get
			{
				return _sale1Id;
			}
			set
			{
				if (base.StopPersistence(_sale1Id, value)) return;

				_sale1Id = value;
				base.SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("Sale2Id")]
		public Guid Sale2Id
		{
			get
			{
				return _sale2Id;
			}
			set
			{
				if (base.StopPersistence(_sale2Id, value)) return;

				_sale2Id = value;
				base.SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("SaleCaption")]
		public string SaleCaption
		{
			get
			{
				return _saleCaption;
			}
			set
			{
				if (base.StopPersistence(_saleCaption, value)) return;

				_saleCaption = value;
				base.SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("OpportActivity1Id")]
		public Guid OpportActivity1Id
		{
			get
			{
				return _opportActivity1Id;
			}
			set
			{
				if (base.StopPersistence(_opportActivity1Id, value)) return;

				_opportActivity1Id = value;
				base.SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("OpportActivityCaption")]
		public string OpportActivityCaption
		{
			get
			{
				return _opportActivityCaption;
			}
			set
			{
				if (base.StopPersistence(_opportActivityCaption, value)) return;

				_opportActivityCaption = value;
				base.SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("SaleProduct1Id")]
		public Guid SaleProduct1Id
		{
			get
			{
				return _saleProduct1Id;
			}
			set
			{
				if (base.StopPersistence(_saleProduct1Id, value)) return;

				_saleProduct1Id = value;
				base.SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("SaleProductCaption")]
		public string SaleProductCaption
		{
			get
			{
				return _saleProductCaption;
			}
			set
			{
				if (base.StopPersistence(_saleProductCaption, value)) return;

				_saleProductCaption = value;
				base.SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("OrigAssigneeId")]
		public Guid OrigAssigneeId
		{
			get
			{
				return _origAssigneeId;
			}
			set
			{
				if (base.StopPersistence(_origAssigneeId, value)) return;

				_origAssigneeId = value;
				base.SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("AssigneeId")]
		public Guid AssigneeId
		{
			get
			{
				return _assigneeId;
			}
			set
			{
				if (base.StopPersistence(_assigneeId, value)) return;

				_assigneeId = value;
				base.SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("ReminderSecs")]
		public int ReminderSecs
		{
			get
			{
				return _reminderSecs;
			}
			set
			{
				if (base.StopPersistence(_reminderSecs, value)) return;

				_reminderSecs = value;
				base.SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("TaskPlanId")]
		public Guid TaskPlanId
		{
			get
			{
				return _taskPlanId;
			}
			set
			{
				if (base.StopPersistence(_taskPlanId, value)) return;

				_taskPlanId = value;
				base.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// These properties are virtual and backed by protected fields, so derived classes can
		/// change how completion data is read or written.
		/// </summary>
		[DatabaseField("CompletedDate")]
		public virtual DateTime CompletedDate
		{
			get
			{
				return _completedDate;
			}
			set
			{
				if (base.StopPersistence(_completedDate, value)) return;

				_completedDate = value;
				base.SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("CompletedBy")]
		public virtual Guid CompletedBy
		{
			get
			{
				return _completedBy;
			}
			set
			{
				if (base.StopPersistence(_completedBy, value)) return;

				_completedBy = value;
				base.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// CampaignId is an int, unlike the Guid relation ids. It is the column matched by {0} in
		/// MarketingTaskExists and MarketingTaskDuplicates.
		/// </summary>
		[DatabaseField("CampaignId")]
		public virtual int CampaignId
		{
			get
			{
				return _campaignId;
			}
			set
			{
				if (base.StopPersistence(_campaignId, value)) return;

				_campaignId = value;
				base.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Stores the MarketingEventFlags enum value through the same persistence check as the
		/// other columns.
		/// </summary>
		[DatabaseField("MarketingEventFlags")]
		public MarketingEventFlags MarketingEventFlags
		{
			get
			{
				return _marketingEventFlags;
			}
			set
			{
				if (base.StopPersistence(_marketingEventFlags, value)) return;

				_marketingEventFlags = value;
				base.SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("DequeueCount")]
		public int DequeueCount
		{
			get
			{
				return _dequeueCount;
			}
			set
			{
				if (base.StopPersistence(_dequeueCount, value)) return;

				_dequeueCount = value;
				base.SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("OutgoingMessageContent")]
		public string OutgoingMessageContent
		{
			get
			{
				return _outgoingMessageContent;
			}
			set
			{
				if (base.StopPersistence(_outgoingMessageContent, value)) return;

				_outgoingMessageContent = value;
				base.SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// A plain flag: setting it neither calls StopPersistence nor marks the object dirty.
		/// </summary>
		public bool IsChildTask
		{
			get
			{
				return _isChildTask;
			}
			set
			{
				_isChildTask = value;
			}
		}

		/// <summary>
		/// False when no TaskType lookup is attached, even if TaskTypeId is set, because only the
		/// lookup's Member is checked.
		/// </summary>
		public bool CanUserCompleteTask
		{
			get
			{
				if (TaskType == null) return false;
				// These are the same nine Member values that CanUserEditTask lists. A change to
				// one list does not carry over to the other.
				if (TaskType.Member == 10010 || TaskType.Member == 20010 || TaskType.Member == 20014 || TaskType.Member == 20020 || TaskType.Member == 20030 || TaskType.Member == 30010 || TaskType.Member == 40010 || TaskType.Member == 60010 || TaskType.Member == 1000010)
					return true;

				return false;
			}
		}

		/// <summary>
		/// Gives the same result as CanUserCompleteTask for every Member value, because both check
		/// the same list.
		/// </summary>
		public bool CanUserEditTask
		{
			get
			{
				if (TaskType == null) return false;
				if (TaskType.Member == 10010 || TaskType.Member == 20010 || TaskType.Member == 20014 || TaskType.Member == 20020 || TaskType.Member == 20030 || TaskType.Member == 30010 || TaskType.Member == 40010 || TaskType.Member == 60010 || TaskType.Member == 1000010)
					return true;

				return false;
			}
		}

		/// <summary>
		/// Assigning this lookup does not change TaskTypeId, and setting TaskTypeId does not reload
		/// it; the two are kept separately.
		/// </summary>
		public DOLookupInternal TaskType
		{
			get
			{
				return _taskType;
			}
			set
			{
				_taskType = value;
			}
		}

		/// <summary>
		/// Returns an empty string when TaskType is null, so Caption can still format without a
		/// type.
		/// </summary>
		public string TaskTypeCaption
		{
			get
			{
				if (TaskType == null)
					return string.Empty;

				return TaskType.Caption;
			}
		}

		public DOLookupInternal TaskStatus
		{
			get
			{
				return _taskStatus;
			}
			set
			{
				_taskStatus = value;
			}
		}

		/// <summary>
		/// Like TaskTypeCaption, this returns an empty string rather than null when TaskStatus is
		/// unset.
		/// </summary>
		public string TaskStatusCaption
		{
			get
			{
				if (TaskStatus == null)
					return string.Empty;

				return TaskStatus.Caption;
			}
		}

		public DOLookupInternal TaskPriority
		{
			get
			{
				return _taskPriority;
			}
			set
			{
				_taskPriority = value;
			}
		}

		public string TaskPriorityCaption
		{
			get
			{
				if (TaskPriority == null)
					return string.Empty;

				return TaskPriority.Caption;
			}
		}

		public DOLookupExternal TaskColor
		{
			get
			{
				return _taskColor;
			}
			set
			{
				_taskColor = value;
			}
		}

		public DOContact OrigAssignee
		{
			get
			{
				return _origAssignee;
			}
			set
			{
				_origAssignee = value;
			}
		}

		public DOContact Assignee
		{
			get
			{
				return _assignee;
			}
			set
			{
				_assignee = value;
			}
		}

		/// <summary>
		/// Reads the linked Assignee object, not AssigneeId, so the result is empty until a caller
		/// attaches the contact.
		/// </summary>
		public string AssigneeCaption
		{
			get
			{
				if (Assignee == null)
					return string.Empty;
				else
					return Assignee.Caption;
			}
		}

		public DOTaskPlan TaskPlan
		{
			get
			{
				return _taskPlan;
			}
			set
			{
				_taskPlan = value;
			}
		}

		/// <summary>
		/// Empty when no TaskPlan object is attached, whatever TaskPlanId holds.
		/// </summary>
		public string TaskPlanCaption
		{
			get
			{
				if (TaskPlan == null)
					return string.Empty;
				else
					return TaskPlan.Caption;
			}
		}

		#region Read Only

		/// <summary>
		/// Maps the type lookup's Member to an icon resource. For example, 50020, 50010 and 50030
		/// all give IconTypeMarketing. An unlisted Member, or no TaskType, gives null.
		/// </summary>
		public string IconTaskType
		{
			get
			{
				if (TaskType != null)
				{
					if (TaskType.Member == 40010)
						return Resources.IconTypeAppointment;
					else if (TaskType.Member == 30010)
						return Resources.IconTypeCallback;
					else if (TaskType.Member == 20010)
						return Resources.IconTypeToDo;
					else if (TaskType.Member == 10010)
						return Resources.IconTypeFollowup;
					else if (TaskType.Member == 60010)
						return Resources.IconTypeReminder;
					else if (TaskType.Member == 1000010)
						return Resources.IconTypeStep;
					else if (TaskType.Member == 50020 ||
							 TaskType.Member == 50010 ||
							 TaskType.Member == 50030)
						return Resources.IconTypeMarketing;
					else if (TaskType.Member == 59000)
						return Resources.IconTypeMarketingTask;
					else if (TaskType.Member == 70010)
						return Resources.IconTypeNote;
					else
						return null;
				}
				// This is reached only when TaskType is null.
				return null;
			}
		}

		/// <summary>
		/// 4000, 3000, 2000 and 1000 map to the high, medium, low and ignore icons. The two values
		/// at or above 3000 are also the ones that make DisplayOptions return Dark.
		/// </summary>
		public string IconTaskPriority
		{
			get
			{
				if (TaskPriority != null)
				{
					if (TaskPriority.Member == 4000)
						return Resources.IconPriorityHigh;
					else if (TaskPriority.Member == 3000)
						return Resources.IconPriorityMedium;
					else if (TaskPriority.Member == 2000)
						return Resources.IconPriorityLow;
					else if (TaskPriority.Member == 1000)
						return Resources.IconPriorityIgnore;
					else
						return null;
				}
				return null;
			}
		}

		/// <summary>
		/// Status Member 2000 maps to complete, 3000 to cancelled and 1000 to pending; any other
		/// value, or no lookup, gives null.
		/// </summary>
		public string IconTaskStatus
		{
			get
			{
				if (TaskStatus != null)
				{
					if (TaskStatus.Member == 2000)
						return Resources.IconStatusComplete;
					else if (TaskStatus.Member == 3000)
						return Resources.IconStatusCancelled;
					else if (TaskStatus.Member == 1000)
						return Resources.IconStatusPending;
					else
						return null;
				}
				return null;
			}
		}

		/// <summary>
		/// Not a column; any value a caller stores here stays on this instance only.
		/// </summary>
		public int RowCnt
		{
			get
			{
				return _rowCnt;
			}
			set
			{
				_rowCnt = value;
			}
		}

		/// <summary>
		/// Unlike Customer1 and Customer2, this has no paired id column, so setting it changes no
		/// persisted field.
		/// </summary>
		public DOContactBase PayloadCustomer
		{
			get
			{
				return _payloadCustomer;
			}
			set
			{
				_payloadCustomer = value;
			}
		}

		/// <summary>
		/// Setting the vehicle also writes Vehicle1Id through its persisted setter. Assigning null
		/// therefore clears the id to Guid.Empty and can mark the object dirty.
		/// </summary>
		public DOVehicle Vehicle1
		{
			get
			{
				return _vehicle1;
			}
			set
			{
				_vehicle1 = value;
				// Uses null propagation to fall back to Guid.Empty; the other relation setters do
				// the same with an explicit conditional.
				Vehicle1Id = value?.Id ?? Guid.Empty;
			}
		}

		public DOVehicle Vehicle2
		{
			get
			{
				return _vehicle2;
			}
			set
			{
				_vehicle2 = value;
				Vehicle2Id = value?.Id ?? Guid.Empty;
			}
		}

		/// <summary>
		/// Reads the id columns rather than the linked objects, so this is true for a loaded row
		/// even when Vehicle1 and Vehicle2 are still null.
		/// </summary>
		public bool HasVehicles
		{
			get { return (Vehicle1Id != Guid.Empty || Vehicle2Id != Guid.Empty); }
		}

		/// <summary>
		/// Created on first access, so callers can always add to it without a null check.
		/// </summary>
		public DOBaseCollection TempVehicles
		{
			get
			{
				if (_tempVehicles == null)
				{
					_tempVehicles = new DOBaseCollection();
				}
				return _tempVehicles;
			}
		}

		/// <summary>
		/// Builds a new collection on each read, so adding to or removing from the result is not
		/// written back to Vehicle1, Vehicle2 or TempVehicles.
		/// </summary>
		public DOBaseCollection Vehicles
		{
			get
			{
				DOBaseCollection DOBaseCollection = new DOBaseCollection();
				// TempVehicles is added before the linked vehicles, and Vehicle1 is added before
				// Vehicle2.
				DOBaseCollection.Add(TempVehicles);

				if (Vehicle1 != null)
				{
					DOBaseCollection.Add(Vehicle1);
				}

				if (Vehicle2 != null)
				{
					DOBaseCollection.Add(Vehicle2);
				}

				return DOBaseCollection;
			}
			set
			{
				DOBaseCollection DOBaseCollection = new DOBaseCollection();

				// The foreach casts each element to DOVehicle, so an element of another type
				// throws InvalidCastException, and a null collection throws.
				foreach (DOVehicle DOVehicle in value)
				{
					if (DOVehicle.VehicleId != Guid.Empty)
					{
						DOBaseCollection.Add(DOVehicle);
					}
				}

				// Only the first two vehicles with a non-empty VehicleId are used. Slots without a
				// match keep their old values. For example, a single valid vehicle replaces
				// Vehicle1 and leaves Vehicle2 as it was, and an empty input changes nothing.
				if (DOBaseCollection.Count >= 1)
				{
					Vehicle1 = (DOVehicle)DOBaseCollection[0];
				}

				if (DOBaseCollection.Count >= 2)
				{
					Vehicle2 = (DOVehicle)DOBaseCollection[1];
				}
			}
		}

		/// <summary>
		/// Writes Contact1Id together with the reference; null clears the id to Guid.Empty.
		/// </summary>
		public DOContactBase Customer1
		{
			get
			{
				return _customer1;
			}
			set
			{
				_customer1 = value;
				Contact1Id = (value != null) ? value.Id : Guid.Empty;
			}
		}

		public DOContactBase Customer2
		{
			get
			{
				return _customer2;
			}
			set
			{
				_customer2 = value;
				Contact2Id = (value != null) ? value.Id : Guid.Empty;
			}
		}

		/// <summary>
		/// Based on Contact1Id and Contact2Id, not on whether Customer1 or Customer2 are loaded.
		/// </summary>
		public bool HasCustomers
		{
			get { return (Contact1Id != Guid.Empty || Contact2Id != Guid.Empty); }
		}

		public DOBaseCollection TempCustomers
		{
			get
			{
				if (_tempCustomers == null)
				{
					_tempCustomers = new DOBaseCollection();
				}
				return _tempCustomers;
			}
		}

		/// <summary>
		/// Like Vehicles, this builds a new collection on each read, starting with TempCustomers
		/// and then adding whichever of Customer1 and Customer2 are set.
		/// </summary>
		public DOBaseCollection Customers
		{
			get
			{
				var DOBaseCollection = new DOBaseCollection();
				DOBaseCollection.Add(TempCustomers);

				if (Customer1 != null)
				{
					DOBaseCollection.Add(Customer1);
				}

				if (Customer2 != null)
				{
					DOBaseCollection.Add(Customer2);
				}

				return DOBaseCollection;
			}
			set
			{
				// Keeps only items with a non-empty ContactId and a ContactType of Customer or
				// Supplier. Contacts of any other type are dropped before the slots are filled.
				DOBaseCollection DOBaseCollection = value.GetItems<DOContactBase>(i => (i.ContactId != System.Guid.Empty) && ((i.ContactType == ContactType.Customer) || (i.ContactType == ContactType.Supplier)));

				// The first two matches go into Customer1 and Customer2 in order. With a single
				// match, Customer2 keeps its earlier value.
				if (DOBaseCollection.Count >= 1)
				{
					Customer1 = (DOContactBase)DOBaseCollection[0];
				}

				if (DOBaseCollection.Count >= 2)
				{
					Customer2 = (DOContactBase)DOBaseCollection[1];
				}
			}
		}

		/// <summary>
		/// Writes Sale1Id together with the reference, clearing it to Guid.Empty on null.
		/// </summary>
		public DOSale Sale1
		{
			get
			{
				return _sale1;
			}
			set
			{
				_sale1 = value;
				Sale1Id = (value != null) ? value.Id : Guid.Empty;
			}
		}

		public DOSale Sale2
		{
			get
			{
				return _sale2;
			}
			set
			{
				_sale2 = value;
				Sale2Id = (value != null) ? value.Id : Guid.Empty;
			}
		}

		/// <summary>
		/// True when either sale id column is non-empty, whether or not the DOSale objects are
		/// attached.
		/// </summary>
		public bool HasSales
		{
			get { return (Sale1Id != Guid.Empty || Sale2Id != Guid.Empty); }
		}

		public DOBaseCollection TempSales
		{
			get
			{
				if (_tempSales == null)
				{
					_tempSales = new DOBaseCollection();
				}
				return _tempSales;
			}
		}

		/// <summary>
		/// A new collection on each read: TempSales first, then Sale1 and Sale2 when set.
		/// </summary>
		public DOBaseCollection Sales
		{
			get
			{
				DOBaseCollection DOBaseCollection = new DOBaseCollection();
				DOBaseCollection.Add(TempSales);

				if (Sale1 != null)
				{
					DOBaseCollection.Add(Sale1);
				}

				if (Sale2 != null)
				{
					DOBaseCollection.Add(Sale2);
				}

				return DOBaseCollection;
			}
			// Elements must be DOSale or the loop's cast throws. Those with an empty SaleId are
			// skipped before the first two fill Sale1 and Sale2.
			set
			{
				DOBaseCollection DOBaseCollection = new DOBaseCollection();

				foreach (DOSale DOSale in value)
				{
					if (DOSale.SaleId != Guid.Empty)
					{
						DOBaseCollection.Add(DOSale);
					}
				}

				if (DOBaseCollection.Count >= 1)
				{
					Sale1 = (DOSale)DOBaseCollection[0];
				}

				if (DOBaseCollection.Count >= 2)
				{
					Sale2 = (DOSale)DOBaseCollection[1];
				}
			}
		}

		/// <summary>
		/// There is only one activity slot. Setting it writes OpportActivity1Id, or Guid.Empty for
		/// null.
		/// </summary>
		public DOOpportunityActivity OpportActivity1
		{
			get
			{
				return _opportActivity1;
			}
			set
			{
				_opportActivity1 = value;
				OpportActivity1Id = (value != null) ? value.Id : Guid.Empty;
			}
		}

		/// <summary>
		/// Reports whether OpportActivity1Id is non-empty.
		/// </summary>
		public bool HasActivities
		{
			get { return (OpportActivity1Id != Guid.Empty || OpportActivity1Id != Guid.Empty); }
		}

		public DOBaseCollection TempActivities
		{
			get
			{
				if (_tempActivities == null)
				{
					_tempActivities = new DOBaseCollection();
				}
				return _tempActivities;
			}
		}

		/// <summary>
		/// A new collection on each read: TempActivities, then OpportActivity1 when set.
		/// </summary>
		public DOBaseCollection Activities
		{
			get
			{
				DOBaseCollection DOBaseCollection = new DOBaseCollection();
				DOBaseCollection.Add(TempActivities);

				if (OpportActivity1 != null)
				{
					DOBaseCollection.Add(OpportActivity1);
				}

				return DOBaseCollection;
			}
			// Only the first activity with a non-empty OpportActivityId is kept; any later ones
			// are ignored.
			set
			{
				DOBaseCollection DOBaseCollection = new DOBaseCollection();

				foreach (DOOpportunityActivity DOOpportunityActivity in value)
				{
					if (DOOpportunityActivity.OpportActivityId != Guid.Empty)
					{
						DOBaseCollection.Add(DOOpportunityActivity);
					}
				}

				if (DOBaseCollection.Count >= 1)
				{
					OpportActivity1 = (DOOpportunityActivity)DOBaseCollection[0];
				}
			}
		}

		/// <summary>
		/// The single product slot; setting it also writes SaleProduct1Id.
		/// </summary>
		public DOSaleProduct SaleProduct1
		{
			get
			{
				return _saleProduct1;
			}
			set
			{
				_saleProduct1 = value;
				SaleProduct1Id = (value != null) ? value.Id : Guid.Empty;
			}
		}

		/// <summary>
		/// Depends only on SaleProduct1Id.
		/// </summary>
		public bool HasSaleProducts
		{
			get { return (SaleProduct1Id != Guid.Empty); }
		}

		public DOBaseCollection TempSaleProducts
		{
			get
			{
				if (_tempSaleProducts == null)
				{
					_tempSaleProducts = new DOBaseCollection();
				}
				return _tempSaleProducts;
			}
		}

		/// <summary>
		/// A new collection on each read: TempSaleProducts, then SaleProduct1 when set.
		/// </summary>
		public DOBaseCollection SaleProducts
		{
			get
			{
				DOBaseCollection DOBaseCollection = new DOBaseCollection();
				DOBaseCollection.Add(TempSaleProducts);

				if (SaleProduct1 != null)
				{
					DOBaseCollection.Add(SaleProduct1);
				}

				return DOBaseCollection;
			}
			// Takes the first product with a non-empty SaleProductId into SaleProduct1; an input
			// with none leaves the slot unchanged.
			set
			{
				DOBaseCollection DOBaseCollection = new DOBaseCollection();

				foreach (DOSaleProduct DOSaleProduct in value)
				{
					if (DOSaleProduct.SaleProductId != Guid.Empty)
					{
						DOBaseCollection.Add(DOSaleProduct);
					}
				}

				if (DOBaseCollection.Count >= 1)
				{
					SaleProduct1 = (DOSaleProduct)DOBaseCollection[0];
				}
			}
		}

		/// <summary>
		/// Write-only. It routes an object into slot 1 of its kind, which also sets that kind's id
		/// column through the slot setter.
		/// </summary>
		public DOBase RelatedObject1
		{
			set
			{
				DOVehicle DOVehicle = value as DOVehicle;
				DOSale DOSale = value as DOSale;
				DOContactBase DOContactBase = value as DOContactBase;
				DOOpportunityActivity DOOpportunityActivity = value as DOOpportunityActivity;

				// Types are tried in the order vehicle, sale, contact, activity, and only the
				// first match is assigned. A null value, or an object of none of these types,
				// changes nothing.
				if (DOVehicle != null)
				{
					Vehicle1 = DOVehicle;
				}
				else if (DOSale != null)
				{
					Sale1 = DOSale;
				}
				else if (DOContactBase != null)
				{
					Customer1 = DOContactBase;
				}
				else if (DOOpportunityActivity != null)
				{
					OpportActivity1 = DOOpportunityActivity;
				}
			}
		}

		/// <summary>
		/// Joins the stored caption columns, not the linked objects, in the fixed order customer,
		/// vehicle, sale, activity, product. Empty captions are skipped.
		/// </summary>
		public string RelatedObjectCaption
		{
			get
			{
				string relatedObjectCaption = string.Empty;

				if (!string.IsNullOrEmpty(CustomerCaption))
				{
					relatedObjectCaption += CustomerCaption;
				}

				if (!string.IsNullOrEmpty(VehicleCaption))
				{
					// A delimiter is added only after something has already been appended, so
					// there is no leading separator. For example, customer "A", an empty vehicle
					// caption and sale "S" give "A", then ColumnDelimiter, then "S".
					if (relatedObjectCaption.Length > 0)
					{
						relatedObjectCaption += Resources.ColumnDelimiter;
					}

					relatedObjectCaption += VehicleCaption;
				}

				if (!string.IsNullOrEmpty(SaleCaption))
				{
					if (relatedObjectCaption.Length > 0)
					{
						relatedObjectCaption += Resources.ColumnDelimiter;
					}

					relatedObjectCaption += SaleCaption;
				}

				if (!string.IsNullOrEmpty(OpportActivityCaption))
				{
					if (relatedObjectCaption.Length > 0)
					{
						relatedObjectCaption += Resources.ColumnDelimiter;
					}

					relatedObjectCaption += OpportActivityCaption;
				}

				if (!string.IsNullOrEmpty(SaleProductCaption))
				{
					if (relatedObjectCaption.Length > 0)
					{
						relatedObjectCaption += Resources.ColumnDelimiter;
					}

					relatedObjectCaption += SaleProductCaption;
				}

				return relatedObjectCaption;
			}
		}

		/// <summary>
		/// Scratch values with no column attribute; setting them never calls StopPersistence or
		/// marks the object dirty.
		/// </summary>
		public bool TemporaryFieldBoolean1
		{
			get
			{
				return _temporaryFieldBoolean1;
			}
			set
			{
				_temporaryFieldBoolean1 = value;
			}
		}

		public bool TemporaryFieldBoolean2
		{
			get
			{
				return _temporaryFieldBoolean2;
			}
			set
			{
				_temporaryFieldBoolean2 = value;
			}
		}

		public bool TemporaryFieldBoolean3
		{
			get
			{
				return _temporaryFieldBoolean3;
			}
			set
			{
				_temporaryFieldBoolean3 = value;
			}
		}

		public bool TemporaryFieldBoolean4
		{
			get
			{
				return _temporaryFieldBoolean4;
			}
			set
			{
				_temporaryFieldBoolean4 = value;
			}
		}

		public decimal TemporaryFieldDecimal1
		{
			get
			{
				return _temporaryFieldDecimal1;
			}
			set
			{
				_temporaryFieldDecimal1 = value;
			}
		}

		public decimal TemporaryFieldDecimal2
		{
			get
			{
				return _temporaryFieldDecimal2;
			}
			set
			{
				_temporaryFieldDecimal2 = value;
			}
		}

		public decimal TemporaryFieldDecimal3
		{
			get
			{
				return _temporaryFieldDecimal3;
			}
			set
			{
				_temporaryFieldDecimal3 = value;
			}
		}

		public decimal TemporaryFieldDecimal4
		{
			get
			{
				return _temporaryFieldDecimal4;
			}
			set
			{
				_temporaryFieldDecimal4 = value;
			}
		}

		public decimal TemporaryFieldDecimal5
		{
			get
			{
				return _temporaryFieldDecimal5;
			}
			set
			{
				_temporaryFieldDecimal5 = value;
			}
		}

		public decimal TemporaryFieldDecimal6
		{
			get
			{
				return _temporaryFieldDecimal6;
			}
			set
			{
				_temporaryFieldDecimal6 = value;
			}
		}

		public decimal TemporaryFieldDecimal7
		{
			get
			{
				return _temporaryFieldDecimal7;
			}
			set
			{
				_temporaryFieldDecimal7 = value;
			}
		}

		public decimal TemporaryFieldDecimal8
		{
			get
			{
				return _temporaryFieldDecimal8;
			}
			set
			{
				_temporaryFieldDecimal8 = value;
			}
		}

		public string TemporaryFieldString1
		{
			get
			{
				return _temporaryFieldString1;
			}
			set
			{
				_temporaryFieldString1 = value;
			}
		}

		public string TemporaryFieldString2
		{
			get
			{
				return _temporaryFieldString2;
			}
			set
			{
				_temporaryFieldString2 = value;
			}
		}

		public string TemporaryFieldString3
		{
			get
			{
				return _temporaryFieldString3;
			}
			set
			{
				_temporaryFieldString3 = value;
			}
		}

		public string TemporaryFieldString4
		{
			get
			{
				return _temporaryFieldString4;
			}
			set
			{
				_temporaryFieldString4 = value;
			}
		}

		public string TemporaryFieldString5
		{
			get
			{
				return _temporaryFieldString5;
			}
			set
			{
				_temporaryFieldString5 = value;
			}
		}

		public string TemporaryFieldString6
		{
			get
			{
				return _temporaryFieldString6;
			}
			set
			{
				_temporaryFieldString6 = value;
			}
		}

		public string TemporaryFieldString7
		{
			get
			{
				return _temporaryFieldString7;
			}
			set
			{
				_temporaryFieldString7 = value;
			}
		}

		public string TemporaryFieldString8
		{
			get
			{
				return _temporaryFieldString8;
			}
			set
			{
				_temporaryFieldString8 = value;
			}
		}

		public DateTime TemporaryFieldDateTime1
		{
			get
			{
				return _temporaryFieldDateTime1;
			}
			set
			{
				_temporaryFieldDateTime1 = value;
			}
		}

		public DateTime TemporaryFieldDateTime2
		{
			get
			{
				return _temporaryFieldDateTime2;
			}
			set
			{
				_temporaryFieldDateTime2 = value;
			}
		}

		public DateTime TemporaryFieldDateTime3
		{
			get
			{
				return _temporaryFieldDateTime3;
			}
			set
			{
				_temporaryFieldDateTime3 = value;
			}
		}

		public DateTime TemporaryFieldDateTime4
		{
			get
			{
				return _temporaryFieldDateTime4;
			}
			set
			{
				_temporaryFieldDateTime4 = value;
			}
		}

		/// <summary>
		/// An in-memory pair of strings for grouping, not tied to any DatabaseField column.
		/// </summary>
		public string GroupById
		{
			get
			{
				return _groupById;
			}
			set
			{
				_groupById = value;
			}
		}

		public string GroupByCaption
		{
			get
			{
				return _groupByCaption;
			}
			set
			{
				_groupByCaption = value;
			}
		}
		#endregion

		#endregion
	}
}
