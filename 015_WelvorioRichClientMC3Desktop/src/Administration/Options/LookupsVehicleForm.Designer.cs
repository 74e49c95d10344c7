using System;
using System.Drawing;
using System.Windows.Forms;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Desktop.Administration.Options
{
	/// <summary>
	/// The vehicle lookup lists that Home's Manage Vehicle Assignments opens: a menu of the car,
	/// powersports and shared lists, and a group of buttons for each vehicle class, each opening
	/// the editor of one list. A handler whose list the program has no use of gets no button, nor
	/// does the Camperized group, whose lists are the motorhome's. Closing raises the change notification.
	/// </summary>
	public partial class LookupsVehicleForm
	{
		private System.ComponentModel.IContainer A = null;
		private MenuStrip menuLists;
		private FlowLayoutPanel panelGroups;
		private Panel panelButtons;
		private AppButton buttonClose;

		public LookupsVehicleForm()
		{
			InitializeComponent();
		}

		public LookupsVehicleForm(ApplicationUserContext userContext)
			: base(userContext, null)
		{
			InitializeComponent();
			InitializeComponentApp();
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			base.OnFormClosing(e);
			OnObjectChanged();
		}

		private ToolStripMenuItem AddMenu(string text, params ToolStripMenuItem[] items)
		{
			ToolStripMenuItem menu = new ToolStripMenuItem(text);
			menu.DropDownItems.AddRange(items);
			this.menuLists.Items.Add(menu);
			return menu;
		}

		private static ToolStripMenuItem MenuItem(string name, string text, EventHandler click)
		{
			return new ToolStripMenuItem(text, null, click) { Name = name };
		}

		private void AddGroup(string text, params object[] buttons)
		{
			FlowLayoutPanel group = new FlowLayoutPanel { Dock = DockStyle.Fill };
			for (int i = 0; i < buttons.Length; i += 3)
			{
				AppButton button = new AppButton { Name = (string)buttons[i], Caption = (string)buttons[i + 1], Size = new Size(130, 26) };
				button.Click += (EventHandler)buttons[i + 2];
				group.Controls.Add(button);
			}
			GroupBox box = new GroupBox { Text = text, Size = new Size(290, 24 + 32 * ((buttons.Length / 3 + 1) / 2)) };
			box.Controls.Add(group);
			this.panelGroups.Controls.Add(box);
		}

		private void InitializeComponent()
		{
			this.A = new System.ComponentModel.Container();
			this.menuLists = new MenuStrip();
			this.panelGroups = new FlowLayoutPanel();
			this.panelButtons = new Panel();
			this.buttonClose = new AppButton();
			this.SuspendLayout();
			this.AddMenu("&Powersports",
				MenuItem("MenuItemFuelType", "Fuel Type", this.MenuItemFuelType_Click),
				MenuItem("MenuItemTransmission", "Transmission", this.MenuItemTransmission_Click));
			this.AddMenu("&Car",
				MenuItem("MenuItemManufacturer", "Manufacturer", this.MenuItemManufacturer_Click),
				MenuItem("MenuItemModel", "Model", this.MenuItemModel_Click),
				MenuItem("MenuItemBodyStyle", "Body Style", this.MenuItemBodyStyle_Click),
				MenuItem("MenuItemExteriorCol", "Exterior Colour", this.MenuItemExteriorCol_Click),
				MenuItem("MenuItemInteriorCol", "Interior Colour", this.MenuItemInteriorCol_Click),
				MenuItem("MenuItemDriveType", "Drive Type", this.MenuItemDriveType_Click),
				MenuItem("MenuItemEngineType", "Engine Type", this.MenuItemEngineType_Click),
				MenuItem("MenuItemFuelType2", "Fuel Type", this.MenuItemFuelType_Click2),
				MenuItem("MenuItemTransmission2", "Transmission", this.MenuItemTransmission_Click2));
			this.AddMenu("&All Classes",
				MenuItem("MenuItemExportText", "Export Texts", this.MenuItemExportText_Click),
				MenuItem("MenuItemOfferText", "Offer Texts", this.MenuItemOfferText_Click),
				MenuItem("MenuItemFuelSaverText", "Fuel Saver Texts", this.MenuItemFuelSaverText_Click),
				MenuItem("MenuItemAdvertText", "Advert Texts", this.MenuItemAdvertText_Click),
				MenuItem("MenuItemSMSText", "SMS Texts", this.MenuItemSMSText_Click),
				MenuItem("MenuItemTitleBodyStyle", "Body Styles", this.MenuItemTitleBodyStyle_Click));
			this.panelGroups.AutoScroll = true;
			this.panelGroups.Dock = DockStyle.Fill;
			this.AddGroup("Car",
				"SteerWheels", "Interior Trim", (EventHandler)this.SteerWheels_Click,
				"btnCarSeatMaterial", "Seat Material", (EventHandler)this.btnCarSeatMaterial_Click,
				"btnCarEngineType", "Engine Type", (EventHandler)this.btnCarEngineType_Click,
				"btnCarFuelType", "Fuel Type", (EventHandler)this.btnCarFuelType_Click,
				"btnCarDriveSystem", "Drive System", (EventHandler)this.btnCarDriveSystem_Click,
				"btnCarDriveSystemWizard", "Drive System Wizard", (EventHandler)this.btnCarDriveSystemWizard_Click);
			this.AddGroup("Powersport",
				"btt_CarMANUFACTURER", "Manufacturer", (EventHandler)this.btt_CarMANUFACTURER_Click,
				"btt_CarMODEL", "Model", (EventHandler)this.btt_CarMODEL_Click,
				"btnCarBODYSTYLE", "Body Style", (EventHandler)this.btnCarBODYSTYLE_Click,
				"btnCarFramecolor", "Frame Colour", (EventHandler)this.btnCarFramecolor_Click,
				"btnCarFrameColor", "Interior Colour", (EventHandler)this.btnCarFrameColor_Click,
				"btnCarSU_WHEEL_COMP_IDCC", "Wheel Composition", (EventHandler)this.btnCarSU_WHEEL_COMP_IDCC_Click,
				"btnWheelCompositionPS", "Wheel Comp. Wizard", (EventHandler)this.btnWheelCompositionPS_Click,
				"btnTyreConditionPS", "Tyre Condition", (EventHandler)this.btnTyreConditionPS_Click,
				"btnInteriorTrimPS", "Interior Trim", (EventHandler)this.btnInteriorTrimPS_Click,
				"btnSeatMaterialPS", "Seat Material", (EventHandler)this.btnSeatMaterialPS_Click,
				"btnCarEngineTypePower", "Engine Type", (EventHandler)this.btnCarEngineTypePower_Click,
				"btnCarFUELTYPE", "Fuel Type", (EventHandler)this.btnCarFUELTYPE_Click,
				"btnCarTransmission", "Transmission", (EventHandler)this.btnCarTransmission_Click,
				"btnCarDriveSystemPower", "Drive System", (EventHandler)this.btnCarDriveSystemPower_Click);
			this.AddGroup("Trailer",
				"btt_TrailerMANUFACTURER", "Manufacturer", (EventHandler)this.btt_TrailerMANUFACTURER_Click,
				"btt_TrailerMODEL", "Model", (EventHandler)this.btt_TrailerMODEL_Click,
				"btnTrailerBODYSTYLE", "Body Style", (EventHandler)this.btnTrailerBODYSTYLE_Click,
				"btnTrailerFramecolor", "Frame Colour", (EventHandler)this.btnTrailerFramecolor_Click,
				"btnTrailerTyreConditionPS", "Tyre Condition", (EventHandler)this.btnTrailerTyreConditionPS_Click,
				"btnTrailerEngineType", "Engine Type", (EventHandler)this.btnTrailerEngineType_Click,
				"btnTrailerFUELTYPE", "Fuel Type", (EventHandler)this.btnTrailerFUELTYPE_Click,
				"btnTrailerTransmission", "Transmission", (EventHandler)this.btnTrailerTransmission_Click,
				"btnTrailerDriveSystem", "Drive System", (EventHandler)this.btnTrailerDriveSystem_Click);
			this.AddGroup("Motorhome",
				"btttMOTORHOME_MANUFACTURER", "Manufacturer", (EventHandler)this.btttMOTORHOME_MANUFACTURER_Click,
				"btnMOTORHOME_MODEL", "Model", (EventHandler)this.btnMOTORHOME_MODEL_Click,
				"btnMotorHomeBODYSTYLE", "Body Style", (EventHandler)this.btnMotorHomeBODYSTYLE_Click,
				"btnMotorHomeConstructionType", "Construction Type", (EventHandler)this.btnMotorHomeConstructionType_Click,
				"btnMotorHomeExteriorColor", "Exterior Colour", (EventHandler)this.btnMotorHomeExteriorColor_Click,
				"btnMotorHomeInteriorColor", "Interior Colour", (EventHandler)this.btnMotorHomeInteriorColor_Click,
				"btnMotorHomeEngineType", "Engine Type", (EventHandler)this.btnMotorHomeEngineType_Click,
				"btnMotorHomeFuelType", "Fuel Type", (EventHandler)this.btnMotorHomeFuelType_Click,
				"btnMotorHomeDriveSystem", "Drive System", (EventHandler)this.btnMotorHomeDriveSystem_Click);
			this.AddGroup("Boat",
				"bttnBOAT_MANUFACTURER", "Manufacturer", (EventHandler)this.bttnBOAT_MANUFACTURER_Click,
				"btnBOAT_MODEL", "Model", (EventHandler)this.btnBOAT_MODEL_Click,
				"btnBOATBODYSTYLE", "Body Style", (EventHandler)this.btnBOATBODYSTYLE_Click,
				"btnBoatFramecolor", "Exterior Colour", (EventHandler)this.btnBoatFramecolor_Click,
				"btnBoatInteriorColor", "Interior Colour", (EventHandler)this.btnBoatInteriorColor_Click,
				"btnBoatEngineType", "Engine Type", (EventHandler)this.btnBoatEngineType_Click);
			this.buttonClose.Caption = "&Close";
			this.buttonClose.DialogResult = DialogResult.Cancel;
			this.buttonClose.Dock = DockStyle.Right;
			this.buttonClose.Size = new Size(104, 28);
			this.panelButtons.Controls.Add(this.buttonClose);
			this.panelButtons.Dock = DockStyle.Bottom;
			this.panelButtons.Padding = new Padding(3);
			this.panelButtons.Size = new Size(615, 35);
			this.CancelButton = this.buttonClose;
			this.ClientSize = new Size(621, 680);
			this.Controls.Add(this.panelGroups);
			this.Controls.Add(this.panelButtons);
			this.Controls.Add(this.menuLists);
			this.MainMenuStrip = this.menuLists;
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LookupsVehicleForm";
			this.Text = "Vehicle Options";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
