using System;
using System.Reflection;
using System.Data.Common;
using GarveRo.Core.Common;
using GarveRo.Core.Common.Constants;
using GarveRo.Core.DataObjects.Utilities;
using GarveRo.Core.Common.Cryptography;


namespace GarveRo.Core.DataObjects
{
    #region Enum ObjectPersistenceStatus

	/// <summary>
	/// The persistence status of a data object.
	/// </summary>
	[Serializable()]
	public enum ObjectPersistenceStatus
	{
		/// <summary>
		/// These numbers are what StopPersistence's enum path compares, and they also decide which
		/// value InitializePersistenceFields uses as the default.
		/// </summary>
		New		= 0,
		Clean	= 1,
		Dirty	= 2,
		NewObject = New,
		Unpersisted = New,
	}

    #endregion


	#region class DOBase

	/// <summary>
	/// Base class of the persisted data objects. Besides the Id, every table carries the columns
	/// declared here; a subclass that overrides one of them without DatabaseField drops it from
	/// its table, since property attributes are not inherited by an override.
	/// </summary>
	[Serializable()]
	public abstract class DOBase : DOBaseGeneric
	{
		/// <summary>
		/// Date the standard data was created; a record modified later was changed by a user.
		/// </summary>
		public static readonly DateTime DataCreationDate = GeneralConstants.MinimumDate;

		#region Protected Fields

		protected Guid _mId;
		protected string _name;
		protected string _reference;
		protected string _comment;
		protected string _description;
		protected DateTime _createdDate;
		protected Guid _createdBy;
		protected DateTime _modifiedDate;
		protected Guid _modifiedBy;
		protected bool _active;
		protected bool _deleted;
		protected int _lock;
		protected int _version;

		#endregion


		#region Constructors

		protected DOBase() : this(true)
		{
		}

		/// <summary>
		/// With init false nothing is set: the loader fills every field from the database.
		/// </summary>
		protected DOBase(bool init)
		{
			Initialize(init);
		}

		#endregion


		#region Properties

		public virtual Guid Id
		{
			get { return _mId; }
			set { _mId = value; }
		}

		/// <summary>
		/// Text that names the object in lists and messages.
		/// </summary>
		public virtual string Caption
		{
			get { return Name; }
		}

		/// <summary>
		/// A message for the user that a rule or a service left on the object, shown by the form that
		/// has it open (the vehicle check form); not stored.
		/// </summary>
		public string Prompt { get; set; }

		/// <summary>
		/// The caption, which is what the lists (the combo boxes) show for the object and match a
		/// typed text against.
		/// </summary>
		public override string ToString()
		{
			return Caption;
		}

		/// <summary>
		/// Title of the form that edits the object.
		/// </summary>
		public virtual string FormCaption
		{
			get { return Caption; }
		}

		/// <summary>
		/// Colour the object is listed in; empty for the default colour.
		/// </summary>
		public virtual string DisplayColor
		{
			get { return string.Empty; }
		}

		private DisplayOptions displayOptions = DisplayOptions.None;

		public virtual DisplayOptions DisplayOptions
		{
			get { return displayOptions; }
			set { displayOptions = value; }
		}

		/// <summary>
		/// Small picture shown beside the caption; none by default.
		/// </summary>
		public virtual System.Drawing.Image Thumbnail
		{
			get { return null; }
		}

		/// <summary>
		/// True for an active object that is not marked deleted.
		/// </summary>
		public bool IsApplicable
		{
			get { return Active && !Deleted; }
		}

		/// <summary>
		/// When set, an update keeps the stored ModifiedBy and ModifiedDate.
		/// </summary>
		public bool DoNotUpdateModifiedByOrDate { get; set; }

