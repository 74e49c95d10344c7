/*
 * Three non-generic IComparer classes order DOTask objects: by task type name with a fallback to
 * TaskTypeId, by StartDate, and by Name. Each one returns 0, treating the pair as equal, when
 * either argument is null or not a DOTask.
 */
using System;

namespace Welvorio.Package.Core.DataObjects
{
	#region Type

	public class TaskTypeComparer : System.Collections.IComparer
	{
		public Int32 Compare(object object1, object object2)
		{
			DOTask   dataObject1 = object1 as DOTask;
			DOTask   dataObject2 = object2 as DOTask;
			if (dataObject1 != null && dataObject2 != null)
			{
				// Names are compared only when both TaskType objects are loaded; otherwise both
				// fall back to ids, so a mixed list can order some pairs by name and others by id.
				if (dataObject1.TaskType != null && dataObject2.TaskType != null)
				{
					return dataObject1.TaskType.Name.CompareTo(dataObject2.TaskType.Name);
				}
				else
				{
					return dataObject1.TaskTypeId.CompareTo(dataObject2.TaskTypeId);
				}
			}

			return 0;
		}
	}

	#endregion Type

	#region Due Date

	public class TaskDueDateComparer : System.Collections.IComparer
	{
		public Int32 Compare(object object1, object object2)
		{
			DOTask   dataObject1 = object1 as DOTask;
			DOTask   dataObject2 = object2 as DOTask;
			if (dataObject1 != null && dataObject2 != null)
			{
				// Orders by StartDate.
				return dataObject1.StartDate.CompareTo(dataObject2.StartDate);
			}

			return 0;
		}
	}

	#endregion Due Date

	#region Name

	public class TaskNameComparer : System.Collections.IComparer
	{
		public Int32 Compare(object object1, object object2)
		{
			DOTask   dataObject1 = object1 as DOTask;
			DOTask   dataObject2 = object2 as DOTask;
			if (dataObject1 != null && dataObject2 != null)
			{
				// The first object's Name must be non-null; the string comparison is
				// culture-sensitive.
				return dataObject1.Name.CompareTo(dataObject2.Name);
			}

			return 0;
		}
	}

	#endregion Name
}
