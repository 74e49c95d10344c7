using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.BusinessUtilities.Events;
using GarveRo.Core.DataObjects;

namespace Welvorio.RichClient.MC3Controls.View.Base
{
    /// The class acts as the base class for all windows forms displayed in the MC3 project.  It provides
    /// the management of the three button components user commands.
    public class AppEditibleFormBase : AppFormBase
    {
        /// Status bar displayed along the bottom of the control; displays the status text.
        protected System.Windows.Forms.StatusStrip mainStatus;

        /// Menu bar displayed on top of the form.
        protected System.Windows.Forms.MenuStrip mainMenu;

        /// Container for three button commands displayed across the bottom of the form.
        protected System.Windows.Forms.Panel pnlBottom;

        /// <summary>
        /// btnCancel is the "OK" button: it returns DialogResult.OK and is the AcceptButton.
        /// btnClose is the "Cancel" button and the CancelButton.
        /// </summary>
        private AppButton btnCancel;
        private AppButton btnClose;
        private System.Windows.Forms.ToolStripStatusLabel statusSummary;
        private AppButton btnSave;

        /// Tool bar displayed on top of the form.
        protected System.Windows.Forms.ToolStrip mainTool;

        /// Constructor.
        public AppEditibleFormBase()
        {
            InitializeComponent();
        }

        public AppEditibleFormBase (ApplicationUserContext userContext, DOBase dataObject) : base (userContext, dataObject)
        {
			InitializeComponent();
		}

        /// <summary>
        /// An editing form shows its record in every view it hosts before its own BindFormData
        /// runs (the vehicle, sale and contact forms bind only their extras there).
        /// </summary>
        protected override void BindHostedViews(DOBase dataObject)
        {
            base.BindFormData(dataObject);
        }

        /// <summary>The form's own binding, after its views are bound; nothing here.</summary>
        protected override void BindFormData(DOBase dataObject)
        {
        }

		#region Component Designer generated code

        private void InitializeComponent()
        {
            this.mainStatus = new System.Windows.Forms.StatusStrip();
            this.statusSummary = new System.Windows.Forms.ToolStripStatusLabel();
            this.mainMenu = new System.Windows.Forms.MenuStrip();
            this.mainTool = new System.Windows.Forms.ToolStrip();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.btnSave = new AppButton();
            this.btnClose = new AppButton();
            this.btnCancel = new AppButton();
            this.mainStatus.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainStatus
            // 
            this.mainStatus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusSummary});
            this.mainStatus.Location = new System.Drawing.Point(0, 540);
            this.mainStatus.Name = "mainStatus";
            this.mainStatus.RenderMode = System.Windows.Forms.ToolStripRenderMode.ManagerRenderMode;
            this.mainStatus.Size = new System.Drawing.Size(984, 22);
            this.mainStatus.TabIndex = 3;
            this.mainStatus.Text = "mainStatus";
            // 
            // statusSummary
            // 
            this.statusSummary.Name = "statusSummary";
            this.statusSummary.Size = new System.Drawing.Size(0, 17);
            // 
            // mainMenu
            // 
            this.mainMenu.Location = new System.Drawing.Point(0, 0);
            this.mainMenu.Name = "mainMenu";
            this.mainMenu.Size = new System.Drawing.Size(984, 24);
            this.mainMenu.TabIndex = 0;
            this.mainMenu.Text = "mainMenu";
            // 
            // mainTool
            // 
            this.mainTool.Location = new System.Drawing.Point(0, 24);
            this.mainTool.Name = "mainTool";
            this.mainTool.Size = new System.Drawing.Size(984, 25);
            this.mainTool.TabIndex = 1;
            this.mainTool.Text = "mainTool";
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.btnSave);
            this.pnlBottom.Controls.Add(this.btnClose);
            this.pnlBottom.Controls.Add(this.btnCancel);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 509);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(984, 31);
            this.pnlBottom.TabIndex = 2;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Caption = "Save";
            this.btnSave.Location = new System.Drawing.Point(660, 3);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 24);
            this.btnSave.TabIndex = 0;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Caption = "Cancel";
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(872, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 24);
            this.btnClose.TabIndex = 2;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Caption = "OK";
            this.btnCancel.DialogResult = DialogResult.OK;
            this.btnCancel.Location = new System.Drawing.Point(766, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 24);
            this.btnCancel.TabIndex = 1;
            // 
            // AppEditibleFormBase
            // 
            this.AcceptButton = this.btnCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(984, 562);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.mainTool);
            this.Controls.Add(this.mainStatus);
            this.Controls.Add(this.mainMenu);
            this.MainMenuStrip = this.mainMenu;
            this.Name = "AppEditibleFormBase";
            this.SaveButton = this.btnSave;
            this.mainStatus.ResumeLayout(false);
            this.mainStatus.PerformLayout();
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #region Command Button Manipulation

        /// <summary>
        /// Moves all three buttons by the same offset, so their spacing and order stay the same.
        /// </summary>
        private void SetCommandButtonLocations (int xOffset, int yOffset)
        {
            btnSave.Location = new System.Drawing.Point(btnSave.Left + xOffset, btnSave.Top + yOffset);
			btnCancel.Location = new System.Drawing.Point(btnCancel.Left + xOffset, btnCancel.Top + yOffset);
			btnClose.Location = new System.Drawing.Point(btnClose.Left + xOffset, btnClose.Top + yOffset);
        }

        /// Set the right alignment of the bottom button commands.
        /// Horizontal
        protected void SetButtonRightAlignment (int horizontal)
        {
            // Close is at X 872 with width 100, so its right edge is 972. With horizontal 950 the
            // offset is -22, which moves every button 22 pixels left. A second call with 950 gives
            // offset 0.
            SetCommandButtonLocations (-(btnClose.Location.X + btnClose.Width - horizontal), 0);
        }

        /// Causes the button to be positioned and sized to match the save button, and the save button hidden.
        protected void ReplaceSaveButton(System.Windows.Forms.Control button)
        {
            // Only size, position and tab order are copied; the button is not added to any
            // container here. The location is relative to pnlBottom, so the button lines up only
            // when placed in pnlBottom.
            button.Size = btnSave.Size;
            button.Location = btnSave.Location;
            button.TabIndex = btnSave.TabIndex;
            btnSave.Visible = false;
        }

        #endregion

        /// <summary>
        /// A read-only form keeps OK and Cancel and loses only Save.
        /// </summary>
        protected override void SetReadOnly()
        {
            base.SetReadOnly();
            
            // Turn off the save button
            this.btnSave.Visible = false;
        }

        /// Sets the text in the status bar
        protected void SetStatusSummary (string text)
        {
            statusSummary.Text = text;
        }

        /// Cause the status strip and the menu strip to be scaled along with the entire window.
        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            // The fields are null if scaling runs before InitializeComponent has created the
            // strips.
            base.ScaleControl(factor, specified);

            if (mainMenu != null)
                mainMenu.Font = this.Font;
            if (mainTool != null)
                mainTool.Font = this.Font;
            if (mainStatus != null)
                mainStatus.Font = this.Font;
        }
    }
}
