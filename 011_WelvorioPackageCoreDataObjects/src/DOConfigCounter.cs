/*
 * A data object for one ConfigCounter row, holding an id, a counter type and the next value to
 * hand out. Each mapped setter skips the assignment when StopPersistence returns true; otherwise
 * it stores the value and marks the object dirty.
 */
using System;
using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects
{
	/// <summary>
	/// Data object wrapper class
	/// </summary>
	[Serializable, DatabaseTable("ConfigCounter")]
	public sealed class DOConfigCounter : DOBaseCustom
	{
        /// <summary>
        /// Format string where {0} takes the counter type; only rows flagged Active = 1 match.
        /// </summary>
        public const string FilterCounterType = "CounterType = {0} and Active = 1";

		public DOConfigCounter() : this(true) { }

        public DOConfigCounter(bool init)
            : base(init)
        {
            Initialize(init);
        }

        #region " Id "

        /// <summary>
        /// Id forwards to ConfigCounterId, so setting either one goes through the same dirty
        /// tracking.
        /// </summary>
        public override Guid Id 
        { 
            get 
            { 
                return this.ConfigCounterId; 
            } 
            set 
            { 
                this.ConfigCounterId = value; 
            } 
        }

        #endregion

        #region "ConfigCounterId"
        private Guid configCounterId;
		[DatabaseField("ConfigCounterId", IsGuid=true)]
		public Guid ConfigCounterId 
		{
			get { return this.configCounterId; } 
			set 
			{
				// A true result leaves the field unchanged and the object not marked dirty.
				if (StopPersistence(this.configCounterId,  value)) return;
				this.configCounterId = value;
				SetPersistenceStatusDirty();
			}
		}
		#endregion

		#region "CounterType"
		private CounterType counterType;
		[DatabaseField("CounterType")]
		public CounterType CounterType 
		{
			get { return this.counterType; } 
			set 
			{
				if (StopPersistence(this.counterType,  value)) return;
				this.counterType = value;
				SetPersistenceStatusDirty();
			}
		}
		#endregion

		#region "NextValue"
		private int nextValue;
		[DatabaseField("NextValue")]
		public int NextValue 
		{
			get { return this.nextValue; } 
			set 
			{
				if (StopPersistence(this.nextValue,  value)) return;
				this.nextValue = value;
				SetPersistenceStatusDirty();
			}
		}
		#endregion
	}
}
