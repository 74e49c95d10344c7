/*
 * A task data object mapped to the same Task table as DOTask, whose constructors forward init to
 * the base and then call Initialize.
 */
using System;

using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects
{
	[Serializable]
	[DatabaseTableAttribute("Task")]
	public class DOTaskResult : DOTask
	{
		///////////////////////////////////////////////////////////
		// Constructor

		public DOTaskResult() : this(true)
		{ }

		public DOTaskResult(bool init) : base(init)
		{
			Initialize(init);
		}
	}
}
