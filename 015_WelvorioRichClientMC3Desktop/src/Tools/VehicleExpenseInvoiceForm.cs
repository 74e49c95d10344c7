/*
 * Provides a fixed-size dialog for entering a vehicle expense invoice, with a header control and
 * an items control both working on one invoice data object from the vehicle business facade. Save
 * buttons first ask for confirmation, then call the base Save, and then either close the form or
 * start a fresh invoice. Commands raised by the header and items controls all go through one
 * handler, which opens vehicle or supplier dialogs or pushes the header's currency and rate into
 * the items.
 */
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.View.Tools;
using System;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.RichClient.MC3Desktop.Contact;
using Welvorio.RichClient.MC3Desktop.Vehicle;

namespace Welvorio.RichClient.MC3Desktop.Tools
{
	/// <summary>
	/// Form for entering Vehicle Recon Invoice
	/// </summary>
	public class VehicleExpenseInvoiceForm : AppFormBase
	{
		#region Fields
		private System.ComponentModel.IContainer components;
		private Panel panel;
		private AppButton btnCancel;
		private VehicleExpenseInvoiceHeader _header;
		private AppButton btnSaveAndClose;
		private VehicleExpenseInvoiceItems _items;
		private AppSplitButton btnAddNew;
		private ContextMenuStrip cmsAddNew;
		private ToolStripMenuItem tsmiAddMultipleVehicles;
		private AppButton btnReset;
		#endregion

		#region Constructors
		/// <summary>
		/// Creates a new instance of the <see cref="VehicleExpenseInvoiceForm"/> class
		/// </summary>
		public VehicleExpenseInvoiceForm()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Creates a new instance of the <see cref="VehicleExpenseInvoiceForm"/> class
		/// </summary>
		public VehicleExpenseInvoiceForm(ApplicationUserContext userContext)
			: base(userContext, null)
		{
			// The invoice and its baseline copy are set before the controls are built, so they
			// exist when the controls are prepared.
			this.CreateDataObject();
			this.InitializeComponent();
			this.InitializeComponentApp();
		}
		#endregion

