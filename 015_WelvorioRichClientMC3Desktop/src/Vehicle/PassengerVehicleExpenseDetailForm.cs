/*
 * Shows a modal dialog for entering or editing one passenger-vehicle expense (DOVehicleExp), split
 * between a General tab view and an Advanced tab view. Both views are initialized, filled and
 * bound through the AppFormBase overrides, and BindFormData disables them when the vehicle is
 * read-only or the form was opened in view mode. Commands raised by the General view run in one
 * dispatcher that opens child dialogs for suppliers, expense categories and payments, then rebinds
 * the view. Persist only validates and throws ValidationException to keep the dialog open.
 * OnFormClosing asks about duplicate repair expenses on OK and restores the original object on
 * Cancel.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Welvorio.Utilities.BusinessUtilities;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using GarveRo.Core.DataObjects;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.RichClient.MC3Controls.View.Vehicle;
using Welvorio.RichClient.MC3Desktop.Contact;
using Welvorio.RichClient.MC3Controls.Dialog.LookupExternalBasic;
using Welvorio.RichClient.MC3Controls.View.Base;
using GarveRo.Core.Common.Exceptions;

namespace Welvorio.RichClient.MC3Desktop.Vehicle
{
	/// <summary>
	/// Works on the DOVehicleExp handed to the base constructor; the overrides cast
	/// CurrentDataObject and OriginalDataObject back to that type.
	/// </summary>
	public class PassengerVehicleExpenseDetailForm : AppFormBase
	{
		#region Field Region 
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel BottomPanel;
		private Welvorio.RichClient.MC3Controls.View.Base.AppButton CancelButton;
		private Welvorio.RichClient.MC3Controls.View.Base.AppButton OKButton;
		private System.Windows.Forms.TabPage tabPageGeneral;
		private System.Windows.Forms.TabControl tabGeneral;
		private System.Windows.Forms.Panel GeneralPanel;
        /// <summary>
        /// Read by BindFormData: when true the views are disabled and SetReadOnly is called,
        /// whatever the vehicle's own read-only state.
        /// </summary>
        private bool viewModeOnly = false;
		#endregion

        /// <summary>
        /// General tab view; it is the only control whose CommandInvoked event is wired to this
        /// form, so every command handled below comes from it.
        /// </summary>
        private Welvorio.RichClient.MC3Controls.View.Vehicle.PassengerVehicleExpenseDetail vehicleExpenseDetail;
        /// <summary>
        /// Advanced tab view; it is initialized, filled and bound even when its tab has been
        /// removed for the Express edition.
        /// </summary>
        private Welvorio.RichClient.MC3Controls.View.Vehicle.PassengerVehicleExpenseAdvanced vehicleExpenseAdvanced;
        private TabPage advancedTab;
		#region Constructors-Destructors Region 

		/// <summary>
		/// Runs only InitializeComponent: no user context, no data object and no
		/// InitializeComponentApp call.
		/// </summary>
		public PassengerVehicleExpenseDetailForm()
		{

			#region Required by the Designer

			InitializeComponent();
            
						
			#endregion
		}

		public PassengerVehicleExpenseDetailForm( ApplicationUserContext userContext, DOVehicleExp vehicleExpense, bool viewModeOnly = false ) : base( userContext, vehicleExpense )
		{
            // viewModeOnly has to be set before the components are initialized
            this.viewModeOnly = viewModeOnly;

            #region Required by the Designer
            
			InitializeComponent();

			#endregion
			InitializeComponentApp();

            // 3000 == Basic
            if ( CachedLicense.ElbelioEdition == ElbelioEdition.Express )
            {
                // Only the tab page is removed; the Advanced view object stays alive and still
                // receives the Initialize, Fill and Bind calls.
                this.tabGeneral.TabPages.Remove( this.advancedTab );
            }
		}
		#endregion

        #region Protected Method Region

        /// <summary>
        /// Validates only; it does not write the expense itself. Failures are thrown as
        /// ValidationException so the caller sees them.
        /// </summary>
        protected override void Persist( DOBase originalDataObject, DOBase currentDataObject )
        {
            DOVehicleExp originalVehicleExpense = ( DOVehicleExp )this.OriginalDataObject;
            DOVehicleExp currentVehicleExpense = ( DOVehicleExp )currentDataObject;

            Cursor previousCursor = Cursor.Current;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                string errorMessage = string.Empty;
                // Messages are appended, not returned early, so one exception can carry both.
                // Example: SpecificParty mode with an empty party id and an amount of 0 adds both
                // strings.
                if ( currentVehicleExpense.SaleOrderMode == VehicleExpenseSaleOrderMode.SpecificParty && currentVehicleExpense.SaleOrderPartyId == Guid.Empty )
                {
                    errorMessage += Strings.ValidationException_ToObjectless_1;
                }

                if ( currentVehicleExpense.SaleOrderMode != VehicleExpenseSaleOrderMode.None && currentVehicleExpense.SaleOrderAmount <= 0 )
                {
                    errorMessage += Strings.ValidationException_ToObjectless_23;
                }

                if ( !string.IsNullOrEmpty( errorMessage ) )
                {
                    throw new ValidationException( errorMessage );
                }

                // The accounting-date check runs only outside the Express edition and compares the
                // original object with the edited one.
                if ( CachedLicense.ElbelioEdition != ElbelioEdition.Express )
                {
                    // Validate Accounting Date
                    string accountingDateValidationMessage = this.GetBFAccounting( this.CurrentUserContext ).ValidateAccountngDate( originalVehicleExpense, currentVehicleExpense );

                    if ( !string.IsNullOrEmpty( accountingDateValidationMessage ) )
                    {
                        throw new ValidationException( accountingDateValidationMessage );
                    }
                }

            }
            catch
            {
                // Resetting DialogResult to None stops the modal dialog from closing, so the user
                // can correct the input; the exception is then rethrown unchanged.
                this.DialogResult = DialogResult.None;

                throw;
            }
            finally
            {
                // Restores whatever cursor was active before, even when validation throws.
                Cursor.Current = previousCursor;
            }
                
        }
			
        /// <summary>
        /// Both views get the same user context, in the same order as FillFormData and
        /// BindFormData.
        /// </summary>
        protected override void Initialize( ApplicationUserContext userContext )
        {
            this.vehicleExpenseDetail.Initialize( userContext );
            this.vehicleExpenseAdvanced.Initialize( userContext );
        }

        /// <summary>
        /// Also called on every tab change, so both views receive the current data object each
        /// time.
        /// </summary>
        protected override void FillFormData( DOBase dataObject )
        {
            this.vehicleExpenseDetail.Fill( dataObject );
            this.vehicleExpenseAdvanced.Fill( dataObject );
        }

        /// <summary>
        /// Any data object that is not a DOVehicleExp is ignored and nothing is bound.
        /// </summary>
        protected override void BindFormData(DOBase dataObject)
        {
            DOVehicleExp vehicleExpense = dataObject as DOVehicleExp;

            if ( vehicleExpense != null )
            {
                this.vehicleExpenseDetail.Bind( vehicleExpense );
                this.vehicleExpenseAdvanced.Bind( vehicleExpense );

                // The read-only check is asked of the vehicle facade for the expense's vehicle.
                // The General view is switched off with ToggleEnabled, while the Advanced view is
                // switched off through its Enabled property.
                bool readOnly = this.GetBFVehicle( this.CurrentUserContext ).IsVehicleReadOnly( vehicleExpense.Vehicle );
                if ( readOnly || viewModeOnly )
                {
                    vehicleExpenseDetail.ToggleEnabled( false );
                    vehicleExpenseAdvanced.Enabled = false;

                    this.SetReadOnly();
                }
            }
        }

        /// <summary>
        /// The base handler runs first; the duplicate prompt and the Cancel rollback follow
        /// depending on how the dialog was closed.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing( e );
            if ( this.DialogResult == DialogResult.OK )
            {
                // The detection method comes from the environment configuration on each OK close;
                // NoDuplicateDetection skips the whole check.
                VehicleExpenseDuplicateDetectionMethod duplicateDetectionMethod =
                    this.GetBFEnvironment( this.CurrentUserContext ).SelectConfigContainer().VehicleExpenseDuplicateDetectionMethod;

                if ( duplicateDetectionMethod != VehicleExpenseDuplicateDetectionMethod.NoDuplicateDetection )
                {
                    bool useSupplierOrPayeeCriteria = false;
                    bool useCostTotalCriteria = false;
                    // MatchSupplierAndAmount leaves both flags false, so supplier and amount must
                    // both match. MatchSupplier sets useCostTotalCriteria, so the amount test
                    // always passes and only the supplier is compared. Any other value leaves both
                    // flags false.
                    switch ( duplicateDetectionMethod )
                    {
                        case VehicleExpenseDuplicateDetectionMethod.MatchSupplierAndAmount:
                            useSupplierOrPayeeCriteria = false;
                            useCostTotalCriteria = false;
                            break;
                        case VehicleExpenseDuplicateDetectionMethod.MatchSupplier:
                            useSupplierOrPayeeCriteria = false;
                            useCostTotalCriteria = true;
                            break;
                    }

                    DOVehicleExp theExpense = this.CurrentDataObject as DOVehicleExp;

                    // Only new expenses of a repair type with a supplier set are checked; edits to
                    // existing expenses are never prompted.
                    if ( theExpense != null && theExpense.PersistenceStatus == ObjectPersistenceStatus.New && ( theExpense.ExpenseType == VehicleExpenseType.RepairEntry || theExpense.ExpenseType == VehicleExpenseType.RepairSale ) )
                    {
                        if ( theExpense.SupplierId != Guid.Empty )
                        {
                            bool isDuplicate = false;
                            // Scans every expense of the same vehicle, skipping the expense itself
                            // by id and non-repair types. Example: new RepairEntry, supplier S,
                            // 120; existing RepairSale, supplier S, 95. This counts as a duplicate
                            // under MatchSupplier but not under MatchSupplierAndAmount. The loop
                            // does not stop at the first match.
                            foreach ( DOVehicleExp expense in theExpense.Vehicle.VehicleExpenses )
                            {
                                if ( theExpense.VehicleExpId != expense.VehicleExpId )
                                {
                                    if ( expense.ExpenseType == VehicleExpenseType.RepairEntry || expense.ExpenseType == VehicleExpenseType.RepairSale )
                                    {
                                        if ( useSupplierOrPayeeCriteria || ( theExpense.SupplierId == expense.SupplierId ) )
                                        {
                                            if ( useCostTotalCriteria || ( theExpense.ExpenseAmount == expense.ExpenseAmount ) )
                                            {
                                                isDuplicate = true;
                                            }
                                        }
                                    }
                                }

                            }

                            if ( isDuplicate )
                            {
                                // Answering No sets e.Cancel and keeps the dialog open; Yes lets
                                // it close with OK.
                                if ( this.ShowMessage( Strings.QuestionYesNo_ToObjectless_44, Strings.Question_HasDuplicate_ToObjectless_10, MessageBoxButtons.YesNo, MessageBoxIcon.Warning ) == DialogResult.No )
                                {
                                    e.Cancel = true;
                                }
                            }
                        }
                    }
                }
            }
            else if ( this.DialogResult == DialogResult.Cancel )
            {
                // On Cancel the edited object is swapped back for the original copy, but only if
                // the edited object is actually in the vehicle's expense collection.
                DOVehicleExp currentVehicleExpense = this.CurrentDataObject as DOVehicleExp;
                DOVehicleExp originalVehicleExpense = this.OriginalDataObject as DOVehicleExp;
                // we here need to revert replace only when vehicle Expense added to Vehicle Expense collection 
                // corresponding to CurrentVehicleExpense Object.
                if ( currentVehicleExpense.Vehicle.VehicleExpenses.IndexOf(currentVehicleExpense)>=0)
                {
                    // Replace is given the original object, which is matched against the entry the
                    // edited object occupies.
                    currentVehicleExpense.Vehicle.VehicleExpenses.Replace( originalVehicleExpense );
                }
            }
        }
		#endregion

        #region Private Method Region
        /// <summary>
        /// Entry point for the General view's CommandInvoked event.
        /// </summary>
        private void ViewFormCommandInvoked( object sender, CommandEventArgs e )
        {
            this.PassengerVehicleExpenseDetailFormCommandInvoked( sender, e );
        }
        /// <summary>
        /// Fires on every tab selection and pushes the current expense through FillFormData into
        /// both views.
        /// </summary>
        private void tabSetOptions_Selected( object sender, TabControlEventArgs e )
        {
            if ( CurrentDataObject is DOVehicleExp )
            {
                this.FillFormData( this.CurrentDataObject );
            }
        }
        /// <summary>
        /// Shows the wait cursor for the whole command, including any child dialogs, and sets
        /// Default afterwards rather than the previous cursor.
        /// </summary>
        private void PassengerVehicleExpenseDetailFormCommandInvoked( object sender, CommandEventArgs e )
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                this.PerformPassengerVehicleExpenseDetailFormCommandInvoke( sender, e );
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Compares e.Command against VehicleExpenseDetailFormCommands values; an unmatched command
        /// does nothing.
        /// </summary>
        private void PerformPassengerVehicleExpenseDetailFormCommandInvoke( object sender, CommandEventArgs e )
        {
            DOVehicleExp currentVehicleExpense = this.CurrentDataObject as DOVehicleExp;
            if ( currentVehicleExpense != null ) // might never occur
            {
                if ( e.Command == VehicleExpenseDetailFormCommands.Save )
                {
                    this.Save();
                }
                else if ( e.Command == VehicleExpenseDetailFormCommands.AddCompany )
                {
                    // The new supplier company is flagged for reconditioning sales and as a child
                    // contact before its form is shown.
                    DOCompany simpleSupplier = GetBFCompany( CurrentUserContext ).CreateCompany( ContactType.Supplier );
                    simpleSupplier.SalesStatusReconditioning = true;
                    simpleSupplier.IsChildContact = true;

                    using ( CompanyForm simpleSupplierForm = new CompanyForm( this.CurrentUserContext, simpleSupplier ) )
                    {
                    if ( simpleSupplierForm.ShowDialog( this ) == DialogResult.OK )
                    {
                        // Both the id and the object are set so the expense stays consistent; if
                        // the dialog is cancelled the expense is left untouched.
                        currentVehicleExpense.SupplierId = simpleSupplier.ContactId;
                        currentVehicleExpense.Supplier = simpleSupplier;

                    }
                    }
                }
                else if ( e.Command == VehicleExpenseDetailFormCommands.AddExpenseCategory )
                {
                    BFEnvironment bfEnvironment = GetBFEnvironment( this.CurrentUserContext );

                    DOLookupExternal lookupExternal = bfEnvironment.CreateLookupExternal( VehicleClass.PassengerVehicle, LookupExternalCollection.VehicleExpenseCategory );
                    using ( EditLookupExternalDialog lookupEdit = new EditLookupExternalDialog( this.CurrentUserContext, lookupExternal ) )
                    {
                    if ( lookupEdit.ShowDialog( this ) == DialogResult.OK )
                    {
                        // A new category is saved at once on OK, before the expense itself is
                        // saved, so it remains even if this form is later cancelled.
                        bfEnvironment.SaveLookupExternal( null, lookupExternal );

                        currentVehicleExpense.CategoryId = lookupExternal.LookupExternalId;
                        currentVehicleExpense.Category = lookupExternal;
                    }
                    }
                }
                else if ( e.Command == VehicleExpenseDetailFormCommands.AddPayment )
                {
                    // Fill is called before the payment is created and Bind after the change, the
                    // same Fill-then-Bind order the edit and delete commands use.
                    this.vehicleExpenseDetail.Fill( currentVehicleExpense );
                    DOVehicleExpPayment vehicleExpensePayment = this.GetBFVehicle( this.CurrentUserContext ).CreateVehicleExpensePayment( currentVehicleExpense );

                    using ( PassengerVehicleExpensePaymentDetailForm passengerVehicleExpensePaymentDetailForm = new PassengerVehicleExpensePaymentDetailForm( this.CurrentUserContext, vehicleExpensePayment ) )
                    {
                    if ( passengerVehicleExpensePaymentDetailForm.ShowDialog( this ) == DialogResult.OK )
                    {
                        // The payment joins the expense's collection only when its dialog returns
                        // OK.
                        currentVehicleExpense.VehicleExpensePayments.Add( vehicleExpensePayment );
                        this.vehicleExpenseDetail.Bind( currentVehicleExpense );
                    }
                    }
                }
                else if ( e.Command == VehicleExpenseDetailFormCommands.EditPayment )
                {
                    this.vehicleExpenseDetail.Fill( currentVehicleExpense );
                    // The payment is looked up by e.Id; a missing id leaves everything unchanged.
                    // An edited payment is changed in place, so only a rebind follows.
                    DOVehicleExpPayment vehicleExpensePayment = currentVehicleExpense.VehicleExpensePayments.Get( e.Id ) as DOVehicleExpPayment;

                    if ( vehicleExpensePayment != null )
                    {

                        using ( PassengerVehicleExpensePaymentDetailForm passengerVehicleExpensePaymentDetailForm = new PassengerVehicleExpensePaymentDetailForm( this.CurrentUserContext, vehicleExpensePayment ) )
                        {
                        if ( passengerVehicleExpensePaymentDetailForm.ShowDialog( this ) == DialogResult.OK )
                        {
                            this.vehicleExpenseDetail.Bind( currentVehicleExpense );
                        }
                        }
                    }
                }
                else if ( e.Command == VehicleExpenseDetailFormCommands.DeletePayment )
                {
                    this.vehicleExpenseDetail.Fill( currentVehicleExpense );
                    DOVehicleExpPayment vehicleExpensePayment = currentVehicleExpense.VehicleExpensePayments.Get( e.Id ) as DOVehicleExpPayment;

                    if ( vehicleExpensePayment != null )
                    {
                        // Removal is by payment id and happens only after the user confirms with
                        // Yes.
                        if ( this.ShowMessageDeleteConfirm( vehicleExpensePayment ) == DialogResult.Yes )
                        {
                            currentVehicleExpense.VehicleExpensePayments.Remove( vehicleExpensePayment.VehicleExpPaymentId );
                            this.vehicleExpenseDetail.Bind( currentVehicleExpense );
                        }
                    }
                }
            }
        }

        #endregion
        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if ( disposing )
            {
                if ( components != null )
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #endregion
        /// <summary>
        /// Builds the layout and wires the General view's CommandInvoked and the tab control's
        /// Selected events. It also gives the OK and Cancel buttons the DialogResult values that
        /// OnFormClosing tests.
        /// </summary>
        private void InitializeComponent()
        {
            this.BottomPanel = new System.Windows.Forms.Panel();
            this.CancelButton = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.OKButton = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.vehicleExpenseDetail = new Welvorio.RichClient.MC3Controls.View.Vehicle.PassengerVehicleExpenseDetail();
            this.tabGeneral = new System.Windows.Forms.TabControl();
            this.tabPageGeneral = new System.Windows.Forms.TabPage();
            this.advancedTab = new System.Windows.Forms.TabPage();
            this.vehicleExpenseAdvanced = new Welvorio.RichClient.MC3Controls.View.Vehicle.PassengerVehicleExpenseAdvanced();
            this.GeneralPanel = new System.Windows.Forms.Panel();
            this.BottomPanel.SuspendLayout();
            this.tabGeneral.SuspendLayout();
            this.tabPageGeneral.SuspendLayout();
            this.advancedTab.SuspendLayout();
            this.GeneralPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // BottomPanel
            // 
            this.BottomPanel.Controls.Add(this.CancelButton);
            this.BottomPanel.Controls.Add(this.OKButton);
            this.BottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BottomPanel.Location = new System.Drawing.Point(3, 623);
            this.BottomPanel.Name = "BottomPanel";
            this.BottomPanel.Size = new System.Drawing.Size(1025, 35);
            this.BottomPanel.TabIndex = 1;
            // 
            // CancelButton
            // 
            this.CancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CancelButton.Caption = "CANCEL";
            this.CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelButton.Location = new System.Drawing.Point(918, 3);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new System.Drawing.Size(93, 28);
            this.CancelButton.TabIndex = 1;
            // 
            // OKButton
            // 
            this.OKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.OKButton.Caption = "OK";
            this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKButton.Location = new System.Drawing.Point(818, 3);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(93, 28);
            this.OKButton.TabIndex = 0;
            // 
            // vehicleExpenseDetail
            // 
            this.vehicleExpenseDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vehicleExpenseDetail.Location = new System.Drawing.Point(3, 3);
            this.vehicleExpenseDetail.Name = "vehicleExpenseDetail";
            this.vehicleExpenseDetail.Size = new System.Drawing.Size(1005, 580);
            this.vehicleExpenseDetail.TabIndex = 0;
            this.vehicleExpenseDetail.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.ViewFormCommandInvoked);
            // 
            // tabGeneral
            // 
            this.tabGeneral.Controls.Add(this.tabPageGeneral);
            this.tabGeneral.Controls.Add(this.advancedTab);
            this.tabGeneral.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabGeneral.Location = new System.Drawing.Point(3, 3);
            this.tabGeneral.Name = "tabGeneral";
            this.tabGeneral.SelectedIndex = 0;
            this.tabGeneral.Size = new System.Drawing.Size(1019, 614);
            this.tabGeneral.TabIndex = 0;
            this.tabGeneral.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabSetOptions_Selected);
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.Controls.Add(this.vehicleExpenseDetail);
            this.tabPageGeneral.Location = new System.Drawing.Point(4, 24);
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.tabPageGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGeneral.Size = new System.Drawing.Size(1011, 586);
            this.tabPageGeneral.TabIndex = 0;
            this.tabPageGeneral.Text = "General";
            this.tabPageGeneral.UseVisualStyleBackColor = true;
            // 
            // advancedTab
            // 
            this.advancedTab.Controls.Add(this.vehicleExpenseAdvanced);
            this.advancedTab.Location = new System.Drawing.Point(4, 24);
            this.advancedTab.Name = "advancedTab";
            this.advancedTab.Padding = new System.Windows.Forms.Padding(3);
            this.advancedTab.Size = new System.Drawing.Size(1009, 504);
            this.advancedTab.TabIndex = 11;
            this.advancedTab.Text = "Advanced";
            this.advancedTab.UseVisualStyleBackColor = true;
            // 
            // vehicleExpenseAdvanced
            // 
            this.vehicleExpenseAdvanced.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vehicleExpenseAdvanced.Location = new System.Drawing.Point(3, 3);
            this.vehicleExpenseAdvanced.Name = "vehicleExpenseAdvanced";
            this.vehicleExpenseAdvanced.Size = new System.Drawing.Size(1003, 498);
            this.vehicleExpenseAdvanced.TabIndex = 1;
            // 
            // GeneralPanel
            // 
            this.GeneralPanel.Controls.Add(this.tabGeneral);
            this.GeneralPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GeneralPanel.Location = new System.Drawing.Point(3, 3);
            this.GeneralPanel.Name = "GeneralPanel";
            this.GeneralPanel.Padding = new System.Windows.Forms.Padding(3);
            this.GeneralPanel.Size = new System.Drawing.Size(1025, 620);
            this.GeneralPanel.TabIndex = 0;
            // 
            // PassengerVehicleExpenseDetailForm
            // 
            this.AcceptButton = this.OKButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.CancelButton = this.CancelButton;
            this.ClientSize = new System.Drawing.Size(1031, 661);
            this.Controls.Add(this.GeneralPanel);
            this.Controls.Add(this.BottomPanel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PassengerVehicleExpenseDetailForm";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Expense Entry";
            this.BottomPanel.ResumeLayout(false);
            this.tabGeneral.ResumeLayout(false);
            this.tabPageGeneral.ResumeLayout(false);
            this.advancedTab.ResumeLayout(false);
            this.GeneralPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
