/*
 * A fixed-size modal dialog for editing a product. The designer layout stacks a white header
 * label, the product view and a bottom bar holding OK and Cancel. The view's commands go through a
 * wait-cursor wrapper to a dispatcher that reads the product from CurrentDataObject. For the
 * supplier and category commands, the dispatcher opens a nested dialog that creates the related
 * entity. When that dialog closes with OK, the new entity is attached to the product and the view
 * is rebound so it shows the change.
 */
using System.Drawing;
using System.Windows.Forms;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.RichClient.MC3Controls.Dialog.LookupExternalBasic;
using Welvorio.RichClient.MC3Desktop.Contact;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using GarveRo.Core.DataObjects;

namespace Welvorio.RichClient.MC3Desktop.Administration.Product
{
    public class EditProductDialog : AppFormBase
    {
        private System.ComponentModel.IContainer components;
        private AppButton cmdCancel;
        private AppButton cmdOk;
        private Welvorio.RichClient.MC3Controls.View.Administration.Product productView;
        private Panel panel1;
        private Panel panel2;
        private System.Windows.Forms.Label lblSeperator1;
        private System.Windows.Forms.Label lblSeperator2;
        private Panel panel4;
        private AppLabel lblFormDescription;
        private Panel panel3;

        public EditProductDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Unlike the parameterless constructor, this one passes the user context and product to
        /// the base form, runs the base setup and styles the header label as a wizard title.
        /// </summary>
        public EditProductDialog(ApplicationUserContext userContext, DOProduct product) : base(userContext, product)
        {
            InitializeComponent();

            base.InitializeComponentApp();

            lblFormDescription.Font = GetFontWizardTitle();
            lblFormDescription.ForeColor = AppControlBase.AppForeColorTitle;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            cmdCancel = new AppButton();
            cmdOk = new AppButton();
            productView = new Welvorio.RichClient.MC3Controls.View.Administration.Product();
            panel1 = new Panel();
            panel2 = new Panel();
            lblSeperator1 = new System.Windows.Forms.Label();
            lblSeperator2 = new System.Windows.Forms.Label();
            panel4 = new Panel();
            lblFormDescription = new AppLabel();
            panel3 = new Panel();
            panel1.SuspendLayout();
            panel2.SuspendLayout();
            panel4.SuspendLayout();
            panel3.SuspendLayout();
            SuspendLayout();
            cmdCancel.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            cmdCancel.Caption = Welvorio.RichClient.MC3Desktop.Resources.CAPTION_CANCEL;
            cmdCancel.DialogResult = DialogResult.Cancel;
            cmdCancel.Location = new Point(532, 14);
            cmdCancel.Name = "cmdCancel";
            cmdCancel.Size = new Size(80, 24);
            cmdCancel.TabIndex = 1;
            cmdOk.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            cmdOk.Caption = Welvorio.RichClient.MC3Desktop.Resources.CAPTION_OK;
            cmdOk.DialogResult = DialogResult.OK;
            cmdOk.Location = new Point(441, 14);
            cmdOk.Name = "cmdOk";
            cmdOk.Size = new Size(80, 24);
            cmdOk.TabIndex = 0;
            productView.Dock = DockStyle.Fill;
            productView.Location = new Point(10, 10);
            productView.Name = "Welvorio.Controls.View.Administration.Product";
            productView.Size = new Size(604, 307);
            productView.TabIndex = 0;
            productView.CommandInvoked += new CommandInvokedEventHandler(productView_CommandInvoked);
            panel1.Controls.Add(panel2);
            panel1.Controls.Add(lblSeperator1);
            panel1.Controls.Add(lblSeperator2);
            panel1.Controls.Add(panel4);
            panel1.Controls.Add(panel3);
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new Size(624, 441);
            panel1.TabIndex = 4;
            panel2.Controls.Add(productView);
            panel2.Dock = DockStyle.Fill;
            panel2.Location = new Point(0, 62);
            panel2.Name = "panel2";
            panel2.Padding = new Padding(10);
            panel2.Size = new Size(624, 327);
            panel2.TabIndex = 0;
            lblSeperator1.BorderStyle = BorderStyle.Fixed3D;
            lblSeperator1.Dock = DockStyle.Bottom;
            lblSeperator1.Location = new Point(0, 389);
            lblSeperator1.Name = "lblSeperator1";
            lblSeperator1.Size = new Size(624, 2);
            lblSeperator1.TabIndex = 2;
            lblSeperator2.BorderStyle = BorderStyle.Fixed3D;
            lblSeperator2.Dock = DockStyle.Top;
            lblSeperator2.Location = new Point(0, 60);
            lblSeperator2.Name = "lblSeperator2";
            lblSeperator2.Size = new Size(624, 2);
            lblSeperator2.TabIndex = 5;
            panel4.BackColor = SystemColors.Window;
            panel4.Controls.Add(lblFormDescription);
            panel4.Dock = DockStyle.Top;
            panel4.Location = new Point(0, 0);
            panel4.Name = "panel4";
            panel4.Padding = new Padding(20, 10, 20, 10);
            panel4.Size = new Size(624, 60);
            panel4.TabIndex = 3;
            lblFormDescription.Caption = "";
            lblFormDescription.Dock = DockStyle.Fill;
            lblFormDescription.Location = new Point(20, 10);
            lblFormDescription.Name = "lblFormDescription";
            lblFormDescription.Size = new Size(584, 40);
            lblFormDescription.TabIndex = 0;
            lblFormDescription.TabStop = false;
            panel3.BackColor = Color.WhiteSmoke;
            panel3.Controls.Add(cmdOk);
            panel3.Controls.Add(cmdCancel);
            panel3.Dock = DockStyle.Bottom;
            panel3.Location = new Point(0, 391);
            panel3.Name = "panel3";
            panel3.Size = new Size(624, 50);
            panel3.TabIndex = 2;
            AcceptButton = cmdOk;
            AutoScaleMode = AutoScaleMode.Inherit;
            CancelButton = cmdCancel;
            ClientSize = new Size(624, 441);
            Controls.Add(panel1);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MaximumSize = new Size(640, 480);
            MinimizeBox = false;
            MinimumSize = new Size(640, 480);
            Name = "ProductEdit";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            panel1.ResumeLayout(false);
            panel2.ResumeLayout(false);
            panel4.ResumeLayout(false);
            panel3.ResumeLayout(false);
            ResumeLayout(false);
        }

