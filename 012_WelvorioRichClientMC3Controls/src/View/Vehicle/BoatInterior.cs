/*
 * Shows and edits a vehicle's boat interior: interior color, berth and door counts, and a checked
 * list of interior features. Bind loads lookup items for the vehicle's class into the color combo
 * and the feature list, then copies the vehicle's values into the controls. Fill copies the
 * control values back into a vehicle. The last bound vehicle is kept so the add-new and
 * descriptions handlers can fill it before raising a command. The Bind overload that takes a
 * command binds the vehicle's IntColor1 into the combo when given CmdPostCreate.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.RichClient.MC3Controls.View.Base;


namespace Welvorio.RichClient.MC3Controls.View.Vehicle
{
	///<summary>
	/// Displays the boat interior tab, part of the vehicle registration form.
	///</summary>
	public class BoatInterior : AppViewBase
	{
		private Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox _gbColor;
		private Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox _gbBoat;
		private System.Windows.Forms.Panel _pnlInterior;
		private System.Windows.Forms.Panel _pnlBoat;
		private Welvorio.RichClient.MC3Controls.View.Base.AppComboBox _cbInteriorColor;
		private Welvorio.RichClient.MC3Controls.View.Base.AppCheckedListBox _clbInteriorFeatures;
		private Welvorio.RichClient.MC3Controls.View.Base.AppButton _btnViewFeatureDescriptions;
		private Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox _gbBoatInfo;
		private Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox _tbBerthNumber;
		private Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox _tbDoorNumber;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Holds the vehicle from the last Bind that received a DOVehicle. While it is null, both
		/// event handlers do nothing.
		/// </summary>
		private Welvorio.Package.Core.DataObjects.DOVehicle dataObject;

		///<summary>
		/// Requires no visual design support other than its contructor.
		///</summary>
		public BoatInterior()
		{
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) ) 
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this._gbColor = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
			this._cbInteriorColor = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
			this._gbBoat = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
			this._btnViewFeatureDescriptions = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
			this._clbInteriorFeatures = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckedListBox();
			this._pnlInterior = new System.Windows.Forms.Panel();
			this._gbBoatInfo = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
			this._tbDoorNumber = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
			this._tbBerthNumber = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
			this._pnlBoat = new System.Windows.Forms.Panel();
			this._gbColor.SuspendLayout();
			this._gbBoat.SuspendLayout();
			this._pnlInterior.SuspendLayout();
			this._gbBoatInfo.SuspendLayout();
			this._pnlBoat.SuspendLayout();
			this.SuspendLayout();
			// 
			// _gbColor
			// 
			this._gbColor.Controls.Add(this._cbInteriorColor);
			this._gbColor.Dock = System.Windows.Forms.DockStyle.Top;
			this._gbColor.Location = new System.Drawing.Point(0, 0);
			this._gbColor.Name = "_gbColor";
			this._gbColor.Size = new System.Drawing.Size(435, 56);
			this._gbColor.TabIndex = 0;
			this._gbColor.TabStop = false;
			this._gbColor.Text = "Interior Color:";
			// 
			// _cbInteriorColor
			// 
			this._cbInteriorColor.Caption = "Color";
			this._cbInteriorColor.IncludeAddNew = true;
			this._cbInteriorColor.Location = new System.Drawing.Point(20, 28);
			this._cbInteriorColor.Name = "_cbInteriorColor";
			this._cbInteriorColor.Size = new System.Drawing.Size(340, 22);
			this._cbInteriorColor.TabIndex = 0;
			this._cbInteriorColor.AddNewSelected += new System.EventHandler(this._cbInteriorColor_AddNewSelected);
			// 
			// _gbBoat
			// 
			this._gbBoat.Controls.Add(this._btnViewFeatureDescriptions);
			this._gbBoat.Controls.Add(this._clbInteriorFeatures);
			this._gbBoat.Dock = System.Windows.Forms.DockStyle.Fill;
			this._gbBoat.Location = new System.Drawing.Point(10, 0);
			this._gbBoat.Name = "_gbBoat";
			this._gbBoat.Padding = new System.Windows.Forms.Padding(20, 10, 10, 10);
			this._gbBoat.Size = new System.Drawing.Size(460, 511);
			this._gbBoat.TabIndex = 0;
			this._gbBoat.TabStop = false;
			this._gbBoat.Text = "Boat Features:";
			// 
			// _btnViewFeatureDescriptions
			// 
			this._btnViewFeatureDescriptions.Caption = "View &Descriptions";
			this._btnViewFeatureDescriptions.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Bottom;
			this._btnViewFeatureDescriptions.Location = new System.Drawing.Point(295, 479);
			this._btnViewFeatureDescriptions.Name = "_btnViewFeatureDescriptions";
			this._btnViewFeatureDescriptions.Size = new System.Drawing.Size(100, 22);
			this._btnViewFeatureDescriptions.TabIndex = 1;
			this._btnViewFeatureDescriptions.Click += new System.EventHandler(this._btnViewFeatureDescriptions_Click);
			// 
			// _clbInteriorFeatures
			// 
			this._clbInteriorFeatures.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left));
			this._clbInteriorFeatures.Location = new System.Drawing.Point(20, 28);
			this._clbInteriorFeatures.Name = "_clbInteriorFeatures";
			this._clbInteriorFeatures.Size = new System.Drawing.Size(375, 446);
			this._clbInteriorFeatures.SuppressExceptions = true;
			this._clbInteriorFeatures.TabIndex = 0;
			// 
			// _pnlInterior
			// 
			this._pnlInterior.Controls.Add(this._gbBoat);
			this._pnlInterior.Dock = System.Windows.Forms.DockStyle.Fill;
			this._pnlInterior.Location = new System.Drawing.Point(435, 0);
			this._pnlInterior.Name = "_pnlMain";
			this._pnlInterior.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
			this._pnlInterior.Size = new System.Drawing.Size(470, 511);
			this._pnlInterior.TabIndex = 0;
			// 
			// _gbBoatInfo
			// 
			this._gbBoatInfo.Controls.Add(this._tbDoorNumber);
			this._gbBoatInfo.Controls.Add(this._tbBerthNumber);
			this._gbBoatInfo.Dock = System.Windows.Forms.DockStyle.Top;
			this._gbBoatInfo.Location = new System.Drawing.Point(0, 56);
			this._gbBoatInfo.Name = "_gbBoatInfo";
			this._gbBoatInfo.Size = new System.Drawing.Size(435, 84);
			this._gbBoatInfo.TabIndex = 2;
			this._gbBoatInfo.TabStop = false;
			this._gbBoatInfo.Text = "Boat Information:";
			// 
			// _tbDoorNumber
			// 
			this._tbDoorNumber.BlankValue = -1;
			this._tbDoorNumber.Caption = "Number of Doors";
			this._tbDoorNumber.Location = new System.Drawing.Point(20, 56);
			this._tbDoorNumber.Name = "_tbDoorNumber";
			this._tbDoorNumber.Precision = 0;
			this._tbDoorNumber.Size = new System.Drawing.Size(340, 22);
			this._tbDoorNumber.TabIndex = 1;
			// 
			// _tbBerthNumber
			// 
			this._tbBerthNumber.BlankValue = -1;
			this._tbBerthNumber.Caption = "Number of Berths";
			this._tbBerthNumber.Location = new System.Drawing.Point(20, 28);
			this._tbBerthNumber.Name = "_tbBerthNumber";
			this._tbBerthNumber.Precision = 0;
			this._tbBerthNumber.Size = new System.Drawing.Size(340, 22);
			this._tbBerthNumber.TabIndex = 0;
			// 
			// _pnlBoat
			// 
			this._pnlBoat.Controls.Add(this._gbBoatInfo);
			this._pnlBoat.Controls.Add(this._gbColor);
			this._pnlBoat.Dock = System.Windows.Forms.DockStyle.Left;
			this._pnlBoat.Location = new System.Drawing.Point(0, 0);
			this._pnlBoat.Name = "_pnlBottom";
			this._pnlBoat.Size = new System.Drawing.Size(435, 511);
			this._pnlBoat.TabIndex = 0;
			// 
			// BoatInterior
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this._pnlInterior);
			this.Controls.Add(this._pnlBoat);
			this.Name = "_BoatInterior";
			this.Size = new System.Drawing.Size(905, 511);
			this._gbColor.ResumeLayout(false);
			this._gbBoat.ResumeLayout(false);
			this._pnlInterior.ResumeLayout(false);
			this._gbBoatInfo.ResumeLayout(false);
			this._pnlBoat.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion


		private DOVehicle CurrentVehicle
		{
			get { return dataObject; }
			set { dataObject = value; }
		}

		///<summary>
		/// Binds the vehicle to the visual components.
		///</summary>
		///<param name="doBase">The value to bind to</param>
		public override void Bind(DOBase doBase)
		{
			// A null or non-DOVehicle argument leaves the controls and the stored vehicle
			// unchanged. This local shadows the field of the same name.
			DOVehicle dataObject = doBase as DOVehicle;
			if (dataObject != null)
			{
				CurrentVehicle = dataObject;

				BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);
				BFVehicle bfVehicle = GetBFVehicle(CurrentUserContext);

				// Without the edit right, the combo loses its add-new entry and the descriptions
				// button is disabled. Nothing in this class turns them back on during a later
				// Bind.
				if (!(HasSecurityRight(SecurityRight.VehiclesTabsInteriorEdit)))
				{
					this._cbInteriorColor.IncludeAddNew = false;
					this._btnViewFeatureDescriptions.Enabled = false;
				}

				// Both lists are filled from the vehicle's class before any selection is assigned
				// below, and the currently stored ids are passed into each lookup.
				this._cbInteriorColor.SetItems(bfEnvironment.SelectLookupExternalCollection(
					((DOVehicleBase)dataObject).VehicleClass, LookupExternalCollection.VehicleColorInterior,
					dataObject.IntColor1Id, true));
				this._clbInteriorFeatures.SetItems(bfEnvironment.SelectLookupExternalCollection(
					((DOVehicleBase)dataObject).VehicleClass, LookupExternalCollection.VehicleInteriorFeatures,
					dataObject.InteriorFeatureIds, false));

				this._cbInteriorColor.SelectedGuid = dataObject.IntColor1Id;
				this._tbBerthNumber.Value = dataObject.BerthNo;
				this._tbDoorNumber.Value = dataObject.DoorNo;
				this._clbInteriorFeatures.SelectedGuids = dataObject.InteriorFeatureIds;

				// A read-only vehicle disables the whole view. The else branch re-enables it, so a
				// view reused for an editable vehicle becomes usable again.
				if (bfVehicle.IsVehicleReadOnly(dataObject))
				{
					// Heads-Up: Passing IsEnabled is not an option here because containers disable all children 
					//           when received.  If passing a container to be handled like it is MC2, Enabled is a better option. 
					this.Enabled = false;
				}
				else
				{
					this.Enabled = true;
				}
			}
		}

		///<summary>
		/// Binds the vehicle to the visual components.
		///</summary>
		///<param name="doBase">The value to bind to</param>
		///<param name="command">A command executed against this value</param>
		public override void Bind(DOBase doBase, string command)
		{
			DOVehicle dataObject = doBase as DOVehicle;
			if (dataObject != null)
			{
				// Any other command is ignored.
				if (command.Equals(DictionaryConstants.CmdPostCreate))
				{
					this._cbInteriorColor.BindItem(dataObject.IntColor1);
				}
			}
		}


		///<summary>
		/// Fills the vehicle from the visual components.
		///</summary>
		///<param name="doBase">The vehicle to fill</param>
		public override void Fill(DOBase doBase)
		{
			DOVehicle dataObject = doBase as DOVehicle;
			if (dataObject != null)
			{
				dataObject.IntColor1Id = this._cbInteriorColor.SelectedGuid;
				dataObject.BerthNo = (int)this._tbBerthNumber.Value;
				dataObject.DoorNo = (int)this._tbDoorNumber.Value;
				dataObject.InteriorFeatureIds = this._clbInteriorFeatures.SelectedGuids;
			}
		}

		private void _cbInteriorColor_AddNewSelected(object sender, EventArgs e)
		{
			// The IsBinding check keeps events raised while values are being bound from writing
			// back and issuing commands.
			if (!IsBinding && CurrentVehicle != null)
			{
				// Filling first means whoever handles the command sees the user's unsaved edits on
				// the stored vehicle.
				this.Fill(CurrentVehicle);
				CommandEventArgs ccmd = new CommandEventArgs(DictionaryConstants.CmdPostCreate);
				OnCommandInvoked(sender, ccmd);
			}
		}

		private void _btnViewFeatureDescriptions_Click(object sender, EventArgs e)
		{
			if (!IsBinding && CurrentVehicle != null)
			{
				this.Fill(CurrentVehicle);
				// Same flow as the add-new handler, but it raises CmdUpdate instead of
				// CmdPostCreate.
				CommandEventArgs ccmd = new CommandEventArgs(DictionaryConstants.CmdUpdate);
				OnCommandInvoked(sender, ccmd);
			}
		}

		///<summary>
		/// Disables the contained visual components.
		///</summary>
		public void SetDisabled()
		{
			// Unlike the read-only branch of Bind, which disables the whole view, this disables
			// each input individually and leaves the view itself enabled.
			this._cbInteriorColor.Enabled = false;
			this._tbBerthNumber.Enabled = false;
			this._tbDoorNumber.Enabled = false;
			this._clbInteriorFeatures.SetDisabled();
			this._btnViewFeatureDescriptions.Enabled = false;
		}
	}
}
