/*
 * A modal dialog that wraps the finance company view, with Accept returning OK and Cancel
 * returning Cancel, at a fixed 480 by 260 size. The constructor that takes a user context and a
 * sale product passes them to AppFormBase, then runs InitializeComponentApp after the layout code.
 * SelectedItem reads straight through to the embedded view, so it holds a choice only once that
 * view's Fill has run.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.RichClient.MC3Controls.View.Base;
namespace Welvorio.RichClient.MC3Controls.View.Sale
{
    public class PassengerSaleProductQualifyFinanceCompanyForm: AppFormBase
    {
        private IContainer components;
        private Panel ButtonPanel;
        private AppButton Cancel;
        private AppButton Accept;
        private PassengerSaleProductQualifyFinanceCompany OtherQualifyFinanceCompany;
        private Panel OtherPanel;
        public PassengerSaleProductQualifyFinanceCompanyForm()
        {
            InitializeComponent();
        }
        public PassengerSaleProductQualifyFinanceCompanyForm(ApplicationUserContext userContext, DOSaleProduct saleProduct): base(userContext, saleProduct)
        {
            InitializeComponent();
            InitializeComponentApp();
        }

        /// <summary>
        /// A read-only pass-through; the form keeps no copy of its own.
        /// </summary>
        public DOLookupExternal SelectedItem
        {
            get { return OtherQualifyFinanceCompany.SelectedItem; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            ButtonPanel = new Panel();
            Cancel = new AppButton();
            Accept = new AppButton();
            OtherQualifyFinanceCompany = new PassengerSaleProductQualifyFinanceCompany();
            OtherPanel = new Panel();
            ButtonPanel.SuspendLayout();
            OtherPanel.SuspendLayout();
            SuspendLayout();
            // 
            // ButtonPanel
            // 
            ButtonPanel.Controls.Add(Cancel);
            ButtonPanel.Controls.Add(Accept);
            ButtonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            ButtonPanel.Location = new System.Drawing.Point(3, 183);
            ButtonPanel.Name = "ButtonPanel";
            ButtonPanel.Size = new System.Drawing.Size(458, 35);
            ButtonPanel.TabIndex = 1;
            // 
            // Cancel
            // 
            Cancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            Cancel.Caption = "&Cancel";
            Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Cancel.Location = new System.Drawing.Point(361, 3);
            Cancel.Name = "Cancel";
            Cancel.Size = new System.Drawing.Size(93, 28);
            Cancel.TabIndex = 2;
            // 
            // Accept
            // 
            Accept.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            Accept.Caption = "&Accept";
            Accept.DialogResult = System.Windows.Forms.DialogResult.OK;
            Accept.Location = new System.Drawing.Point(261, 3);
            Accept.Name = "Accept";
            Accept.Size = new System.Drawing.Size(93, 28);
            Accept.TabIndex = 1;
            // 
            // OtherQualifyFinanceCompany
            // 
            OtherQualifyFinanceCompany.Dock = System.Windows.Forms.DockStyle.Fill;
            OtherQualifyFinanceCompany.Location = new System.Drawing.Point(12, 12);
            OtherQualifyFinanceCompany.Name = "OtherQualifyVehicle";
            OtherQualifyFinanceCompany.SelectedItem = null;
            OtherQualifyFinanceCompany.Size = new System.Drawing.Size(434, 156);
            OtherQualifyFinanceCompany.TabIndex = 0;
            // 
            // OtherPanel
            // 
            OtherPanel.Controls.Add(OtherQualifyFinanceCompany);
            OtherPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            OtherPanel.Location = new System.Drawing.Point(3, 3);
            OtherPanel.Name = "OtherPanel";
            OtherPanel.Padding = new System.Windows.Forms.Padding(12);
            OtherPanel.Size = new System.Drawing.Size(458, 180);
            OtherPanel.TabIndex = 2;
            // 
            // PassengerSaleProductQualifyFinanceCompanyForm
            // 
            AcceptButton = Accept;
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = Cancel;
            ClientSize = new System.Drawing.Size(464, 221);
            Controls.Add(OtherPanel);
            Controls.Add(ButtonPanel);
            MaximizeBox = false;
            MaximumSize = new System.Drawing.Size(480, 260);
            MinimizeBox = false;
            MinimumSize = new System.Drawing.Size(480, 260);
            Name = "PassengerSaleProductQualifyFinanceCompanyForm";
            Padding = new System.Windows.Forms.Padding(3);
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Qualify Finance Company";
            ButtonPanel.ResumeLayout(false);
            OtherPanel.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion
    }
}
