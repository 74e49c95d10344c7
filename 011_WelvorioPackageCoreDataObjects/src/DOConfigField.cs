/*
 * Holds the settings for one form field: which field it is, an event type with a message, and
 * whether the field is mandatory. Its setters only store values and never call the dirty-marking
 * used by mapped objects, so changes here are not tracked as persistence changes. DOConfigForm
 * collects these objects and looks them up by FieldType.
 */
using System;
using GarveRo.Core.DataObjects;
namespace Welvorio.Package.Core.DataObjects
{
	[Serializable()]
	[DatabaseTable("")]
	public sealed class DOConfigField : DOBaseCustom
	{
		public DOConfigField()
			: this(true)
		{
		}
		public DOConfigField(bool init)
			: base(init)
		{
			Initialize(init);
		}
		public override Guid Id
		{
			get
			{
				return _guid;
			}
			set
			{
				_guid = value;
			}
		}

        #region data properties
        /// <summary>
        /// Backing store for the Id override; Id reads and writes it directly, with no change
        /// tracking.
        /// </summary>
        private Guid _guid;

        private FormFieldType _fieldType;
        public FormFieldType FieldType
        {
            get { return _fieldType; }
            set 
            { 
                _fieldType = value; 
            }
        }
        
        private FormFieldEventType _eventType;
        public FormFieldEventType EventType
        {
            get { return _eventType; }
            set 
            { 
                _eventType = value; 
            }
        }
        private string _eventMessage;
        public string EventMessage
        {
            get { return _eventMessage; }
            set 
            { 
                _eventMessage = value; 
            }
        }

        /// <summary>
        /// Plain flag with no validation; it defaults to false until a caller sets it.
        /// </summary>
        private bool _isMandatory;
        public bool IsMandatory
        {
            get { return _isMandatory; }
            set 
            { 
                _isMandatory = value; 
            }
        }
        #endregion
	}
}
