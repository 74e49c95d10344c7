/*
 * Represents a vehicle search or list row on top of DOVehicle, adding mapped sale date,
 * salesperson, sale and tax status, sale price and tax, attachment count, row count and an opt-out
 * flag. Derived getters turn these and inherited flags into icon texts from the Text resources for
 * grid display. ContainsString matches free-text terms against one chosen field group or a wide
 * set of identifying fields, and a multi-term search requires every term to match. Mapped setters
 * use the same StopPersistence check and dirty marking as other data objects.
 */
namespace Welvorio.Package.Core.DataObjects
{
	using System;
	using System.ComponentModel;
	using GarveRo.Core.DataObjects;
    using Welvorio.Utilities.Common.Text;

	[DatabaseTable("")]
	[Serializable]
	public class DOVehicleResult : DOVehicle
	{
		private DateTime _saleDate;
		private Guid _salesPersonId;
		private SaleStatus _saleStatusEnum;
		private TaxStatusEnum _salePriceTaxStatusEnum;
		private decimal _salePriceAmount;
		private decimal _salePriceTaxAmount;
		private int _attachmentCount;
		private int _rowCnt;
        private bool _disableAmpdCorrespond;

		public DOVehicleResult() : this(true)
		{
		}

		public DOVehicleResult(bool init) : 
			base(init)
		{
			// Runs after DOVehicle's constructor with the same flag, so base fields are set up
			// before this class initialises its own.
			Initialize(init);
		}

		#region Properties
		/// <summary>
		/// A vehicle can be advertised when it has images and is not excluded from exports.
		/// </summary>
		public bool Advertisable
		{
			get { return this.AttachmentCount > 0 && !this.AdminFlagsExcludeExport; }
		}

