/*
 * A fixed-size dialog that shows the custom script configuration view between a white title band
 * and a grey button bar holding OK and Cancel. Both constructors build the designer layout. The
 * constructor that takes a user context and an external lookup also passes them to the base form,
 * runs the base form's app initialization and then restyles the title label. The window caption
 * comes from a resource string whatever data object is passed in.
 */
using System.ComponentModel;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Package.Core.DataObjects;

namespace Welvorio.RichClient.MC3Desktop.Administration.CustomScript
{
    /// <summary>
    /// Docking runs from the last added control to the first, so the button bar takes the bottom 50
    /// pixels and the title takes the top 60. Each separator label takes 2 more, and the body fills
    /// the rest: 361 − 62 − 52 = 247 pixels high, starting at y = 62. OK and Cancel carry their
    /// DialogResult values and are the form's Accept and Cancel buttons, so Enter and Esc close the
    /// dialog with those results.
    /// </summary>
    public class EditCustomScriptDialog : AppFormBase
    {
        // ---------------------------------------------------------------------
        private System.ComponentModel.Container components = null;
        private AppButton bottomButtonClose;
        private AppButton bottomButtonOk;
        private ConfigCustomScript configCustomScript;
        private Panel panelMain;
        private Panel panelBody;
        private Label label1;
        private Label label2;
        private Panel panelTitle;
        private AppLabel appLabelTitle;
        private Panel panelBottom;

        // ---------------------------------------------------------------------
        public EditCustomScriptDialog()
        {
            // This parameterless constructor only builds the layout; no user context or lookup
            // reaches the base form.
            InitializeComponent();
        }

        // ---------------------------------------------------------------------
        public EditCustomScriptDialog(
            ApplicationUserContext userContext,
            DOLookupExternal lookupExternal
            )
            : base(userContext, lookupExternal)
        {
            InitializeComponent();
            InitializeComponentApp();

            // The title label is created in InitializeComponent, so its font and colour can only
            // be set after that call. Setting them here replaces the designer defaults with the
            // wizard title style.
            this.appLabelTitle.Font = GetFontWizardTitle();
            this.appLabelTitle.ForeColor = AppControlBase.AppForeColorTitle;
        }

        // ---------------------------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            // The designer code never assigns components, so the null check is what keeps this
            // from throwing.
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.bottomButtonClose = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.bottomButtonOk = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.configCustomScript = new Welvorio.RichClient.MC3Controls.View.Administration.ConfigCustomScript();
            this.panelMain = new System.Windows.Forms.Panel();
            this.panelBody = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panelTitle = new System.Windows.Forms.Panel();
            this.appLabelTitle = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.panelMain.SuspendLayout();
            this.panelBody.SuspendLayout();
            this.panelTitle.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // bottomButtonClose
            // 
            this.bottomButtonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bottomButtonClose.Caption = "Cancel";
            this.bottomButtonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bottomButtonClose.Location = new System.Drawing.Point(532, 14);
            this.bottomButtonClose.Name = "bottomButtonClose";
            this.bottomButtonClose.Size = new System.Drawing.Size(80, 24);
            this.bottomButtonClose.TabIndex = 1;
            // 
            // bottomButtonOk
            // 
            this.bottomButtonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bottomButtonOk.Caption = "OK";
            this.bottomButtonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bottomButtonOk.Location = new System.Drawing.Point(441, 14);
            this.bottomButtonOk.Name = "bottomButtonOk";
            this.bottomButtonOk.Size = new System.Drawing.Size(80, 24);
            this.bottomButtonOk.TabIndex = 0;
            // 
            // configCustomScript
            // 
            this.configCustomScript.Dock = System.Windows.Forms.DockStyle.Fill;
            this.configCustomScript.Location = new System.Drawing.Point(10, 10);
            this.configCustomScript.Name = "configCustomScript";
            this.configCustomScript.Size = new System.Drawing.Size(604, 227);
            this.configCustomScript.TabIndex = 0;
            // 
            // panelMain
            //
            this.panelMain.Controls.Add(this.panelBody);
            this.panelMain.Controls.Add(this.label1);
            this.panelMain.Controls.Add(this.label2);
            this.panelMain.Controls.Add(this.panelTitle);
            this.panelMain.Controls.Add(this.panelBottom);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 0);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(624, 361);
            this.panelMain.TabIndex = 4;
            // 
            // panelBody
            // 
            this.panelBody.Controls.Add(this.configCustomScript);
            this.panelBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBody.Location = new System.Drawing.Point(0, 62);
            this.panelBody.Name = "panelBody";
            this.panelBody.Padding = new System.Windows.Forms.Padding(10);
            this.panelBody.Size = new System.Drawing.Size(624, 247);
            this.panelBody.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label1.Location = new System.Drawing.Point(0, 309);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(624, 2);
            this.label1.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.Location = new System.Drawing.Point(0, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(624, 2);
            this.label2.TabIndex = 5;
            // 
            // panelTitle
            // 
            this.panelTitle.BackColor = System.Drawing.SystemColors.Window;
            this.panelTitle.Controls.Add(this.appLabelTitle);
            this.panelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTitle.Location = new System.Drawing.Point(0, 0);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Padding = new System.Windows.Forms.Padding(20, 10, 20, 10);
            this.panelTitle.Size = new System.Drawing.Size(624, 60);
            this.panelTitle.TabIndex = 3;
            // 
            // appLabelTitle
            //
            this.appLabelTitle.Caption = "Custom Script";
            this.appLabelTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.appLabelTitle.Location = new System.Drawing.Point(20, 10);
            this.appLabelTitle.Name = "appLabelTitle";
            this.appLabelTitle.Size = new System.Drawing.Size(584, 40);
            this.appLabelTitle.TabIndex = 0;
            this.appLabelTitle.TabStop = false;
            // 
            // panelBottom
            // 
            this.panelBottom.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelBottom.Controls.Add(this.bottomButtonOk);
            this.panelBottom.Controls.Add(this.bottomButtonClose);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point(0, 311);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(624, 50);
            this.panelBottom.TabIndex = 2;
            // 
            // EditCustomScriptDialog
            // 
            this.AcceptButton = this.bottomButtonOk;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.CancelButton = this.bottomButtonClose;
            this.ClientSize = new System.Drawing.Size(624, 361);
            this.Controls.Add(this.panelMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(640, 400);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(640, 400);
            this.Name = "EditCustomScriptDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.panelMain.ResumeLayout(false);
            this.panelBody.ResumeLayout(false);
            this.panelTitle.ResumeLayout(false);
            this.panelBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        
        // ---------------------------------------------------------------------
        protected override void Persist(
            DOBase originalDataObject, 
            DOBase currentDataObject
            )
        {
        }

        // ---------------------------------------------------------------------
        protected override string GetFormCaption(
            DOBase dataObject
            )
        {
            // The dataObject argument is ignored.
            return AdministrationResources.Z65054;
        }
    }
}
