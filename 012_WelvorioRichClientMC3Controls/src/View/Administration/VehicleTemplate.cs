/*
 * Edits a vehicle template's name, dealership, and default flag, and shows its vehicle type and
 * purchase type. Bind loads the vehicle type and dealership lists. When the template has no
 * vehicle, it offers editable defaults; otherwise it locks the type and purchase fields to that
 * vehicle's values. Fill writes back only the name, dealership, and default flag. The vehicle type
 * and purchase type are read only by the options button, which raises a command carrying both
 * through OnCommandInvoked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Welvorio.RichClient.MC3Controls.View.Base;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Utilities.BusinessUtilities.Events;

namespace Welvorio.RichClient.MC3Controls.View.Administration
{
	public class VehicleTemplate : AppViewBase
	{
		private AppTextBox nameTextBox;
		private AppLabel optionsLabel;
		private AppButton optionsEditButton;
		private AppCheckBox defaultCheckBox;
		/// <summary>
		/// Holds the New and Demo radio buttons together, placed beside the purchase type label.
		/// </summary>
		private Panel purchaseTypePanel;
		private AppRadioButton newRadioButton;
		private AppRadioButton demoRadioButton;
		private AppLabel purchaseTypeLabel;
		private AppComboBox vehicleTypeComboBox;
		private AppComboBox dealershipComboBox;

		private IContainer components;

		public VehicleTemplate()
		{
			Initialize();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void Initialize() 
		{
			this.nameTextBox = new AppTextBox();
			this.optionsLabel = new AppLabel();
			this.optionsEditButton = new AppButton();
			this.defaultCheckBox = new AppCheckBox();
			this.purchaseTypePanel = new Panel();
			this.newRadioButton = new AppRadioButton();
			this.demoRadioButton = new AppRadioButton();
			this.purchaseTypeLabel = new AppLabel();
			this.vehicleTypeComboBox = new AppComboBox();
			this.dealershipComboBox = new AppComboBox();
			// The panel and the view each suspend layout while their children are set up, and both
			// are resumed at the end of Initialize.
			this.purchaseTypePanel.SuspendLayout();
			this.SuspendLayout();

			this.nameTextBox.Caption = StringId.VehicleTemplateViewNameCaption;
			this.nameTextBox.Location = new Point(3, 3);
			this.nameTextBox.Name = StringId.VehicleTemplateViewNameControlName;
			this.nameTextBox.Size = new Size(420, 22);
			this.nameTextBox.TabIndex = 0;

			this.optionsLabel.Caption = StringId.VehicleTemplateViewOptionsCaption;
			this.optionsLabel.Location = new Point(3, 114);
			this.optionsLabel.Name = StringId.CommandLabelName;
			this.optionsLabel.Size = new Size(134, 22);
			this.optionsLabel.TabIndex = 5;
			this.optionsLabel.TabStop = false;

			this.optionsEditButton.Caption = StringId.VehicleTemplateViewOptionsEditButtonCaption;
			this.optionsEditButton.Location = new Point(263, 114);
			this.optionsEditButton.Name = StringId.VehicleTemplateViewEditButtonControlName;
			this.optionsEditButton.Size = new Size(160, 22);
			this.optionsEditButton.TabIndex = 6;
			this.optionsEditButton.Click += new EventHandler(OptionsEditButton_Click);

			this.defaultCheckBox.Caption = StringId.VehicleTemplateViewDefaultCheckCaption;
			this.defaultCheckBox.Location = new Point(3, 142);
			this.defaultCheckBox.Name = StringId.VehicleTemplateViewDefaultControlName;
			this.defaultCheckBox.Size = new Size(420, 30);
			this.defaultCheckBox.TabIndex = 7;

			this.purchaseTypePanel.Controls.Add(this.newRadioButton);
			this.purchaseTypePanel.Controls.Add(this.demoRadioButton);
			this.purchaseTypePanel.Location = new Point(143, 58);
			this.purchaseTypePanel.Name = StringId.DropDownAction;
			this.purchaseTypePanel.Size = new Size(280, 22);
			this.purchaseTypePanel.TabIndex = 3;

			this.newRadioButton.Caption = StringId.VehicleTemplateViewNewRadioCaption;
			this.newRadioButton.Location = new Point(3, 3);
			this.newRadioButton.Name = StringId.VehicleTemplateViewNewRadioControlName;
			this.newRadioButton.Size = new Size(80, 17);
			this.newRadioButton.TabIndex = 0;

			this.demoRadioButton.Caption = StringId.VehicleTemplateViewDemoRadioCaption;
			this.demoRadioButton.Location = new Point(89, 3);
			this.demoRadioButton.Name = StringId.VehicleTemplateViewDemoRadioControlName;
			this.demoRadioButton.Size = new Size(80, 17);
			this.demoRadioButton.TabIndex = 1;

			this.purchaseTypeLabel.Caption = StringId.EquipmentPlanViewOptionsAction;
			this.purchaseTypeLabel.Location = new Point(3, 58);
			this.purchaseTypeLabel.Name = StringId.DropDownLabel;
			this.purchaseTypeLabel.Size = new Size(134, 22);
			this.purchaseTypeLabel.TabIndex = 2;
			this.purchaseTypeLabel.TabStop = false;

			this.vehicleTypeComboBox.Caption = StringId.VehicleTemplateViewVehicleTypeCaption;
			this.vehicleTypeComboBox.Location = new Point(3, 31);
			this.vehicleTypeComboBox.Name = StringId.VehicleTemplateViewVehicleTypeControlName;
			this.vehicleTypeComboBox.Size = new Size(420, 22);
			this.vehicleTypeComboBox.TabIndex = 1;

			this.dealershipComboBox.Caption = StringId.VehicleTemplateViewDealershipCaption;
			this.dealershipComboBox.Location = new Point(3, 86);
			this.dealershipComboBox.Name = StringId.VehicleTemplateViewDealershipControlName;
			this.dealershipComboBox.Size = new Size(420, 22);
			this.dealershipComboBox.TabIndex = 4;

			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.Controls.Add(this.dealershipComboBox);
			this.Controls.Add(this.vehicleTypeComboBox);
			this.Controls.Add(this.purchaseTypePanel);
			this.Controls.Add(this.purchaseTypeLabel);
			this.Controls.Add(this.defaultCheckBox);
			this.Controls.Add(this.optionsLabel);
			this.Controls.Add(this.optionsEditButton);
			this.Controls.Add(this.nameTextBox);
			this.Name = StringId.VehicleTemplateViewName;
			this.Size = new Size(560, 291);
			this.purchaseTypePanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Does nothing unless given a DOVehicleTemplate. The item lists are set before any
		/// SelectedGuid assignment, so the selections can find their items.
		/// </summary>
		public override void Bind(DOBase doBase) 
		{
			DOVehicleTemplate doVehicleTemplate = doBase as DOVehicleTemplate;
			
			if (doVehicleTemplate != null)
			{
				BFEnvironment bfEnvironment = this.GetBFEnvironment(CurrentUserContext);
				// The vehicle type combo is filled from the PowerUnit lookups. Those same lookups
				// are searched below by vehicle class, and their Member is later cast back to
				// VehicleClass by the options button.
				vehicleTypeComboBox.SetItems(bfEnvironment.SelectLookupInternalCollection(LookupInternalCollection.PowerUnit, Guid.Empty, false));
				
				BFCompany bfCompany = this.GetBFCompany(CurrentUserContext);
				dealershipComboBox.SetItems(bfCompany.SelectDealerships(Guid.Empty, true));
				
				nameTextBox.Value = doVehicleTemplate.Name;

				// A template without a vehicle gets the configured default vehicle class, with
				// both the type and the purchase type left editable and Demo preselected.
				if (doVehicleTemplate.Vehicle == null)
				{
					DOConfigGeneral doConfigGeneral = bfEnvironment.SelectConfigGeneral();
					DOLookupInternal doLookupInternal = bfEnvironment.SelectLookupInternal(LookupInternalCollection.PowerUnit, (int)doConfigGeneral.DefaultVehicleClass);

					// If no PowerUnit lookup matches the class, the vehicle type selection is left
					// as SetItems set it.
					if (doLookupInternal != null)
					{
						vehicleTypeComboBox.SelectedGuid = doLookupInternal.LookupInternalId;
					}

					vehicleTypeComboBox.Enabled = true;
					
					newRadioButton.Value = false;
					demoRadioButton.Value = true;
					newRadioButton.Enabled = true;
					demoRadioButton.Enabled = true;
				}
				else
				{
					// A template with a vehicle shows that vehicle's class and purchase type, and
					// the controls are disabled so they cannot be changed here.
					DOLookupInternal doLookupInternal = bfEnvironment.SelectLookupInternal(LookupInternalCollection.PowerUnit, (int)doVehicleTemplate.Vehicle.VehicleClass);
					
					if (doLookupInternal != null)
					{
						vehicleTypeComboBox.SelectedGuid = doLookupInternal.LookupInternalId;
					}
					
					vehicleTypeComboBox.Enabled = false;
					
					// Only a purchase type Member equal to VehiclePurchaseType.New selects New.
					// Every other value, including any type other than Demo, shows as Demo, so
					// exactly one radio button ends up set.
					newRadioButton.Value = (doVehicleTemplate.Vehicle.PurchaseType.Member == (int)VehiclePurchaseType.New);
					
					demoRadioButton.Value = !(doVehicleTemplate.Vehicle.PurchaseType.Member == (int)VehiclePurchaseType.New);
					
					newRadioButton.Enabled = false;
					
					demoRadioButton.Enabled = false;
				}

				// Dealership and default flag are restored in both branches, since Fill writes
				// both back.
				dealershipComboBox.SelectedGuid = doVehicleTemplate.DealershipId;
				defaultCheckBox.Value = doVehicleTemplate.IsDefault;
			}
		}

		/// <summary>
		/// Copies only the three editable values. The vehicle type and purchase type shown by Bind
		/// are never written to the template here.
		/// </summary>
		public override void Fill(DOBase doBase) 
		{
			DOVehicleTemplate doVehicleTemplate = doBase as DOVehicleTemplate;
			
			if (doVehicleTemplate!= null)
			{
				doVehicleTemplate.Name = nameTextBox.Value;
				doVehicleTemplate.DealershipId = dealershipComboBox.SelectedGuid;
				doVehicleTemplate.IsDefault = defaultCheckBox.Value;
			}
		}

		/// <summary>
		/// Reads the vehicle class from the selected lookup's Member and the purchase type from the
		/// radio buttons, where anything but New counts as Demo. The command is raised only when
		/// the class is not VehicleClass.None.
		/// </summary>
		private void OptionsEditButton_Click(object sender, EventArgs e)
		{
			VehicleClass vehicleClass = (VehicleClass)((DOLookupInternal)vehicleTypeComboBox.SelectedValue).Member;
			VehiclePurchaseType vehiclePurchaseType = (newRadioButton.Value ? VehiclePurchaseType.New : VehiclePurchaseType.Demo);
			
			if (vehicleClass != VehicleClass.None)
			{
				CommandEventArgs commandEventArgs = new CommandEventArgs(StringId.EquipmentPlanViewCommandEquipmentOptions);
				// Both values travel as enum names, so a handler must parse them back by name
				// rather than by number.
				commandEventArgs.CustomField1 = vehicleClass.ToString();
				commandEventArgs.CustomField2 = vehiclePurchaseType.ToString();
				OnCommandInvoked(this, commandEventArgs);
			}
		}
	}
}
