/*
 * Shows one drive-system lookup record in a fixed-size modal form. The form has a white title
 * band, a padded area that a VehicleDriveSystem view fills, two 3D separator lines and a bottom
 * bar with OK and Cancel buttons. The working constructor hands the user context and record to
 * AppFormBase, builds the controls, runs InitializeComponentApp, and then styles the title. Both
 * buttons close the form only by setting DialogResult. Persist is empty, so this form writes
 * nothing itself.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Welvorio.Utilities.BusinessUtilities.Session;
using VehicleDriveSystem = Welvorio.RichClient.MC3Controls.View.Administration.VehicleDriveSystem;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.RichClient.MC3Control.Resources;

namespace Welvorio.RichClient.MC3Desktop.Administration.DriveSystem
{
    #region EditDriveSystemDialog Class

    /// <summary>
    /// Dialog for editing a single Drive System.
    /// </summary>
    public class EditDriveSystemDialog : AppFormBase
    {

        #region Private Members

        /// <summary>
        /// Disposed in Dispose only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// This field hides the inherited Form.CancelButton, which is why InitializeComponent
        /// assigns base.CancelButton explicitly so that Escape closes the form with Cancel.
        /// </summary>
        private AppButton CancelButton;
        private AppButton OKButton;
        /// <summary>
        /// Docked to fill mpnlMainBackground, whose 10-pixel padding leaves a margin around the
        /// edit view.
        /// </summary>
        private VehicleDriveSystem viewLookupExternal;
        private System.Windows.Forms.Panel pnlFormMain;
        private System.Windows.Forms.Panel mpnlMainBackground;
        private System.Windows.Forms.Label mHorizontal3D;
        private System.Windows.Forms.Label mHorizontal3D3;
        private System.Windows.Forms.Panel panel1;
        private AppLabel mtitle;
        private System.Windows.Forms.Panel panel2;

        #endregion

        #region Class Construction and Destruction

        /// <summary>
        /// Initializes a new instance of EditDriveSystemDialog.
        /// </summary>
        public EditDriveSystemDialog() : base()
        {

            // Builds the controls only, with no user context or record, so it fits designer use.
            this.InitializeComponent();

        }// EditDriveSystemDialog

        /// <summary>
        /// Constructor for the EditDriveSystemDialog Class invokes AppFormBase.
        /// </summary>
        /// <param name="userContext">ApplicationUserContext from running app.</param>
        /// <param name="lookupExternal">Drive System object being edited or added.</param>
        public EditDriveSystemDialog(ApplicationUserContext userContext, DOLookupExternal lookupExternal) : base(userContext, lookupExternal)
        {

            this.InitializeComponent();

            // Runs after InitializeComponent, so every control field is already created when it
            // runs.
            this.InitializeComponentApp();

            // mtitle is created in InitializeComponent, so this styling must come after that call
            // or mtitle would still be null.
            this.mtitle.Font = base.GetFontWizardTitle();
            this.mtitle.ForeColor = AppControlBase.AppForeColorTitle;

        }// EditDriveSystemDialog

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {

            // Managed components are released only on an explicit Dispose(true) call, not during
            // finalization.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);

        }// Dispose

        #endregion

        #region Windows Forms Designer Generated Code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {

            this.CancelButton = new AppButton();
            this.OKButton = new AppButton();
            this.viewLookupExternal = new VehicleDriveSystem();
            this.pnlFormMain = new System.Windows.Forms.Panel();
            this.mpnlMainBackground = new System.Windows.Forms.Panel();
            this.mHorizontal3D = new System.Windows.Forms.Label();
            this.mHorizontal3D3 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.mtitle = new AppLabel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pnlFormMain.SuspendLayout();
            this.mpnlMainBackground.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            //
            // CancelButton
            //
            this.CancelButton.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.CancelButton.Caption = Welvorio.RichClient.MC3Control.Resources.ResourceUtilities.GetText47();
            this.CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelButton.Location = new System.Drawing.Point(532, 14);
            this.CancelButton.Name = Welvorio.RichClient.MC3Control.Resources.ResourceUtilities.GetText308();
            this.CancelButton.Size = new System.Drawing.Size(80, 24);
            this.CancelButton.TabIndex = 1;
            //
            // OKButton
            //
            this.OKButton.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.OKButton.Caption = Welvorio.RichClient.MC3Control.Resources.ResourceUtilities.GetText46();
            this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKButton.Location = new System.Drawing.Point(441, 14);
            this.OKButton.Name = Welvorio.RichClient.MC3Control.Resources.ResourceUtilities.GetText285();
            this.OKButton.Size = new System.Drawing.Size(80, 24);
            this.OKButton.TabIndex = 0;
            //
            // viewLookupExternal
            //
            this.viewLookupExternal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewLookupExternal.Location = new System.Drawing.Point(10, 10);
            this.viewLookupExternal.Name = Welvorio.RichClient.MC3Control.Resources.ResourceUtilities.GetText235();
            this.viewLookupExternal.Size = new System.Drawing.Size(604, 227);
            this.viewLookupExternal.TabIndex = 0;
            //
            // pnlFormMain
            //
            this.pnlFormMain.Controls.Add(this.mpnlMainBackground);
            this.pnlFormMain.Controls.Add(this.mHorizontal3D);
            this.pnlFormMain.Controls.Add(this.mHorizontal3D3);
            this.pnlFormMain.Controls.Add(this.panel1);
            this.pnlFormMain.Controls.Add(this.panel2);
            this.pnlFormMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFormMain.Location = new System.Drawing.Point(0, 0);
            this.pnlFormMain.Name = Welvorio.RichClient.MC3Control.Resources.ResourceUtilities.GetText249();
            this.pnlFormMain.Size = new System.Drawing.Size(624, 361);
            this.pnlFormMain.TabIndex = 4;
            //
            // mpnlMainBackground
            //
            this.mpnlMainBackground.Controls.Add(this.viewLookupExternal);
            this.mpnlMainBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mpnlMainBackground.Location = new System.Drawing.Point(0, 62);
            this.mpnlMainBackground.Name = Welvorio.RichClient.MC3Control.Resources.ResourceUtilities.GetText246();
            this.mpnlMainBackground.Padding = new System.Windows.Forms.Padding(10);
            this.mpnlMainBackground.Size = new System.Drawing.Size(624, 247);
            this.mpnlMainBackground.TabIndex = 0;
            //
            // mHorizontal3D
            //
            this.mHorizontal3D.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.mHorizontal3D.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.mHorizontal3D.Location = new System.Drawing.Point(0, 309);
            this.mHorizontal3D.Name = Welvorio.RichClient.MC3Control.Resources.ResourceUtilities.GetText396();
            this.mHorizontal3D.Size = new System.Drawing.Size(624, 2);
            this.mHorizontal3D.TabIndex = 2;
            //
            // mHorizontal3D3
            //
            this.mHorizontal3D3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.mHorizontal3D3.Dock = System.Windows.Forms.DockStyle.Top;
            this.mHorizontal3D3.Location = new System.Drawing.Point(0, 60);
            this.mHorizontal3D3.Name = Welvorio.RichClient.MC3Control.Resources.ResourceUtilities.GetText395();
            this.mHorizontal3D3.Size = new System.Drawing.Size(624, 2);
            this.mHorizontal3D3.TabIndex = 5;
            //
            // panel1
            //
            this.panel1.BackColor = System.Drawing.SystemColors.Window;
            this.panel1.Controls.Add(this.mtitle);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = Welvorio.RichClient.MC3Control.Resources.ResourceUtilities.GetText397();
            this.panel1.Padding = new System.Windows.Forms.Padding(20, 10, 20, 10);
            this.panel1.Size = new System.Drawing.Size(624, 60);
            this.panel1.TabIndex = 3;
            //
            // mtitle
            //
            this.mtitle.Caption = Welvorio.RichClient.MC3Control.Resources.ResourceUtilities.GetText1037();
            this.mtitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mtitle.Location = new System.Drawing.Point(20, 10);
            this.mtitle.Name = Welvorio.RichClient.MC3Control.Resources.ResourceUtilities.GetText379();
            this.mtitle.Size = new System.Drawing.Size(584, 40);
            this.mtitle.TabIndex = 0;
            this.mtitle.TabStop = false;
            //
            // panel2
            //
            this.panel2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel2.Controls.Add(this.OKButton);
            this.panel2.Controls.Add(this.CancelButton);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 311);
            this.panel2.Name = Welvorio.RichClient.MC3Control.Resources.ResourceUtilities.GetText32();
            this.panel2.Size = new System.Drawing.Size(624, 50);
            this.panel2.TabIndex = 2;
            //
            // EditDriveSystemDialog
            //
            this.AcceptButton = this.OKButton;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            base.CancelButton = this.CancelButton;
            this.ClientSize = new System.Drawing.Size(624, 361);
            this.Controls.Add(this.pnlFormMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(640, 400);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(640, 400);
            this.Name = Welvorio.RichClient.MC3Control.Resources.ResourceUtilities.GetText283();
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.pnlFormMain.ResumeLayout(false);
            this.mpnlMainBackground.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }// InitializeComponent

        #endregion

        #region Data Management Methods

        /// <summary>
        /// Implementation of AppFormBase.Persist required by the
        /// abstract base class; nothing is persisted here.
        /// </summary>
        /// <param name="originalDataObject">DOBase.</param>
        /// <param name="currentDataObject">DOBase.</param>
        protected override void Persist(DOBase originalDataObject, DOBase currentDataObject)
        {

        }// Persist

        #endregion

        #region User Interface Methods

        /// <summary>
        /// Gets the form caption.
        /// </summary>
        /// <param name="dataObject">DOBase.</param>
        /// <returns>String.</returns>
        protected override string GetFormCaption(DOBase dataObject)
        {

           // Ignores dataObject, so every record gets the same caption. This is the same resource
           // text that the drive-system wizard uses for its title.
           return ResourceUtilities.GetText23();

        }// GetFormCaption

        #endregion

    }// EditDriveSystemDialog

    #endregion

}
