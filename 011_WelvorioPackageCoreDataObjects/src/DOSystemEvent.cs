/*
 * Defines a data object for one recorded event: its type and category, user id and name, domain
 * and machine names, and six free-text fields. Each of these is a DatabaseField property whose
 * setter runs the StopPersistence check and then marks the object dirty. EventCategoryLookup and
 * User are plain references assigned from outside, and the caption properties read them, returning
 * an empty string when they are null. EnvironmentCaption and IconEventType derive display text
 * from the stored fields through EncodedStrings.
 */
using System;

using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects
{
	/// <summary>
	/// This class is not sealed, unlike the other data objects in this package, so it can be
	/// subclassed.
	/// </summary>
	[Serializable]
    [DatabaseTableAttribute("SystemEvent")]
    public class DOSystemEvent : DOBaseCustom         		
	{
		/// <summary>
		/// A format string for filter text, where {0} takes a list of ids that is already joined.
		/// </summary>
		public const string FilterIds = "SystemEventId in ({0})";

		private Guid	systemEventId;			//^Attribute instance member
		private	SystemEventType	eventType;
		private	SystemEventCategory	eventCategory;
		private	Guid	userId;
		private	string	userName;
		private	string	domainName;
		private	string	machineName;
		private	string	customField1;
		private	string	customField2;
		private	string	customField3;
		private	string	customField4;
		private	string	customField5;
		private	string	customField6;
		private	DOLookupInternal	eventCategoryLookup;
		private	DOContact	user;
		//----Basic Methods----------		
		public DOSystemEvent() : this(true)		{			}
		public DOSystemEvent(bool init) : base(init)
		{ Initialize(init);        }


		public override Guid Id { get { return SystemEventId; } set { SystemEventId = value; } }
		//----Properties----------		
		[DatabaseField("SystemEventId", IsGuid=true)]
		public Guid SystemEventId
		{
			get
			{
				return systemEventId;
			}
			set
			{
				// When StopPersistence returns true, the value is dropped and the dirty status is
				// unchanged; the same shape repeats in each setter below.
				if (this.StopPersistence(systemEventId, value))
                	return;

				systemEventId = value;
				SetPersistenceStatusDirty();
			} 
		}

		[DatabaseField("EventType")]
		public SystemEventType EventType
		{
			get
			{
				return eventType;
			}
			set
			{
				if (this.StopPersistence(eventType, value))
                	return;

				eventType = value;
				SetPersistenceStatusDirty();
			} 
		}

		[DatabaseField("EventCategory")]
		public SystemEventCategory EventCategory
		{
			get
			{
				return eventCategory;
			}
			set
			{
				if (this.StopPersistence(eventCategory, value))
                	return;

				eventCategory = value;
				SetPersistenceStatusDirty();
			} 
		}

		[DatabaseField("UserId")]
		public Guid UserId
		{
			get
			{
				return userId;
			}
			set
			{
				if (this.StopPersistence(userId, value))
                	return;

				userId = value;
				SetPersistenceStatusDirty();
			} 
		}

		[DatabaseField("UserName")]
		public string UserName
		{
			get
			{
				return userName;
			}
			set
			{
				if (this.StopPersistence(userName, value))
                	return;

				userName = value;
				SetPersistenceStatusDirty();
			} 
		}

		[DatabaseField("DomainName")]
		public string DomainName
		{
			get
			{
				return domainName;
			}
			set
			{
				if (this.StopPersistence(domainName, value))
                	return;

				domainName = value;
				SetPersistenceStatusDirty();
			} 
		}

		[DatabaseField("MachineName")]
		public string MachineName
		{
			get
			{
				return machineName;
			}
			set
			{
				if (this.StopPersistence(machineName, value))
                	return;

				machineName = value;
				SetPersistenceStatusDirty();
			} 
		}

		[DatabaseField("CustomField1")]
		public string CustomField1
		{
			get
			{
				return customField1;
			}
			set
			{
				if (this.StopPersistence(customField1, value))
                	return;

				customField1 = value;
				SetPersistenceStatusDirty();
			} 
		}

		[DatabaseField("CustomField2")]
		public string CustomField2
		{
			get
			{
				return customField2;
			}
			set
			{
				if (this.StopPersistence(customField2, value))
                	return;

				customField2 = value;
				SetPersistenceStatusDirty();
			} 
		}

		[DatabaseField("CustomField3")]
		public string CustomField3
		{
			get
			{
				return customField3;
			}
			set
			{
				if (this.StopPersistence(customField3, value))
                	return;

				customField3 = value;
				SetPersistenceStatusDirty();
			} 
		}

		[DatabaseField("CustomField4")]
		public string CustomField4
		{
			get
			{
				return customField4;
			}
			set
			{
				if (this.StopPersistence(customField4, value))
                	return;

				customField4 = value;
				SetPersistenceStatusDirty();
			} 
		}

		[DatabaseField("CustomField5")]
		public string CustomField5
		{
			get
			{
				return customField5;
			}
			set
			{
				if (this.StopPersistence(customField5, value))
                	return;

				customField5 = value;
				SetPersistenceStatusDirty();
			} 
		}

		[DatabaseField("CustomField6")]
		public string CustomField6
		{
			get
			{
				return customField6;
			}
			set
			{
				if (this.StopPersistence(customField6, value))
                	return;

				customField6 = value;
				SetPersistenceStatusDirty();
			} 
		}



        /// <summary>
        /// Returns the enum member's name via ToString; a value with no named member yields its
        /// number as text.
        /// </summary>
        public string EventTypeCaption { get { return EventType.ToString(); } }

		
		/// <summary>
		/// This property is not mapped and not tracked, so assigning it does not mark the object
		/// dirty; EventCategoryCaption reads it.
		/// </summary>
		public DOLookupInternal EventCategoryLookup
		{
			get { return eventCategoryLookup; }
			set { eventCategoryLookup = value; }
		}
		
        public string EventCategoryCaption
        {
            // Returns an empty string rather than null when no lookup is attached, and UserCaption
            // below follows the same rule for User.
            get { return EventCategoryLookup == null ? String.Empty : EventCategoryLookup.Caption; }
        }		
		
		public DOContact User
		{
			get { return user; }
			set { user = value; }
		}
		
        public string UserCaption
        {
            get { return User == null ? String.Empty : User.Caption; }
        }		
		
		public string EnvironmentCaption
		{
			// Joins the three names with the separator text between each, e.g. DomainName "D",
			// MachineName "M" and UserName "U" give "D", separator, "M", separator, "U". A null
			// name contributes nothing, because string concatenation treats null as empty.
			get { return this.DomainName + EncodedStrings.EnvironmentSeparator() + this.MachineName + EncodedStrings.EnvironmentSeparator() + this.UserName; }
		}
		
		public string IconEventType
		{
			get 
			{ 
				if (this.EventType == SystemEventType.Error) return EncodedStrings.ErrorIcon();
				if (this.EventType == SystemEventType.Warning) return EncodedStrings.WarningIcon();
				if (this.EventType == SystemEventType.Information) return EncodedStrings.InformationIcon();
                // Any event type other than Error, Warning and Information has no icon and yields
                // null, so callers must handle a null result.
                return null;
			}
		}
	}
}
