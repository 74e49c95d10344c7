/*
 * Provides one editable row of a vehicle expense invoice: supplier, date, invoice reference,
 * vehicle stock number, dealership, expense type, description and a tax-aware amount, all for a
 * single DOVehicleExp. Initialize loads the dealership and expense-type lists. Bind then copies an
 * expense into the controls, and Fill copies the control values back. Bind and the handlers share
 * the IsBinding flag, so changes made by code do not count as user edits. Picking a vehicle by
 * stock number or the search dialog goes through SetVehicle, which ends in BindVehicleData to
 * refresh the two vehicle links, and edits to the amount raise ValueChanged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Welvorio.RichClient.MC3Controls.Dialog;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Events;
using GarveRo.Core.Common;
using GarveRo.Core.DataObjects;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.Common.Resources;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;

namespace Welvorio.RichClient.MC3Controls.View.Tools
{
    /// <summary>
    /// Summary description for VehicleExpenseInvoiceItem.
    /// </summary>
    public class VehicleExpenseInvoiceItem2 : AppViewBase
    {
		#region Private Fields

		private System.ComponentModel.IContainer components;
		private Welvorio.RichClient.MC3Controls.View.Base.AppTextBox txtAccountRef;
		private Welvorio.RichClient.MC3Controls.View.Base.AppComboBox cboDealership;
		private Welvorio.RichClient.MC3Controls.View.Base.AppComboBox cboExpenseType;
		private Welvorio.RichClient.MC3Controls.View.Base.AppCurrencyTaxBox cctExpenseAmount;
        private System.Windows.Forms.LinkLabel lnkVehicle;
		private Welvorio.RichClient.MC3Controls.View.Base.AppTextBox txtInvoiceRef;
		private Welvorio.RichClient.MC3Controls.View.Base.AppDateTimeBox dtmExpenseDate;
		private Welvorio.RichClient.MC3Controls.View.Base.AppComboBox cboSupplier;
		private Welvorio.RichClient.MC3Controls.View.Base.AppButton btnSearchVehicle;
        private System.Windows.Forms.LinkLabel lnkVehicleStats;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Panel panel12;
        private Welvorio.RichClient.MC3Controls.View.Base.AppTextBox txtDescription;
        /// <summary>
        /// The expense last passed to Bind; Fill, SetVehicle and every handler read or change it,
        /// and most handlers use it without a null check.
        /// </summary>
        private DOVehicleExp currentVehicleExp;
        private bool isLastItem;

        /// <summary>
        /// Backing delegate for the ValueChanged event, invoked only from OnValueChanged.
        /// </summary>
        private EventHandler valueChanged;

		#endregion // Private Fields

		#region Constructors

		/// <summary>
		/// Builds the control tree. Initialize and then Bind must run before the user edits the
		/// row, because the handlers dereference CurrentVehicleExp.
		/// </summary>
		public VehicleExpenseInvoiceItem2()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

            this.btnSearchVehicle.SetImage(ClientImages.IconSearch);
		}

        public VehicleExpenseInvoiceItem2(bool isLastItem) :
            this()
        {
            this.IsLastItem = isLastItem;
        }

		#endregion // Constructors

		#region Component Designer generated code

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			
            base.Dispose(disposing);	
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.txtAccountRef = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
            this.cboDealership = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this.cboExpenseType = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this.txtDescription = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
            this.cctExpenseAmount = new Welvorio.RichClient.MC3Controls.View.Base.AppCurrencyTaxBox();
            this.lnkVehicle = new System.Windows.Forms.LinkLabel();
            this.txtInvoiceRef = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
            this.dtmExpenseDate = new Welvorio.RichClient.MC3Controls.View.Base.AppDateTimeBox();
            this.cboSupplier = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this.btnSearchVehicle = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.lnkVehicleStats = new System.Windows.Forms.LinkLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.panel11 = new System.Windows.Forms.Panel();
            this.panel12 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel11.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtAccountRef
            // 
            this.txtAccountRef.BackColor = System.Drawing.Color.Transparent;
            this.txtAccountRef.Caption = null;
            this.txtAccountRef.Location = new System.Drawing.Point(24, 4);
            this.txtAccountRef.Name = "txtAccountRef";
            this.txtAccountRef.ShowCaption = false;
            this.txtAccountRef.Size = new System.Drawing.Size(60, 22);
            this.txtAccountRef.TabIndex = 3;
            this.txtAccountRef.TextBoxHeight = 20;
            this.txtAccountRef.ValueChanged += new System.EventHandler(this.VehicleStockNo_ValueChanged);
            this.txtAccountRef.Leave += new System.EventHandler(this.VehicleStockNo_Leave);
            // 
            // cboDealership
            // 
            this.cboDealership.BackColor = System.Drawing.Color.Transparent;
            this.cboDealership.Caption = null;
            this.cboDealership.Location = new System.Drawing.Point(0, 4);
            this.cboDealership.Name = "cboDealership";
            this.cboDealership.ShowCaption = false;
            this.cboDealership.Size = new System.Drawing.Size(60, 22);
            this.cboDealership.TabIndex = 6;
            // 
            // cboExpenseType
            // 
            this.cboExpenseType.BackColor = System.Drawing.Color.Transparent;
            this.cboExpenseType.Caption = null;
            this.cboExpenseType.Location = new System.Drawing.Point(0, 4);
            this.cboExpenseType.Name = "cboExpenseType";
            this.cboExpenseType.ShowCaption = false;
            this.cboExpenseType.Size = new System.Drawing.Size(100, 22);
            this.cboExpenseType.TabIndex = 7;
            // 
            // txtDescription
            // 
            this.txtDescription.BackColor = System.Drawing.Color.Transparent;
            this.txtDescription.Caption = null;
            this.txtDescription.Location = new System.Drawing.Point(0, 4);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.ShowCaption = false;
            this.txtDescription.Size = new System.Drawing.Size(200, 22);
            this.txtDescription.TabIndex = 8;
            // 
            // cctExpenseAmount
            // 
            this.cctExpenseAmount.BackColor = System.Drawing.Color.Transparent;
            this.cctExpenseAmount.Caption = null;
            this.cctExpenseAmount.Location = new System.Drawing.Point(0, 4);
            this.cctExpenseAmount.LockCurrency = true;
            this.cctExpenseAmount.Name = "cctExpenseAmount";
            this.cctExpenseAmount.ShowCaption = false;
            this.cctExpenseAmount.Size = new System.Drawing.Size(140, 22);
            this.cctExpenseAmount.TabIndex = 9;
            this.cctExpenseAmount.ValueChanged += new System.EventHandler(this.Amount_ValueChanged);
            // 
            // lnkVehicle
            // 
            this.lnkVehicle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lnkVehicle.Location = new System.Drawing.Point(0, 0);
            this.lnkVehicle.Name = "lnkVehicle";
            this.lnkVehicle.Size = new System.Drawing.Size(130, 13);
            this.lnkVehicle.TabIndex = 5;
            this.lnkVehicle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lnkVehicle.VisitedLinkColor = System.Drawing.Color.Blue;
            this.lnkVehicle.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkVehicle_LinkClicked);
            // 
            // txtInvoiceRef
            // 
            this.txtInvoiceRef.BackColor = System.Drawing.Color.Transparent;
            this.txtInvoiceRef.Caption = null;
            this.txtInvoiceRef.Location = new System.Drawing.Point(0, 4);
            this.txtInvoiceRef.Name = "txtInvoiceRef";
            this.txtInvoiceRef.ShowCaption = false;
            this.txtInvoiceRef.Size = new System.Drawing.Size(100, 22);
            this.txtInvoiceRef.TabIndex = 2;
            // 
            // dtmExpenseDate
            // 
            this.dtmExpenseDate.BackColor = System.Drawing.Color.Transparent;
            this.dtmExpenseDate.Caption = null;
            this.dtmExpenseDate.Location = new System.Drawing.Point(0, 4);
            this.dtmExpenseDate.Name = "dtmExpenseDate";
            this.dtmExpenseDate.ShowCaption = false;
            this.dtmExpenseDate.Size = new System.Drawing.Size(100, 22);
            this.dtmExpenseDate.TabIndex = 1;
            // 
            // cboSupplier
            // 
            this.cboSupplier.BackColor = System.Drawing.Color.Transparent;
            this.cboSupplier.Caption = null;
            this.cboSupplier.IncludeAddNew = true;
            this.cboSupplier.Location = new System.Drawing.Point(2, 4);
            this.cboSupplier.Name = "cboSupplier";
            this.cboSupplier.ShowCaption = false;
            this.cboSupplier.Size = new System.Drawing.Size(136, 22);
            this.cboSupplier.TabIndex = 0;
            this.cboSupplier.AddNewSelected += new System.EventHandler(this.cboSupplier_AddNewSelected);
            // 
            // btnSearchVehicle
            // 
            this.btnSearchVehicle.BackColor = System.Drawing.Color.Transparent;
            this.btnSearchVehicle.Location = new System.Drawing.Point(0, 3);
            this.btnSearchVehicle.Name = "btnSearchVehicle";
            this.btnSearchVehicle.Size = new System.Drawing.Size(22, 22);
            this.btnSearchVehicle.TabIndex = 4;
            this.btnSearchVehicle.TabStop = false;
            this.btnSearchVehicle.Click += new System.EventHandler(this.btnSearchVehicle_Click);
            // 
            // lnkVehicleStats
            // 
            this.lnkVehicleStats.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lnkVehicleStats.Location = new System.Drawing.Point(0, 13);
            this.lnkVehicleStats.Name = "lnkVehicleStats";
            this.lnkVehicleStats.Size = new System.Drawing.Size(130, 16);
            this.lnkVehicleStats.TabIndex = 10;
            this.lnkVehicleStats.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lnkVehicleStats.VisitedLinkColor = System.Drawing.Color.Blue;
            this.lnkVehicleStats.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkVehicle_LinkClicked);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Controls.Add(this.panel5);
            this.panel1.Controls.Add(this.panel6);
            this.panel1.Controls.Add(this.panel7);
            this.panel1.Controls.Add(this.panel8);
            this.panel1.Controls.Add(this.panel9);
            this.panel1.Controls.Add(this.panel11);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1060, 29);
            this.panel1.TabIndex = 11;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.cctExpenseAmount);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(914, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(146, 29);
            this.panel2.TabIndex = 8;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.txtDescription);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Location = new System.Drawing.Point(714, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(200, 29);
            this.panel3.TabIndex = 7;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.cboExpenseType);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel4.Location = new System.Drawing.Point(614, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(100, 29);
            this.panel4.TabIndex = 6;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.cboDealership);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel5.Location = new System.Drawing.Point(554, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(60, 29);
            this.panel5.TabIndex = 5;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.lnkVehicleStats);
            this.panel6.Controls.Add(this.lnkVehicle);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel6.Location = new System.Drawing.Point(424, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(130, 29);
            this.panel6.TabIndex = 4;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.btnSearchVehicle);
            this.panel7.Controls.Add(this.txtAccountRef);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel7.Location = new System.Drawing.Point(338, 0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(86, 29);
            this.panel7.TabIndex = 3;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.txtInvoiceRef);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel8.Location = new System.Drawing.Point(238, 0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(100, 29);
            this.panel8.TabIndex = 2;
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.dtmExpenseDate);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel9.Location = new System.Drawing.Point(138, 0);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(100, 29);
            this.panel9.TabIndex = 1;
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.cboSupplier);
            this.panel11.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel11.Location = new System.Drawing.Point(0, 0);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(138, 29);
            this.panel11.TabIndex = 0;
            // 
            // panel12
            // 
            this.panel12.BackColor = System.Drawing.Color.Silver;
            this.panel12.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel12.Location = new System.Drawing.Point(0, 29);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(1060, 1);
            this.panel12.TabIndex = 12;
            // 
            // VehicleExpenseInvoiceItem2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel12);
            this.Name = "VehicleExpenseInvoiceItem2";
            this.Size = new System.Drawing.Size(1060, 30);
            this.ValidationStatus = Welvorio.RichClient.MC3Controls.View.Base.ControlValidationStatus.None;
            this.Enter += new System.EventHandler(this.VehicleExpenseInvoiceItem_Enter);
            this.Leave += new System.EventHandler(this.VehicleExpenseInvoiceItem_Leave);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

		#region Public Properties

		public DOVehicleExp CurrentVehicleExp
		{
			get { return currentVehicleExp; }
			set { currentVehicleExp = value; }
		}

        #endregion Public Properties

        #region Private Properties

        private bool IsLastItem
        {
            set { this.isLastItem = value; }
            get { return this.isLastItem; }
        }

        #endregion // Private Properties

        #region Public Methods

        /// <summary>
        /// Fills the dealership and expense-type combos once; Bind later only selects within these
        /// lists, apart from reloading suppliers.
        /// </summary>
        public override void Initialize(ApplicationUserContext userContext)
		{
			base.Initialize(userContext);

			BFCompany bfCompany = this.GetBFCompany(this.CurrentUserContext);
			BFEnvironment bfEnvironment = base.GetBFEnvironment(this.CurrentUserContext);

			// Initialize dealerships data source
			DOBaseCollection dealershipCollection = bfCompany.SelectDealerships(Guid.Empty, true);
			// Each dealership is copied into a new DOContact whose Name is the dealership's
			// Reference, so the combo shows references keyed by ContactId, which Bind and Fill
			// match against DealershipId.
			DOBaseCollection cboCollection = new DOBaseCollection();

			foreach (DOContactBase itemCollection in dealershipCollection)
			{
				DOContact cboItem = new DOContact();
				cboItem.ContactId = itemCollection.ContactId;
				cboItem.Name = itemCollection.Reference;

				cboCollection.Add(cboItem);
			}

            this.cboDealership.SetItems(cboCollection);
			// External vehicle expense categories go in first; Fill turns a selected
			// DOLookupExternal into a Category expense.
			this.cboExpenseType.SetItems(bfEnvironment.SelectLookupExternalCollection(VehicleClass.None, LookupExternalCollection.VehicleExpenseCategories, Guid.Empty, true));
            DOBaseCollection expenseInternals = bfEnvironment.SelectLookupInternalCollection(LookupInternalCollection.VehicleExpenseType, Guid.Empty, false);
            // Keeps only the internal expense types whose Member is one of the eleven listed
            // codes; Fill casts the Member of a chosen item straight to VehicleExpenseType.
            DOBaseCollection expenseInternalVexSyncs = expenseInternals.GetItems<DOLookupInternal>(lookupInternal => (lookupInternal.Member == 1010 || lookupInternal.Member == 1020 || lookupInternal.Member == 1030 || lookupInternal.Member == 1040 || lookupInternal.Member == 1050 || lookupInternal.Member == 2050 || lookupInternal.Member == 2060 || lookupInternal.Member == 2010 || lookupInternal.Member == 2020 || lookupInternal.Member == 2030 || lookupInternal.Member == 2040));

			// AddItems appends to the category list, so one combo holds two item types, and Fill
			// tells them apart by runtime type.
			this.cboExpenseType.AddItems(expenseInternalVexSyncs, DisplayOptions.Standard);
		}

		/// <summary>
		/// Does nothing unless doBase is a DOVehicleExp; otherwise overwrites every control from it
		/// and keeps it as CurrentVehicleExp.
		/// </summary>
		public override void Bind(DOBase doBase)
		{
			DOVehicleExp vehicleExp = doBase as DOVehicleExp;

			if (vehicleExp != null)
			{
				try
				{
                    // Suppresses the handlers' reaction to the values set below; the finally block
                    // clears the flag even when a lookup throws.
                    this.IsBinding = true;

                    BFCompany bfCompany = this.GetBFCompany(this.CurrentUserContext);

                    // The supplier list is reloaded on every bind, before SelectedGuid is set, so
                    // the expense's supplier can be found.
                    this.cboSupplier.SetItems(bfCompany.SelectSuppliers(SalesStatus.All, Guid.Empty, true));
					this.CurrentVehicleExp = vehicleExp;
				    // Setting Format to Custom and back leaves the format as it was, and it is
				    // assigned again before Value is loaded.
				    var format = this.dtmExpenseDate.Format;
				    this.dtmExpenseDate.Format = DateTimePickerFormat.Custom;
				    this.dtmExpenseDate.Format = format;

                    this.cboSupplier.SelectedGuid = vehicleExp.SupplierId;
					this.dtmExpenseDate.Value = vehicleExp.ExpenseDate;
					this.txtInvoiceRef.Value = vehicleExp.Reference;

					if (vehicleExp.Vehicle != null)
					{
						// With no vehicle the stock-number box is emptied; Fill and
						// VehicleStockNo_Leave read this text to decide the vehicle.
						this.txtAccountRef.Value = vehicleExp.Vehicle.StockNo.ToString();
					}
					else
					{
						this.txtAccountRef.Value = string.Empty;
					}

					this.BindVehicleData(vehicleExp);

					this.cboDealership.SelectedGuid = vehicleExp.DealershipId;

					// Category expenses are selected by their external lookup id and the five
					// listed internal types by enum value. Any other type leaves the combo
					// selection as it was.
					if (vehicleExp.ExpenseType == VehicleExpenseType.Category)
					{
						this.cboExpenseType.SelectedGuid = vehicleExp.CategoryId;
					}
                    else if (vehicleExp.ExpenseType == VehicleExpenseType.VexWorks || vehicleExp.ExpenseType == VehicleExpenseType.VexSync || vehicleExp.ExpenseType == VehicleExpenseType.VexRepayment || vehicleExp.ExpenseType == VehicleExpenseType.VexCancel || vehicleExp.ExpenseType == VehicleExpenseType.VexCorrection)
                    {
                        this.cboExpenseType.SelectedMember = (int)vehicleExp.ExpenseType;
                    }

                    this.txtDescription.Value = vehicleExp.Description;

                    // The amount box is initialized before currency and tax settings are applied.
                    // TaxAmount is written after Value, so the stored tax amount is the last value
                    // written.
                    this.cctExpenseAmount.Initialize(this.CurrentUserContext);
					this.cctExpenseAmount.CurrencyId = vehicleExp.ExpenseCurrencyId;
					this.cctExpenseAmount.TaxStatusEnum = vehicleExp.ExpenseTaxStatusEnum;
					this.cctExpenseAmount.TaxRate = vehicleExp.ExpenseTaxRate;
					this.cctExpenseAmount.Value = vehicleExp.ExpenseAmount;
					this.cctExpenseAmount.TaxAmount = vehicleExp.ExpenseTaxAmount;
				}
				finally
				{
					this.IsBinding = false;
				}
			}
		}

		/// <summary>
		/// Copies the controls into doBase when it is a DOVehicleExp and reloads the vehicle only
		/// when the stock number changed.
		/// </summary>
		public override void Fill(DOBase doBase)
		{
			DOVehicleExp vehicleExp = doBase as DOVehicleExp;

			if (vehicleExp != null)
			{
                vehicleExp.SupplierId = this.cboSupplier.SelectedGuid;
				vehicleExp.ExpenseDate = this.dtmExpenseDate.Value;
				vehicleExp.Reference = this.txtInvoiceRef.Value;

                // TryParse leaves 0 on failure. For example, "1234" queries stock 1234 only when
                // the held vehicle has a different stock number, while "", "0" or "abc" take the
                // clearing branch.
                int stockNo = 0;
                int.TryParse(this.txtAccountRef.Value, out stockNo);

                if (stockNo > 0)
                {
                    if (vehicleExp.Vehicle == null || vehicleExp.Vehicle.StockNo != stockNo)
                    {
                        BFVehicle bfVehicle = this.GetBFVehicle(this.CurrentUserContext);
                        vehicleExp.Vehicle = bfVehicle.SelectVehicle(stockNo, false);
                        // A stock number with no matching vehicle leaves Vehicle null and
                        // VehicleId empty.
                        vehicleExp.VehicleId = vehicleExp.Vehicle != null ? vehicleExp.Vehicle.VehicleId : Guid.Empty;
                    }
                }
                else
                {
                    this.CurrentVehicleExp.Vehicle = null;
                    this.CurrentVehicleExp.VehicleId = Guid.Empty;
                }

                vehicleExp.DealershipId = this.cboDealership.SelectedGuid;

				// Exactly one of these casts can succeed for a selected item. With nothing
				// selected both are null and ExpenseType and CategoryId keep their old values.
				DOLookupExternal lookupExternal = this.cboExpenseType.SelectedValue as DOLookupExternal;
                DOLookupInternal lookupInternal = this.cboExpenseType.SelectedValue as DOLookupInternal;
                if (lookupExternal != null)
				{
					vehicleExp.ExpenseType = VehicleExpenseType.Category;
					vehicleExp.CategoryId = lookupExternal.LookupExternalId;
				}
                else if (lookupInternal != null)
                {
                    vehicleExp.ExpenseType = (VehicleExpenseType)lookupInternal.Member;
                    vehicleExp.CategoryId = Guid.Empty;
                }

			    vehicleExp.Description = this.txtDescription.Value;
				vehicleExp.ExpenseCurrencyId = this.cctExpenseAmount.CurrencyId;
				vehicleExp.ExpenseTaxStatusEnum = this.cctExpenseAmount.TaxStatusEnum;
				vehicleExp.ExpenseTaxRate = this.cctExpenseAmount.TaxRate;
				vehicleExp.ExpenseAmount = this.cctExpenseAmount.Value;
				vehicleExp.ExpenseTaxAmount = this.cctExpenseAmount.TaxAmount;
				// Base amounts mirror the entered amounts, with the exchange rate fixed at 1.
				vehicleExp.BaseAmount = vehicleExp.ExpenseAmount;
				vehicleExp.BaseTaxAmount = vehicleExp.ExpenseTaxAmount;
				vehicleExp.ExchangeRate = 1;
			}
		}

		/// <summary>
		/// Explicit accessors keep subscriptions on the private valueChanged delegate.
		/// </summary>
		public event EventHandler ValueChanged
		{
			add { this.valueChanged += value; }
			remove { this.valueChanged -= value; }
		}
		/// <summary>
		/// Passes the original sender through, so subscribers see the amount box as the sender.
		/// </summary>
		protected virtual void OnValueChanged(object sender, EventArgs e)
		{
			if (this.valueChanged != null)
			{
				this.valueChanged(sender, e);
			}
		}

        #endregion // Public Methods

        #region Private Event Handlers

        /// <summary>
        /// When the stock-number box loses focus outside binding, a changed number triggers a
        /// vehicle lookup and an empty box unlinks the vehicle.
        /// </summary>
        private void VehicleStockNo_Leave(object sender, EventArgs e)
        {
            if ( ! this.IsBinding )
            {
                if (this.txtAccountRef.Value.Length > 0)
                {
                    int stockNo = 0;
                    // The parsed number is only used for the comparison; the lookup below passes
                    // the raw text. Non-numeric text parses to 0, which normally differs from the
                    // held stock number and so still triggers a lookup.
                    int.TryParse(this.txtAccountRef.Value, out stockNo);

                    if ((this.CurrentVehicleExp.Vehicle == null) || (this.CurrentVehicleExp.Vehicle.StockNo != stockNo))
                    {
                        DOVehicle doVehicle = this.GetBFVehicle(this.CurrentUserContext).SelectVehicle(this.txtAccountRef.Value, false);
                        this.SetVehicle(this.CurrentVehicleExp, doVehicle);
                    }
                }
                else
                {
                    this.SetVehicle(this.CurrentVehicleExp);
                }

            }
        }

        /// <summary>
        /// A user change to the amount clears DuplicateApproved and notifies ValueChanged
        /// subscribers.
        /// </summary>
        private void Amount_ValueChanged(object sender, EventArgs e)
        {
            if ( ! this.IsBinding )
            {
                this.CurrentVehicleExp.DuplicateApproved = false;
                this.OnValueChanged(sender, e);
            }
        }

        /// <summary>
        /// Editing the stock number clears DuplicateApproved but, unlike the amount, raises no
        /// ValueChanged.
        /// </summary>
        private void VehicleStockNo_ValueChanged(object sender, EventArgs e)
        {
            if ( ! this.IsBinding )
            {
                this.CurrentVehicleExp.DuplicateApproved = false;
            }
        }

        /// <summary>
        /// The search is limited to unsold vehicles, and only the first selected id is used.
        /// </summary>
        private void btnSearchVehicle_Click(object sender, EventArgs e)
        {
            VehicleSearchDialog searchVehDialog = new VehicleSearchDialog(this.CurrentUserContext);
            searchVehDialog.SearchSoldState = VehicleSoldState.Unsold;

            if (searchVehDialog.ShowDialog(this) == DialogResult.OK && searchVehDialog.SelectedVehicleIds.Length > 0)
            {
                DOVehicle doVehicle = this.GetBFVehicle(this.CurrentUserContext).SelectVehicle(searchVehDialog.SelectedVehicleIds[0], false);
                this.SetVehicle(this.CurrentVehicleExp, doVehicle);
            }
        }

        /// <summary>
        /// Both link labels share this handler, which opens vehicle details, then reloads that
        /// vehicle and rebinds the row.
        /// </summary>
        private void lnkVehicle_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if ( ! this.IsBinding
                && this.CurrentVehicleExp != null
                && this.CurrentVehicleExp.Vehicle != null )
            {
                // Fill runs first because the Bind at the end rewrites every control from
                // CurrentVehicleExp, which would drop unsaved edits.
                this.Fill(this.CurrentVehicleExp);

                CommandEventArgs args = new CommandEventArgs("VehicleDetailInfoSaleByStockNo", this.CurrentVehicleExp.Vehicle.VehicleId);
                OnCommandInvoked(sender, args);

                BFVehicle bfVehicle = this.GetBFVehicle(this.CurrentUserContext);
                // Reloads the vehicle after the detail command, so the stock number, description
                // and status links show what it now holds. A vehicle that can no longer be found
                // is unlinked.
                this.CurrentVehicleExp.Vehicle = bfVehicle.SelectVehicle(this.CurrentVehicleExp.Vehicle.VehicleId, false);
                this.CurrentVehicleExp.VehicleId = this.CurrentVehicleExp.Vehicle != null ? this.CurrentVehicleExp.Vehicle.VehicleId : Guid.Empty;
                this.Bind(this.CurrentVehicleExp);
            }
        }

        /// <summary>
        /// Saves pending edits into the expense before raising the command with the expense Id.
        /// </summary>
        private void cboSupplier_AddNewSelected(object sender, EventArgs e)
        {
            if ( ! this.IsBinding )
            {
                this.Fill(this.CurrentVehicleExp);

                CommandEventArgs args = new CommandEventArgs(BusinessRuleChange.ActionSalespersonEdit, this.CurrentVehicleExp.Id);
                OnCommandInvoked(sender, args);
            }
        }

        /// <summary>
        /// Highlights the row while focus is inside it; Leave sets it back to white.
        /// </summary>
        private void VehicleExpenseInvoiceItem_Enter(object sender, EventArgs e)
        {
            this.panel1.BackColor = SystemColors.ControlLight;
        }

        private void VehicleExpenseInvoiceItem_Leave(object sender, EventArgs e)
        {
            this.panel1.BackColor = Color.White;
        }

        #endregion // Private Event Handlers

        #region Private Methods

        /// <summary>
        /// Unlinks the vehicle and clears both links.
        /// </summary>
        private void SetVehicle(DOVehicleExp vehicleExp)
        {
            vehicleExp.Vehicle = null;
            vehicleExp.VehicleId = Guid.Empty;

            BindVehicleData(vehicleExp);
        }

        /// <summary>
        /// Links doVehicle to the expense unless it is null or read-only. Either of those cases
        /// shows a warning and unlinks instead, and every path ends by refreshing the links.
        /// </summary>
        private void SetVehicle(DOVehicleExp vehicleExp, DOVehicle doVehicle)
        {
            if (doVehicle != null)
            {
                BFVehicle bfVehicle = GetBFVehicle(CurrentUserContext);

                if (bfVehicle.IsVehicleReadOnly(doVehicle) == true)
                {
                    base.ShowMessage(AppResources.WarningVehicleReadOnlyTitle, AppResources.WarningVehicleReadOnly, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    vehicleExp.Vehicle = null;
                    vehicleExp.VehicleId = Guid.Empty;
                }
                else
                {
                    // The vehicle's existing expenses are loaded into it before it is attached.
                    doVehicle.VehicleExpenses.Add(bfVehicle.SelectVehicleExpenses(doVehicle, false));
                    vehicleExp.Vehicle = doVehicle;
                    vehicleExp.VehicleId = doVehicle.VehicleId;
                    // Rewrites the stock-number box, which matters when the vehicle came from the
                    // search dialog.
                    this.txtAccountRef.Value = vehicleExp.Vehicle.StockNo.ToString();
                }
            }
            else
            {
                ShowMessage(AppResources.WarningVehicleNotFoundTitle, AppResources.WarningVehicleNotFound, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                vehicleExp.Vehicle = null;
                vehicleExp.VehicleId = Guid.Empty;
            }

            BindVehicleData(vehicleExp);
        }

        /// <summary>
        /// Sets the two link labels from the linked vehicle's state: sold, inactive, active or
        /// none.
        /// </summary>
        private void BindVehicleData(DOVehicleExp vehicleExp)
        {
            if (vehicleExp.Vehicle != null)
            {
                this.lnkVehicle.LinkBehavior = LinkBehavior.SystemDefault;
                this.lnkVehicle.Text = vehicleExp.Vehicle.YearManuModelCaption;

                this.lnkVehicleStats.LinkBehavior = LinkBehavior.SystemDefault;
                this.lnkVehicleStats.Text = string.Empty;

                // For a sold vehicle the stats line shows the sale date when both the sale-vehicle
                // and the sale record are found; otherwise it stays empty.
                if (vehicleExp.Vehicle.VehicleStatus.Member == (int)VehicleStatus.Sold)
                {
                    BFTrade bfTrade = this.GetBFTrade(this.CurrentUserContext);
                    DOSaleVehicle saleVeh = bfTrade.SelectSaleVehicle(vehicleExp.Vehicle, SaleVehicleType.Sale);
                    if (saleVeh != null)
                    {
                        DOSale doSale = bfTrade.SelectSale(saleVeh.SaleId, false);
                        if (doSale != null)
                        {
                            this.lnkVehicleStats.Text = string.Format(AppResources.VehicleSoldonX, doSale.SaleDate);
                        }
                    }

                    // Halves the title link's height so the stats line below it is visible; with
                    // the 29-pixel panel that gives 29 / 2 = 14.
                    this.lnkVehicle.Size = new Size(this.panel6.Width, this.panel6.Height / 2);
                    // Sold vehicles use a red tone on both links and inactive ones use grey.
                    this.lnkVehicle.LinkColor = Color.FromArgb(255, 146, 27, 27);
                    this.lnkVehicleStats.LinkColor = this.lnkVehicle.LinkColor;
                }
                else if (!vehicleExp.Vehicle.Active)
                {
                    this.lnkVehicleStats.Text = "(In Active)";

                    this.lnkVehicle.Size = new Size(this.panel6.Width, this.panel6.Height / 2);
                    this.lnkVehicle.LinkColor = Color.FromArgb(255, 146, 146, 146);
                    this.lnkVehicleStats.LinkColor = this.lnkVehicle.LinkColor;
                }
                else
                {
                    this.lnkVehicleStats.Text = string.Empty;

                    // An active, unsold vehicle gives the title link the full panel height and
                    // blue links, with an empty stats line.
                    this.lnkVehicle.Size = new Size(this.panel6.Width, this.panel6.Height);
                    this.lnkVehicle.LinkColor = Color.FromArgb(255, 0, 0, 255);
                    this.lnkVehicleStats.LinkColor = this.lnkVehicle.LinkColor;
                }
            }
            else
            {
                // With no vehicle both labels lose their link areas and underline and show no
                // text.
                this.lnkVehicle.Links.Clear();
                this.lnkVehicle.LinkBehavior = LinkBehavior.NeverUnderline;
                this.lnkVehicle.Text = string.Empty;

                this.lnkVehicleStats.Links.Clear();
                this.lnkVehicleStats.LinkBehavior = LinkBehavior.NeverUnderline;
                this.lnkVehicleStats.Text = string.Empty;
            }
        }

        #endregion // Private Methods
    }
}
