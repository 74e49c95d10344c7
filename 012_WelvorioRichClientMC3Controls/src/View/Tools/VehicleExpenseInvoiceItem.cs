/*
 * A single row editor for one vehicle expense on an invoice: a stock-number box with search
 * button, two vehicle link labels, company and category combos, a description box and a taxed
 * amount box. Initialize fills the two combos, Bind copies a DOVehicleExp into the controls, and
 * Fill writes control values back into a DOVehicleExp, resolving the typed stock number to a
 * vehicle and deriving base amounts. Vehicle choice flows from the Leave handler or the search
 * dialog into SetVehicle(expense, vehicle), which validates and attaches the vehicle and then
 * calls SetVehicle(expense) to redraw the labels. Handlers that use CurrentVehicleExp expect Bind
 * or the property setter to have supplied an expense first. The IsBinding flag keeps those
 * handlers quiet while Bind writes the controls.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.Dialog;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.Common.Resources;

namespace Welvorio.RichClient.MC3Controls.View.Tools
{
    public class VehicleExpenseInvoiceItem : AppViewBase
    {
        /// <summary>
        /// Disposed in Dispose only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private AppTextBox appCtrlVehicle;
        private AppComboBox appCtrlCompany;
        private AppComboBox appCtrlCategory;
        private AppCurrencyTaxBox appCtrlExpenseAmount;
        private LinkLabel linklabelStockNo;
        private AppButton appBtnSearch;
        private LinkLabel linklabelSoldToVehicle;
        private Panel panel1;
        private Panel panel2;
        private Panel panel3;
        private Panel panelAmount;
        private Panel panelCategory;
        private Panel panelCompany;
        private Panel panelAmountContainer;
        private Panel panel4;
        private AppTextBox appCtrlDescription;
        /// <summary>
        /// The expense this row edits. Bind sets it, and the handlers read and change its Vehicle,
        /// VehicleId and DuplicateApproved.
        /// </summary>
        private DOVehicleExp m_VehicleExp;

        /// <summary>
        /// The search icon is set after InitializeComponent, because appBtnSearch does not exist
        /// until that call creates it.
        /// </summary>
        public VehicleExpenseInvoiceItem()
        {
            InitializeComponent();
            appBtnSearch.SetImage(ClientImages.IconSearch);
        }
        /// <summary>
        /// Chains to the default constructor, so the layout and icon are in place before the flag
        /// is stored.
        /// </summary>
        public VehicleExpenseInvoiceItem(bool isLastItem) : this()
        {
            IsLastItem = isLastItem;
        }


        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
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
            this.appCtrlVehicle = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
            this.appCtrlCompany = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this.appCtrlCategory = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this.appCtrlDescription = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
            this.appCtrlExpenseAmount = new Welvorio.RichClient.MC3Controls.View.Base.AppCurrencyTaxBox();
            this.linklabelStockNo = new System.Windows.Forms.LinkLabel();
            this.appBtnSearch = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.linklabelSoldToVehicle = new System.Windows.Forms.LinkLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panelCategory = new System.Windows.Forms.Panel();
            this.panelAmount = new System.Windows.Forms.Panel();
            this.panelCompany = new System.Windows.Forms.Panel();
            this.panelAmountContainer = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panelCategory.SuspendLayout();
            this.panelAmount.SuspendLayout();
            this.panelCompany.SuspendLayout();
            this.panelAmountContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // appCtrlVehicle
            // 
            this.appCtrlVehicle.BackColor = System.Drawing.Color.Transparent;
            this.appCtrlVehicle.Caption = "";
            this.appCtrlVehicle.Location = new System.Drawing.Point(28, 4);
            this.appCtrlVehicle.Name = "appCtrlVehicle";
            this.appCtrlVehicle.ShowCaption = false;
            this.appCtrlVehicle.Size = new System.Drawing.Size(60, 22);
            this.appCtrlVehicle.TabIndex = 0;
            this.appCtrlVehicle.TextBoxHeight = 20;
            this.appCtrlVehicle.ValueChanged += new System.EventHandler(this.appCtrlVehicle_ValueChanged);
            this.appCtrlVehicle.Leave += new System.EventHandler(this.appCtrlVehicle_Leave);
            // 
            // appCtrlCompany
            // 
            this.appCtrlCompany.BackColor = System.Drawing.Color.Transparent;
            this.appCtrlCompany.Caption = "";
            this.appCtrlCompany.Location = new System.Drawing.Point(0, 4);
            this.appCtrlCompany.Name = "appCtrlCompany";
            this.appCtrlCompany.ShowCaption = false;
            this.appCtrlCompany.Size = new System.Drawing.Size(60, 22);
            this.appCtrlCompany.TabIndex = 3;
            // 
            // appCtrlCategory
            // 
            this.appCtrlCategory.BackColor = System.Drawing.Color.Transparent;
            this.appCtrlCategory.Caption = "";
            this.appCtrlCategory.Location = new System.Drawing.Point(0, 4);
            this.appCtrlCategory.Name = "appCtrlCategory";
            this.appCtrlCategory.ShowCaption = false;
            this.appCtrlCategory.Size = new System.Drawing.Size(100, 22);
            this.appCtrlCategory.TabIndex = 4;
            // 
            // appCtrlDescription
            // 
            this.appCtrlDescription.BackColor = System.Drawing.Color.Transparent;
            this.appCtrlDescription.Caption = "";
            this.appCtrlDescription.Location = new System.Drawing.Point(0, 4);
            this.appCtrlDescription.Name = "appCtrlDescription";
            this.appCtrlDescription.ShowCaption = false;
            this.appCtrlDescription.Size = new System.Drawing.Size(300, 22);
            this.appCtrlDescription.TabIndex = 5;
            // 
            // appCtrlExpenseAmount
            // 
            this.appCtrlExpenseAmount.BackColor = System.Drawing.Color.Transparent;
            this.appCtrlExpenseAmount.Caption = "";
            this.appCtrlExpenseAmount.Location = new System.Drawing.Point(0, 4);
            this.appCtrlExpenseAmount.LockCurrency = true;
            this.appCtrlExpenseAmount.Name = "appCtrlExpenseAmount";
            this.appCtrlExpenseAmount.ShowCaption = false;
            this.appCtrlExpenseAmount.Size = new System.Drawing.Size(140, 22);
            this.appCtrlExpenseAmount.TabIndex = 6;
            this.appCtrlExpenseAmount.ValueChanged += new System.EventHandler(this.appCtrlExpenseAmount_ValueChanged);
            // 
            // linklabelStockNo
            // 
            this.linklabelStockNo.Dock = System.Windows.Forms.DockStyle.Top;
            this.linklabelStockNo.Location = new System.Drawing.Point(0, 0);
            this.linklabelStockNo.Name = "linklabelStockNo";
            this.linklabelStockNo.Size = new System.Drawing.Size(130, 13);
            this.linklabelStockNo.TabIndex = 2;
            this.linklabelStockNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linklabelStockNo.VisitedLinkColor = System.Drawing.Color.Blue;
            this.linklabelStockNo.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linklabelStockNo_LinkClicked);
            // 
            // appBtnSearch
            // 
            this.appBtnSearch.Location = new System.Drawing.Point(2, 3);
            this.appBtnSearch.Name = "appBtnSearch";
            this.appBtnSearch.Size = new System.Drawing.Size(22, 22);
            this.appBtnSearch.TabIndex = 1;
            this.appBtnSearch.TabStop = false;
            this.appBtnSearch.Click += new System.EventHandler(this.appBtnSearch_Click);
            // 
            // linklabelSoldToVehicle
            // 
            this.linklabelSoldToVehicle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.linklabelSoldToVehicle.Location = new System.Drawing.Point(0, 13);
            this.linklabelSoldToVehicle.Name = "linklabelSoldToVehicle";
            this.linklabelSoldToVehicle.Size = new System.Drawing.Size(130, 16);
            this.linklabelSoldToVehicle.TabIndex = 7;
            this.linklabelSoldToVehicle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linklabelSoldToVehicle.VisitedLinkColor = System.Drawing.Color.Blue;
            this.linklabelSoldToVehicle.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linklabelStockNo_LinkClicked);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panelAmount);
            this.panel1.Controls.Add(this.panelAmountContainer);
            this.panel1.Controls.Add(this.panelCategory);
            this.panel1.Controls.Add(this.panelCompany);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(861, 29);
            this.panel1.TabIndex = 8;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.appBtnSearch);
            this.panel2.Controls.Add(this.appCtrlVehicle);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(88, 29);
            this.panel2.TabIndex = 0;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.linklabelSoldToVehicle);
            this.panel3.Controls.Add(this.linklabelStockNo);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Location = new System.Drawing.Point(88, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(130, 29);
            this.panel3.TabIndex = 8;
            // 
            // panelCategory
            // 
            this.panelCategory.Controls.Add(this.appCtrlCategory);
            this.panelCategory.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelCategory.Location = new System.Drawing.Point(278, 0);
            this.panelCategory.Name = "panelCategory";
            this.panelCategory.Size = new System.Drawing.Size(100, 29);
            this.panelCategory.TabIndex = 10;
            // 
            // panelAmount
            // 
            this.panelAmount.Controls.Add(this.appCtrlExpenseAmount);
            this.panelAmount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelAmount.Location = new System.Drawing.Point(678, 0);
            this.panelAmount.Name = "panelAmount";
            this.panelAmount.Size = new System.Drawing.Size(183, 29);
            this.panelAmount.TabIndex = 12;
            // 
            // panelCompany
            // 
            this.panelCompany.Controls.Add(this.appCtrlCompany);
            this.panelCompany.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelCompany.Location = new System.Drawing.Point(218, 0);
            this.panelCompany.Name = "panelCompany";
            this.panelCompany.Size = new System.Drawing.Size(60, 29);
            this.panelCompany.TabIndex = 9;
            // 
            // panelAmountContainer
            // 
            this.panelAmountContainer.Controls.Add(this.appCtrlDescription);
            this.panelAmountContainer.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelAmountContainer.Location = new System.Drawing.Point(378, 0);
            this.panelAmountContainer.Name = "panelAmountContainer";
            this.panelAmountContainer.Size = new System.Drawing.Size(300, 29);
            this.panelAmountContainer.TabIndex = 11;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.Silver;
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(0, 29);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(861, 1);
            this.panel4.TabIndex = 9;
            // 
            // VehicleExpenseInvoiceItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel4);
            this.Name = "VehicleExpenseInvoiceItem";
            this.Size = new System.Drawing.Size(861, 30);
            this.Enter += new System.EventHandler(this.VehicleExpenseInvoiceItem_Enter);
            this.Leave += new System.EventHandler(this.VehicleExpenseInvoiceItem_Leave);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panelCategory.ResumeLayout(false);
            this.panelAmount.ResumeLayout(false);
            this.panelCompany.ResumeLayout(false);
            this.panelAmountContainer.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #endregion

        /// <summary>
        /// A plain accessor over m_VehicleExp. Setting it does not refresh any control; use Bind
        /// for that.
        /// </summary>
        public DOVehicleExp CurrentVehicleExp
        {
            get
            {
                return m_VehicleExp;
            }
            set
            {
                m_VehicleExp = value;
            }
        }

        #region IsLastItem
        /// <summary>
        /// Flag indicating whether or not this is the last item in the list.
        /// </summary>
        private bool m_IsLastItem = false;
        /// <summary>
        /// Gets or sets IsLastItem.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        private bool IsLastItem
        {
            get
            {
                return m_IsLastItem;
            }
            set
            {
                m_IsLastItem = value;
            }
        }
        #endregion

        /// <summary>
        /// Initialize the control with the user's context.
        /// </summary>
        /// <param name="userContext">The user's security context.</param>
        public override void Initialize(ApplicationUserContext userContext)
        {
            // Runs the base initialization before any business facade is requested with
            // CurrentUserContext.
            base.Initialize(userContext);

            BFCompany bfCompany = GetBFCompany(CurrentUserContext);
            BFEnvironment bfProcess = GetBFEnvironment(CurrentUserContext);
            DOBaseCollection dos = bfCompany.SelectDealerships(Guid.Empty, true);
            DOBaseCollection dealerships = new DOBaseCollection();

            // Each dealership is copied into a new DOContact that keeps ContactId and takes
            // Reference as its Name, so the company combo lists the Reference text.
            foreach (DOContactBase doBase in dos)
            {
                DOContact doContact = new DOContact();
                doContact.ContactId = doBase.ContactId;
                doContact.Name = doBase.Reference;
                dealerships.Add(doContact);
            }

            this.appCtrlCompany.SetItems(dealerships);
            // The category combo gets the external expense categories first. The filtered internal
            // types are then appended, so it holds both DOLookupExternal and DOLookupInternal
            // items, and Fill tells them apart by type.
            this.appCtrlCategory.SetItems(bfProcess.SelectLookupExternalCollection(VehicleClass.None, LookupExternalCollection.VehicleExpenseCategory, Guid.Empty, true));
            // Keeps eleven internal types. This list must match the one in Bind: a type kept here
            // but missing there would not be reselected when an expense is bound.
            DOBaseCollection vehicleExpenseTypes = bfProcess.SelectLookupInternalCollection(LookupInternalCollection.VehicleExpenseType, Guid.Empty, false).GetItems<DOLookupInternal>(
                e => e.Member == (int)VehicleExpenseType.RPO || e.Member == (int)VehicleExpenseType.Repair || e.Member == (int)VehicleExpenseType.Inspection || e.Member == (int)VehicleExpenseType.Reconditioning || e.Member == (int)VehicleExpenseType.TCO 
                || e.Member == (int)VehicleExpenseType.Credit || e.Member == (int)VehicleExpenseType.Debit || e.Member == (int)VehicleExpenseType.FreightIn || e.Member == (int)VehicleExpenseType.FreightOut || e.Member == (int)VehicleExpenseType.Subcon || e.Member == (int)VehicleExpenseType.Transfer);
            this.appCtrlCategory.AddItems(vehicleExpenseTypes, DisplayOptions.Standard);
        }

        /// <summary>
        /// Bind this control to business rule object.
        /// </summary>
        /// <param name="doBase">The object to bind this control to.</param>
        public override void Bind(DOBase doBase)
        {
            // Null or any other object type is ignored, and the controls keep their current
            // values.
            DOVehicleExp vehicleExpense = doBase as DOVehicleExp;

            if (vehicleExpense != null)
            {
                try
                {
                    // While this is true, the Leave and ValueChanged handlers do nothing. That
                    // stops them from clearing DuplicateApproved or running vehicle lookups while
                    // values are written programmatically. The finally block resets the flag even
                    // if a step throws.
                    IsBinding = true;

                    CurrentVehicleExp = vehicleExpense;

                    if (vehicleExpense.Vehicle != null)
                    {
                        // The stock number is shown as text. Fill and the Leave handler parse it
                        // back with int.TryParse.
                        this.appCtrlVehicle.Value = vehicleExpense.Vehicle.StockNo.ToString();
                    }
                    else
                    {
                        this.appCtrlVehicle.Value = string.Empty;
                    }

                    // Redraws the link labels from the expense's current vehicle without a lookup
                    // or message box.
                    SetVehicle(vehicleExpense);
                    this.appCtrlCompany.SelectedGuid = vehicleExpense.DealershipId;
                    // Category expenses select by id. The listed internal types select by
                    // member value. Any other type leaves the combo selection unchanged.
                    if (vehicleExpense.ExpenseType == VehicleExpenseType.Category)
                    {
                        this.appCtrlCategory.SelectedGuid = vehicleExpense.CategoryId;
                    }
                    else if (vehicleExpense.ExpenseType == VehicleExpenseType.RPO || vehicleExpense.ExpenseType == VehicleExpenseType.Repair || vehicleExpense.ExpenseType == VehicleExpenseType.Inspection
                        || vehicleExpense.ExpenseType == VehicleExpenseType.Reconditioning || vehicleExpense.ExpenseType == VehicleExpenseType.TCO
                        || vehicleExpense.ExpenseType == VehicleExpenseType.Credit || vehicleExpense.ExpenseType == VehicleExpenseType.Debit || vehicleExpense.ExpenseType == VehicleExpenseType.FreightIn
                        || vehicleExpense.ExpenseType == VehicleExpenseType.FreightOut || vehicleExpense.ExpenseType == VehicleExpenseType.Subcon || vehicleExpense.ExpenseType == VehicleExpenseType.Transfer)
                    {
                        this.appCtrlCategory.SelectedMember = (int)vehicleExpense.ExpenseType;
                    }
                    this.appCtrlDescription.Value = vehicleExpense.Description;
                    // The amount box is initialized on every Bind, before its currency, tax
                    // status, rate, value and tax amount are loaded from the expense.
                    this.appCtrlExpenseAmount.Initialize(CurrentUserContext);
                    this.appCtrlExpenseAmount.CurrencyId = vehicleExpense.ExpenseCurrencyId;
                    this.appCtrlExpenseAmount.TaxStatusEnum = vehicleExpense.ExpenseTaxStatusEnum;
                    this.appCtrlExpenseAmount.TaxRate = vehicleExpense.ExpenseTaxRate;
                    this.appCtrlExpenseAmount.Value = vehicleExpense.ExpenseAmount;
                    this.appCtrlExpenseAmount.TaxAmount = vehicleExpense.ExpenseTaxAmount;
                }
                finally
                {
                    IsBinding = false;
                }
            }
        }

        /// <summary>
        /// Fill Then given DOBase.
        /// </summary>
        /// <param name="doBase">DO to fill.</param>
        public override void Fill(DOBase doBase)
        {
            DOVehicleExp vehicleExpense = doBase as DOVehicleExp;

            if (vehicleExpense != null)
            {
                // Text that does not parse leaves stockNo at 0, so it takes the clearing branch.
                // For example, "abc" gives 0 and "-5" gives -5, and both detach the vehicle.
                int stockNo = 0;
                int.TryParse(appCtrlVehicle.Value, out stockNo);
                if (stockNo > 0)
                {
                    // The vehicle is looked up again only when the typed number differs from the
                    // attached one. If no vehicle is found, Vehicle is null and VehicleId is
                    // Guid.Empty. The read-only check in SetVehicle is not applied on this path.
                    if (vehicleExpense.Vehicle == null || vehicleExpense.Vehicle.StockNo != stockNo)
                    {
                        BFVehicle bf = GetBFVehicle(CurrentUserContext);
                        vehicleExpense.Vehicle = bf.SelectVehicle(stockNo, false);
                        vehicleExpense.VehicleId = vehicleExpense.Vehicle != null ? vehicleExpense.Vehicle.VehicleId : Guid.Empty;
                    }
                }
                else
                {
                    vehicleExpense.Vehicle = null;
                    vehicleExpense.VehicleId = Guid.Empty;
                }
                vehicleExpense.DealershipId = this.appCtrlCompany.SelectedGuid;
                // The type of the selected item decides the expense type. An external lookup means
                // Category with its id. An internal lookup means its Member cast to the enum, with
                // CategoryId cleared. With nothing selected, ExpenseType and CategoryId are left
                // unchanged.
                DOLookupExternal lookupExternal = this.appCtrlCategory.SelectedValue as DOLookupExternal;
                DOLookupInternal lookupInternal = this.appCtrlCategory.SelectedValue as DOLookupInternal;
                if (lookupExternal != null)
                {
                    vehicleExpense.ExpenseType = VehicleExpenseType.Category;
                    vehicleExpense.CategoryId = lookupExternal.LookupExternalId;
                }
                else if (lookupInternal != null)
                {
                    vehicleExpense.ExpenseType = (VehicleExpenseType)lookupInternal.Member;
                    vehicleExpense.CategoryId = Guid.Empty;
                }
                vehicleExpense.Description = this.appCtrlDescription.Value;
                vehicleExpense.ExpenseCurrencyId = this.appCtrlExpenseAmount.CurrencyId;
                vehicleExpense.ExpenseTaxStatusEnum = this.appCtrlExpenseAmount.TaxStatusEnum;
                vehicleExpense.ExpenseTaxRate = this.appCtrlExpenseAmount.TaxRate;
                vehicleExpense.ExpenseAmount = this.appCtrlExpenseAmount.Value;
                vehicleExpense.ExpenseTaxAmount = this.appCtrlExpenseAmount.TaxAmount;
                // Base amounts divide by the ExchangeRate already on the expense, which this
                // control never sets. For example, an amount of 110 at a rate of 1.1 gives 100. A
                // rate of zero or less gives 0 rather than dividing.
                vehicleExpense.BaseAmount = vehicleExpense.ExchangeRate > 0M ? vehicleExpense.ExpenseAmount / vehicleExpense.ExchangeRate : 0M;
                vehicleExpense.BaseTaxAmount = vehicleExpense.ExchangeRate > 0M ? vehicleExpense.ExpenseTaxAmount / vehicleExpense.ExchangeRate : 0M;
            }
        }

        /// <summary>
        /// Raised only for user edits of the amount. The sender passed on is the amount control,
        /// not this row.
        /// </summary>
        public event EventHandler ValueChanged;
        protected virtual void OnValueChanged(object sender, EventArgs e)
        {
            // The null check skips raising the event when there are no subscribers.
            if (ValueChanged != null)
            {
                ValueChanged(sender, e);
            }
        }

        /// <summary>
        /// For non-empty text, the parsed number is compared with the attached vehicle, but the
        /// lookup uses the raw text overload. Empty text only redraws the labels and leaves Vehicle
        /// on the expense; Fill detaches it later.
        /// </summary>
        private void appCtrlVehicle_Leave(object sender, EventArgs e)
        {
            if (this.IsBinding == false)
            {
                if (this.appCtrlVehicle.Value.Length > 0)
                {
                    int stockNo = 0;
                    int.TryParse(appCtrlVehicle.Value, out stockNo);
                    if (CurrentVehicleExp.Vehicle == null || CurrentVehicleExp.Vehicle.StockNo != stockNo)
                    {
                        DOVehicle vehicle = GetBFVehicle(CurrentUserContext).SelectVehicle(this.appCtrlVehicle.Value, false);
                        SetVehicle(CurrentVehicleExp, vehicle);
                    }
                }
                else
                {
                    SetVehicle(CurrentVehicleExp);
                }
            }
        }

        /// <summary>
        /// Any user edit of the amount resets DuplicateApproved and is passed on to ValueChanged
        /// subscribers.
        /// </summary>
        private void appCtrlExpenseAmount_ValueChanged(object sender, EventArgs e)
        {
            if (this.IsBinding == false)
            {
                CurrentVehicleExp.DuplicateApproved = false;
                OnValueChanged(sender, e);
            }
        }

        /// <summary>
        /// Editing the stock text resets DuplicateApproved but does not raise ValueChanged.
        /// </summary>
        private void appCtrlVehicle_ValueChanged(object sender, EventArgs e)
        {
            if (this.IsBinding == false)
            {
                CurrentVehicleExp.DuplicateApproved = false;
            }
        }

        /// <summary>
        /// Searches across all sold states and uses only the first selected vehicle id. The dialog
        /// is disposed once it returns, whatever the result.
        /// </summary>
        private void appBtnSearch_Click(object sender, EventArgs e)
        {
            VehicleSearchDialog dlg = new VehicleSearchDialog(CurrentUserContext);
            dlg.SearchSoldState = VehicleSoldState.All;
            if (dlg.ShowDialog(this) == DialogResult.OK && dlg.SelectedVehicleIds.Length > 0)
            {
                DOVehicle vehicle = GetBFVehicle(CurrentUserContext).SelectVehicle(dlg.SelectedVehicleIds[0], false);
                SetVehicle(CurrentVehicleExp, vehicle);
            }
            dlg.Dispose();
        }

        /// <summary>
        /// Shared by both link labels. Fill runs first so the typed edits reach the expense. If
        /// that leaves no vehicle, the row is rebound and nothing is opened. Otherwise the
        /// OpenVehicle command is raised, the vehicle is re-read by id after the command returns,
        /// and the row is rebound so the labels show its current state.
        /// </summary>
        private void linklabelStockNo_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (this.IsBinding == false)
            {
                if (CurrentVehicleExp != null && CurrentVehicleExp.Vehicle != null)
                {
                    Fill(CurrentVehicleExp);
                    if (CurrentVehicleExp.Vehicle == null)
                    {
                        Bind(CurrentVehicleExp);
                        return;
                    }
                    CommandEventArgs args = new CommandEventArgs(AppCommands.OpenVehicle, CurrentVehicleExp.Vehicle.VehicleId);
                    OnCommandInvoked(sender, args);
                    BFVehicle bf = GetBFVehicle(CurrentUserContext);
                    CurrentVehicleExp.Vehicle = bf.SelectVehicle(CurrentVehicleExp.Vehicle.VehicleId, false);
                    CurrentVehicleExp.VehicleId = CurrentVehicleExp.Vehicle != null ? CurrentVehicleExp.Vehicle.VehicleId : Guid.Empty;
                    Bind(CurrentVehicleExp);
                }
            }
        }

        /// <summary>
        /// Highlights the row while focus is inside it; the Leave handler restores white.
        /// </summary>
        private void VehicleExpenseInvoiceItem_Enter(object sender, EventArgs e)
        {
            this.panel1.BackColor = SystemColors.ControlLight;
        }

        private void VehicleExpenseInvoiceItem_Leave(object sender, EventArgs e)
        {
            this.panel1.BackColor = Color.White;
        }

        /// <summary>
        /// Detaches the vehicle from the expense and clears the link labels through SetVehicle.
        /// </summary>
        private void ClearVehicle(DOVehicleExp vehicleInvoice)
        {
            vehicleInvoice.Vehicle = null;
            vehicleInvoice.VehicleId = Guid.Empty;
            SetVehicle(vehicleInvoice);
        }

        /// <summary>
        /// A null vehicle shows a not-found message and detaches. A read-only vehicle shows an
        /// invalid-vehicle message and detaches. Any other vehicle is attached and its stock number
        /// written back to the box. Every path ends by redrawing the labels.
        /// </summary>
        private void SetVehicle(DOVehicleExp vehicleExpense, DOVehicle vehicle)
        {
            if (vehicle != null)
            {
                BFVehicle bf = GetBFVehicle(CurrentUserContext);
                if (bf.IsVehicleReadOnly(vehicle))
                {
                    ShowMessage(Language.StringInvalidVehicle, Language.StringInvalidVehicleCannotHaveExpense,
                       MessageBoxButtons.OK, MessageBoxIcon.Error);
                    vehicleExpense.Vehicle = null;
                    vehicleExpense.VehicleId = Guid.Empty;
                }
                else
                {
                    // Loads the vehicle's expenses into its VehicleExpenses collection before it
                    // is attached to this expense.
                    vehicle.VehicleExpenses.Add(bf.SelectVehicleExpenses(vehicle, false));
                    vehicleExpense.Vehicle = vehicle;
                    vehicleExpense.VehicleId = vehicle.VehicleId;
                    appCtrlVehicle.Value = vehicleExpense.Vehicle.StockNo.ToString();
                }
            }
            else
            {
                ShowMessage(Language.StringNotFound, Language.StringNoVehicleFound,
                   MessageBoxButtons.OK, MessageBoxIcon.Error);
                vehicleExpense.Vehicle = null;
                vehicleExpense.VehicleId = Guid.Empty;
            }

            SetVehicle(vehicleExpense);
        }

        /// <summary>
        /// Redraws the labels in one of three vehicle states, or clears them when no vehicle is
        /// attached. For sold and missing vehicles, the top label is resized to half of panel3's
        /// height (29 / 2 = 14 with the designer size), leaving room for the second label. For an
        /// available vehicle it takes the full 29.
        /// </summary>
        private void SetVehicle(DOVehicleExp vehicleInvoice)
        {
            if (vehicleInvoice.Vehicle != null)
            {
                //Update Vehicle Info.
                linklabelStockNo.LinkBehavior = LinkBehavior.SystemDefault;
                linklabelStockNo.Text = vehicleInvoice.Vehicle.YearManuModelCaption;
                linklabelSoldToVehicle.LinkBehavior = LinkBehavior.SystemDefault;
                linklabelSoldToVehicle.Text = string.Empty;
                // The sold date is shown only when both the sale-vehicle record and its sale are
                // found. Otherwise the second line stays empty but the sold colouring still
                // applies.
                if (vehicleInvoice.Vehicle.VehicleStatus.Member == (int)VehicleStatus.Sold)
                {
                    //Indicate Vehicle has been sold.
                    BFTrade bf = GetBFTrade(CurrentUserContext);
                    DOSaleVehicle saleVehicle = bf.SelectSaleVehicle(vehicleInvoice.Vehicle, SaleVehicleType.Vehicle);

                    if (saleVehicle != null)
                    {
                        DOSale sale = bf.SelectSale(saleVehicle.SaleId, false);
                        if (sale != null)
                        {
                            linklabelSoldToVehicle.Text = string.Format(Language.StringGenericSoldToWithStartMark, sale.SaleDate);
                        }
                    }
                    // The stock label is docked Top and the sold-to label fills the rest, so this
                    // height sets how much of the panel each label gets.
                    linklabelStockNo.Size = new System.Drawing.Size(panel3.Width, panel3.Height / 2);
                    linklabelStockNo.LinkColor = Color.FromArgb(0xff, 0x92, 0x1b, 0x1b);
                    linklabelSoldToVehicle.LinkColor = linklabelStockNo.LinkColor;
                }
                else if (!vehicleInvoice.Vehicle.Active)
                {
                    //Indicate Vehicle is missing.
                    linklabelSoldToVehicle.Text = Language.StringMissing;
                    linklabelStockNo.Size = new System.Drawing.Size(panel3.Width, panel3.Height / 2);
                    linklabelStockNo.LinkColor = Color.FromArgb(0xff, 0x92, 0x92, 0x92);
                    linklabelSoldToVehicle.LinkColor = linklabelStockNo.LinkColor;
                }
                else
                {
                    //Indicate Vehicle is available.
                    linklabelSoldToVehicle.Text = string.Empty;
                    // At full panel height the stock label covers the panel, leaving no room for
                    // the empty sold-to label.
                    linklabelStockNo.Size = new System.Drawing.Size(panel3.Width, panel3.Height);
                    linklabelStockNo.LinkColor = Color.FromArgb(0xff, 0, 0, 0xff);
                    linklabelSoldToVehicle.LinkColor = linklabelStockNo.LinkColor;
                }
            }
            else
            {
                // Clears the links and underline as well as the text, so neither label looks
                // clickable when no vehicle is attached.
                linklabelStockNo.Links.Clear();
                linklabelStockNo.LinkBehavior = LinkBehavior.NeverUnderline;
                linklabelStockNo.Text = string.Empty;
                linklabelSoldToVehicle.Links.Clear();
                linklabelSoldToVehicle.LinkBehavior = LinkBehavior.NeverUnderline;
                linklabelSoldToVehicle.Text = string.Empty;
            }
        }
    }
}