		[DatabaseField("SaleDate")]
		public DateTime SaleDate
		{
			get { return _saleDate; }
			set
			{
				if(StopPersistence(_saleDate, value))
				{
					return;
				}
				_saleDate = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("SalesPersonId")]
		public Guid SalesPersonId
		{
			get { return _salesPersonId; }
			set
			{
				if (StopPersistence(_salesPersonId, value))
				{
					return;
				}
				_salesPersonId = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("SaleStatusEnum")]
		public SaleStatus SaleStatusEnum
		{
			get { return _saleStatusEnum; }
			set
			{
				if (StopPersistence(_saleStatusEnum, value))
				{
					return;
				}
				_saleStatusEnum = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("SalePriceTaxStatusEnum")]
		public TaxStatusEnum SalePriceTaxStatusEnum
		{
			get { return _salePriceTaxStatusEnum; }
			set
			{
				if (StopPersistence(_salePriceTaxStatusEnum, value))
				{
					return;
				}
				_salePriceTaxStatusEnum = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("SalePriceAmount")]
		public override decimal SalePriceAmount
		{
			get { return _salePriceAmount; }
			set
			{
				if (StopPersistence(_salePriceAmount, value))
				{
					return;
				}
				_salePriceAmount = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("SalePriceTaxAmount")]
		public decimal SalePriceTaxAmount
		{
			get { return _salePriceTaxAmount; }
			set
			{
				if (StopPersistence(_salePriceTaxAmount, value))
				{
					return;
				}
				_salePriceTaxAmount = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("AttachmentCount")]
		public int AttachmentCount
		{
			get { return _attachmentCount; }
			set
			{
				if (StopPersistence(_attachmentCount, value))
				{
					return;
				}
				_attachmentCount = value;
				SetPersistenceStatusDirty();
			}
		}

		/// <summary>
		/// Mapped like the other columns, but the value is only stored and returned here and is not
		/// computed.
		/// </summary>
		[DatabaseField("RowCnt")]
		public int RowCnt
		{
			get { return _rowCnt; }
			set
			{
				if (StopPersistence(_rowCnt, value))
				{
					return;
				}
				_rowCnt = value;
				SetPersistenceStatusDirty();
			}
		}

        [DatabaseField("DisableAmpdCorrespond")]
        public bool DisableAmpdCorrespond
        {
            get { return _disableAmpdCorrespond; }
            set
            {
                if (StopPersistence(_disableAmpdCorrespond, value))
                {
                    return;
                }
                _disableAmpdCorrespond = value;
                SetPersistenceStatusDirty();
            }
        }

		public DateTime SaleDay
		{
			// Drops the time of day, so sales on the same date compare equal, for example for
			// grouping by day.
			get { return this.SaleDate.Date; }
		}

        public bool IsSaleVehicleAmpdEnabled
        {
            // Plain inverse of the mapped opt-out column; the default false therefore reads as
            // enabled.
            get { return !this.DisableAmpdCorrespond; }
        }

		public string IconVehiclePhoto
		{
			get
			{
				// A count of zero or less selects the no-photo icon, and overlay ids are not
				// checked in that case.
				if (this.AttachmentCount > 0)
				{
					// Either overlay id being non-empty is enough to pick the overlay variant.
					// Both variants have the attachment count put into the icon text.
					if (this.Overlay1Id != Guid.Empty || this.Overlay2Id != Guid.Empty)
					{
						return string.Format(Text.ICON_VEHICLE_PHOTO_OVERLAY, this.AttachmentCount);
					}
					else
					{
						return string.Format(Text.ICON_VEHICLE_PHOTO, this.AttachmentCount);
					}
				}

				return Text.ICON_VEHICLE_PHOTO_NONE;

			}
		}

		public string IconVehicleIsExported
		{
			get
			{
				// The include flag wins first. Export spec ids only matter when it is off, which
				// gives the "no include" icons. With neither, the no-export icon is returned.
				if (this.AdminFlagsIncludeExport)
				{
					// Featured and super-featured share one icon in both branches.
					if (this.AdminFlagsIsFeatured || this.AdminFlagsIsSuperFeatured)
					{
						return Text.ICON_VEHICLE_IS_EXPORT_SUPER_FEATURE;
					}

					return Text.ICON_VEHICLE_IS_EXPORT;
				}
				else if (this.ExportSpecIds.Length > 0)
				{
					if (this.AdminFlagsIsFeatured || this.AdminFlagsIsSuperFeatured)
					{
						return Text.ICON_VEHICLE_IS_EXPORT_NO_INCLUDE_SUPER_FEATURE;
					}

					return Text.ICON_VEHICLE_IS_EXPORT_NO_INCLUDE;
				}

				return Text.ICON_VEHICLE_IS_NO_EXPORT;
			}
		}

		public string IconVehicleExportText
		{
			get
			{
				// Any non-empty Description counts as export text present.
				if (this.Description.Length > 0)
				{
					return Text.ICON_VEHICLE_EXPORT_TEXT_YES;
				}

				return Text.ICON_VEHICLE_EXPORT_TEXT_NO;
			}
		}

		public string IconVehicleIsFeaturedNeedacar
		{
			get
			{
				if (this.AdminFlagsIsFeaturedNeedacar)
				{
					return Text.ICON_VEHICLE_IS_FEATURED_NEEDACAR;
				}

				return Text.ICON_VEHICLE_IS_NO_FEATURED_NEEDACAR;
			}
		}

		public string IconWorkflow
		{
			get
			{
				// The completed check only matters when trader acquisition applies; otherwise the
				// "no" icon is returned whatever the completed flag holds.
				if (this.PurchaseFlagsTraderAcquisitionApplies)
				{
					if (this.PurchaseFlagsTraderAcquisitionCompleted)
					{
						return Text.ICON_TRADER_APPLIES_YES_COMPLETED;
					}
					else
					{
						return Text.ICON_TRADER_APPLIES_YES_UNCOMPLETED;
					}	
				}
				
				return Text.ICON_TRADER_APPLIES_NO;
			}
		}

		public bool ContainsString(string[] queryOptions, VehicleSearchField searchField)
		{
			bool result = true;

			// Every term must match (logical AND), and the loop stops at the first term that
			// fails. An empty array returns true.
			for (int i = 0; i < queryOptions.Length && result; i++)
			{
				result = result && this.ContainsString(queryOptions[i], searchField);
			}

			return result;
		}

		public bool ContainsString(string queryOption, VehicleSearchField searchField)
		{
			// StockNo and RegNo each test a single field. VINChassis tests two fields, and
			// matching either one passes.
			if (searchField == VehicleSearchField.StockNo)
			{
				return StringHelper.ContainsString(queryOption, new string[1] {this.StockNo.ToString()});	
			}

			if (searchField == VehicleSearchField.RegNo)
			{
                return StringHelper.ContainsString(queryOption, new string[1] {this.RegNo});
			}

			if (searchField == VehicleSearchField.VINChassis)
			{
				return StringHelper.ContainsString(queryOption, new string[2] {this.VIN, this.ChassisNo});
			}

			// Any other search field checks 22 values: identity numbers, year, registration,
			// twelve custom fields and the captions of manufacturer, model, variant and first
			// exterior colour. A lookup that is not loaded contributes an empty string rather than
			// null.
			return StringHelper.ContainsString(queryOption, new string[22] {this.VIN, this.ChassisNo, this.EngineNo, this.StockNo.ToString(), this.ManuYear.ToString(), this.RegNo, this.CustomField1, this.CustomField2, this.CustomField3, this.CustomField4, this.CustomField5, this.CustomField6, this.CustomField7, this.CustomField8, this.CustomField9, this.CustomField10, this.CustomField11, this.CustomField12, this.VehicleManufacturer != null ? this.VehicleManufacturer.Caption : string.Empty, this.VehicleModel != null ? this.VehicleModel.Caption : string.Empty, this.VehicleVariant != null ? this.VehicleVariant.Caption : string.Empty, this.ExtColor1 != null ? this.ExtColor1.Caption : string.Empty});
		}
		#endregion
	}
}
