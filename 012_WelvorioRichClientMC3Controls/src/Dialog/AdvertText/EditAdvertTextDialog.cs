/*
 * Shows a VehicleAdvertText editor in a fixed-size dialog, below a title banner and above a bottom
 * bar with OK and Cancel. Enter and Escape trigger those buttons through AcceptButton and
 * CancelButton, and each button closes the form with its DialogResult. The Persist override is
 * empty, so the form saves nothing itself.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Framework = GarveRo.Core.DataObjects;
using FrameworkUtil = Welvorio.Utilities.BusinessUtilities;
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.RichClient.MC3Controls.View.Base;
using PackageFacade = Welvorio.Package.Core.BusinessFacade;

namespace Welvorio.RichClient.MC3Controls.Dialog.AdvertText
{
    using Package = Welvorio.Package.Core.DataObjects;
    /// <summary>
    /// Summary description for EditAdvertTextDialog.
    /// </summary>
    public class EditAdvertTextDialog 
        : AppFormBase
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private Container components = null;
        private AppButton buttonCancel;
        private AppButton buttonOk;
        private VehicleAdvertText advertText;
        private Panel panelMain;
        private Panel panelPrompt;
        private Panel panelTitle;
        private Panel panelButtons;
        private AppLabel labelTitle;
        private Label labelTopLine;
        private Label labelBottomLine;

        /// <summary>
        /// Designer constructor: it builds the layout only and skips the app setup and title
        /// styling that the other constructor adds.
        /// </summary>
        public EditAdvertTextDialog()
        {
            InitializeComponent();
        }

        public EditAdvertTextDialog(
            FrameworkUtil.Session.ApplicationUserContext userContext,
            Package.DOLookupExternal lookupExternal)
                : base(userContext, lookupExternal)
        {
            InitializeComponent();
            InitializeComponentApp();

            // Title styling is applied after both initialization calls, so it overrides the plain
            // label settings from InitializeComponent.
            this.labelTitle.Font = this.GetFontWizardTitle();
            this.labelTitle.ForeColor = View.Base.AppControlBase.AppForeColorTitle;
        }


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Only a managed dispose touches the components container, and that container is never
            // assigned here, so the base call does the remaining cleanup.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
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
            this.buttonCancel = new AppButton();
            this.buttonOk = new AppButton();
            this.advertText = new VehicleAdvertText();
            this.panelMain = new System.Windows.Forms.Panel();
            this.panelPrompt = new System.Windows.Forms.Panel();
            this.panelTitle = new System.Windows.Forms.Panel();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.labelTitle = new AppLabel();
            this.labelTopLine = new System.Windows.Forms.Label();
            this.labelBottomLine = new System.Windows.Forms.Label();
            this.panelMain.SuspendLayout();
            this.panelPrompt.SuspendLayout();
            this.panelTitle.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Caption = AdvertTextStrings.Cancel;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(532, 14);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(80, 24);
            this.buttonCancel.TabIndex = 1;
            // 
            // buttonOk
            // 
            this.buttonOk.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOk.Caption = AdvertTextStrings.OK;
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.Location = new System.Drawing.Point(441, 14);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(80, 24);
            this.buttonOk.TabIndex = 0;
            // 
            // advertText
            // 
            this.advertText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.advertText.Location = new System.Drawing.Point(10, 10);
            this.advertText.Name = "advertText";
            this.advertText.Size = new System.Drawing.Size(604, 227);
            this.advertText.TabIndex = 0;
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.panelPrompt);
            this.panelMain.Controls.Add(this.labelBottomLine);
            this.panelMain.Controls.Add(this.labelTopLine);
            this.panelMain.Controls.Add(this.panelTitle);
            this.panelMain.Controls.Add(this.panelButtons);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 0);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(624, 361);
            this.panelMain.TabIndex = 4;
            // 
            // panelPrompt
            // 
            this.panelPrompt.Controls.Add(this.advertText);
            this.panelPrompt.Dock = DockStyle.Fill;
            this.panelPrompt.Location = new System.Drawing.Point(0, 62);
            this.panelPrompt.Name = "panelPrompt";
            this.panelPrompt.Padding = new System.Windows.Forms.Padding(10);
            this.panelPrompt.Size = new System.Drawing.Size(624, 247);
            this.panelPrompt.TabIndex = 0;
            // 
            // panelButtons
            // 
            this.panelButtons.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelButtons.Controls.Add(this.buttonOk);
            this.panelButtons.Controls.Add(this.buttonCancel);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Location = new System.Drawing.Point(0, 311);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(624, 50);
            this.panelButtons.TabIndex = 2;
            // 
            // labelBottomLine
            // 
            this.labelBottomLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelBottomLine.Dock = DockStyle.Bottom;
            this.labelBottomLine.Location = new System.Drawing.Point(0, 309);
            this.labelBottomLine.Name = "labelBottomLine";
            this.labelBottomLine.Size = new System.Drawing.Size(624, 2);
            this.labelBottomLine.TabIndex = 2;
            // 
            // labelTopLine
            // 
            this.labelTopLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelTopLine.Dock = DockStyle.Top;
            this.labelTopLine.Location = new System.Drawing.Point(0, 60);
            this.labelTopLine.Name = "labelTopLine";
            this.labelTopLine.Size = new System.Drawing.Size(624, 2);
            this.labelTopLine.TabIndex = 5;
            // 
            // panelTitle
            // 
            this.panelTitle.BackColor = System.Drawing.SystemColors.Window;
            this.panelTitle.Controls.Add(this.labelTitle);
            this.panelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTitle.Location = new System.Drawing.Point(0, 0);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Padding = new System.Windows.Forms.Padding(20, 10, 20, 10);
            this.panelTitle.Size = new System.Drawing.Size(624, 60);
            this.panelTitle.TabIndex = 3;
            // 
            // labelTitle
            // 
            this.labelTitle.Caption = AdvertTextStrings.DefineAdvertText;
            this.labelTitle.Dock = DockStyle.Fill;
            this.labelTitle.Location = new System.Drawing.Point(20, 10);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(584, 40);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.TabStop = false;
            // 
            // VehicleAdvertTextDialog
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(624, 361);
            this.Controls.Add(this.panelMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(640, 400);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(640, 400);
            this.Name = "VehicleAdvertTextDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;            
            this.panelMain.ResumeLayout(false);
            this.panelPrompt.ResumeLayout(false);
            this.panelTitle.ResumeLayout(false);
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Empty override: closing with OK writes nothing through this method.
        /// </summary>
        protected override void Persist(
            Framework.DOBase originalDataObject,
            Framework.DOBase currentDataObject)
        {
        }

        /// <summary>
        /// Returns the same fixed resource string whatever data object is passed.
        /// </summary>
        protected override string GetFormCaption(Framework.DOBase dataObject)
        {
            return AdvertTextStrings.VehicleTypeAdvertText;
        }
    }
}
