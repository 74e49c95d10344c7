/*
 * Lets the user enter a batch of vehicle expenses as one invoice and save it through the vehicle
 * business facade. CreateVehicleExpense asks the facade for a fresh invoice, makes it the current
 * data object and keeps a copy as the original, and Persist later hands both to
 * SaveVehicleExpenseInvoice. The footer buttons chain these steps: confirm with the
 * entered-expense count, save, then either close or start a new invoice and rebind the grid.
 * Commands raised by the item grid go to ProcessCommand, which opens a vehicle form, or creates a
 * dealer company and attaches it as the supplier of one expense.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.Common;
using Welvorio.Utilities.BusinessUtilities;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Utilities.BusinessUtilities.Session;
using GarveRo.Core.DataObjects;
using GarveRo.Core.Common;
using Welvorio.RichClient.MC3Desktop.Vehicle;
using Welvorio.RichClient.MC3Controls.Dialog;
using Welvorio.RichClient.MC3Controls.View.Tools;
using Welvorio.RichClient.MC3Controls.View.Base;

namespace Welvorio.RichClient.MC3Desktop.Tools
{
	/// <summary>
	/// Welvorio.RichClient.MC3Desktop.Tools.VehicleExpenseInvoiceForm2 is a LL .Net class.
	/// This class is intented to be used within a LL View container.
	/// </summary>
	public class VehicleExpenseInvoiceForm2 : AppFormBase
    {
        #region Constructors
        /// <summary>
        /// Default constructor.
        /// </summary>
        public VehicleExpenseInvoiceForm2()
        {
            // Designer-only path: no invoice is created and InitializeComponentApp is not called.
            InitializeComponent();
        }
        /// <summary>
        /// Primary constructor.
        /// </summary>
        /// <param name="userContext"> current user context.</param>
        public VehicleExpenseInvoiceForm2(ApplicationUserContext userContext) : base(userContext, null)
        {
            // The invoice is created before the controls are built, so CurrentDataObject already
            // holds it when InitializeComponentApp runs.
            CreateVehicleExpense();
            InitializeComponent();
			InitializeComponentApp();
        }
        #endregion	// Constructors

        #region Overrides
        /// <summary>
        /// Saves the data in currentDO
        /// </summary>
        /// <param name="originalDataObject">original form object before any changes</param>
        /// <param name="currentDataObject">current form object with changes</param>
        protected override void Persist(DOBase originalDataObject, DOBase currentDataObject)
        {
            Cursor origCursor = Cursor.Current;
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // Reads the form's OriginalDataObject and CurrentDataObject properties, not the
                // two parameters; both must be DOVehicleExpInvoice or the cast throws.
                DOVehicleExpInvoice originalVehicleExpInvoice = (DOVehicleExpInvoice)OriginalDataObject;
                DOVehicleExpInvoice currentVehicleExpInvoice = (DOVehicleExpInvoice)CurrentDataObject;

                GetBFVehicle(CurrentUserContext).SaveVehicleExpenseInvoice(originalVehicleExpInvoice, currentVehicleExpInvoice);

                // notify user of save complete
                ShowMessage(MessageConst.SavedTitle, string.Format(MessageConst.SavedText, currentVehicleExpInvoice.EnteredExpenses.Count),
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch
            {
                // reset the persisted state on the items to be new
                foreach (DOBase dOBase in ((DOVehicleExpInvoice)CurrentDataObject).EnteredExpenses)
                {
                    ((DOVehicleExp)dOBase).SetPersistenceStatusNew();
                }
                // Rethrown after each entered expense is marked new again, so a later save attempt
                // treats them as unsaved items; every entry must be a DOVehicleExp for that cast.
                throw;
            }
            finally
            {
                Cursor.Current = origCursor;
            }
        }

        protected override string GetFormCaption(DOBase dataObject)
        {
            return FormTitles.EnterVehicleExpenses;
        }

        #endregion

        #region Private Methods
        private void Btn_NewNoSave_Click(object sender, System.EventArgs e)
        {
            // Discards the current entries without saving: only on Yes is a fresh invoice created
            // and bound, replacing both the current and the original objects.
            DialogResult result = ShowMessage(
                MessageConst.ConfirmationTitle, 
                MessageConst.ConfirmationNoSaveText, 
                MessageBoxButtons.YesNo, 
                MessageBoxIcon.Question);

            if (result == DialogResult.Yes)
            {
                CreateVehicleExpense();
                Rebind(CurrentDataObject);
                vehicleExpenseInvoiceItems.Focus();
            }
        }

        private void Btn_OK_Click(object sender, System.EventArgs e)
        {
            // Save is attempted only after the user confirms; if Save throws, Close is not reached
            // and the form stays open.
            if(ConfirmSave())
            {
                Save();
                Close();
            }
        }
        private void Btn_New_Click(object sender, System.EventArgs e)
        {
            if (ConfirmSave())
            {
                // Order matters: the invoice must be saved before CreateVehicleExpense replaces
                // CurrentDataObject and OriginalDataObject.
                Save();
                CreateVehicleExpense();
                Rebind(CurrentDataObject);
                vehicleExpenseInvoiceItems.Focus();
            }
        }

        private void Btn_Copy_Click(object sender, System.EventArgs e)
        {
            if (ConfirmSave())
            {
                Save();
                // get the supplier data
                DOVehicleExpInvoice currentVehicleExpInvoice = (DOVehicleExpInvoice)CurrentDataObject;
                // Guid.Empty stays in place when the saved invoice has no expense rows; only the
                // first row's supplier is carried over.
                Guid suppId = Guid.Empty;
                if (currentVehicleExpInvoice.VehicleExpenses.Count > 0)
                {
                    suppId = ((DOVehicleExp)currentVehicleExpInvoice.VehicleExpenses[0]).SupplierId;
                }

                CreateVehicleExpense();
                // copy the supplier data
                DOVehicleExpInvoice newVehicleExpInvoice = (DOVehicleExpInvoice)CurrentDataObject;
                // Example: the saved invoice's first row has supplier S and the fresh invoice
                // starts with one row, so that row gets S; a fresh invoice with no rows receives
                // nothing.
                if (newVehicleExpInvoice.VehicleExpenses.Count > 0)
                {
                    ((DOVehicleExp)newVehicleExpInvoice.VehicleExpenses[0]).SupplierId = suppId;
                }

                Rebind(CurrentDataObject);
                vehicleExpenseInvoiceItems.Focus();
            }
        }

        private void viewTools_CommandInvoked(object sender, CommandEventArgs e)
        {
            ProcessCommand(sender, e);
        }

        #region Helper Methods
        private void ViewTools_CommandInvoked(object sender, CommandEventArgs e)
        {
            ProcessCommand(sender, e);
        }
        private void CreateVehicleExpense()
        {
            // The facade builds the new invoice, and the original is a separate object from Copy,
            // so Persist receives both the untouched and the edited invoice.
            DOVehicleExpInvoice currentVehicleExpInvoice = GetBFVehicle(CurrentUserContext).CreateVehicleExpenseInvoice();
            CurrentDataObject = currentVehicleExpInvoice;
            OriginalDataObject = currentVehicleExpInvoice.Copy();
        }
        private bool ConfirmSave()
        {
            DOVehicleExpInvoice currentVehicleExpInvoice = (DOVehicleExpInvoice)CurrentDataObject;
            DialogResult result = ShowMessage(
                MessageConst.ConfirmationTitle,
                string.Format(MessageConst.SaveConfirmationText, currentVehicleExpInvoice.EnteredExpenses.Count),
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question);
            // Any answer other than Yes returns false, so the caller neither saves nor resets the
            // invoice.
            return result == DialogResult.Yes;
        }
        #endregion Helper Methods

        private void OnCommandInvoked(object sender, CommandEventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                ProcessCommand(sender, e);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void ProcessCommand(object sender, CommandEventArgs e)
        {
            // Commands are ignored unless the current data object is an expense invoice.
            DOVehicleExpInvoice currentVehicleExpInvoice = CurrentDataObject as DOVehicleExpInvoice;
            if (currentVehicleExpInvoice != null)
            {
                if (e.Command == CommandConst.SelectVehicle)
                {
                    // Loads the vehicle by e.Id and shows its form modally; the form is disposed
                    // after it closes, and no invoice data changes.
                    DOVehicle vehicle = GetBFVehicle(CurrentUserContext).SelectVehicle(e.Id, true);
                    using (VehicleFormBase form = VehicleFormBase.CreateVehicleForm(CurrentUserContext, vehicle))
                        form.ShowDialog(this);
                }
                else if (e.Command == CommandConst.SelectCompany)
                {
                    // Here e.Id names the expense row, not the company: a new dealer company is
                    // created and then edited in a modal form.
                    DOCompany company = GetBFCompany(CurrentUserContext).CreateCompany(ContactType.Dealer);
                    // needed so we can partition the seller searches
                    company.SalesStatusReconditioning = true;
                    // needed to avoid an email check dialog
                    company.IsChildContact = true;
                    using (var entityForm = new Contact.CompanyForm(CurrentUserContext, company))
                        if ( entityForm.ShowDialog(this) == DialogResult.OK)
                        {
                            // get the item to update
                            DOVehicleExp vehicleExpense = (DOVehicleExp)currentVehicleExpInvoice.VehicleExpenses.Get(e.Id);
                            // Nothing changes when the dialog is cancelled or no row matches e.Id;
                            // otherwise both the supplier id and the supplier object are set, and
                            // only that row is rebound.
                            if (vehicleExpense != null)
                            {
                                vehicleExpense.SupplierId = company.ContactId;
                                vehicleExpense.Supplier = company;
                                vehicleExpenseInvoiceItems.BindItem(vehicleExpense);
                            }
                        }
                }
            }
        }
        #endregion	// Private Methods
		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				if (_components != null)
				{
					_components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
        private void InitializeComponent()
        {
            this._panelFooter = new System.Windows.Forms.Panel();
            this._btn_NewNoSave = new AppButton();
            this._btn_Cancel = new AppButton();
            this._btn_OK = new AppButton();
            this.vehicleExpenseInvoiceItems = new Welvorio.RichClient.MC3Controls.View.Tools.VehicleExpenseInvoiceItems2();
            this._btn_New = new AppButton();
            this._panelFooter.SuspendLayout();
            this.SuspendLayout();
            this._panelFooter.Controls.Add((Control)this._btn_New);
            this._panelFooter.Controls.Add((Control)this._btn_NewNoSave);
            this._panelFooter.Controls.Add((Control)this._btn_OK);
            this._panelFooter.Controls.Add((Control)this._btn_Cancel);
            this._panelFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._panelFooter.Location = new System.Drawing.Point(3, 546);
            this._panelFooter.Name = "_panelFooter";
            this._panelFooter.Size = new System.Drawing.Size(1138, 33);
            this._panelFooter.TabIndex = 1;
            // 
            // _btn_Copy
            // 
            this._btn_NewNoSave.Caption = "&New (No Save)";
            this._btn_NewNoSave.Location = new System.Drawing.Point(12, 3);
            this._btn_NewNoSave.Name = "_btn_Copy";
            this._btn_NewNoSave.Size = new System.Drawing.Size(100, 26);
            this._btn_NewNoSave.TabIndex = 0;
            this._btn_NewNoSave.Click += new System.EventHandler(this.Btn_NewNoSave_Click);
            // 
            // _btn_OK
            // 
            this._btn_OK.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this._btn_OK.Caption = "&Save";
            this._btn_OK.Location = new System.Drawing.Point(814, 3);
            this._btn_OK.Name = "_btn_OK";
            this._btn_OK.Size = new System.Drawing.Size(100, 26);
            this._btn_OK.TabIndex = 1;
            this._btn_OK.Click += new System.EventHandler(this.Btn_OK_Click);
            // 
            // _btn_New
            // 
            this._btn_New.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this._btn_New.Caption = "Save/&New";
            this._btn_New.Location = new System.Drawing.Point(920, 3);
            this._btn_New.Name = "_btn_New";
            this._btn_New.Size = new System.Drawing.Size(100, 26);
            this._btn_New.TabIndex = 2;
            this._btn_New.Click += new System.EventHandler(this.Btn_New_Click);
            // 
            // _btn_Cancel
            // 
            this._btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this._btn_Cancel.Caption = "C&lose";
            this._btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._btn_Cancel.Location = new System.Drawing.Point(1026, 3);
            this._btn_Cancel.Name = "_btn_Cancel";
            this._btn_Cancel.Size = new System.Drawing.Size(100, 26);
            this._btn_Cancel.TabIndex = 3;

            // 
            // vehicleExpenseInvoiceItems
            // 
            this.vehicleExpenseInvoiceItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vehicleExpenseInvoiceItems.Location = new System.Drawing.Point(3, 3);
            this.vehicleExpenseInvoiceItems.Name = "vehicleExpenseInvoiceItems";
            this.vehicleExpenseInvoiceItems.Size = new System.Drawing.Size(1138, 543);
            this.vehicleExpenseInvoiceItems.TabIndex = 0;
            this.vehicleExpenseInvoiceItems.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.viewTools_CommandInvoked);
            // 
            // VehicleExpenseInvoiceForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._btn_Cancel;
            this.ClientSize = new System.Drawing.Size(1144, 582);
            this.Controls.Add(this.vehicleExpenseInvoiceItems);
            this.Controls.Add(this._panelFooter);
            this.MaximumSize = new System.Drawing.Size(1160, 620);
            this.MinimumSize = new System.Drawing.Size(1160, 620);
            this.Name = "VehicleExpenseInvoiceForm2";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Text = "Enter Vehicle Expenses";
            this._panelFooter.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region Class Members
        private IContainer _components;
        private Panel _panelFooter;
        private AppButton _btn_OK;
        private AppButton _btn_Cancel;
        /// <summary>
        /// Item grid whose CommandInvoked event feeds ProcessCommand through
        /// viewTools_CommandInvoked.
        /// </summary>
        private VehicleExpenseInvoiceItems2 vehicleExpenseInvoiceItems;
        private AppButton _btn_NewNoSave;
        private AppButton _btn_New;

        #endregion
    }
}