        private void productView_CommandInvoked(object c, CommandEventArgs e)
        {
            HandleCommandInvoked(c, e);
        }

        /// <summary>
        /// The finally block restores the default cursor even when a nested dialog or business call
        /// throws, so the wait cursor never sticks after a failed command.
        /// </summary>
        private void HandleCommandInvoked(object sender, CommandEventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                productView_CommandInvokedImp(sender, e);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void productView_CommandInvokedImp(object sender, CommandEventArgs e)
        {
            // If CurrentDataObject is null or is not a DOProduct, every command is ignored.
            // Commands other than the two checked below are also ignored.
            DOProduct product = CurrentDataObject as DOProduct;

            if (product != null)
            {
                if (e.Command == AppViewBase.CommandFindSupplier)
                {
                    CreateSupplier(product);
                }
                else if (e.Command == AppViewBase.CommandQuickCategory)
                {
                    CreateCategory(product);
                }
            }
        }

        /// <summary>
        /// Builds a new supplier company, flagged as a child contact, and edits it in CompanyForm.
        /// If the form is cancelled, the product is left untouched.
        /// </summary>
        private void CreateSupplier(DOProduct product)
        {
            BFCompany bfCompany = GetBFCompany(CurrentUserContext);
            DOCompany createCompany = bfCompany.CreateCompany(ContactType.Supplier);

            createCompany.SalesStatusSaleExtras = true;
            createCompany.IsChildContact = true;

            CompanyForm companyForm = new CompanyForm(CurrentUserContext, createCompany);

            if (companyForm.ShowDialog(this) == DialogResult.OK)
            {
                // The key and the object reference are both set so they point at the same company.
                // Rebinding then refreshes the view with the new supplier.
                product.PrefSupplierId = createCompany.ContactId;
                product.PrefSupplier = createCompany;

                productView.Bind(product);
            }

            companyForm.Dispose();
        }

        /// <summary>
        /// Creates a general-collection lookup entry with no vehicle class and lets the user edit
        /// it. Only after OK is it saved and linked to the product. If the dialog is cancelled, it
        /// is discarded unsaved.
        /// </summary>
        private void CreateCategory(DOProduct product)
        {
            BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);

            DOLookupExternal createLookupExternal = bfEnvironment.CreateLookupExternal(VehicleClass.NotDefined, LookupExternalCollection.General);

            EditLookupExternalDialog editLookupExternalDialog = new EditLookupExternalDialog(CurrentUserContext, createLookupExternal);

            if (editLookupExternalDialog.ShowDialog(this) == DialogResult.OK)
            {
                // The save happens before LookupExternalId is copied, so the product is linked to
                // the entry as saved.
                bfEnvironment.SaveLookupExternal(null, createLookupExternal);

                product.CategoryId = createLookupExternal.LookupExternalId;
                product.Category = createLookupExternal;

                productView.Bind(product);
            }

            editLookupExternalDialog.Dispose();
        }

        protected override void Persist(DOBase originalDataObject, DOBase currentDataObject)
        {
        }

        /// <summary>
        /// Gets the form's caption.
        /// </summary>
        /// <param name="dataObject">The data object.</param>
        protected override string GetFormCaption(DOBase dataObject)
        {
            // The data object is not used, so every product gets the same title.
            return Welvorio.RichClient.MC3Desktop.Resources.TITLE_EDIT_PRODUCT;
        }
    }
}