		[DatabaseField("Name")]
		public virtual string Name
		{
			get { return _name; }
			set
			{
				if (StopPersistence(_name, value)) return;
				_name = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("Reference")]
		public virtual string Reference
		{
			get { return _reference; }
			set
			{
				if (StopPersistence(_reference, value)) return;
				_reference = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("Comment")]
		public virtual string Comment
		{
			get { return _comment; }
			set
			{
				if (StopPersistence(_comment, value)) return;
				_comment = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("Description")]
		public virtual string Description
		{
			get { return _description; }
			set
			{
				if (StopPersistence(_description, value)) return;
				_description = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("CreatedDate")]
		public virtual DateTime CreatedDate
		{
			get { return _createdDate; }
			set
			{
				if (StopPersistence(_createdDate, value)) return;
				_createdDate = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("CreatedBy")]
		public virtual Guid CreatedBy
		{
			get { return _createdBy; }
			set
			{
				if (StopPersistence(_createdBy, value)) return;
				_createdBy = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("ModifiedDate")]
		public virtual DateTime ModifiedDate
		{
			get { return _modifiedDate; }
			set
			{
				if (StopPersistence(_modifiedDate, value)) return;
				_modifiedDate = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("ModifiedBy")]
		public virtual Guid ModifiedBy
		{
			get { return _modifiedBy; }
			set
			{
				if (StopPersistence(_modifiedBy, value)) return;
				_modifiedBy = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("Active")]
		public virtual bool Active
		{
			get { return _active; }
			set
			{
				if (StopPersistence(_active, value)) return;
				_active = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("Deleted")]
		public virtual bool Deleted
		{
			get { return _deleted; }
			set
			{
				if (StopPersistence(_deleted, value)) return;
				_deleted = value;
				SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Seal over the lock keys, recalculated by the data access layer on every save and
		/// checked on every load.
		/// </summary>
		[DatabaseField("Lock")]
		public virtual int Lock
		{
			get { return _lock; }
			set
			{
				if (StopPersistence(_lock, value)) return;
				_lock = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("Version")]
		public virtual int Version
		{
			get { return _version; }
			set
			{
				if (StopPersistence(_version, value)) return;
				_version = value;
				SetPersistenceStatusDirty();
			}
		}

		#endregion


		#region Public Methods

		/// <summary>
		/// Two objects of the same type with the same Id are equal, even when loaded apart.
		/// </summary>
		public override bool Equals(object obj)
		{
			DOBase other = obj as DOBase;
			return other != null && other.GetType() == GetType() && other.Id == Id;
		}

		public override int GetHashCode()
		{
			return Id.GetHashCode();
		}

		/// <summary>
		/// True when the other object is null or of another type, or when any of its stored
		/// (DatabaseField) values differs from this one's.
		/// </summary>
		public bool IsDifferent(DOBase other)
		{
			if (other == null || other.GetType() != GetType())
				return true;

			foreach (PropertyInfo propertyInfo in GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public))
			{
				if (propertyInfo.GetIndexParameters().Length > 0 || !propertyInfo.IsDefined(typeof(DatabaseFieldAttribute), true))
					continue;

				if (!object.Equals(propertyInfo.GetValue(this, null), propertyInfo.GetValue(other, null)))
					return true;
			}

			return false;
		}

		/// <summary>
		/// Values sealed by Lock; none by default, which gives lock 0.
		/// </summary>
		public virtual object[] GetLockKeys()
		{
			return new object[0];
		}

		/// <summary>
		/// Copies the object with its Id and persistence status.
		/// </summary>
		public DOBase Copy()
		{
			return Copy(false);
		}

		/// <summary>
		/// Copies the object field by field. Properties marked ReflectionHint(Copy = true) get a
		/// copy of their object or collection; other references are shared with the original.
		/// With asNew the copy and its copied children get new Ids and become New, so saving
		/// them inserts new records.
		/// </summary>
		public DOBase Copy(bool asNew)
		{
			DOBase copy = (DOBase)MemberwiseClone();

			foreach (PropertyInfo propertyInfo in GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public))
			{
				object[] hints = propertyInfo.GetCustomAttributes(typeof(ReflectionHintAttribute), true);
				if (hints.Length == 0 || !((ReflectionHintAttribute)hints[0]).Copy || !propertyInfo.CanWrite || propertyInfo.GetIndexParameters().Length > 0)
					continue;

				object value = propertyInfo.GetValue(this, null);
				if (value is DOBase)
					propertyInfo.SetValue(copy, ((DOBase)value).Copy(asNew), null);
				else if (value is DOBaseCollection)
					propertyInfo.SetValue(copy, ((DOBaseCollection)value).Copy(asNew), null);
			}

			if (asNew)
			{
				copy.Id = Guid.NewGuid();
				copy.SetPersistenceStatusNew();
			}

			return copy;
		}

		#endregion


		#region Protected Methods

		/// <summary>
		/// Reads a comma separated list of Guids; null or empty text gives an empty array.
		/// </summary>
		protected Guid[] SplitGuidArray(string csv)
		{
			string[] items = (csv ?? string.Empty).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
			Guid[] values = new Guid[items.Length];
			for (int i = 0; i < items.Length; i++)
				values[i] = new Guid(items[i].Trim());
			return values;
		}

		/// <summary>
		/// Writes Guids as a comma separated list; null gives an empty string.
		/// </summary>
		protected string MergeGuidArray(Guid[] values)
		{
			return values == null ? string.Empty : string.Join(",", values);
		}

		/// <summary>
		/// Reads a comma separated list of integers; null or empty text gives an empty array.
		/// </summary>
		protected int[] SplitIntArray(string csv)
		{
			string[] items = (csv ?? string.Empty).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
			int[] values = new int[items.Length];
			for (int i = 0; i < items.Length; i++)
				values[i] = int.Parse(items[i].Trim(), System.Globalization.CultureInfo.InvariantCulture);
			return values;
		}

		/// <summary>
		/// Writes integers as a comma separated list; null gives an empty string.
		/// </summary>
		protected string MergeIntArray(int[] values)
		{
			return values == null ? string.Empty : string.Join(",", values);
		}

		/// <summary>
		/// With init true, gives every database field its default, a new Id, and makes the
		/// object active. Each constructor in the chain calls it, so the fields of each subclass
		/// get their defaults too.
		/// </summary>
		protected void Initialize(bool init)
		{
			if (init)
			{
				InitializePersistenceFields();
				Id = Guid.NewGuid();
				Active = true;
			}
		}

		#endregion
	}

	#endregion


	#region Interfaces

    /// <summary>
    /// Interface to indicate a Data Object is part of a tree structure.
    /// </summary>
	public interface IDOTree
	{
		DOBaseCollection Branches { get; }
    }


    /// <summary>
    /// Interface to indicate a Data Object is a branch of a tree structure.
    /// </summary>
	public interface IDOBranch
	{
		/// <summary>
		/// The owning tree object, with TreeId as its identifier.
		/// </summary>
		DOBase Tree { get; set; }
		Guid TreeId { get; set; }
    }

    /// <summary>
    /// Interface to indicate a Data Object has a sequence property.
    /// </summary>
    public interface IDOSequence
    {
        int Sequence { get; set; }
    }
	#endregion
}
