/*
 * Represents one row of the TaskPlan table. Each persisted property's setter calls StopPersistence
 * first; if that returns false it stores the value and marks the object dirty. The lookup,
 * assignee and campaign properties are plain in-memory fields with no column mapping and no dirty
 * marking. The caption properties build display text from those attached lookup objects and return
 * an empty string when the lookups they need are absent. The Schedule column holds delimited text:
 * SetSchedule encodes a period, a weekday list and a time list into it, and GetSchedule decodes it
 * back, falling back to SchedulePeriod.None with empty lists on malformed or unknown text.
 */
using System;
using System.Collections.Generic;

using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects
{
	////////////////////////////////////////////////////////////
	// Task Plan Data Object

	[Serializable]
	[DatabaseTableAttribute("TaskPlan")]
	public class DOTaskPlan : DOBaseCustom
	{
		/// <summary>
		/// A WHERE fragment matching rows whose ModifiedDate equals the table's largest
		/// ModifiedDate; when several rows share that value, all of them match.
		/// </summary>
		public const string FilterLastModified = "ModifiedDate = (select max(ModifiedDate) from TaskPlan)";

		// Schedule text layout read by GetSchedule and written by SetSchedule: "1|1|t1,t2|".
		private const string ListAccessoryRowDivider = "|";
		private const string ListRowDivider = ",";
		/// <summary>
		/// Evaluates to "1|"; SetSchedule writes this prefix and GetSchedule decodes only text
		/// whose first part parses to 1.
		/// </summary>
		private const string ScheduleVersion = "1" + ListAccessoryRowDivider;

		/// <summary>
		/// Backing fields for the columns mapped by DatabaseFieldAttribute below.
		/// </summary>
		private Guid                  _TaskPlanId;
		private TaskPlanAction        _Action;
		private TaskPlanTimeRelation  _TimeRelation;
		private TaskPlanTimePeriod    _TimePeriod;
		private Int32                 _TimePeriodCount;
		private TaskPlanReferenceDate _ReferenceDate;
		private DateTime              _SpecificDate;
		private String                _TaskName;
		private String                _TaskDesc;
		private Guid                  _TaskPriorityId;
		private Guid                  _TaskColorId;
		private String                _CustomField1;
		private String                _CustomField2;
		private String                _CustomField3;
		private String                _CustomField4;
		private String                _CustomField5;
		private String                _CustomField6;
		private Guid                  _AssigneeId;
		private Guid                  _AssigneeRoleId;
		private Guid                  _CompanyId;
		private String                _Schedule;
		private TaskCreationPastRule   _PastRule;
		private TaskCompletionAutoMethod _AutoMethod;
		private Int32                  _ReminderSecs;

		/// <summary>
		/// These fields have no column mapping, and their setters never mark the object dirty, so
		/// changes to them are not tracked for saving.
		/// </summary>
		private Int32             _CampaignId;
		private DOContact         _Assignee;
		private DOLookupInternal  _AssigneeRole;
		private DOLookupInternal  _ActionLookup;
		private DOLookupInternal  _TimeRelationLookup;
		private DOLookupInternal  _TimePeriodLookup;
		private DOLookupInternal  _ReferenceDateLookup;

		///////////////////////////////////////////////////////////
		// Constructor

		public DOTaskPlan() : this(true)
		{ }

		public DOTaskPlan(bool init) : base(init)
		{
			base.Initialize(init);
		}

		///////////////////////////////////////////////////////////
		// Internal properties

		public override Guid Id
		{
			get
			{
				return TaskPlanId;
			}

			set
			{
				// Goes through the TaskPlanId setter, so the same StopPersistence check and dirty
				// marking apply to Id.
				TaskPlanId = value;
			}
		}

		public override String Caption
		{
			// Task Plan does NOT have a name

			get
			{
				// While the object is still New, the localized Strings.New text is shown;
				// afterwards the base caption is used.
				if (this.PersistenceStatus == ObjectPersistenceStatus.New)
				{
					return Strings.New;
				}

				return base.Caption;
			}
		}

		///////////////////////////////////////////////////////////
		// Public properties
		[DatabaseFieldAttribute("TaskPlanId", IsGuid = true)]
		public Guid TaskPlanId
		{
			get
			{
				return this._TaskPlanId;
			}

			set
			{
				// If StopPersistence returns true, the incoming value is dropped and the object is
				// not marked dirty; every persisted setter in this class follows this pattern.
				if (StopPersistence(this._TaskPlanId, value))
				{
					return;
				}

				this._TaskPlanId = value;
				// Marking dirty comes after the assignment, so the stored value is already the new
				// one when the object counts as changed.
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseFieldAttribute("Action")]
		public TaskPlanAction Action
		{
			get
			{
				return this._Action;
			}

			set
			{
				if (StopPersistence(this._Action, value))
				{
					return;
				}

				this._Action = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseFieldAttribute("TimeRelation")]
		public TaskPlanTimeRelation TimeRelation
		{
			get
			{
				return this._TimeRelation;
			}

			set
			{
				if (StopPersistence(this._TimeRelation, value))
				{
					return;
				}

				this._TimeRelation = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseFieldAttribute("TimePeriod")]
		public TaskPlanTimePeriod TimePeriod
		{
			get
			{
				return this._TimePeriod;
			}

			set
			{
				if (StopPersistence(this._TimePeriod, value))
				{
					return;
				}

				this._TimePeriod = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseFieldAttribute("TimePeriodCount")]
		public Int32 TimePeriodCount
		{
			get
			{
				return this._TimePeriodCount;
			}

			set
			{
				if (StopPersistence(this._TimePeriodCount, value))
				{
					return;
				}

				this._TimePeriodCount = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseFieldAttribute("ReferenceDate")]
		public TaskPlanReferenceDate ReferenceDate
		{
			get
			{
				return this._ReferenceDate;
			}

			set
			{
				if (StopPersistence(this._ReferenceDate, value))
				{
					return;
				}

				this._ReferenceDate = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseFieldAttribute("SpecificDate")]
		public DateTime SpecificDate
		{
			get
			{
				return this._SpecificDate;
			}

			set
			{
				if (StopPersistence(this._SpecificDate, value))
				{
					return;
				}

				this._SpecificDate = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseFieldAttribute("TaskName")]
		public String TaskName
		{
			get
			{
				return this._TaskName;
			}

			set
			{
				if (StopPersistence(this._TaskName, value))
				{
					return;
				}

				this._TaskName = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseFieldAttribute("TaskDesc")]
		public String TaskDesc
		{
			get
			{
				return this._TaskDesc;
			}

			set
			{
				if (StopPersistence(this._TaskDesc, value))
				{
					return;
				}

				this._TaskDesc = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseFieldAttribute("TaskPriorityId")]
		public Guid TaskPriorityId
		{
			get
			{
				return this._TaskPriorityId;
			}

			set
			{
				if (StopPersistence(this._TaskPriorityId, value))
				{
					return;
				}

				this._TaskPriorityId = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseFieldAttribute("TaskColorId")]
		public Guid TaskColorId
		{
			get
			{
				return this._TaskColorId;
			}

			set
			{
				if (StopPersistence(this._TaskColorId, value))
				{
					return;
				}

				this._TaskColorId = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseFieldAttribute("CustomField1")]
		public String CustomField1
		{
			get
			{
				return this._CustomField1;
			}

			set
			{
				if (StopPersistence(this._CustomField1, value))
				{
					return;
				}

				this._CustomField1 = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseFieldAttribute("CustomField2")]
		public String CustomField2
		{
			get
			{
				return this._CustomField2;
			}

			set
			{
				if (StopPersistence(this._CustomField2, value))
				{
					return;
				}

				this._CustomField2 = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseFieldAttribute("CustomField3")]
		public String CustomField3
		{
			get
			{
				return this._CustomField3;
			}

			set
			{
				if (StopPersistence(this._CustomField3, value))
				{
					return;
				}

				this._CustomField3 = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseFieldAttribute("CustomField4")]
		public String CustomField4
		{
			get
			{
				return this._CustomField4;
			}

			set
			{
				if (StopPersistence(this._CustomField4, value))
				{
					return;
				}

				this._CustomField4 = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseFieldAttribute("CustomField5")]
		public String CustomField5
		{
			get
			{
				return this._CustomField5;
			}

			set
			{
				if (StopPersistence(this._CustomField5, value))
				{
					return;
				}

				this._CustomField5 = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseFieldAttribute("CustomField6")]
		public String CustomField6
		{
			get
			{
				return this._CustomField6;
			}

			set
			{
				if (StopPersistence(this._CustomField6, value))
				{
					return;
				}

				this._CustomField6 = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseFieldAttribute("AssigneeId")]
		public Guid AssigneeId
		{
			get
			{
				return this._AssigneeId;
			}

			set
			{
				if (StopPersistence(this._AssigneeId, value))
				{
					return;
				}

				this._AssigneeId = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseFieldAttribute("AssigneeRoleId")]
		public Guid AssigneeRoleId
		{
			get
			{
				return this._AssigneeRoleId;
			}

			set
			{
				if (StopPersistence(this._AssigneeRoleId, value))
				{
					return;
				}

				this._AssigneeRoleId = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseFieldAttribute("CompanyId")]
		public Guid CompanyId
		{
			get
			{
				return this._CompanyId;
			}

			set
			{
				if (StopPersistence(this._CompanyId, value))
				{
					return;
				}

				this._CompanyId = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseFieldAttribute("Schedule")]
		public String Schedule
		{
			get
			{
				return this._Schedule;
			}

			set
			{
				if (StopPersistence(this._Schedule, value))
				{
					return;
				}

				this._Schedule = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseFieldAttribute("PastRule")]
		public TaskCreationPastRule PastRule
		{
			get
			{
				return this._PastRule;
			}

			set
			{
				if (StopPersistence(this._PastRule, value))
				{
					return;
				}

				this._PastRule = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseFieldAttribute("AutoMethod")]
		public TaskCompletionAutoMethod AutoMethod
		{
			get
			{
				return this._AutoMethod;
			}

			set
			{
				if (StopPersistence(this._AutoMethod, value))
				{
					return;
				}

				this._AutoMethod = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseFieldAttribute("ReminderSecs")]
		public Int32 ReminderSecs
		{
			get
			{
				return this._ReminderSecs;
			}

			set
			{
				if (StopPersistence(this._ReminderSecs, value))
				{
					return;
				}

				this._ReminderSecs = value;
				SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Not mapped to a column, so a value set here exists only on this instance.
		/// </summary>
		public Int32 CampaignId
		{
			get
			{
				return this._CampaignId;
			}

			set
			{
				this._CampaignId = value;
			}
		}

		/// <summary>
		/// Independent of AssigneeId; setting either one does not update the other.
		/// </summary>
		public DOContact Assignee
		{
			get
			{
				return this._Assignee;
			}

			set
			{
				this._Assignee = value;
			}
		}

		public DOLookupInternal AssigneeRole
		{
			get
			{
				return this._AssigneeRole;
			}

			set
			{
				this._AssigneeRole = value;
			}
		}

		public String AssigneeCaption
		{
			get
			{
				// The role takes precedence, so when both a role and a contact are attached, the
				// role's caption is returned.
				if (AssigneeRole != null)
				{
					return this.AssigneeRole.Caption;
				}

				if (Assignee != null)
				{
					return this.Assignee.Caption;
				}

				return string.Empty;
			}
		}

		public DOLookupInternal ActionLookup
		{
			get
			{
				return this._ActionLookup;
			}

			set
			{
				this._ActionLookup = value;
			}
		}

		public String ActionCaption
		{
			get
			{
				// Empty when no action lookup is attached, even if Action itself holds a value.
				return this.ActionLookup == null ? String.Empty : this.ActionLookup.Caption;
			}
		}

		public DOLookupInternal TimeRelationLookup
		{
			get
			{
				return this._TimeRelationLookup;
			}

			set
			{
				this._TimeRelationLookup = value;
			}
		}

		public DOLookupInternal TimePeriodLookup
		{
			get
			{
				return this._TimePeriodLookup;
			}

			set
			{
				this._TimePeriodLookup = value;
			}
		}

		public DOLookupInternal ReferenceDateLookup
		{
			get
			{
				return this._ReferenceDateLookup;
			}

			set
			{
				this._ReferenceDateLookup = value;
			}
		}

		public String TriggerCaption
		{
			get
			{
				String caption = String.Empty;

				// All three lookups must be attached, otherwise the caption stays empty. The
				// branches test the lookups' Member values rather than the TimeRelation and
				// ReferenceDate fields, so the text follows whatever lookups were attached.
				if (TimeRelationLookup != null && TimePeriodLookup != null && ReferenceDateLookup != null)
				{
					// Only if there are no time periods
					if (TimeRelationLookup.Member == (Int32)TaskPlanTimeRelation.On)
					{
						// Specific Date VS Defined Dates
						if (ReferenceDateLookup.Member == (Int32)TaskPlanReferenceDate.ConstSpecificDate)
						{
							// ToShortDateString formats with the current culture, so the text
							// differs between locales.
							caption = String.Format(Strings.TaskPlan_TriggerSpecificDate, TimeRelationLookup.Caption, SpecificDate.ToShortDateString());
						}
						else
						{
							caption = String.Format(Strings.TaskPlan_TriggerDefinedDates, TimeRelationLookup.Caption, ReferenceDateLookup.Caption);
						}
					}

					// Before OR After
					else if (TimeRelationLookup.Member == (Int32)TaskPlanTimeRelation.Before || TimeRelationLookup.Member == (Int32)TaskPlanTimeRelation.After)
					{
						// The plural postfix is added for every count except 1, including 0. For
						// example, a count of 3 with period caption "Day" passes "Day" +
						// Strings.TaskPlan_PluralPostFix, while a count of 1 passes just "Day".
						caption = String.Format(Strings.TaskPlan_TriggerTimePeriods, TimePeriodCount, TimePeriodLookup.Caption + (TimePeriodCount == 1 ? String.Empty : Strings.TaskPlan_PluralPostFix), TimeRelationLookup.Caption, ReferenceDateLookup.Caption);
					}
				}

				// Relation values other than On, Before and After also leave the caption empty.
				return caption;
			}
		}

		///////////////////////////////////////////////////////////
		// Methods

		public void ClearCustomFields()
		{
			// Each assignment goes through its setter, so the object becomes dirty unless
			// StopPersistence stops every change.
			this.CustomField1 = String.Empty;
			this.CustomField2 = String.Empty;
			this.CustomField3 = String.Empty;
			this.CustomField4 = String.Empty;
			this.CustomField5 = String.Empty;
			this.CustomField6 = String.Empty;
		}

		public void GetSchedule(out SchedulePeriod outSchedulePeriod, out List<DayOfWeek> outDayOfWeekList, out List<TimeSpan> outTimeList)
		{
			SchedulePeriod    schedulePeriod = SchedulePeriod.None;
			List<DayOfWeek>   dayOfWeekList  = new List<DayOfWeek>();
			List<TimeSpan>    timeList       = new List<TimeSpan>();

			// Schedule must be non-null, because Split is called on it directly. An empty string
			// splits into one part and falls through to None.
			String[] scheduleParts = this.Schedule.Split(new String[] { ListAccessoryRowDivider }, StringSplitOptions.None);
			// Text with fewer than three parts yields None and empty lists.
			if (scheduleParts.Length > 2)
			{
				int version;
				// A version that fails to parse leaves version at 0, so unversioned text also
				// decodes to None.
				Int32.TryParse(scheduleParts[0], out version);

				if (version == 1)
				{
					Int32 value = 0;
					if (Int32.TryParse(scheduleParts[1], out value))
					{
						// The numeric value is checked against the enum before Enum.Parse runs on
						// the same text, so unknown period numbers fall through to None.
						if (Enum.IsDefined(typeof(SchedulePeriod), value))
						{
							SchedulePeriod period = (SchedulePeriod)Enum.Parse(typeof(SchedulePeriod), scheduleParts[1], true);
							schedulePeriod = period;

							if (period == SchedulePeriod.Daily)
							{
								// The trailing divider adds an empty last part, so "1|p|t1,t2|"
								// splits into four parts. With any other count, the period is
								// still returned but the lists stay empty.
								if (scheduleParts.Length == 4)
								{
									// Times are stored as TimeSpan ticks of 100 ns; for example,
									// 09:00 is 324000000000. Empty entries are removed, and
									// entries that fail to parse are skipped silently.
									String[] times = scheduleParts[2].Split(new String[] { ListRowDivider }, StringSplitOptions.RemoveEmptyEntries);
									foreach (String timeString in times)
									{
										Int64 timeTicks = 0;
										if (Int64.TryParse(timeString, out timeTicks))
										{
											timeList.Add(new TimeSpan(timeTicks));
										}
									}
								}
							}
							else if (period == SchedulePeriod.Weekly)
							{
								// Weekly text such as "1|p|1,3|t1|" splits into five parts:
								// version, period, weekdays, times and the empty tail.
								if (scheduleParts.Length == 5)
								{
									String[] dayOfWeekStrings = scheduleParts[2].Split(new String[] { ListRowDivider }, StringSplitOptions.RemoveEmptyEntries);
									foreach (String dayOfWeekString in dayOfWeekStrings)
									{
										int dayOfWeekValue = 0;
										if (Int32.TryParse(dayOfWeekString, out dayOfWeekValue))
										{
											// Ensure it's defined
											if (Enum.IsDefined(typeof(DayOfWeek), dayOfWeekValue))
											{
												DayOfWeek dayOfWeek = (DayOfWeek)Enum.Parse(typeof(DayOfWeek), dayOfWeekString, true);
												dayOfWeekList.Add(dayOfWeek);
											}
										}
									}

									String[] times = scheduleParts[3].Split(new String[] { ListRowDivider }, StringSplitOptions.RemoveEmptyEntries);
									foreach (String timeString in times)
									{
										Int64 timeTicks = 0;
										if (Int64.TryParse(timeString, out timeTicks))
										{
											timeList.Add(new TimeSpan(timeTicks));
										}
									}
								}
							}
						}
					}
				}
			}

			// The outputs are always assigned, and the lists are never null, only possibly empty.
			outSchedulePeriod = schedulePeriod;
			outDayOfWeekList  = dayOfWeekList;
			outTimeList       = timeList;
		}

		public void SetSchedule(SchedulePeriod schedulePeriod, List<DayOfWeek> dayOfWeekList, List<TimeSpan> timeList)
		{
			// The prefix is built before the None check, but the None branch discards it.
			String schedule = ScheduleVersion;
			schedule += ((Int32)schedulePeriod).ToString() + ListAccessoryRowDivider;

			if (schedulePeriod == SchedulePeriod.None)
			{
				// An empty Schedule decodes back to None in GetSchedule.
				this.Schedule = String.Empty;
				return;
			}
			else if (schedulePeriod == SchedulePeriod.Daily)
			{
				// timeList must be non-null. Times are joined by commas with no trailing comma,
				// and the closing divider gives GetSchedule its four parts. For example, 09:00 and
				// 17:00 give "1|p|324000000000,612000000000|"; an empty list gives "1|p||".
				for (int i = 0; i < timeList.Count; i++)
				{
					schedule += timeList[i].Ticks.ToString();
					schedule += i < timeList.Count - 1 ? ListRowDivider : String.Empty;
				}
				schedule += ListAccessoryRowDivider;
				this.Schedule = schedule;
			}
			else if (schedulePeriod == SchedulePeriod.Weekly)
			{
				// Both lists must be non-null here. Days are written as DayOfWeek numbers, so
				// Monday and Wednesday become "1,3". Periods other than None, Daily and Weekly
				// leave Schedule unchanged.
				for (Int32 x = 0; x < dayOfWeekList.Count; x++)
				{
					schedule += ((Int32)dayOfWeekList[x]).ToString();
					schedule += x < dayOfWeekList.Count - 1 ? ListRowDivider : String.Empty;
				}
				schedule += ListAccessoryRowDivider;

				for (int i = 0; i < timeList.Count; i++)
				{
					schedule += timeList[i].Ticks.ToString();
					schedule += i < timeList.Count - 1 ? ListRowDivider : String.Empty;
				}
				schedule += ListAccessoryRowDivider;
				this.Schedule = schedule;
			}
		}
	}
}
