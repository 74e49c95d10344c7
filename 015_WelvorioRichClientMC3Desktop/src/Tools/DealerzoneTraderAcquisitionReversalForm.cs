/*
 * A dialog for choosing a trader acquisition reversal type from a list loaded through the
 * dealerzone business facade, with a free-text description required only for type 100000. Callers
 * read the choice through ReversalType and ReversalDescription after the dialog closes. The save
 * button carries DialogResult.OK, and its click handler sets the form's result back to None when a
 * visible description is blank.
 */
using System;
using System.Windows.Forms;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Session;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;

namespace Welvorio.RichClient.MC3Desktop.Tools
{
    public class DealerzoneTraderAcquisitionReversalForm : AppFormBase
    {
        public DealerzoneTraderAcquisitionReversalForm() : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The runtime constructor passes the user context and vehicle to the base form, which the
        /// parameterless constructor does not.
        /// </summary>
        public DealerzoneTraderAcquisitionReversalForm(ApplicationUserContext userContext, DOVehicle vehicle) 
            : base(userContext, vehicle)
        {
            InitializeComponent();
            InitializeComponentApp();
        }
        
        protected override string GetFormCaption(DOBase dataObject)
        {
            return abw.ado.ie();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
        }

        protected override void BindFormData(DOBase dataObject)
        {
            // The reversal types are fetched for the current user context each time the form data
            // is bound.
            DOBaseCollection dos = base.GetBFDealerzone(base.CurrentUserContext).GetTraderAcquisitionReversalTypes();
            this.ucReversalType.SetItems(dos);
        }
        
        #region business

        // Read-only Properties
        public int ReversalType
        {
            get { return this.ucReversalType.SelectedMember; }
        }

        public string ReversalDescription
        {
            get { return this.ucDescription.Value; }
        }

        #endregion

        #region event handling

        private void ucReversalType_ValueChanged(object sender, EventArgs e)
        {
            // Any value other than 100000 hides the description box, but its text is kept, so
            // ReversalDescription can still return it.
            this.ucDescription.Visible = (this.ucReversalType.SelectedMember == 100000);
        }

        private void syssave_Click(object sender, EventArgs e)
        {
            // Trim makes a whitespace-only description count as empty, and a hidden box skips the
            // check entirely.
            if (this.ucDescription.Visible && this.ucDescription.Value.Trim().Length == 0)
            {
                this.ShowMessage(abw.ado.ie(), abw.ado.iF(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // Without this reset, the OK result from the save button's DialogResult would
                // stand despite the error message.
                this.DialogResult = DialogResult.None;
            }
        }

        #endregion

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;  // Required designer variable.
        private Panel pnlButtons;
        private AppButton syscancel;
        private Panel pnlMain;
        private AppButton syssave;
        private AppTextBox ucDescription;
        private AppComboBox ucReversalType;
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only when disposing is true.
            if( disposing )
            {
                if (this.components != null) 
                {
                    this.components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.syssave = new AppButton();
            this.syscancel = new AppButton();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.ucDescription = new AppTextBox();
            this.ucReversalType = new AppComboBox();
            this.pnlButtons.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.syssave);
            this.pnlButtons.Controls.Add(this.syscancel);
            this.pnlButtons.Dock = DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(3, 143);
            this.pnlButtons.Name = abw.ado.Dy();
            this.pnlButtons.Size = new System.Drawing.Size(498, 35);
            this.pnlButtons.TabIndex = 1;
            // 
            // syssave
            // 
            this.syssave.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.syssave.Caption = abw.ado.@if();
            this.syssave.DialogResult = DialogResult.OK;
            this.syssave.Location = new System.Drawing.Point(265, 3);
            this.syssave.Name = abw.ado.fK();
            this.syssave.Size = new System.Drawing.Size(120, 28);
            this.syssave.TabIndex = 0;
            this.syssave.Click += new System.EventHandler(this.syssave_Click);
            // 
            // syscancel
            // 
            this.syscancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.syscancel.Caption = abw.ado.fi();
            this.syscancel.DialogResult = DialogResult.Cancel;
            this.syscancel.Location = new System.Drawing.Point(391, 3);
            this.syscancel.Name = abw.ado.fJ();
            this.syscancel.Size = new System.Drawing.Size(93, 28);
            this.syscancel.TabIndex = 1;
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.ucDescription);
            this.pnlMain.Controls.Add(this.ucReversalType);
            this.pnlMain.Dock = DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(3, 3);
            this.pnlMain.Name = abw.ado.dC();
            this.pnlMain.Size = new System.Drawing.Size(498, 140);
            this.pnlMain.TabIndex = 0;
            // 
            // ucDescription
            // 
            this.ucDescription.Caption = abw.ado.iG();
            this.ucDescription.CaptionWidth = 100;
            this.ucDescription.Location = new System.Drawing.Point(6, 38);
            this.ucDescription.Multiline = true;
            this.ucDescription.Name = abw.ado.ig();
            this.ucDescription.Size = new System.Drawing.Size(480, 84);
            this.ucDescription.TabIndex = 1;
            this.ucDescription.TextBoxHeight = 82;
            // 
            // ucReversalType
            // 
            this.ucReversalType.Caption = abw.ado.iH();
            this.ucReversalType.CaptionWidth = 100;
            this.ucReversalType.DescriptionWidth = 316;
            this.ucReversalType.DockDescription = DockStyle.Right;
            this.ucReversalType.Location = new System.Drawing.Point(6, 6);
            this.ucReversalType.Name = abw.ado.ih();
            this.ucReversalType.Size = new System.Drawing.Size(480, 26);
            this.ucReversalType.TabIndex = 0;
            this.ucReversalType.ValueChanged += new System.EventHandler(this.ucReversalType_ValueChanged);
            // 
            // DealerzoneTraderAcquisitionReversalForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.syscancel;
            this.ClientSize = new System.Drawing.Size(504, 181);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlButtons);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(520, 220);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(520, 220);
            this.Name = abw.ado.iI();
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Text = abw.ado.ie();
            this.pnlButtons.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
        
        #endregion
    }
}
