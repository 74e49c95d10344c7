/*
 * Shows a fixed-size modal dialog that hosts a VehicleTyreCondition view between a title header
 * and an OK/Cancel button bar. The OK and Cancel buttons carry DialogResult values and are also
 * the form's Accept and Cancel buttons, so Enter or Esc closes the form with that result. Only the
 * constructor that takes a user context also styles the header with the wizard title font and
 * colour.
 */
using System.Windows.Forms;
using System.ComponentModel;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.Package.Core.DataObjects;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Desktop.Administration.TyreCondition
{
    /// <summary>
    /// Wheel and Tyre Condition dialog [EditTyreConditionDialog].
    /// </summary>
    public class EditTyreConditionDialog : AppFormBase
    {
        private System.ComponentModel.IContainer components;
        private Welvorio.RichClient.MC3Controls.View.Base.AppButton btnCancel;
        private Welvorio.RichClient.MC3Controls.View.Base.AppButton btnOk;
        /// <summary>
        /// The editing view fills panel3 inside its 10-pixel padding, so it sits between the two
        /// separator lines.
        /// </summary>
        private Welvorio.RichClient.MC3Controls.View.Administration.VehicleTyreCondition vehicleTyreCondition1;
        /// <summary>
        /// Fills the client area and stacks the docked children vertically: 60 header + 2 separator
        /// + 247 body + 2 separator + 50 button bar = 361, the client height.
        /// </summary>
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel1;
        private Welvorio.RichClient.MC3Controls.View.Base.AppLabel dialogHeader;
        private System.Windows.Forms.Panel panel4;

        /// <summary>
        /// Default constructor for EditTyreConditionDialog.
        /// </summary>
        public EditTyreConditionDialog()
        {
            // Builds the layout only; the header keeps the designer font and colour because no
            // styling is applied here.
            InitializeComponent();
        }

        /// <summary>
        /// Alternative constructor. Constructor requires a user context and a lookup external object.
        /// </summary>
        /// <param name="userContext">The application user context.</param>
        /// <param name="lookupExternal">The lookup external object.</param>
        public EditTyreConditionDialog(ApplicationUserContext userContext, DOLookupExternal lookupExternal) : base(userContext, lookupExternal)
        {
            InitializeComponent();
            InitializeComponentApp();
            // dialogHeader is created in InitializeComponent, so this styling must come after it;
            // done earlier, the field would still be null and the assignment would throw.
            dialogHeader.Font = GetFontWizardTitle();
            dialogHeader.ForeColor = AppControlBase.AppForeColorTitle;
        }

        #region Form Events

        /// <summary>
        /// Forces an override of Dispose method to catch control exit and do required cleanup.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Look for cntl exit
            if (disposing)
            {
                // InitializeComponent never creates this container, so it can be null here; the
                // check keeps Dispose from throwing.
                if (components != null)
                {
                  components.Dispose();
                }
            }
            // Runs whether or not disposing is true, so the base form always gets its own cleanup.
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCancel = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.btnOk = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.vehicleTyreCondition1 = new Welvorio.RichClient.MC3Controls.View.Administration.VehicleTyreCondition();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dialogHeader = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.Caption = "Cancel";
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(532, 14);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 1;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnOk.Caption = "OK";
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(441, 14);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 24);
            this.btnOk.TabIndex = 0;
            // 
            // vehicleTyreCondition1
            // 
            this.vehicleTyreCondition1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vehicleTyreCondition1.Location = new System.Drawing.Point(10, 10);
            this.vehicleTyreCondition1.Name = "vehicleTyreCondition1";
            this.vehicleTyreCondition1.Size = new System.Drawing.Size(604, 227);
            this.vehicleTyreCondition1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.panel1);
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(624, 361);
            this.panel2.TabIndex = 4;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.vehicleTyreCondition1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 62);
            this.panel3.Name = "panel3";
            this.panel3.Padding = new System.Windows.Forms.Padding(10);
            this.panel3.Size = new System.Drawing.Size(624, 247);
            this.panel3.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label2.Location = new System.Drawing.Point(0, 309);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(624, 2);
            this.label2.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label3.Dock = System.Windows.Forms.DockStyle.Top;
            this.label3.Location = new System.Drawing.Point(0, 60);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(624, 2);
            this.label3.TabIndex = 5;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Window;
            this.panel1.Controls.Add(this.dialogHeader);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(20, 10, 20, 10);
            this.panel1.Size = new System.Drawing.Size(624, 60);
            this.panel1.TabIndex = 3;
            // 
            // dialogHeader
            // 
            this.dialogHeader.Caption = "Enter a tyre or wheel condition";
            this.dialogHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dialogHeader.Location = new System.Drawing.Point(20, 10);
            this.dialogHeader.Name = "dialogHeader";
            this.dialogHeader.Size = new System.Drawing.Size(584, 40);
            this.dialogHeader.TabIndex = 0;
            this.dialogHeader.TabStop = false;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel4.Controls.Add(this.btnOk);
            this.panel4.Controls.Add(this.btnCancel);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(0, 311);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(624, 50);
            this.panel4.TabIndex = 2;
            // 
            // EditTyreConditionDialog
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(624, 361);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(640, 400);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(640, 400);
            this.Name = "EditTyreConditionDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion Component Designer generated code

        #region Base Members

        /// <summary>
        /// This method persists the data based on the flags of the data object.
        /// </summary>
        /// <param name="originalDataObject">The original read-only data object associated with the view.<para/>Allows for comparison against the current list, if needed.</param>
        /// <param name="currentDataObject">The current data object associated with the view.</param>
        protected override void Persist(DOBase originalDataObject, DOBase currentDataObject)
        {
        }

        /// <summary>
        /// This method gets the default form caption.
        /// </summary>
        /// <returns>Form caption.</returns>
        protected override string GetFormCaption(DOBase dataObject)
        {
            // The caption comes from resources and ignores dataObject, so every instance shows the
            // same title.
            return Welvorio.RichClient.MC3Desktop.MC3DesktopResources.Administration.TyreCondition.EditTyreConditionDialog.AppFormCaption;
        }

        #endregion Base Members
    }
}
