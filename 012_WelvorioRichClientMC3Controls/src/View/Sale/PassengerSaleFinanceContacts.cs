/*
 * Edits two contact sections of a sale finance record, a kin section on the left and a contact
 * section on the right. Bind stores the record, rebuilds each section's drop-down of the sale's
 * customers, and copies the record's values into the text boxes; Fill copies the text boxes back.
 * Picking a customer or pressing Manual first writes new values into the stored record through
 * FillKin1/FillCon1 or FillKin1Address/FillCon1Address, then re-binds that section, so the record
 * is updated before the controls. The Kin and Con methods mirror each other field for field.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.Common;

namespace Welvorio.RichClient.MC3Controls.View.Sale
{
	public class PassengerSaleFinanceContacts : AppViewBase
	{
		private Panel pnlLeft;
		private Panel pnlRight;
		private AppGroupBox grpKin1;
		private AppGroupBox grpKin1Customer;
		private AppLabel lblKin1;
		private AppLabel lblKin1Customer;
		private AppTextBox txtKin1LastName;
		private AppTextBox txtKin1FirstName;
		private AppGroupBox grpKin1Contact;
		private AppTextBox txtKin1PrimaryEmail;
		private AppTextBox txtKin1DirectDial;
		private AppTextBox txtKin1Phone;
		private AppTextBox txtKin1Mobile;
		private AppGroupBox grpKin1Address;
		private AppTextBox txtKin1Phys1Address;
		private AppGroupBox grpCon1Address;
		private AppTextBox txtCon1Phys1Address;
		private AppGroupBox grpCon1Contact;
		private AppTextBox txtCon1PrimaryEmail;
		private AppTextBox txtCon1DirectDial;
		private AppTextBox txtCon1Phone;
		private AppTextBox txtCon1Mobile;
		private AppGroupBox grpCon1;
		private AppTextBox txtCon1FirstName;
		private AppTextBox txtCon1LastName;
		private AppGroupBox grpCon1Customer;
		private AppLabel lblCon1Customer;
		private AppLabel lblCon1;
		private AppTextBox txtKin1Relation;
		private AppTextBox txtCon1Relation;
		private AppSplitButton btnKin1Existing;
		/// <summary>
		/// Drop-down shown by btnKin1Existing; Bind fills it with one item per sale customer,
		/// tagged with its SaleCustomerId, plus a final item tagged Guid.Empty.
		/// </summary>
		private ContextMenuStrip cmsKin1Customers;
		private ContextMenuStrip cmsCon1Customers;
		private AppSplitButton btnCon1Existing;
		private AppButton btnKin1Manual;
		private AppButton btnCon1Manual;
		private AppGroupBox grpKin1IdCard;
		private AppTextBox txtKin1LicenseVer;
		private AppTextBox txtKin1LicenseNo;
		private AppGroupBox grpCon1IdCard;
		private AppTextBox txtCon1LicenseVer;
		private AppTextBox txtCon1LicenseNo;
		/// <summary>
		/// Owns the two customer context menus, which are constructed with this container, so
		/// disposing it disposes them as well.
		/// </summary>
		private IContainer components;
		/// <summary>
		/// The record last passed to Bind; the customer-menu and Manual handlers read and write it,
		/// so they require Bind to have run with a DOSaleFinance first.
		/// </summary>
		private DOSaleFinance _saleFinance;
		#region Constructors
		public PassengerSaleFinanceContacts()
		{
			this.InitializeComponent();
		}
		#endregion
		#region Protected Members
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}
		#endregion
		#region Public Properties
		public DOSaleFinance SaleFinance
		{
			get { return _saleFinance; }
			set { _saleFinance = value; }
		}
		#endregion
		#region Public Members
		/// <summary>
		/// Does nothing unless doBase is a DOSaleFinance. Each menu is cleared before refilling so
		/// repeated Bind calls don't stack duplicate items; with three sale customers each menu
		/// ends up with four items, the last being the manual entry.
		/// </summary>
		public override void Bind(DOBase doBase)
		{
			var saleFinance = doBase as DOSaleFinance;
			if (saleFinance != null)
			{
				SaleFinance = saleFinance;
        this.cmsKin1Customers.Items.Clear();
        foreach (DOSaleCustomer saleCustomer in saleFinance.Sale.SaleCustomers)
        {
          var item = new ToolStripMenuItem();
          item.Text = saleCustomer.Caption;
          item.Tag = saleCustomer.SaleCustomerId;
          item.Click += Kin1Customer_Click;
          this.cmsKin1Customers.Items.Add(item);
        }
        // The manual item uses the same click handler as the customer items and is told apart only
        // by its Guid.Empty tag.
        var itemD = new ToolStripMenuItem();
        itemD.Text = "(Manual Entry) ...";
        itemD.Tag = Guid.Empty;
        itemD.Click += Kin1Customer_Click;
        this.cmsKin1Customers.Items.Add(itemD);
        
        this.cmsCon1Customers.Items.Clear();
        foreach (DOSaleCustomer saleCustomer in saleFinance.Sale.SaleCustomers)
        {
          var item = new ToolStripMenuItem();
          item.Text = saleCustomer.Caption;
          item.Tag = saleCustomer.SaleCustomerId;
          item.Click += Con1Customer_Click;
          this.cmsCon1Customers.Items.Add(item);
        }
        var itemF = new ToolStripMenuItem();
        itemF.Text = "(Manual Entry) ...";
        itemF.Tag = Guid.Empty;
        itemF.Click += Con1Customer_Click;
        this.cmsCon1Customers.Items.Add(itemF);

        // Sections are bound after the menus are built. Relation is set here and not in
        // BindKin1/BindCon1, so re-binding a section after a customer pick leaves the relation
        // boxes untouched.
        BindKin1(saleFinance);
        BindCon1(saleFinance);
        
        txtKin1Relation.Value = saleFinance.Kin1Relation;
        txtCon1Relation.Value = saleFinance.Con1Relation;
      }
    }

    /// <summary>
    /// Mirror of Bind: copies every editable box back into the record, Relation included. The
    /// customer ids are not read from controls; they change only through the pick and fill methods.
    /// </summary>
    public override void Fill(DOBase doBase)
    {
      var saleFinance = doBase as DOSaleFinance;
      if (saleFinance != null)
      {
        saleFinance.Kin1FirstName    = txtKin1FirstName.Value;
        saleFinance.Kin1LastName     = txtKin1LastName.Value;
        saleFinance.Kin1Relation     = txtKin1Relation.Value;
        saleFinance.Kin1LicenseNo    = txtKin1LicenseNo.Value;
        saleFinance.Kin1LicenseVer   = txtKin1LicenseVer.Value;
        saleFinance.Kin1Phone        = txtKin1Phone.Value;
        saleFinance.Kin1Mobile       = txtKin1Mobile.Value;
        saleFinance.Kin1DirectDial   = txtKin1DirectDial.Value;
        saleFinance.Kin1PrimaryEmail = txtKin1PrimaryEmail.Value;
        saleFinance.Kin1Phys1Address = txtKin1Phys1Address.Value;
        
        saleFinance.Con1FirstName     = txtCon1FirstName.Value;
        saleFinance.Con1LastName      = txtCon1LastName.Value;
        saleFinance.Con1Relation      = txtCon1Relation.Value;
        saleFinance.Con1LicenseNo     = txtCon1LicenseNo.Value;
        saleFinance.Con1LicenseVer    = txtCon1LicenseVer.Value;
        saleFinance.Con1Phone         = txtCon1Phone.Value;
        saleFinance.Con1Mobile        = txtCon1Mobile.Value;
        saleFinance.Con1DirectDial    = txtCon1DirectDial.Value;
        saleFinance.Con1PrimaryEmail  = txtCon1PrimaryEmail.Value;
        saleFinance.Con1Phys1Address  = txtCon1Phys1Address.Value;
      }
    }
    #endregion
    #region Private Members

    private void Kin1Customer_Click(object sender, EventArgs e)
    {
      // The tag goes through ToString and back, so both the customer ids and the Guid.Empty manual
      // entry parse back to a Guid.
      var tag = new Guid(((ToolStripItem)sender).Tag.ToString());
      // For the manual entry this looks up Guid.Empty; if that yields null, FillKin1 leaves the
      // section cleared and unlinked.
      var saleCustomer = (DOSaleCustomer) SaleFinance.Sale.SaleCustomers.Get(tag);
      FillKin1(SaleFinance, saleCustomer);
      // Fill then Bind: this overwrites anything typed into the Kin boxes since the last Fill with
      // values taken from the chosen customer.
      BindKin1(SaleFinance);
    }

    /// <summary>
    /// Same flow as Kin1Customer_Click, writing the contact section instead.
    /// </summary>
    private void Con1Customer_Click(object sender, EventArgs e)
    {
      var tag = new Guid(((ToolStripItem)sender).Tag.ToString());
      var saleCustomer = (DOSaleCustomer) SaleFinance.Sale.SaleCustomers.Get(tag);
      FillCon1(SaleFinance, saleCustomer);
      BindCon1(SaleFinance);
    }

    /// <summary>
    /// Reloads the Kin fields from the linked company or contact. When both ids are set, the
    /// contact lookup runs second and wins. When neither is set, contactBase stays null and
    /// FillKin1Address blanks every field. The ids themselves are not changed.
    /// </summary>
    private void btnKin1Manual_Click(object sender, EventArgs e)
    {
      var bfCompany    = GetBFCompany(CurrentUserContext);
      DOContactBase contactBase = null;
      if (SaleFinance.Kin1CompanyId != Guid.Empty)
      {
        contactBase = bfCompany.SelectCompany(SaleFinance.Kin1CompanyId);
      }
      if (SaleFinance.Kin1ContactId != Guid.Empty)
      {
        contactBase = bfCompany.SelectContact(SaleFinance.Kin1ContactId);
      }
      FillKin1Address(SaleFinance, contactBase);
      BindKin1(SaleFinance);
    }
    
    /// <summary>
    /// Contact-section twin of btnKin1Manual_Click, with the same contact-over-company precedence
    /// and the same blanking when neither id is set.
    /// </summary>
    private void btnCon1Manual_Click(object sender, EventArgs e)
    {
      var bfCompany    = GetBFCompany(CurrentUserContext);
      DOContactBase contactBase = null;
      if (SaleFinance.Con1CompanyId != Guid.Empty)
      {
        contactBase = bfCompany.SelectCompany(SaleFinance.Con1CompanyId);
      }
      if (SaleFinance.Con1ContactId != Guid.Empty)
      {
        contactBase = bfCompany.SelectContact(SaleFinance.Con1ContactId);
      }
      FillCon1Address(SaleFinance, contactBase);
      BindCon1(SaleFinance);
    }
    

    /// <summary>
    /// Highlights all three phone boxes while every one is empty, and clears the highlight once any
    /// has text. For example, lengths 0 + 0 + 7 = 7 &gt; 0 clears all three. Only the Kin phone
    /// boxes are wired to this handler.
    /// </summary>
    private void Kin1Phones_ValueChanged(object sender, EventArgs e)
    {
      if (txtKin1Phone.Value.Length + txtKin1Mobile.Value.Length + txtKin1DirectDial.Value.Length > 0)
      {
        txtKin1Phone.ValidationStatus = ControlValidationStatus.None;
        txtKin1Mobile.ValidationStatus = ControlValidationStatus.None;
        txtKin1DirectDial.ValidationStatus = ControlValidationStatus.None;
      }
      else
      {
        txtKin1Phone.ValidationStatus = ControlValidationStatus.Highlighted;
        txtKin1Mobile.ValidationStatus = ControlValidationStatus.Highlighted;
        txtKin1DirectDial.ValidationStatus = ControlValidationStatus.Highlighted;
      }
    }

    /// <summary>
    /// Sets the customer label from a fresh lookup, trying the company first and the contact only
    /// when there is no company id. It then copies the stored fields into the boxes without
    /// touching the ids or Relation.
    /// </summary>
    public void BindKin1(DOSaleFinance saleFinance)
    {
      var bfCompany    = GetBFCompany(CurrentUserContext);
      if (saleFinance.Kin1CompanyId != Guid.Empty)
      {
        // A null lookup result blanks the label instead of dereferencing it.
        DOContactBase contactBase = bfCompany.SelectCompany(saleFinance.Kin1CompanyId, false);
        lblKin1Customer.Caption = contactBase != null ? contactBase.Caption : string.Empty;
      }
      else if (saleFinance.Kin1ContactId != Guid.Empty)
      {
        DOContactBase contactBase = bfCompany.SelectContact(saleFinance.Kin1ContactId, false);
        lblKin1Customer.Caption = contactBase != null ? contactBase.Caption : string.Empty;
      }
      else
      {
        lblKin1Customer.Caption = string.Empty;
      }
      
      txtKin1FirstName.Value = saleFinance.Kin1FirstName;
      txtKin1LastName.Value = saleFinance.Kin1LastName;
      txtKin1LicenseNo.Value = saleFinance.Kin1LicenseNo;
      txtKin1LicenseVer.Value = saleFinance.Kin1LicenseVer;
      txtKin1Phone.Value = saleFinance.Kin1Phone;
      txtKin1Mobile.Value = saleFinance.Kin1Mobile;
      txtKin1DirectDial.Value = saleFinance.Kin1DirectDial;
      txtKin1PrimaryEmail.Value = saleFinance.Kin1PrimaryEmail;
      txtKin1Phys1Address.Value = saleFinance.Kin1Phys1Address;
    }

    /// <summary>
    /// Clears both ids and all fields first, so a null customer, or one with neither id, leaves an
    /// empty unlinked section. A customer with both ids links only the company, because of the
    /// early return.
    /// </summary>
    public void FillKin1(DOSaleFinance saleFinance, DOSaleCustomer saleCustomer)
    {
      saleFinance.Kin1CompanyId = Guid.Empty;
      saleFinance.Kin1ContactId = Guid.Empty;
      FillKin1Address(saleFinance, null);

      if (saleCustomer != null)
      {
        if (saleCustomer.CompanyId != Guid.Empty)
        {
          saleFinance.Kin1CompanyId = saleCustomer.CompanyId;
          FillKin1Address(saleFinance, saleCustomer.Customer);
          return;
        }

        if (saleCustomer.ContactId != Guid.Empty)
        {
          saleFinance.Kin1ContactId = saleCustomer.ContactId;
          FillKin1Address(saleFinance, saleCustomer.Customer);
        }
      }
    }

    /// <summary>
    /// A null contactBase sets every field to string.Empty rather than null. LastName takes
    /// contactBase.Name, and the address uses the single-line physical form.
    /// </summary>
    public void FillKin1Address(DOSaleFinance saleFinance, DOContactBase contactBase)
    {
      saleFinance.Kin1FirstName  = contactBase != null ? contactBase.FirstName             : string.Empty;
      saleFinance.Kin1LastName   = contactBase != null ? contactBase.Name                  : string.Empty;
      saleFinance.Kin1LicenseNo  = contactBase != null ? contactBase.LicenseNo             : string.Empty;
      saleFinance.Kin1LicenseVer = contactBase != null ? contactBase.LicenseVer            : string.Empty;
      saleFinance.Kin1Phone      = contactBase != null ? contactBase.Phone                 : string.Empty;
      saleFinance.Kin1Mobile     = contactBase != null ? contactBase.Mobile                : string.Empty;
      saleFinance.Kin1DirectDial = contactBase != null ? contactBase.DirectDial            : string.Empty;
      saleFinance.Kin1PrimaryEmail = contactBase != null ? contactBase.PrimaryEmail        : string.Empty;
      saleFinance.Kin1Phys1Address = contactBase != null ? contactBase.PhysicalAddressSingleLine : string.Empty;
    }

    /// <summary>
    /// Contact-section counterpart of BindKin1, with the same company-before-contact order and the
    /// same label blanking.
    /// </summary>
    public void BindCon1(DOSaleFinance saleFinance)
    {
      var bfCompany    = GetBFCompany(CurrentUserContext);
      if (saleFinance.Con1CompanyId != Guid.Empty)
      {
        DOContactBase contactBase = bfCompany.SelectCompany(saleFinance.Con1CompanyId, false);
        lblCon1Customer.Caption = contactBase != null ? contactBase.Caption : string.Empty;
      }
      else if (saleFinance.Con1ContactId != Guid.Empty)
      {
        DOContactBase contactBase = bfCompany.SelectContact(saleFinance.Con1ContactId, false);
        lblCon1Customer.Caption = contactBase != null ? contactBase.Caption : string.Empty;
      }
      else
      {
        lblCon1Customer.Caption = string.Empty;
      }
      
      txtCon1FirstName.Value = saleFinance.Con1FirstName;
      txtCon1LastName.Value = saleFinance.Con1LastName;
      txtCon1LicenseNo.Value = saleFinance.Con1LicenseNo;
      txtCon1LicenseVer.Value = saleFinance.Con1LicenseVer;
      txtCon1Phone.Value = saleFinance.Con1Phone;
      txtCon1Mobile.Value = saleFinance.Con1Mobile;
      txtCon1DirectDial.Value = saleFinance.Con1DirectDial;
      txtCon1PrimaryEmail.Value = saleFinance.Con1PrimaryEmail;
      txtCon1Phys1Address.Value = saleFinance.Con1Phys1Address;
    }

    /// <summary>
    /// Same clearing and company-first rule as FillKin1, applied to the Con1 fields and ids.
    /// </summary>
    public void FillCon1(DOSaleFinance saleFinance, DOSaleCustomer saleCustomer)
    {
      saleFinance.Con1CompanyId = Guid.Empty;
      saleFinance.Con1ContactId = Guid.Empty;
      FillCon1Address(saleFinance, null);

      if (saleCustomer != null)
      {
        if (saleCustomer.CompanyId != Guid.Empty)
        {
          saleFinance.Con1CompanyId = saleCustomer.CompanyId;
          FillCon1Address(saleFinance, saleCustomer.Customer);
          return;
        }

        if (saleCustomer.ContactId != Guid.Empty)
        {
          saleFinance.Con1ContactId = saleCustomer.ContactId;
          FillCon1Address(saleFinance, saleCustomer.Customer);
        }
      }
    }

    /// <summary>
    /// Con1 twin of FillKin1Address; a null contactBase likewise blanks every field.
    /// </summary>
    public void FillCon1Address(DOSaleFinance saleFinance, DOContactBase contactBase)
    {
      saleFinance.Con1FirstName  = contactBase != null ? contactBase.FirstName             : string.Empty;
      saleFinance.Con1LastName   = contactBase != null ? contactBase.Name                  : string.Empty;
      saleFinance.Con1LicenseNo  = contactBase != null ? contactBase.LicenseNo             : string.Empty;
      saleFinance.Con1LicenseVer = contactBase != null ? contactBase.LicenseVer            : string.Empty;
      saleFinance.Con1Phone      = contactBase != null ? contactBase.Phone                 : string.Empty;
      saleFinance.Con1Mobile     = contactBase != null ? contactBase.Mobile                : string.Empty;
      saleFinance.Con1DirectDial = contactBase != null ? contactBase.DirectDial            : string.Empty;
      saleFinance.Con1PrimaryEmail = contactBase != null ? contactBase.PrimaryEmail        : string.Empty;
      saleFinance.Con1Phys1Address = contactBase != null ? contactBase.PhysicalAddressSingleLine : string.Empty;
    }
    #endregion
    #region Component Designer generated code

    /// <summary>
    /// Within each panel the groups are added bottom-first. WinForms docks the last-added control
    /// first, so with DockStyle.Top the customer group lands at y 0, then relation at 84, Id card
    /// at 195, contact at 279 and address at 418. pnlRight is added before pnlLeft, so the left
    /// panel claims its 435 pixels and pnlRight fills the remaining 485 of 920. Only the three Kin
    /// phone boxes get ValueChanged handlers, and most Kin boxes start Highlighted.
    /// </summary>
    private void InitializeComponent()
    {
	    this.components = new System.ComponentModel.Container();
	    this.pnlLeft = new Panel();
	    this.grpKin1Address = new AppGroupBox();
	    this.txtKin1Phys1Address = new AppTextBox();
	    this.grpKin1Contact = new AppGroupBox();
	    this.txtKin1PrimaryEmail = new AppTextBox();
	    this.txtKin1DirectDial = new AppTextBox();
	    this.txtKin1Phone = new AppTextBox();
	    this.txtKin1Mobile = new AppTextBox();
	    this.grpKin1 = new AppGroupBox();
	    this.txtKin1Relation = new AppTextBox();
	    this.txtKin1FirstName = new AppTextBox();
	    this.txtKin1LastName = new AppTextBox();
	    this.grpKin1Customer = new AppGroupBox();
	    this.btnKin1Manual = new AppButton();
	    this.lblKin1Customer = new AppLabel();
	    this.btnKin1Existing = new AppSplitButton();
	    this.cmsKin1Customers = new ContextMenuStrip(this.components);
	    this.lblKin1 = new AppLabel();
	    this.pnlRight = new Panel();
	    this.grpCon1Address = new AppGroupBox();
	    this.txtCon1Phys1Address = new AppTextBox();
	    this.grpCon1Contact = new AppGroupBox();
	    this.txtCon1PrimaryEmail = new AppTextBox();
	    this.txtCon1DirectDial = new AppTextBox();
	    this.txtCon1Phone = new AppTextBox();
	    this.txtCon1Mobile = new AppTextBox();
	    this.grpCon1 = new AppGroupBox();
	    this.txtCon1Relation = new AppTextBox();
	    this.txtCon1FirstName = new AppTextBox();
	    this.txtCon1LastName = new AppTextBox();
	    this.grpCon1Customer = new AppGroupBox();
	    this.btnCon1Manual = new AppButton();
	    this.btnCon1Existing = new AppSplitButton();
	    this.cmsCon1Customers = new ContextMenuStrip(this.components);
	    this.lblCon1Customer = new AppLabel();
	    this.lblCon1 = new AppLabel();
	    this.grpKin1IdCard = new AppGroupBox();
	    this.txtKin1LicenseVer = new AppTextBox();
	    this.txtKin1LicenseNo = new AppTextBox();
	    this.grpCon1IdCard = new AppGroupBox();
	    this.txtCon1LicenseVer = new AppTextBox();
	    this.txtCon1LicenseNo = new AppTextBox();
	    this.pnlLeft.SuspendLayout();
	    this.grpKin1Address.SuspendLayout();
	    this.grpKin1Contact.SuspendLayout();
	    this.grpKin1.SuspendLayout();
	    this.grpKin1Customer.SuspendLayout();
	    this.pnlRight.SuspendLayout();
	    this.grpCon1Address.SuspendLayout();
	    this.grpCon1Contact.SuspendLayout();
	    this.grpCon1.SuspendLayout();
	    this.grpCon1Customer.SuspendLayout();
	    this.grpKin1IdCard.SuspendLayout();
	    this.grpCon1IdCard.SuspendLayout();
	    this.SuspendLayout();
	    // 
	    // pnlLeft
	    // 
	    this.pnlLeft.Controls.Add(this.grpKin1Address);
	    this.pnlLeft.Controls.Add(this.grpKin1Contact);
	    this.pnlLeft.Controls.Add(this.grpKin1IdCard);
	    this.pnlLeft.Controls.Add(this.grpKin1);
	    this.pnlLeft.Controls.Add(this.grpKin1Customer);
	    this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
	    this.pnlLeft.Location = new System.Drawing.Point(0, 0);
	    this.pnlLeft.Name = "pnlLeft";
	    this.pnlLeft.Size = new System.Drawing.Size(435, 581);
	    this.pnlLeft.TabIndex = 0;
	    // 
	    // grpKin1Address
	    // 
	    this.grpKin1Address.Controls.Add(this.txtKin1Phys1Address);
	    this.grpKin1Address.Dock = System.Windows.Forms.DockStyle.Top;
	    this.grpKin1Address.Location = new System.Drawing.Point(0, 418);
	    this.grpKin1Address.Name = "grpKin1Address";
	    this.grpKin1Address.Size = new System.Drawing.Size(435, 56);
	    this.grpKin1Address.TabIndex = 4;
	    this.grpKin1Address.TabStop = false;
	    this.grpKin1Address.Text = "Contact 1";
	    // 
	    // txtKin1Phys1Address
	    // 
	    this.txtKin1Phys1Address.Caption = "Physical:";
	    this.txtKin1Phys1Address.Location = new System.Drawing.Point(20, 28);
	    this.txtKin1Phys1Address.Name = "txtKin1Phys1Address";
	    this.txtKin1Phys1Address.Size = new System.Drawing.Size(340, 22);
	    this.txtKin1Phys1Address.TabIndex = 0;
	    this.txtKin1Phys1Address.ValidationStatus = Welvorio.RichClient.MC3Controls.View.Base.ControlValidationStatus.Highlighted;
	    // 
	    // grpKin1Contact
	    // 
	    this.grpKin1Contact.Controls.Add(this.txtKin1PrimaryEmail);
	    this.grpKin1Contact.Controls.Add(this.txtKin1DirectDial);
	    this.grpKin1Contact.Controls.Add(this.txtKin1Phone);
	    this.grpKin1Contact.Controls.Add(this.txtKin1Mobile);
	    this.grpKin1Contact.Dock = System.Windows.Forms.DockStyle.Top;
	    this.grpKin1Contact.Location = new System.Drawing.Point(0, 279);
	    this.grpKin1Contact.Name = "grpKin1Contact";
	    this.grpKin1Contact.Size = new System.Drawing.Size(435, 139);
	    this.grpKin1Contact.TabIndex = 3;
	    this.grpKin1Contact.TabStop = false;
	    this.grpKin1Contact.Text = "Address";
	    // 
	    // txtKin1PrimaryEmail
	    // 
	    this.txtKin1PrimaryEmail.Caption = "Email:";
	    this.txtKin1PrimaryEmail.Location = new System.Drawing.Point(20, 111);
	    this.txtKin1PrimaryEmail.Name = "txtKin1PrimaryEmail";
	    this.txtKin1PrimaryEmail.Size = new System.Drawing.Size(340, 22);
	    this.txtKin1PrimaryEmail.TabIndex = 3;
	    this.txtKin1PrimaryEmail.ValidationStatus = Welvorio.RichClient.MC3Controls.View.Base.ControlValidationStatus.Highlighted;
	    // 
	    // txtKin1DirectDial
	    // 
	    this.txtKin1DirectDial.Caption = "Business:";
	    this.txtKin1DirectDial.Location = new System.Drawing.Point(20, 84);
	    this.txtKin1DirectDial.Name = "txtKin1DirectDial";
	    this.txtKin1DirectDial.Size = new System.Drawing.Size(340, 22);
	    this.txtKin1DirectDial.TabIndex = 2;
	    this.txtKin1DirectDial.ValidationStatus = Welvorio.RichClient.MC3Controls.View.Base.ControlValidationStatus.Highlighted;
	    this.txtKin1DirectDial.ValueChanged += new System.EventHandler(this.Kin1Phones_ValueChanged);
	    // 
	    // txtKin1Phone
	    // 
	    this.txtKin1Phone.Caption = "Phone:";
	    this.txtKin1Phone.Location = new System.Drawing.Point(20, 28);
	    this.txtKin1Phone.Name = "txtKin1Phone";
	    this.txtKin1Phone.Size = new System.Drawing.Size(340, 22);
	    this.txtKin1Phone.TabIndex = 0;
	    this.txtKin1Phone.ValidationStatus = Welvorio.RichClient.MC3Controls.View.Base.ControlValidationStatus.Highlighted;
	    this.txtKin1Phone.ValueChanged += new System.EventHandler(this.Kin1Phones_ValueChanged);
	    // 
	    // txtKin1Mobile
	    // 
	    this.txtKin1Mobile.Caption = "Mobile:";
	    this.txtKin1Mobile.Location = new System.Drawing.Point(20, 56);
	    this.txtKin1Mobile.Name = "txtKin1Mobile";
	    this.txtKin1Mobile.Size = new System.Drawing.Size(340, 22);
	    this.txtKin1Mobile.TabIndex = 1;
	    this.txtKin1Mobile.ValidationStatus = Welvorio.RichClient.MC3Controls.View.Base.ControlValidationStatus.Highlighted;
	    this.txtKin1Mobile.ValueChanged += new System.EventHandler(this.Kin1Phones_ValueChanged);
	    // 
	    // grpKin1
	    // 
	    this.grpKin1.Controls.Add(this.txtKin1Relation);
	    this.grpKin1.Controls.Add(this.txtKin1FirstName);
	    this.grpKin1.Controls.Add(this.txtKin1LastName);
	    this.grpKin1.Dock = System.Windows.Forms.DockStyle.Top;
	    this.grpKin1.Location = new System.Drawing.Point(0, 84);
	    this.grpKin1.Name = "grpKin1";
	    this.grpKin1.Size = new System.Drawing.Size(435, 111);
	    this.grpKin1.TabIndex = 1;
	    this.grpKin1.TabStop = false;
	    this.grpKin1.Text = "Relation";
	    // 
	    // txtKin1Relation
	    // 
	    this.txtKin1Relation.Caption = "Relation:";
	    this.txtKin1Relation.Location = new System.Drawing.Point(20, 84);
	    this.txtKin1Relation.Name = "txtKin1Relation";
	    this.txtKin1Relation.Size = new System.Drawing.Size(340, 22);
	    this.txtKin1Relation.TabIndex = 2;
	    this.txtKin1Relation.ValidationStatus = Welvorio.RichClient.MC3Controls.View.Base.ControlValidationStatus.Highlighted;
	    // 
	    // txtKin1FirstName
	    // 
	    this.txtKin1FirstName.Caption = "Last:";
	    this.txtKin1FirstName.Location = new System.Drawing.Point(20, 28);
	    this.txtKin1FirstName.Name = "txtKin1FirstName";
	    this.txtKin1FirstName.Size = new System.Drawing.Size(340, 22);
	    this.txtKin1FirstName.TabIndex = 0;
	    this.txtKin1FirstName.ValidationStatus = Welvorio.RichClient.MC3Controls.View.Base.ControlValidationStatus.Highlighted;
	    // 
	    // txtKin1LastName
	    // 
	    this.txtKin1LastName.Caption = "First:";
	    this.txtKin1LastName.Location = new System.Drawing.Point(20, 56);
	    this.txtKin1LastName.Name = "txtKin1LastName";
	    this.txtKin1LastName.Size = new System.Drawing.Size(340, 22);
	    this.txtKin1LastName.TabIndex = 1;
	    this.txtKin1LastName.ValidationStatus = Welvorio.RichClient.MC3Controls.View.Base.ControlValidationStatus.Highlighted;
	    // 
	    // grpKin1Customer
	    // 
	    this.grpKin1Customer.Controls.Add(this.btnKin1Manual);
	    this.grpKin1Customer.Controls.Add(this.lblKin1Customer);
	    this.grpKin1Customer.Controls.Add(this.btnKin1Existing);
	    this.grpKin1Customer.Controls.Add(this.lblKin1);
	    this.grpKin1Customer.Dock = System.Windows.Forms.DockStyle.Top;
	    this.grpKin1Customer.Location = new System.Drawing.Point(0, 0);
	    this.grpKin1Customer.Name = "grpKin1Customer";
	    this.grpKin1Customer.Size = new System.Drawing.Size(435, 84);
	    this.grpKin1Customer.TabIndex = 0;
	    this.grpKin1Customer.TabStop = false;
	    this.grpKin1Customer.Text = "Contact";
	    // 
	    // btnKin1Manual
	    // 
	    this.btnKin1Manual.Caption = "Manual ...";
	    this.btnKin1Manual.Location = new System.Drawing.Point(154, 56);
	    this.btnKin1Manual.Name = "btnKin1Manual";
	    this.btnKin1Manual.Size = new System.Drawing.Size(80, 22);
	    this.btnKin1Manual.TabIndex = 2;
	    this.btnKin1Manual.Click += new System.EventHandler(this.btnKin1Manual_Click);
	    // 
	    // lblKin1Customer
	    // 
	    this.lblKin1Customer.Location = new System.Drawing.Point(160, 28);
	    this.lblKin1Customer.Name = "lblKin1Customer";
	    this.lblKin1Customer.Size = new System.Drawing.Size(200, 22);
	    this.lblKin1Customer.TabIndex = 1;
	    this.lblKin1Customer.TabStop = false;
	    // 
	    // btnKin1Existing
	    // 
	    this.btnKin1Existing.AlwaysDropDown = true;
	    this.btnKin1Existing.ClickedImage = null;
	    this.btnKin1Existing.ContextMenuStrip = this.cmsKin1Customers;
	    this.btnKin1Existing.DisabledImage = null;
	    this.btnKin1Existing.FocusedImage = null;
	    this.btnKin1Existing.HoverImage = null;
	    this.btnKin1Existing.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
	    this.btnKin1Existing.ImageKey = null;
	    this.btnKin1Existing.Location = new System.Drawing.Point(240, 56);
	    this.btnKin1Existing.Name = "btnKin1Existing";
	    this.btnKin1Existing.NormalImage = null;
	    this.btnKin1Existing.Size = new System.Drawing.Size(120, 22);
	    this.btnKin1Existing.TabIndex = 3;
	    this.btnKin1Existing.Text = "Existing";
	    this.btnKin1Existing.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
	    this.btnKin1Existing.UseVisualStyleBackColor = true;
	    // 
	    // cmsKin1Customers
	    // 
	    this.cmsKin1Customers.Name = "cmsSaleCustomers";
	    this.cmsKin1Customers.Size = new System.Drawing.Size(61, 4);
	    // 
	    // lblKin1
	    // 
	    this.lblKin1.Caption = "Kin:";
	    this.lblKin1.Location = new System.Drawing.Point(20, 28);
	    this.lblKin1.Name = "lblKin1";
	    this.lblKin1.Size = new System.Drawing.Size(134, 22);
	    this.lblKin1.TabIndex = 0;
	    this.lblKin1.TabStop = false;
	    // 
	    // pnlRight
	    // 
	    this.pnlRight.Controls.Add(this.grpCon1Address);
	    this.pnlRight.Controls.Add(this.grpCon1Contact);
	    this.pnlRight.Controls.Add(this.grpCon1IdCard);
	    this.pnlRight.Controls.Add(this.grpCon1);
	    this.pnlRight.Controls.Add(this.grpCon1Customer);
	    this.pnlRight.Dock = System.Windows.Forms.DockStyle.Fill;
	    this.pnlRight.Location = new System.Drawing.Point(435, 0);
	    this.pnlRight.Name = "pnlRight";
	    this.pnlRight.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
	    this.pnlRight.Size = new System.Drawing.Size(485, 581);
	    this.pnlRight.TabIndex = 1;
	    // 
	    // grpCon1Address
	    // 
	    this.grpCon1Address.Controls.Add(this.txtCon1Phys1Address);
	    this.grpCon1Address.Dock = System.Windows.Forms.DockStyle.Top;
	    this.grpCon1Address.Location = new System.Drawing.Point(10, 418);
	    this.grpCon1Address.Name = "grpCon1Address";
	    this.grpCon1Address.Size = new System.Drawing.Size(475, 56);
	    this.grpCon1Address.TabIndex = 4;
	    this.grpCon1Address.TabStop = false;
	    this.grpCon1Address.Text = "Contact 1";
	    // 
	    // txtCon1Phys1Address
	    // 
	    this.txtCon1Phys1Address.Caption = "Physical:";
	    this.txtCon1Phys1Address.Location = new System.Drawing.Point(20, 28);
	    this.txtCon1Phys1Address.Name = "txtCon1Phys1Address";
	    this.txtCon1Phys1Address.Size = new System.Drawing.Size(340, 22);
	    this.txtCon1Phys1Address.TabIndex = 0;
	    // 
	    // grpCon1Contact
	    // 
	    this.grpCon1Contact.Controls.Add(this.txtCon1PrimaryEmail);
	    this.grpCon1Contact.Controls.Add(this.txtCon1DirectDial);
	    this.grpCon1Contact.Controls.Add(this.txtCon1Phone);
	    this.grpCon1Contact.Controls.Add(this.txtCon1Mobile);
	    this.grpCon1Contact.Dock = System.Windows.Forms.DockStyle.Top;
	    this.grpCon1Contact.Location = new System.Drawing.Point(10, 279);
	    this.grpCon1Contact.Name = "grpCon1Contact";
	    this.grpCon1Contact.Size = new System.Drawing.Size(475, 139);
	    this.grpCon1Contact.TabIndex = 3;
	    this.grpCon1Contact.TabStop = false;
	    this.grpCon1Contact.Text = "Address";
	    // 
	    // txtCon1PrimaryEmail
	    // 
	    this.txtCon1PrimaryEmail.Caption = "Email:";
	    this.txtCon1PrimaryEmail.Location = new System.Drawing.Point(20, 111);
	    this.txtCon1PrimaryEmail.Name = "txtCon1PrimaryEmail";
	    this.txtCon1PrimaryEmail.Size = new System.Drawing.Size(340, 22);
	    this.txtCon1PrimaryEmail.TabIndex = 3;
	    // 
	    // txtCon1DirectDial
	    // 
	    this.txtCon1DirectDial.Caption = "Business:";
	    this.txtCon1DirectDial.Location = new System.Drawing.Point(20, 84);
	    this.txtCon1DirectDial.Name = "txtCon1DirectDial";
	    this.txtCon1DirectDial.Size = new System.Drawing.Size(340, 22);
	    this.txtCon1DirectDial.TabIndex = 2;
	    // 
	    // txtCon1Phone
	    // 
	    this.txtCon1Phone.Caption = "Phone:";
	    this.txtCon1Phone.Location = new System.Drawing.Point(20, 28);
	    this.txtCon1Phone.Name = "txtCon1Phone";
	    this.txtCon1Phone.Size = new System.Drawing.Size(340, 22);
	    this.txtCon1Phone.TabIndex = 0;
	    // 
	    // txtCon1Mobile
	    // 
	    this.txtCon1Mobile.Caption = "Mobile:";
	    this.txtCon1Mobile.Location = new System.Drawing.Point(20, 56);
	    this.txtCon1Mobile.Name = "txtCon1Mobile";
	    this.txtCon1Mobile.Size = new System.Drawing.Size(340, 22);
	    this.txtCon1Mobile.TabIndex = 1;
	    // 
	    // grpCon1
	    // 
	    this.grpCon1.Controls.Add(this.txtCon1Relation);
	    this.grpCon1.Controls.Add(this.txtCon1FirstName);
	    this.grpCon1.Controls.Add(this.txtCon1LastName);
	    this.grpCon1.Dock = System.Windows.Forms.DockStyle.Top;
	    this.grpCon1.Location = new System.Drawing.Point(10, 84);
	    this.grpCon1.Name = "grpCon1";
	    this.grpCon1.Size = new System.Drawing.Size(475, 111);
	    this.grpCon1.TabIndex = 1;
	    this.grpCon1.TabStop = false;
	    this.grpCon1.Text = "Relation";
	    // 
	    // txtCon1Relation
	    // 
	    this.txtCon1Relation.Caption = "Relation:";
	    this.txtCon1Relation.Location = new System.Drawing.Point(20, 84);
	    this.txtCon1Relation.Name = "txtCon1Relation";
	    this.txtCon1Relation.Size = new System.Drawing.Size(340, 22);
	    this.txtCon1Relation.TabIndex = 2;
	    // 
	    // txtCon1FirstName
	    // 
	    this.txtCon1FirstName.Caption = "Last:";
	    this.txtCon1FirstName.Location = new System.Drawing.Point(20, 28);
	    this.txtCon1FirstName.Name = "txtCon1FirstName";
	    this.txtCon1FirstName.Size = new System.Drawing.Size(340, 22);
	    this.txtCon1FirstName.TabIndex = 0;
	    // 
	    // txtCon1LastName
	    // 
	    this.txtCon1LastName.Caption = "First:";
	    this.txtCon1LastName.Location = new System.Drawing.Point(20, 56);
	    this.txtCon1LastName.Name = "txtCon1LastName";
	    this.txtCon1LastName.Size = new System.Drawing.Size(340, 22);
	    this.txtCon1LastName.TabIndex = 1;
	    // 
	    // grpCon1Customer
	    // 
	    this.grpCon1Customer.Controls.Add(this.btnCon1Manual);
	    this.grpCon1Customer.Controls.Add(this.btnCon1Existing);
	    this.grpCon1Customer.Controls.Add(this.lblCon1Customer);
	    this.grpCon1Customer.Controls.Add(this.lblCon1);
	    this.grpCon1Customer.Dock = System.Windows.Forms.DockStyle.Top;
	    this.grpCon1Customer.Location = new System.Drawing.Point(10, 0);
	    this.grpCon1Customer.Name = "grpCon1Customer";
	    this.grpCon1Customer.Size = new System.Drawing.Size(475, 84);
	    this.grpCon1Customer.TabIndex = 0;
	    this.grpCon1Customer.TabStop = false;
	    this.grpCon1Customer.Text = "Customer";
	    // 
	    // btnCon1Manual
	    // 
	    this.btnCon1Manual.Caption = "Manual ...";
	    this.btnCon1Manual.Location = new System.Drawing.Point(154, 56);
	    this.btnCon1Manual.Name = "btnCon1Manual";
	    this.btnCon1Manual.Size = new System.Drawing.Size(80, 22);
	    this.btnCon1Manual.TabIndex = 2;
	    this.btnCon1Manual.Click += new System.EventHandler(this.btnCon1Manual_Click);
	    // 
	    // btnCon1Existing
	    // 
	    this.btnCon1Existing.AlwaysDropDown = true;
	    this.btnCon1Existing.ClickedImage = null;
	    this.btnCon1Existing.ContextMenuStrip = this.cmsCon1Customers;
	    this.btnCon1Existing.DisabledImage = null;
	    this.btnCon1Existing.FocusedImage = null;
	    this.btnCon1Existing.HoverImage = null;
	    this.btnCon1Existing.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
	    this.btnCon1Existing.ImageKey = null;
	    this.btnCon1Existing.Location = new System.Drawing.Point(240, 56);
	    this.btnCon1Existing.Name = "btnCon1Existing";
	    this.btnCon1Existing.NormalImage = null;
	    this.btnCon1Existing.Size = new System.Drawing.Size(120, 22);
	    this.btnCon1Existing.TabIndex = 3;
	    this.btnCon1Existing.Text = "Existing";
	    this.btnCon1Existing.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
	    this.btnCon1Existing.UseVisualStyleBackColor = true;
	    // 
	    // cmsCon1Customers
	    // 
	    this.cmsCon1Customers.Name = "cmsSaleCustomers";
	    this.cmsCon1Customers.Size = new System.Drawing.Size(61, 4);
	    // 
	    // lblCon1Customer
	    // 
	    this.lblCon1Customer.Location = new System.Drawing.Point(160, 28);
	    this.lblCon1Customer.Name = "lblCon1Customer";
	    this.lblCon1Customer.Size = new System.Drawing.Size(200, 22);
	    this.lblCon1Customer.TabIndex = 1;
	    this.lblCon1Customer.TabStop = false;
	    // 
	    // lblCon1
	    // 
	    this.lblCon1.Caption = "Contact:";
	    this.lblCon1.Location = new System.Drawing.Point(20, 28);
	    this.lblCon1.Name = "lblCon1";
	    this.lblCon1.Size = new System.Drawing.Size(134, 22);
	    this.lblCon1.TabIndex = 0;
	    this.lblCon1.TabStop = false;
	    // 
	    // grpKin1IdCard
	    // 
	    this.grpKin1IdCard.Controls.Add(this.txtKin1LicenseVer);
	    this.grpKin1IdCard.Controls.Add(this.txtKin1LicenseNo);
	    this.grpKin1IdCard.Dock = System.Windows.Forms.DockStyle.Top;
	    this.grpKin1IdCard.Location = new System.Drawing.Point(0, 195);
	    this.grpKin1IdCard.Name = "grpKin1IdCard";
	    this.grpKin1IdCard.Size = new System.Drawing.Size(435, 84);
	    this.grpKin1IdCard.TabIndex = 2;
	    this.grpKin1IdCard.TabStop = false;
	    this.grpKin1IdCard.Text = "Id Card";
	    // 
	    // txtKin1LicenseVer
	    // 
	    this.txtKin1LicenseVer.Caption = "Id:";
	    this.txtKin1LicenseVer.Location = new System.Drawing.Point(20, 56);
	    this.txtKin1LicenseVer.Name = "txtKin1LicenseVer";
	    this.txtKin1LicenseVer.Size = new System.Drawing.Size(340, 22);
	    this.txtKin1LicenseVer.TabIndex = 1;
	    // 
	    // txtKin1LicenseNo
	    // 
	    this.txtKin1LicenseNo.Caption = "Version:";
	    this.txtKin1LicenseNo.Location = new System.Drawing.Point(20, 28);
	    this.txtKin1LicenseNo.Name = "txtKin1LicenseNo";
	    this.txtKin1LicenseNo.Size = new System.Drawing.Size(340, 22);
	    this.txtKin1LicenseNo.TabIndex = 0;
	    // 
	    // grpCon1IdCard
	    // 
	    this.grpCon1IdCard.Controls.Add(this.txtCon1LicenseVer);
	    this.grpCon1IdCard.Controls.Add(this.txtCon1LicenseNo);
	    this.grpCon1IdCard.Dock = System.Windows.Forms.DockStyle.Top;
	    this.grpCon1IdCard.Location = new System.Drawing.Point(10, 195);
	    this.grpCon1IdCard.Name = "grpCon1IdCard";
	    this.grpCon1IdCard.Size = new System.Drawing.Size(475, 84);
	    this.grpCon1IdCard.TabIndex = 2;
	    this.grpCon1IdCard.TabStop = false;
	    this.grpCon1IdCard.Text = "Id Card";
	    // 
	    // txtCon1LicenseVer
	    // 
	    this.txtCon1LicenseVer.Caption = "Id:";
	    this.txtCon1LicenseVer.Location = new System.Drawing.Point(20, 56);
	    this.txtCon1LicenseVer.Name = "txtCon1LicenseVer";
	    this.txtCon1LicenseVer.Size = new System.Drawing.Size(340, 22);
	    this.txtCon1LicenseVer.TabIndex = 1;
	    // 
	    // txtCon1LicenseNo
	    // 
	    this.txtCon1LicenseNo.Caption = "Version:";
	    this.txtCon1LicenseNo.Location = new System.Drawing.Point(20, 28);
	    this.txtCon1LicenseNo.Name = "txtCon1LicenseNo";
	    this.txtCon1LicenseNo.Size = new System.Drawing.Size(340, 22);
	    this.txtCon1LicenseNo.TabIndex = 0;
	    // 
	    // PassengerSaleFinanceContacts
	    // 
	    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
	    this.Controls.Add(this.pnlRight);
	    this.Controls.Add(this.pnlLeft);
	    this.Name = "PassengerSaleFinanceContacts";
	    this.Size = new System.Drawing.Size(920, 581);
	    this.pnlLeft.ResumeLayout(false);
	    this.grpKin1Address.ResumeLayout(false);
	    this.grpKin1Contact.ResumeLayout(false);
	    this.grpKin1.ResumeLayout(false);
	    this.grpKin1Customer.ResumeLayout(false);
	    this.pnlRight.ResumeLayout(false);
	    this.grpCon1Address.ResumeLayout(false);
	    this.grpCon1Contact.ResumeLayout(false);
	    this.grpCon1.ResumeLayout(false);
	    this.grpCon1Customer.ResumeLayout(false);
	    this.grpKin1IdCard.ResumeLayout(false);
	    this.grpCon1IdCard.ResumeLayout(false);
	    this.ResumeLayout(false);
    }

    #endregion
  }
}
