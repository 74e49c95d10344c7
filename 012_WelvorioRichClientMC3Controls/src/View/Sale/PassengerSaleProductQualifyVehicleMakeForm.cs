/*
 * A modal dialog that hosts the make, model and variant view, with Accept returning OK and Cancel
 * returning Cancel, at a fixed 480 by 260 size. The constructor that takes a user context and a
 * sale product hands them to AppFormBase before InitializeComponentApp runs. The three Selected
 * properties read straight through to the embedded view. The layout code sets them to null, so
 * they stay null until that view's Fill stores a selection.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;

namespace Welvorio.RichClient.MC3Controls.View.Sale
{
    public class PassengerSaleProductQualifyVehicleMakeForm: AppFormBase
    {
        private IContainer components;
        private Panel ButtonPanel;
        private AppButton Cancel;
        private AppButton Accept;
        private PassengerSaleProductQualifyVehicleMake OtherQualifyVehicle;
        private Panel OtherPanel;
        public PassengerSaleProductQualifyVehicleMakeForm()
        {
            InitializeComponent();
        }
        
        public PassengerSaleProductQualifyVehicleMakeForm(Utilities.BusinessUtilities.Session.ApplicationUserContext userContext, DOSaleProduct saleProduct): base(userContext, saleProduct)
        {
            InitializeComponent();
            InitializeComponentApp();
        }

        /// <summary>
        /// These are read-only pass-throughs with no copy kept in the form, so each read reflects
        /// the embedded view at that moment.
        /// </summary>
        public DOLookupExternal SelectedManufacturer
        {
            get { return OtherQualifyVehicle.SelectedManufacturer; }
        }

        public DOLookupExternal SelectedModel
        {
            get { return OtherQualifyVehicle.SelectedModel; }
        }

        public DOLookupExternal SelectedVariant
        {
            get { return OtherQualifyVehicle.SelectedVariant; }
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
            OtherQualifyVehicle = new PassengerSaleProductQualifyVehicleMake();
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
            // OtherQualifyVehicle
            // 
            OtherQualifyVehicle.CurrentSaleProduct = null;
            OtherQualifyVehicle.Dock = System.Windows.Forms.DockStyle.Fill;
            OtherQualifyVehicle.Location = new System.Drawing.Point(12, 12);
            OtherQualifyVehicle.Name = "OtherQualifyVehicle";
            OtherQualifyVehicle.SelectedManufacturer = null;
            OtherQualifyVehicle.SelectedModel = null;
            OtherQualifyVehicle.SelectedVariant = null;
            OtherQualifyVehicle.Size = new System.Drawing.Size(434, 156);
            OtherQualifyVehicle.TabIndex = 0;
            // 
            // OtherPanel
            // 
            OtherPanel.Controls.Add(OtherQualifyVehicle);
            OtherPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            OtherPanel.Location = new System.Drawing.Point(3, 3);
            OtherPanel.Name = "OtherPanel";
            OtherPanel.Padding = new System.Windows.Forms.Padding(12);
            OtherPanel.Size = new System.Drawing.Size(458, 180);
            OtherPanel.TabIndex = 2;
            // 
            // PassengerSaleProductQualifyVehicleMakeForm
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
            Name = "PassengerSaleProductQualifyVehicleMakeForm";
            Padding = new System.Windows.Forms.Padding(3);
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Qualify Vehicle Make";
            ButtonPanel.ResumeLayout(false);
            OtherPanel.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion
    }
}
