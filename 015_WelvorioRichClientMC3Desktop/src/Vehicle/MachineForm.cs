/*
 * Shows one vehicle record in a tabbed window and tailors the tabs to the signed-in user's rights,
 * the configured custom fields and the licensed edition. The designer-built views are handed to
 * the base form through its view properties. InitializeForm then receives the vehicle, and the
 * rights checks remove or lock pages. Commands raised by any view, or by the form itself, pass
 * through one handler that shows a wait cursor and forwards them to the base only while the
 * current object is a DOVehicle. Switching tabs calls Fill, then loads attachments or binds the
 * summary for the page just selected.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.View.Vehicle;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Desktop.Vehicle
{
	/// <summary>
	/// Supplies the machine-specific and shared vehicle views for the base form to drive, and
	/// decides which of their pages the user may see or edit.
	/// </summary>
	public class MachineForm : VehicleFormBase
	{
		// The print buttons that the rights checks disable by name; the designer part that placed
		// them on the tool strip is not in the source, so no strip holds them.
		private readonly ToolStripButton tlbtnPrint = new ToolStripButton { Name = "tlbtnPrint" };
		private readonly ToolStripButton tlbtnPrintFiles = new ToolStripButton { Name = "tlbtnPrintFiles" };

		/// <summary>
		/// Disposed in Dispose when set; InitializeComponent creates every control directly rather
		/// than through this container.
		/// </summary>
		private IContainer components;
		private Panel pnlContent;
		private MachineBasics _viewMachineBasics;
		private TabControl tabControlMain;
		private TabPage _tpBasics;
		private TabPage _tpPurchase;
		private TabPage _tpExpenses;
		private TabPage _tpExterior;
		private TabPage _tpInterior;
		private TabPage _tpMechanical;
		private TabPage _tpSurety;
		private MachineExterior _viewMachineExterior;
		private MachineInterior _viewMachineInterior;
		private MachineMechanical _viewMachineMechanical;
		/// <summary>
		/// Admin view, placed on _tpSurety whose caption reads Admin; both are gated by the
		/// Vehicles_Inventory_Admin rights.
		/// </summary>
		private PassengerVehicleAdmin _viewMachineSurety;
		private TabPage _tpExport;
		private PassengerVehicleExport _viewMachineExport;
		private TabPage _tpSummary;
		/// <summary>
		/// Holds the attachment list filling the page above the image strip docked at its bottom;
		/// its content is loaded when the page is selected.
		/// </summary>
		private TabPage _tpAttachments;
		private PassengerVehicleExpenses _viewMachineExpenses;
		private PassengerVehiclePurchase _viewMachinePurchase;
		private AppAttachmentList _viewAttachments;
		private PassengerVehicleSummary _viewPassengerVehicleSummary;
		private PassengerVehicleExpensesSummary _viewPassengerVehicleExpensesSummary;
		/// <summary>
		/// Docked to the right of the Expenses page, holding the expense summary above the
		/// summary-mode bar docked at its bottom.
		/// </summary>
		private Panel pnlSummary;
		private TabPage _tpCustom;
		private MC3Controls.View.Sale.PassengerVehicleSummaryMode _objSummaryMode;
		private PassengerVehicleImages _viewImages;
		private MC3Controls.View.CustomField.CustomFieldGroup _viewCustomFieldGroup;

		/// <summary>
		/// Same build sequence as the vehicle constructor, but without InitializeComponentApp or
		/// the opening-tab choice.
		/// </summary>
		public MachineForm()
		{
			InitializeComponent();
			InitializeViews();
		}

		public MachineForm(ApplicationUserContext userContext, DOVehicle vehicle)
			: base(userContext, vehicle)
		{
			// InitializeComponent must run before InitializeViews, because the views and pages it
			// creates are what InitializeViews hands to the base and removes or locks.
			InitializeComponent();
			InitializeViews();

			InitializeComponentApp();

			// Index 1 is the second page left after InitializeViews. Templates skip the rights
			// checks, so with Summary at 0 this is Basics. For a new record without the Basics
			// view right, Basics is gone and index 1 lands on Purchase if that page survived.
			if (vehicle.RecordType == VehicleRecordType.Template)
			{
				tabControlMain.SelectedIndex = 1;
				// SaveButton is checked as a Control before hiding; if it is not one, the template
				// opens with it unchanged.
				var c = SaveButton as Control;
				if (c != null)
				{
					c.Visible = false;
				}
			}
			else if (vehicle.PersistenceStatus == ObjectPersistenceStatus.New)
			{
				tabControlMain.SelectedIndex = 1;
			}
		}

		/// <summary>
		/// Copies each designer view into the base's matching property, then configures the form
		/// for the current vehicle; page removals here decide which page the constructor's
		/// SelectedIndex picks.
		/// </summary>
		private void InitializeViews()
		{
			ViewBasicDetails = _viewMachineBasics;
			ViewExterior = _viewMachineExterior;
			ViewInterior = _viewMachineInterior;
			ViewMechanical = _viewMachineMechanical;
			ViewAdmin = _viewMachineSurety;
			ViewExport = _viewMachineExport;
			ViewExpenses = _viewMachineExpenses;
			ViewPurchase = _viewMachinePurchase;
			ViewAttachments = _viewAttachments;
			ViewImages = _viewImages;
			ViewSummary = _viewPassengerVehicleSummary;
			ViewExpenseSummary = _viewPassengerVehicleExpensesSummary;
			ViewCustom = _viewCustomFieldGroup;
			ViewSummaryMode = _objSummaryMode;

			// Direct cast: a non-null CurrentDataObject of another type throws
			// InvalidCastException here instead of being skipped as in the handlers.
			var vehicle = (DOVehicle)CurrentDataObject;

			InitializeForm(vehicle);

			// Template records skip every rights check, keeping all pages and edit access; only
			// the custom-field and edition checks below apply to them.
			if (vehicle.RecordType != VehicleRecordType.Template)
			{
				if (!HasSecurityRight(SecurityRight.Vehicles_Detail_Print))
				{
					SetMenuItemEnabled(mainTool.Items, tlbtnPrint.Name, false);
				}
				if (!HasSecurityRight(SecurityRight.Vehicles_Files_Print))
				{
					SetMenuItemEnabled(mainTool.Items, tlbtnPrintFiles.Name, false);
				}

				// Each section follows one rule: lacking the View right removes the page; having
				// View without Edit leaves the page visible but locked, either by disabling the
				// page or by calling the view's SetDisabled.
				if (!HasSecurityRight(SecurityRight.Vehicles_Inventory_Basics_View))
				{
					tabControlMain.TabPages.Remove(_tpBasics);
				}
				else
				{
					if (!HasSecurityRight(SecurityRight.Vehicles_Inventory_Basics_Edit))
					{
						_tpBasics.Enabled = false;
					}
				}

				if (!HasSecurityRight(SecurityRight.Vehicles_Inventory_Purchase_View))
				{
					tabControlMain.TabPages.Remove(_tpPurchase);
				}
				else
				{
					if (!HasSecurityRight(SecurityRight.Vehicles_Inventory_Purchase_Edit))
					{
						_tpPurchase.Enabled = false;
					}
				}

				// Expenses also needs the record's CompanyId to be within the user's dealership
				// scope; a user holding both expense rights still loses this page for a vehicle of
				// a company outside that scope.
				if (!HasSecurityRight(SecurityRight.Vehicles_Inventory_Expenses_View) || !SecurityScopeHasDealership(vehicle.CompanyId))
				{
					tabControlMain.TabPages.Remove(_tpExpenses);
				}
				else
				{
					if (!HasSecurityRight(SecurityRight.Vehicles_Inventory_Expenses_Edit))
					{
						_tpExpenses.Enabled = false;
					}
				}

				if (!HasSecurityRight(SecurityRight.Vehicles_Inventory_Exterior_View))
				{
					tabControlMain.TabPages.Remove(_tpExterior);
				}
				else
				{
					if (!HasSecurityRight(SecurityRight.Vehicles_Inventory_Exterior_Edit))
					{
						_viewMachineExterior.SetDisabled();
					}
				}

				if (!HasSecurityRight(SecurityRight.Vehicles_Inventory_Interior_View))
				{
					tabControlMain.TabPages.Remove(_tpInterior);
				}
				else
				{
					if (!HasSecurityRight(SecurityRight.Vehicles_Inventory_Interior_Edit))
					{
						_viewMachineInterior.SetDisabled();
					}
				}

				if (!HasSecurityRight(SecurityRight.Vehicles_Inventory_Mechanical_View))
				{
					tabControlMain.TabPages.Remove(_tpMechanical);
				}
				else
				{
					if (!HasSecurityRight(SecurityRight.Vehicles_Inventory_Mechanical_Edit))
					{
						_viewMachineMechanical.SetDisabled();
					}
				}

				if (!HasSecurityRight(SecurityRight.Vehicles_Inventory_Export_View))
				{
					tabControlMain.TabPages.Remove(_tpExport);
				}
				else
				{
					if (!HasSecurityRight(SecurityRight.Vehicles_Inventory_Export_Edit))
					{
						_tpExport.Enabled = false;
					}
				}

				if (!HasSecurityRight(SecurityRight.Vehicles_Inventory_Attachments_View))
				{
					tabControlMain.TabPages.Remove(_tpAttachments);
				}
				else
				{
					if (!HasSecurityRight(SecurityRight.Vehicles_Inventory_Attachments_Edit))
					{
						// The image strip and the attachment list share this page, so both are
						// locked together.
						_viewImages.Enabled = false;
						_viewAttachments.SetDisabled();
					}
				}

				if (!HasSecurityRight(SecurityRight.Vehicles_Inventory_Admin_View))
				{
					tabControlMain.TabPages.Remove(_tpSurety);
				}
				else
				{
					if (!HasSecurityRight(SecurityRight.Vehicles_Inventory_Admin_Edit))
					{
						_tpSurety.Enabled = false;
					}
				}

				// The Custom page is gated by the Vehicles_Summary rights rather than a pair of
				// its own; the Summary page itself is never removed here.
				if (!HasSecurityRight(SecurityRight.Vehicles_Summary))
				{
					tabControlMain.TabPages.Remove(_tpCustom);
				}
				else
				{

					if (!HasSecurityRight(SecurityRight.Vehicles_Summary_Edit))
					{
						_tpCustom.Enabled = false;
					}
				}
			}

			// Runs for templates too: with no active custom fields the Custom page is dropped even
			// if the rights checks kept it, so Remove may be given a page already removed above.
			if (GetBFEnvironment(CurrentUserContext).SelectConfigContainer().CustomFields.GetActiveItems().Count == 0)
			{
				tabControlMain.TabPages.Remove(_tpCustom);
			}

			// The Express edition drops Expenses regardless of rights or record type.
			if (CachedLicense.ElbelioEdition == ElbelioEdition.Express)
			{
				tabControlMain.TabPages.Remove(_tpExpenses);
			}
		}

		#region handlers

		private void OnCommandInvoked(object sender, CommandEventArgs e)
		{
			// Form-level commands take the same path as view commands.
			HandleCommandsInvoked(sender, e);
		}

		private void Basics_CommandInvoked(object sender, CommandEventArgs e)
		{
			// Each view's CommandInvoked handler forwards unchanged; they differ only in which
			// designer event they are attached to.
			HandleCommandsInvoked(sender, e);
		}

		private void Export_CommandInvoked(object sender, CommandEventArgs e)
		{
			HandleCommandsInvoked(sender, e);
		}

		private void operationMechanical_CommandInvoked(object sender, CommandEventArgs e)
		{
			HandleCommandsInvoked(sender, e);
		}

		private void Admin_CommandInvoked(object sender, CommandEventArgs e)
		{
			HandleCommandsInvoked(sender, e);
		}

		private void Interior_CommandInvoked(object sender, CommandEventArgs e)
		{
			HandleCommandsInvoked(sender, e);
		}

		private void Exterior_CommandInvoked(object sender, CommandEventArgs e)
		{
			HandleCommandsInvoked(sender, e);
		}

		private void ViewPurchase_CommandInvoked(object sender, CommandEventArgs e)
		{
			HandleCommandsInvoked(sender, e);
		}

		private void ViewPassengerVehicleExpenses_CommandInvoked(object sender, CommandEventArgs e)
		{
			HandleCommandsInvoked(sender, e);
		}

		private void Summary_CommandInvoked(object sender, CommandEventArgs e)
		{
			HandleCommandsInvoked(sender, e);
		}

		private void SummaryMode_CommandInvoked(object sender, CommandEventArgs e)
		{
			HandleCommandsInvoked(sender, e);
		}

		private void Attachments_OnAttachmentCommandInvoked(object sender, AttachmentEventArgs e)
		{
			// Attachment commands use their own event args and bypass the wait cursor and the
			// DOVehicle check of HandleCommandsInvoked.
			InvokeAttachmentCommand(sender, e);
		}

		private async void OnTabChanged(object sender, TabControlEventArgs e)
		{
			if (!(CurrentDataObject is DOVehicle vehicle))
				return;

			// Fill runs on every switch before the page-specific work, so the summary is bound
			// after it; the attachments load is awaited, letting the UI thread handle messages
			// meanwhile.
			Fill(CurrentDataObject);

			if(tabControlMain.SelectedTab == _tpAttachments)
				await InitializeViewAttachments(vehicle);
			else if (tabControlMain.SelectedTab == _tpSummary)
				_viewPassengerVehicleSummary.Bind(CurrentDataObject);
		}

		#endregion

		private void HandleCommandsInvoked(object sender, CommandEventArgs e)
		{
			// The finally restores the default cursor even when the command throws, so a failed
			// command does not leave the wait cursor showing.
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				InvokeCommand(sender, e);
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Inspect each CommandInvoked event and do something
		/// </summary>
		private void InvokeCommand(object sender, CommandEventArgs e)
		{
			// Commands for any other object type are dropped silently.
			if (CurrentDataObject is DOVehicle)
			{
				InvokeCommandBase(sender, e);
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// components is disposed only on explicit disposal; base.Dispose runs in both cases.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			pnlContent = new Panel();
			tabControlMain = new TabControl();
			_tpSummary = new TabPage();
			_viewPassengerVehicleSummary = new PassengerVehicleSummary();
			_tpBasics = new TabPage();
			_viewMachineBasics = new MachineBasics();
			_tpPurchase = new TabPage();
			_viewMachinePurchase = new PassengerVehiclePurchase();
			_tpExpenses = new TabPage();
			_viewMachineExpenses = new PassengerVehicleExpenses();
			pnlSummary = new Panel();
			_viewPassengerVehicleExpensesSummary = new PassengerVehicleExpensesSummary();
			_objSummaryMode = new MC3Controls.View.Sale.PassengerVehicleSummaryMode();
			_tpExterior = new TabPage();
			_viewMachineExterior = new MachineExterior();
			_tpInterior = new TabPage();
			_viewMachineInterior = new MachineInterior();
			_tpMechanical = new TabPage();
			_viewMachineMechanical = new MachineMechanical();
			_tpExport = new TabPage();
			_viewMachineExport = new PassengerVehicleExport();
			_tpAttachments = new TabPage();
			_viewAttachments = new AppAttachmentList();
			_viewImages = new PassengerVehicleImages();
			_tpSurety = new TabPage();
			_viewMachineSurety = new PassengerVehicleAdmin();
			_tpCustom = new TabPage();
			_viewCustomFieldGroup = new MC3Controls.View.CustomField.CustomFieldGroup();
			pnlContent.SuspendLayout();
			tabControlMain.SuspendLayout();
			_tpSummary.SuspendLayout();
			_tpBasics.SuspendLayout();
			_tpPurchase.SuspendLayout();
			_tpExpenses.SuspendLayout();
			pnlSummary.SuspendLayout();
			_tpExterior.SuspendLayout();
			_tpInterior.SuspendLayout();
			_tpMechanical.SuspendLayout();
			_tpExport.SuspendLayout();
			_tpAttachments.SuspendLayout();
			_tpSurety.SuspendLayout();
			_tpCustom.SuspendLayout();
			SuspendLayout();
			// 
			// pnlBottom
			// 
			pnlBottom.Location = new Point(0, 684);
			pnlBottom.Size = new Size(1078, 33);
			// 
			// pnlContent
			// 
			pnlContent.Controls.Add(tabControlMain);
			pnlContent.Dock = DockStyle.Fill;
			pnlContent.Location = new Point(0, 49);
			pnlContent.Name = "pnlContent";
			pnlContent.Padding = new Padding(3);
			pnlContent.Size = new Size(1078, 635);
			pnlContent.TabIndex = 2;
			// 
			// tabControlMain
			// 
			tabControlMain.Controls.Add(_tpSummary);
			tabControlMain.Controls.Add(_tpBasics);
			tabControlMain.Controls.Add(_tpPurchase);
			tabControlMain.Controls.Add(_tpExpenses);
			tabControlMain.Controls.Add(_tpExterior);
			tabControlMain.Controls.Add(_tpInterior);
			tabControlMain.Controls.Add(_tpMechanical);
			tabControlMain.Controls.Add(_tpExport);
			tabControlMain.Controls.Add(_tpAttachments);
			tabControlMain.Controls.Add(_tpSurety);
			tabControlMain.Controls.Add(_tpCustom);
			tabControlMain.Dock = DockStyle.Fill;
			tabControlMain.Location = new Point(3, 3);
			tabControlMain.Name = "tabControlMain";
			tabControlMain.SelectedIndex = 0;
			tabControlMain.Size = new Size(1072, 629);
			tabControlMain.TabIndex = 0;
			tabControlMain.Selected += OnTabChanged;
			// 
			// _tpSummary
			// 
			_tpSummary.Controls.Add(_viewPassengerVehicleSummary);
			_tpSummary.Location = new Point(4, 24);
			_tpSummary.Name = "_tpSummary";
			_tpSummary.Padding = new Padding(3);
			_tpSummary.Size = new Size(1064, 601);
			_tpSummary.TabIndex = 8;
			_tpSummary.Text = "Summary";
			_tpSummary.UseVisualStyleBackColor = true;
			// 
			// _viewPassengerVehicleSummary
			// 
			_viewPassengerVehicleSummary.Dock = DockStyle.Fill;
			_viewPassengerVehicleSummary.Location = new Point(3, 3);
			_viewPassengerVehicleSummary.Name = "_viewPassengerVehicleSummary";
			_viewPassengerVehicleSummary.Size = new Size(1058, 595);
			_viewPassengerVehicleSummary.TabIndex = 1;
			_viewPassengerVehicleSummary.CommandInvoked += Summary_CommandInvoked;
			// 
			// _tpBasics
			// 
			_tpBasics.Controls.Add(_viewMachineBasics);
			_tpBasics.Location = new Point(4, 24);
			_tpBasics.Name = "_tpBasics";
			_tpBasics.Padding = new Padding(3);
			_tpBasics.Size = new Size(1064, 601);
			_tpBasics.TabIndex = 0;
			_tpBasics.Text = "Basics";
			_tpBasics.UseVisualStyleBackColor = true;
			// 
			// _viewMachineBasics
			// 
			_viewMachineBasics.Dock = DockStyle.Fill;
			_viewMachineBasics.Location = new Point(3, 3);
			_viewMachineBasics.Name = "_viewMachineBasics";
			_viewMachineBasics.Size = new Size(1058, 595);
			_viewMachineBasics.TabIndex = 0;
			_viewMachineBasics.CommandInvoked += Basics_CommandInvoked;
			// 
			// _tpPurchase
			// 
			_tpPurchase.Controls.Add(_viewMachinePurchase);
			_tpPurchase.Location = new Point(4, 24);
			_tpPurchase.Name = "_tpPurchase";
			_tpPurchase.Padding = new Padding(3);
			_tpPurchase.Size = new Size(1064, 601);
			_tpPurchase.TabIndex = 1;
			_tpPurchase.Text = "Purchase";
			_tpPurchase.UseVisualStyleBackColor = true;
			// 
			// _viewMachinePurchase
			// 
			_viewMachinePurchase.Dock = DockStyle.Fill;
			_viewMachinePurchase.Location = new Point(3, 3);
			_viewMachinePurchase.Name = "_viewMachinePurchase";
			_viewMachinePurchase.Size = new Size(1058, 595);
			_viewMachinePurchase.TabIndex = 1;
			_viewMachinePurchase.CommandInvoked += ViewPurchase_CommandInvoked;
			// 
			// _tpExpenses
			// 
			_tpExpenses.Controls.Add(_viewMachineExpenses);
			_tpExpenses.Controls.Add(pnlSummary);
			_tpExpenses.Location = new Point(4, 24);
			_tpExpenses.Name = "_tpExpenses";
			_tpExpenses.Padding = new Padding(3);
			_tpExpenses.Size = new Size(1064, 601);
			_tpExpenses.TabIndex = 2;
			_tpExpenses.Text = "Expenses";
			_tpExpenses.UseVisualStyleBackColor = true;
			// 
			// _viewMachineExpenses
			// 
			_viewMachineExpenses.Dock = DockStyle.Fill;
			_viewMachineExpenses.Location = new Point(3, 3);
			_viewMachineExpenses.Name = "_viewMachineExpenses";
			_viewMachineExpenses.Size = new Size(757, 595);
			_viewMachineExpenses.TabIndex = 3;
			_viewMachineExpenses.CommandInvoked += ViewPassengerVehicleExpenses_CommandInvoked;
			// 
			// pnlSummary
			// 
			pnlSummary.Controls.Add(_viewPassengerVehicleExpensesSummary);
			pnlSummary.Controls.Add(_objSummaryMode);
			pnlSummary.Dock = DockStyle.Right;
			pnlSummary.Location = new Point(760, 3);
			pnlSummary.Name = "pnlSummary";
			pnlSummary.Padding = new Padding(14, 12, 14, 12);
			pnlSummary.Size = new Size(301, 595);
			pnlSummary.TabIndex = 5;
			// 
			// _viewPassengerVehicleExpensesSummary
			// 
			_viewPassengerVehicleExpensesSummary.Dock = DockStyle.Fill;
			_viewPassengerVehicleExpensesSummary.Location = new Point(14, 12);
			_viewPassengerVehicleExpensesSummary.Name = "_viewPassengerVehicleExpensesSummary";
			_viewPassengerVehicleExpensesSummary.SelectedTaxStatusEnum = TaxStatusEnum.None;
			_viewPassengerVehicleExpensesSummary.Size = new Size(273, 535);
			_viewPassengerVehicleExpensesSummary.TabIndex = 4;
			_viewPassengerVehicleExpensesSummary.TabStop = false;
			// 
			// _objSummaryMode
			// 
			_objSummaryMode.Dock = DockStyle.Bottom;
			_objSummaryMode.Location = new Point(14, 547);
			_objSummaryMode.Name = "_objSummaryMode";
			_objSummaryMode.Size = new Size(273, 36);
			_objSummaryMode.TabIndex = 5;
			_objSummaryMode.TabStop = false;
			_objSummaryMode.CommandInvoked += SummaryMode_CommandInvoked;
			// 
			// _tpExterior
			// 
			_tpExterior.Controls.Add(_viewMachineExterior);
			_tpExterior.Location = new Point(4, 24);
			_tpExterior.Name = "_tpExterior";
			_tpExterior.Padding = new Padding(3);
			_tpExterior.Size = new Size(1064, 601);
			_tpExterior.TabIndex = 3;
			_tpExterior.Text = "Exterior";
			_tpExterior.UseVisualStyleBackColor = true;
			// 
			// _viewMachineExterior
			// 
			_viewMachineExterior.Dock = DockStyle.Fill;
			_viewMachineExterior.Location = new Point(3, 3);
			_viewMachineExterior.Name = "_viewMachineExterior";
			_viewMachineExterior.Size = new Size(1058, 595);
			_viewMachineExterior.TabIndex = 1;
			_viewMachineExterior.CommandInvoked += Exterior_CommandInvoked;
			// 
			// _tpInterior
			// 
			_tpInterior.Controls.Add(_viewMachineInterior);
			_tpInterior.Location = new Point(4, 24);
			_tpInterior.Name = "_tpInterior";
			_tpInterior.Padding = new Padding(3);
			_tpInterior.Size = new Size(1064, 601);
			_tpInterior.TabIndex = 4;
			_tpInterior.Text = "Interior";
			_tpInterior.UseVisualStyleBackColor = true;
			// 
			// _viewMachineInterior
			// 
			_viewMachineInterior.Dock = DockStyle.Fill;
			_viewMachineInterior.Location = new Point(3, 3);
			_viewMachineInterior.Name = "_viewMachineInterior";
			_viewMachineInterior.Size = new Size(1058, 595);
			_viewMachineInterior.TabIndex = 2;
			_viewMachineInterior.CommandInvoked += Interior_CommandInvoked;
			// 
			// _tpMechanical
			// 
			_tpMechanical.Controls.Add(_viewMachineMechanical);
			_tpMechanical.Location = new Point(4, 24);
			_tpMechanical.Name = "_tpMechanical";
			_tpMechanical.Padding = new Padding(3);
			_tpMechanical.Size = new Size(1064, 601);
			_tpMechanical.TabIndex = 5;
			_tpMechanical.Text = "Mechanical";
			_tpMechanical.UseVisualStyleBackColor = true;
			// 
			// _viewMachineMechanical
			// 
			_viewMachineMechanical.Dock = DockStyle.Fill;
			_viewMachineMechanical.Location = new Point(3, 3);
			_viewMachineMechanical.Name = "_viewMachineMechanical";
			_viewMachineMechanical.Size = new Size(1058, 595);
			_viewMachineMechanical.TabIndex = 3;
			_viewMachineMechanical.CommandInvoked += operationMechanical_CommandInvoked;
			// 
			// _tpExport
			// 
			_tpExport.Controls.Add(_viewMachineExport);
			_tpExport.Location = new Point(4, 24);
			_tpExport.Name = "_tpExport";
			_tpExport.Size = new Size(1064, 601);
			_tpExport.TabIndex = 7;
			_tpExport.Text = "Export";
			_tpExport.UseVisualStyleBackColor = true;
			// 
			// _viewMachineExport
			// 
			_viewMachineExport.Dock = DockStyle.Fill;
			_viewMachineExport.Location = new Point(0, 0);
			_viewMachineExport.Name = "_viewMachineExport";
			_viewMachineExport.Padding = new Padding(3);
			_viewMachineExport.Size = new Size(1064, 601);
			_viewMachineExport.TabIndex = 4;
			_viewMachineExport.CommandInvoked += Export_CommandInvoked;
			// 
			// _tpAttachments
			// 
			_tpAttachments.Controls.Add(_viewAttachments);
			_tpAttachments.Controls.Add(_viewImages);
			_tpAttachments.Location = new Point(4, 24);
			_tpAttachments.Name = "_tpAttachments";
			_tpAttachments.Padding = new Padding(3);
			_tpAttachments.Size = new Size(1064, 601);
			_tpAttachments.TabIndex = 9;
			_tpAttachments.Text = "Attachments";
			_tpAttachments.UseVisualStyleBackColor = true;
			// 
			// _viewAttachments
			// 
			_viewAttachments.Dock = DockStyle.Fill;
			_viewAttachments.Location = new Point(3, 3);
			_viewAttachments.Name = "_viewAttachments";
			_viewAttachments.Size = new Size(1058, 466);
			_viewAttachments.TabIndex = 0;
			_viewAttachments.Vehicle = null;
			_viewAttachments.AttachmentCommandInvoked += Attachments_OnAttachmentCommandInvoked;
			// 
			// _viewImages
			// 
			_viewImages.Dock = DockStyle.Bottom;
			_viewImages.Location = new Point(3, 469);
			_viewImages.Name = "_viewImages";
			_viewImages.Size = new Size(1058, 220);
			_viewImages.TabIndex = 1;
			// 
			// _tpSurety
			// 
			_tpSurety.Controls.Add(_viewMachineSurety);
			_tpSurety.Location = new Point(4, 24);
			_tpSurety.Name = "_tpSurety";
			_tpSurety.Padding = new Padding(3);
			_tpSurety.Size = new Size(1064, 601);
			_tpSurety.TabIndex = 6;
			_tpSurety.Text = "Admin";
			_tpSurety.UseVisualStyleBackColor = true;
			// 
			// _viewMachineSurety
			// 
			_viewMachineSurety.Dock = DockStyle.Fill;
			_viewMachineSurety.Location = new Point(3, 3);
			_viewMachineSurety.Name = "_viewMachineSurety";
			_viewMachineSurety.Size = new Size(1058, 595);
			_viewMachineSurety.TabIndex = 3;
			_viewMachineSurety.CommandInvoked += Admin_CommandInvoked;
			// 
			// _tpCustom
			// 
			_tpCustom.Controls.Add(_viewCustomFieldGroup);
			_tpCustom.Location = new Point(4, 24);
			_tpCustom.Name = "_tpCustom";
			_tpCustom.Padding = new Padding(3);
			_tpCustom.Size = new Size(1064, 601);
			_tpCustom.TabIndex = 10;
			_tpCustom.Text = "Custom";
			_tpCustom.UseVisualStyleBackColor = true;
			// 
			// _viewCustomFieldGroup
			// 
			_viewCustomFieldGroup.Dock = DockStyle.Fill;
			_viewCustomFieldGroup.Location = new Point(3, 3);
			_viewCustomFieldGroup.Name = "_viewCustomFieldGroup";
			_viewCustomFieldGroup.Size = new Size(1058, 595);
			_viewCustomFieldGroup.TabIndex = 7;
			// 
			// MachineForm
			// 
			AutoScaleDimensions = new SizeF(7F, 15F);
			ClientSize = new Size(1078, 739);
			Controls.Add(pnlContent);
			MinimumSize = new Size(1094, 800);
			Name = "MachineForm";
			Text = "COCKPIT";
			CommandInvoked += OnCommandInvoked;
			Controls.SetChildIndex(pnlBottom, 0);
			Controls.SetChildIndex(pnlContent, 0);
			pnlContent.ResumeLayout(false);
			tabControlMain.ResumeLayout(false);
			_tpSummary.ResumeLayout(false);
			_tpBasics.ResumeLayout(false);
			_tpPurchase.ResumeLayout(false);
			_tpExpenses.ResumeLayout(false);
			pnlSummary.ResumeLayout(false);
			_tpExterior.ResumeLayout(false);
			_tpInterior.ResumeLayout(false);
			_tpMechanical.ResumeLayout(false);
			_tpExport.ResumeLayout(false);
			_tpAttachments.ResumeLayout(false);
			_tpSurety.ResumeLayout(false);
			_tpCustom.ResumeLayout(false);
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion
	}
}