		#region Methods
		/// <summary>
		/// Persist the data object
		/// </summary>
		/// <param name="originalDataObject"></param>
		/// <param name="currentDataObject"></param>
		protected override void Persist(DOBase originalDataObject, DOBase currentDataObject)
		{
			// The previous cursor is kept so the finally block can restore it whether the save
			// succeeds or throws.
			Cursor cursor = Cursor.Current;
			try
			{
				Cursor.Current = Cursors.WaitCursor;

				DOVehicleExpInvoice originalInvoice = (DOVehicleExpInvoice) this.OriginalDataObject;
				DOVehicleExpInvoice currentInvoice = (DOVehicleExpInvoice) this.CurrentDataObject;

				var expenseCurrencyId = _header.GetCurrencyId();
				var exchangeRate = _header.GetFXRate();
				// Each entered expense is aligned to the header's rate and currency before saving;
				// for example, ExpenseAmount 100 at rate 1.25 gives BaseAmount 80, and a rate of 0
				// or below gives 0 instead of dividing by zero.
				foreach (DOVehicleExp vehicleExp in currentInvoice.EnteredExpenses)
				{
					// Base amounts are recomputed only when the rate differs, so expenses already
					// at the header rate keep their stored base values.
					if (vehicleExp.ExchangeRate != exchangeRate)
					{
						vehicleExp.ExchangeRate = exchangeRate;
						vehicleExp.BaseAmount = vehicleExp.ExchangeRate > 0 ? vehicleExp.ExpenseAmount / vehicleExp.ExchangeRate : 0;
						vehicleExp.BaseTaxAmount = vehicleExp.ExchangeRate > 0 ? vehicleExp.ExpenseTaxAmount / vehicleExp.ExchangeRate : 0;
					}
					if (vehicleExp.ExpenseCurrencyId != expenseCurrencyId)
					{
						vehicleExp.ExpenseCurrencyId = expenseCurrencyId;
					}
				}

				// Both the untouched copy and the edited invoice are handed to the facade.
				this.GetBFVehicle(this.CurrentUserContext).SaveVehicleExpenseInvoice(originalInvoice, currentInvoice);

				this.ShowMessage(Resources.VehicleExpenseInvoice.VehicleExpenseInvoiceSaved, string.Format(Resources.VehicleExpense.VehicleExpenseSavedCount, currentInvoice.EnteredExpenses.Count), MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			catch
			{
				// On any failure, each entered expense is marked new again before the same
				// exception is rethrown, so the caller still sees the error.
				foreach (DOBase dataObject in ((DOVehicleExpInvoice)this.CurrentDataObject).EnteredExpenses) 
					((DOVehicleExp)dataObject).SetPersistenceStatusNew();
				throw;
			}
			finally
			{
				Cursor.Current = cursor;
			}
		}

		/// <summary>
		/// Prepare default form caption for the data object
		/// </summary>
		/// <param name="dataObject"></param>
		/// <returns></returns>
		protected override string GetFormCaption(DOBase dataObject)
		{
			return Resources.VehicleExpenseInvoice.VehicleExpenseInvoice;
		}

		/// <summary>
		/// After a Yes, the invoice and its copy are replaced with fresh ones and rebound,
		/// discarding all entries.
		/// </summary>
		private void btnReset_Click(object sender, EventArgs e)
		{
			if (ShowMessage(Resources.Application.Confirm, Resources.VehicleExpenseInvoice.ResetPrompt, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				CreateDataObject();
				Rebind(CurrentDataObject);
				_header.Focus();
			}
		}

		private void btnSaveAndClose_Click(object sender, EventArgs e)
		{
			// The prompt shows the EnteredExpenses count, and nothing is saved unless the user
			// answers Yes.
			if (ConfirmSaveNeeded())
			{
				Save();
				Close();
			}
		}

		/// <summary>
		/// Wired to the split button's main click: it saves, then starts an empty invoice without
		/// closing the form.
		/// </summary>
		private void btnAddMany_Click(object sender, EventArgs e)
		{
			if (ConfirmSaveNeeded())
			{
				Save();
				CreateDataObject();
				Rebind(CurrentDataObject);
				_header.Focus();
			}
		}

		/// <summary>
		/// Wired to the "add multiple" menu item: it saves and starts a new invoice, carrying over
		/// the supplier.
		/// </summary>
		private void btnAddSimilar_Click(object sender, EventArgs e)
		{
			if (ConfirmSaveNeeded())
			{
				Save();
				DOVehicleExpInvoice invoice = (DOVehicleExpInvoice) this.CurrentDataObject;

				// The supplier is read after saving but before the invoice is replaced, and is
				// Guid.Empty when there are no expenses.
				Guid supplierId = invoice.VehicleExpenses.Count > 0 ? ((DOVehicleExp)invoice.VehicleExpenses[0]).SupplierId : Guid.Empty;

				CreateDataObject();

				DOVehicleExpInvoice newInvoice = (DOVehicleExpInvoice)this.CurrentDataObject;

				// The supplier is copied only when the new invoice already has a first expense.
				if (newInvoice.VehicleExpenses.Count > 0) 
				((DOVehicleExp)newInvoice.VehicleExpenses[0]).SupplierId = supplierId;

				Rebind(CurrentDataObject);
				_header.Focus();
			}
		}

		private void _header_CommandInvoked(object sender, CommandEventArgs e)
		{
			HandleCommandInvoked(sender, e);
		}

		private void _items_CommandInvoked(object sender, CommandEventArgs e)
		{
			HandleCommandInvoked(sender, e);
		}

		private void CreateDataObject()
		{
			DOVehicleExpInvoice invoice = this.GetBFVehicle(this.CurrentUserContext).CreateVehicleExpenseInvoice();
			CurrentDataObject = invoice;
			OriginalDataObject = invoice.Copy();
		}

		/// <summary>
		/// Returns true only for a Yes answer.
		/// </summary>
		private bool ConfirmSaveNeeded()
		{
			DOVehicleExpInvoice invoice = (DOVehicleExpInvoice)this.CurrentDataObject;
			return ShowMessage(Resources.Application.Confirm, string.Format(Resources.VehicleExpenseInvoice.SaveInvoiceWithVehiclesPrompt, invoice.EnteredExpenses.Count), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
		}

		private void btnSave_Click(object sender, CommandEventArgs e)
		{
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				HandleCommandInvoked(sender, e);
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		private void HandleCommandInvoked(object sender, CommandEventArgs e)
		{
			// Commands are ignored when the current object is not an invoice.
			var invoice = this.CurrentDataObject as DOVehicleExpInvoice;
			if (invoice != null)
			{
				if (e.Command == Resources.Commands.CreateNewVehicle)
				{
					// The vehicle is looked up by the event's Id, shown modally, disposed, and the
					// handler returns early.
					var vehicle = this.GetBFVehicle(this.CurrentUserContext).SelectVehicle(e.Id, true);
					var vehicleForm = VehicleFormBase.CreateVehicleForm(this.CurrentUserContext, vehicle);
					vehicleForm.ShowDialog(this);
					vehicleForm.Dispose();
					return;
				}

				if (e.Command == Resources.Commands.CreateNewSupplier)
				{
					// A new supplier company is flagged before editing; on OK its id and object go
					// onto the first expense and the header is rebound, but nothing changes when
					// the invoice has no expenses.
					var company = this.GetBFCompany(this.CurrentUserContext).CreateCompany(ContactType.Supplier);
					company.SalesStatusReconditioning = true;
					company.IsChildContact = true;
					var supplierFrom = new CompanyForm(this.CurrentUserContext, company);

					var supplierResult = supplierFrom.ShowDialog(this);
					supplierFrom.Dispose();
					if (supplierResult == DialogResult.OK)
					{
						// Refresh supplier values on vehicle expenses
						if (invoice.VehicleExpenses.Count > 0)
						{
							DOVehicleExp expense = (DOVehicleExp) invoice.VehicleExpenses[0];
							expense.SupplierId = company.ContactId;
							expense.Supplier = company;
							_header.Bind(invoice);
						}
					}
				}
				else if (e.Command == Resources.Commands.UserSelectedCurrencyFromSupplier)
				{
					// The header's currency and rate are pushed into the item rows.
					_items.SetExpenseCurrencyAndFX(_header.GetCurrencyId(), _header.GetFXRate());
				}
			}
		}

		/// <summary>
		/// Clean up of containers, etc.
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// components owns the context menu created in InitializeComponent.
				if (this.components != null) this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Component Initialization
		/// <summary>
		/// The panel docks to the bottom, the header to the top and the items fill the rest; equal
		/// minimum and maximum sizes fix the form at 1071x661, and Cancel acts as the form's
		/// CancelButton.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.panel = new Panel();
			btnReset = new AppButton();
			btnCancel = new AppButton();
			btnAddNew = new AppSplitButton();
			cmsAddNew = new ContextMenuStrip(components);
			tsmiAddMultipleVehicles = new ToolStripMenuItem();
			btnSaveAndClose = new AppButton();
			this._header = new VehicleExpenseInvoiceHeader();
			this._items = new VehicleExpenseInvoiceItems();
			this.panel.SuspendLayout();
			cmsAddNew.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel
			// 
			this.panel.Controls.Add(btnReset);
			this.panel.Controls.Add(btnSaveAndClose);
			this.panel.Controls.Add(btnAddNew);
			this.panel.Controls.Add(this.btnCancel);
			this.panel.Dock = DockStyle.Bottom;
			this.panel.Location = new System.Drawing.Point(3, 584);
			this.panel.Name = GlobalConstants.ControlNames.AppPanel;
			this.panel.Size = new System.Drawing.Size(1049, 35);
			this.panel.TabIndex = 2;
			// 
			// btnReset
			// 
			btnReset.Caption = Resources.VehicleExpenseInvoice.Reset_options;
			btnReset.Location = new System.Drawing.Point(14, 3);
			btnReset.Name = "btnReset";
			btnReset.Size = new System.Drawing.Size(117, 28);
			btnReset.TabIndex = 0;
			btnReset.Click += new System.EventHandler(btnReset_Click);
			// 
			// btnSaveAndClose
			// 
			btnSaveAndClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			btnSaveAndClose.Caption = Resources.Application.Requisition_SaveAndClose;
			btnSaveAndClose.Location = new System.Drawing.Point(671, 3);
			btnSaveAndClose.Name = "btnSaveAndClose";
			btnSaveAndClose.Size = new System.Drawing.Size(117, 28);
			btnSaveAndClose.TabIndex = 1;
			btnSaveAndClose.Click += new System.EventHandler(btnSaveAndClose_Click);
			// 
			// btnAddNew
			// 
			btnAddNew.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			btnAddNew.ClickedImage = Resources.VehicleExpenseInvoice.save_darkgreen_down;
			btnAddNew.ContextMenuStrip = cmsAddNew;
			btnAddNew.DisabledImage = Resources.VehicleExpenseInvoice.save_grayed;
			btnAddNew.FocusedImage = Resources.VehicleExpenseInvoice.save_darkgreen_up;
			btnAddNew.HoverImage = Resources.VehicleExpenseInvoice.save_darkgreen_hover;
			btnAddNew.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			btnAddNew.ImageKey = "save_darkgreen_up.png";
			btnAddNew.Location = new System.Drawing.Point(794, 3);
			btnAddNew.Name = "btnAddNew";
			btnAddNew.NormalImage = Resources.VehicleExpenseInvoice.save_darkgreen_up;
			btnAddNew.Size = new System.Drawing.Size(117, 28);
			btnAddNew.TabIndex = 2;
			btnAddNew.Text = Resources.VehicleExpenseInvoice.Save_and_add_more_options;
			btnAddNew.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			btnAddNew.UseVisualStyleBackColor = true;
			btnAddNew.ButtonClick += new System.EventHandler(btnAddMany_Click);
			// 
			// cmsAddNew
			// 
			cmsAddNew.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            tsmiAddMultipleVehicles});
			cmsAddNew.Name = "mnuAdd";
			cmsAddNew.Size = new System.Drawing.Size(150, 26);
			// 
			// tsmiAddMultipleVehicles
			// 
			tsmiAddMultipleVehicles.Name = "myAddMultipleVehicles";
			tsmiAddMultipleVehicles.Size = new System.Drawing.Size(149, 22);
			tsmiAddMultipleVehicles.Text = Resources.VehicleExpenseInvoice.Add_multiple;
			tsmiAddMultipleVehicles.Click += new System.EventHandler(btnAddSimilar_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.btnCancel.Caption = Resources.Application.Cancel;
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(918, 3);
			this.btnCancel.Name = GlobalConstants.ControlNames.CancelButton;
			this.btnCancel.Size = new System.Drawing.Size(117, 28);
			this.btnCancel.TabIndex = 3;
			// 
			// _header
			// 
			this._header.Dock = DockStyle.Top;
			this._header.Location = new System.Drawing.Point(3, 3);
			this._header.Name = "_header";
			this._header.Size = new System.Drawing.Size(1049, 198);
			this._header.TabIndex = 0;
			this._header.CommandInvoked += new CommandInvokedEventHandler(this._header_CommandInvoked);
			// 
			// _items
			// 
			this._items.Dock = DockStyle.Fill;
			this._items.Location = new System.Drawing.Point(3, 201);
			this._items.Name = "_items";
			this._items.Size = new System.Drawing.Size(1049, 383);
			this._items.TabIndex = 1;
			this._items.CommandInvoked += new CommandInvokedEventHandler(this._items_CommandInvoked);
			// 
			// VehicleExpenseInvoiceForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(1055, 622);
			this.Controls.Add(this._items);
			this.Controls.Add(this._header);
			this.Controls.Add(this.panel);
			this.MaximumSize = new System.Drawing.Size(1071, 661);
			this.MinimumSize = new System.Drawing.Size(1071, 661);
			this.Name = "VehicleExpenseInvoiceForm";
			this.Padding = new System.Windows.Forms.Padding(3);
			this.Text = Resources.VehicleExpenseInvoice.VehicleExpenseInvoice;
			this.panel.ResumeLayout(false);
			cmsAddNew.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
