/*
 * Asks the user why a finance agreement is being withdrawn, with a reason drop-down and a
 * free-text details box. The constructor loads reasons for the given sale from the deal builder.
 * The combo's value changes decide whether details are allowed, and the OK handler checks both
 * fields before the caller reads Reason and ReasonOther.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GarveRo.Core.Common.Exceptions;
using GarveRo.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Session;
using ExtenSpecKey = Welvorio.Package.Core.DataObjects.ExtenSpecKey;
using Welvorio.Package.Core.DataObjects;

namespace Welvorio.RichClient.MC3Controls.Dialog
{
    public class FinanceWithdrawDialog : AppFormBase
    {
        private AppButton appButton_ok;
        private AppButton appButton_cancel;
        private Panel panelMain;
        private AppLabel appLabel1;
        private AppComboBox appComboBox_reason;
        private Panel panel1;
        private AppTextBox appTextBox_other;

        private Container components;

        public FinanceWithdrawDialog(ApplicationUserContext userContext, DOSale sale) : base( userContext, sale )
        {
            this.InitializeComponent();

            InitializeComponentApp();

            if (sale != null)
            {
                // Reasons are only fetched when a sale is given; with a null sale the combo stays
                // visible but empty.
                var reasons = GetBFDealbuilder(this.CurrentUserContext).GetWithdrawReasons(sale, ExtenSpecKey.FinanceWithdrawReasons);
                if (reasons.Count > 0)
                {
                    this.appComboBox_reason.SetItems(reasons);
                }
                else
                {
                    // With no reasons to choose from, the combo is hidden and the OK check on the
                    // combo no longer applies, so only the details text is required.
                    this.appComboBox_reason.Visible = false;
                }
            }

            this.Text = "Finance Agreement Withdrawal";
        }

        protected override void Dispose( bool disposing )
        {
            if ( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            this.appButton_ok = new AppButton();
            this.appButton_cancel = new AppButton();
            this.panelMain = new Panel();
            this.panel1 = new Panel();
            this.appTextBox_other = new AppTextBox();
            this.appComboBox_reason = new AppComboBox();
            this.appLabel1 = new AppLabel();
            this.panelMain.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            /* appButton_ok */
            this.appButton_ok.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.appButton_ok.Caption = "OK";
            this.appButton_ok.DialogResult = DialogResult.OK;
            this.appButton_ok.Location = new Point(351, 186);
            this.appButton_ok.Name = "appButton_ok";
            this.appButton_ok.Size = new Size(96, 28);
            this.appButton_ok.TabIndex = 2;
            this.appButton_ok.Click += new EventHandler(this.appButton_ok_Click);
            /* appButton_cancel */
            this.appButton_cancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.appButton_cancel.Caption = "Cancel";
            this.appButton_cancel.DialogResult = DialogResult.Cancel;
            this.appButton_cancel.Location = new Point(454, 186);
            this.appButton_cancel.Name = "appButton_cancel";
            this.appButton_cancel.Size = new Size(96, 28);
            this.appButton_cancel.TabIndex = 3;
            /* panelMain */
            this.panelMain.Controls.Add( this.panel1 );
            this.panelMain.Controls.Add( this.appLabel1 );
            this.panelMain.Controls.Add( this.appButton_cancel );
            this.panelMain.Controls.Add( this.appButton_ok );
            this.panelMain.Dock = DockStyle.Fill;
            this.panelMain.Location = new Point(0, 0);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new Size(565, 227);
            this.panelMain.TabIndex = 0;
            /* panel1 */
            this.panel1.Anchor = AnchorStyles.Top|AnchorStyles.Bottom|AnchorStyles.Left|AnchorStyles.Right;
            this.panel1.Controls.Add( this.appTextBox_other );
            this.panel1.Controls.Add( this.appComboBox_reason );
            this.panel1.Location = new Point(5, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(503, 175);
            this.panel1.TabIndex = 12;
            /* appTextBox_other */
            this.appTextBox_other.Caption = "Details";
            this.appTextBox_other.CaptionWidth = 168;
            this.appTextBox_other.DescriptionWidth = 264;
            this.appTextBox_other.Dock = DockStyle.Top;
            this.appTextBox_other.DockDescription = DockStyle.Right;
            this.appTextBox_other.Location = new Point(0, 34);
            this.appTextBox_other.Multiline = true;
            this.appTextBox_other.Name = "textbox_other";
            this.appTextBox_other.Size = new Size(503, 124);
            this.appTextBox_other.TabIndex = 12;
            this.appTextBox_other.TextBoxHeight = 124;
            /* appComboBox_reason */
            this.appComboBox_reason.Caption = "Reason";
            this.appComboBox_reason.CaptionWidth = 168;
            this.appComboBox_reason.DescriptionWidth = 316;
            this.appComboBox_reason.Dock = DockStyle.Top;
            this.appComboBox_reason.DockDescription = DockStyle.Right;
            this.appComboBox_reason.DropDownWidth = 335;
            this.appComboBox_reason.Location = new Point(0, 0);
            this.appComboBox_reason.Name = "combo_reasons";
            this.appComboBox_reason.Size = new Size(503, 34);
            this.appComboBox_reason.TabIndex = 11;
            this.appComboBox_reason.ValueChanged += new EventHandler(this.appComboBox_reason_ValueChanged);
            /* appLabel1 */
            this.appLabel1.Anchor = ( (AnchorStyles) ( AnchorStyles.Bottom | AnchorStyles.Left) );
            this.appLabel1.ImageSize = new Size(0, 0);
            this.appLabel1.Location = new Point(180, 193);
            this.appLabel1.Name = "appLabel1";
            this.appLabel1.Size = new Size(61, 22);
            this.appLabel1.TabIndex = 10;
            this.appLabel1.TabStop = false;
            /* FinanceWithdrawDialog */
            this.AcceptButton = this.appButton_ok;
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.BackColor = Color.White;
            this.CancelButton = this.appButton_cancel;
            this.ClientSize = new Size(565, 227);
            this.Controls.Add( this.panelMain );
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FinanceWithdrawDialog";
            this.RightToLeft = RightToLeft.No;
            this.Text = "Withdraw Finance Agreement";
            this.SizeChanged += new EventHandler(this.FinanceWithdrawDialog_SizeChanged);
            this.panelMain.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Gives the Name of the selected lookup; the private setter does nothing, so the value
        /// always comes from the combo.
        /// </summary>
        public string Reason
        {
            get
            {
                // Returns null if no reason is selected.
                var selected = this.appComboBox_reason.SelectedValue;
                return selected != null ? selected.Name : null;
            }
            private set
            {}
        }
        public string ReasonOther
        {
            get
            {
                return this.appTextBox_other.Value;
            }
            set
            {
                this.appTextBox_other.Value = value;
            }
        }
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
        }

        protected override string GetFormCaption(DOBase dataObject)
        {
            return Text;
        }

        /// <summary>
        /// Keeps the inner text area 2 pixels shorter than the control whenever the form resizes.
        /// </summary>
        private void FinanceWithdrawDialog_SizeChanged(object sender, EventArgs e)
        {
            this.appTextBox_other.TextBoxHeight = this.appTextBox_other.Height - 2;
        }

        /// <summary>
        /// Fails when details are enabled but blank or whitespace, or when reasons exist but none
        /// is chosen (an empty Guid). DialogResult is set to None before the throw so that the OK
        /// button's own result does not close the form.
        /// </summary>
        private void appButton_ok_Click(object sender, EventArgs e)
        {
            if ((this.appTextBox_other.Enabled && string.IsNullOrWhiteSpace(this.appTextBox_other.Value)) ||
                (this.appComboBox_reason.CountItems() > 0 && this.appComboBox_reason.SelectedGuid == Guid.Empty))
            {
                this.DialogResult = DialogResult.None;
                throw new ValidationException("You must provide a reason");
            }
        }

        /// <summary>
        /// Each reason's TemporaryFieldBool1 decides whether details may be entered. When details
        /// are disabled, any earlier text is cleared so that ReasonOther does not return text for a
        /// reason that does not accept it.
        /// </summary>
        private void appComboBox_reason_ValueChanged(object sender, EventArgs e)
        {
            if (this.appComboBox_reason.SelectedValue != null)
            {
                var selectedItem = this.appComboBox_reason.SelectedValue as DOLookupExternal;

                this.appTextBox_other.Enabled = selectedItem.TemporaryFieldBool1;

                if (!this.appTextBox_other.Enabled)
                {
                    this.appTextBox_other.Value = string.Empty;
                }
            }
        }
    }
}
