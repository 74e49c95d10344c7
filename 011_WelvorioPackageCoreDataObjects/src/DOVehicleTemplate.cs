namespace Welvorio.Package.Core.DataObjects
{
	using System;
	using GarveRo.Core.Common.Constants;
	using GarveRo.Core.DataObjects;

	
	/// <summary>
	/// Subclass of DataObject class, for VehicleTemplate table
	/// </summary>
	[Serializable]
	[DatabaseTable("VehicleTemplate")]
	public sealed class DOVehicleTemplate : DOBaseCustom
	{
		#region Fields

		/// <summary>
		/// Sort value for  Name
		/// </summary>

        public const string OrderByName = "Name";

		/// <summary>
		/// Filter value for ModifiedDate
		/// </summary>

        public const string FilterLastModified = "ModifiedDate = (select max(ModifiedDate) from VehicleTemplate)";

		#endregion

		#region Properties



		Guid _vehicleTemplateId;
		
		/// <summary>
		/// Gets or sets the key
		/// </summary>
		[DatabaseField("VehicleTemplateId", IsGuid=true)]
		public Guid VehicleTemplateId
		{
			get { return _vehicleTemplateId; }
			set 
			{
				if(StopPersistence(_vehicleTemplateId, value)) return;
				_vehicleTemplateId = value;
				SetPersistenceStatusDirty();
			}
		}


		Guid _vehicleId;
		
		/// <summary>
		/// Gets or sets the vehicle key
		/// </summary>
		[DatabaseField("VehicleId")]
		public Guid VehicleId
		{
			get { return _vehicleId; }
			set 
			{
				if(StopPersistence(_vehicleId, value)) return;
				_vehicleId = value;
				SetPersistenceStatusDirty();
			}
		}

        Guid _dealershipId;

        /// <summary>
        /// Gets or sets the dealership key
        /// </summary>
        [DatabaseField("DealershipId")]
        public Guid DealershipId
        {
            get { return _dealershipId; }
            set
            {
                if (StopPersistence(_dealershipId, value)) return;
                _dealershipId = value;
                SetPersistenceStatusDirty();
            }
        }
        
		
		bool _isDefault;
		
		/// <summary>
		/// Gets or sets whether this is the default template
		/// </summary>
		[DatabaseField("IsDefault")]
		public bool IsDefault
		{
			get { return _isDefault; }
			set 
			{
				if(StopPersistence(_isDefault, value)) return;
				_isDefault = value;
				SetPersistenceStatusDirty();
			}
		}

        /// <summary>
        /// In-memory only; DealershipCaption returns an empty string when it is not loaded.
        /// </summary>
        DOContactBase _dealership;

		/// <summary>
		/// Gets or sets a parent contact entity
		/// </summary>
        public DOContactBase Dealership
		{
			get{return _dealership;}
			set{_dealership = value;}
		}

        DOVehicle _vehicle;

        /// <summary>
        /// Gets or sets a parent vehicle entity
        /// </summary>
        [ReflectionHint(Copy = true)]
        public DOVehicle Vehicle
        {
            get { return _vehicle; }
            set { _vehicle = value; }
        }

        
        /// <summary>
        /// Gets the caption for the vehicle template's related VehicleClass
        /// </summary>
        public string VehicleClassCaption
        {
            get
            {
                if (Vehicle == null) return string.Empty;
                return Vehicle.VehicleClassCaption;
            }
        }

        /// <summary>
        /// Gets the caption for the vehicle template's related PurchaseType
        /// </summary>
        public string VehiclePurchaseTypeCaption
        {
            get
            {
                // Both the vehicle and its purchase type are checked, so a partly loaded vehicle
                // still gives an empty caption.
                if (Vehicle == null || Vehicle.PurchaseType == null) return string.Empty;
                return Vehicle.PurchaseType.Caption;
            }
        }

        /// <summary>
        /// Gets the dealership's caption
        /// </summary>
        public string DealershipCaption
        {
            get
            {
                if (Dealership == null) return string.Empty;
                return Dealership.Caption;
            }
        }


        /// <summary>
        /// Gets the default caption for the vehicle template
        /// </summary>
        public string IsDefaultCaption
        {
            get
            {
                // Non-default templates show nothing, so only the default stands out in a list.
                if (!IsDefault) return string.Empty;
                return Properties.Resources.Default;
            }
        }


        /// <summary>
        /// Gets the caption to be displayed in context-menus on the tef
        /// </summary>
        public string MenuCaption
        {
            get
            {
                // Name comes from the base class; a resource suffix is appended for menu display.
                return Name + Properties.Resources.____;
            }
        }

		#endregion


		/// <summary>
		/// Constructor
		/// </summary>
		public DOVehicleTemplate() : this(true) {}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="init">Set to TRUE to Initialize</param>
		public DOVehicleTemplate(bool init) : base(init)
		{
			Initialize(init);
		}


		/// <summary>
		/// Overloaded key
		/// </summary>
        public override Guid Id
        {
            // Id maps onto the table key, so setting Id also marks the object dirty.
            get { return VehicleTemplateId; }
            set { VehicleTemplateId = value; }
        }
	}
}
