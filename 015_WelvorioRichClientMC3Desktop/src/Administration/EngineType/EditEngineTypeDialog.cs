/*
 * Builds a dialog that shows a VehicleEngineType editor control between a SystemColors.Window
 * header caption and a WhiteSmoke bottom bar holding OK and Cancel. The constructor that takes a
 * user context and a DOLookupExternal passes both to AppFormBase, builds the layout, runs
 * InitializeComponentApp, and then gives the caption the base form's wizard-title font and title
 * colour. OK and Cancel carry DialogResult values and are the form's accept and cancel buttons, so
 * Enter and Esc press them.
 */
using System.Drawing;
using System.Windows.Forms;
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Session;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using System.ComponentModel;
using VehicleEngineType = Welvorio.RichClient.MC3Controls.View.Administration.VehicleEngineType;

namespace Welvorio.RichClient.MC3Desktop.Administration.EngineType
{
	public class EditEngineTypeDialog : AppFormBase
	{

        #region Fields
        private IContainer components;

        // Controls 
        private AppButton buttonCancel;
        private AppButton buttonOk;
        private VehicleEngineType vehicleEngineType;
        private Panel PanelMain;
        private Panel PanelBottom;
        private Label label1;
        private Label label2;
        private Panel PanelHeader;
        private AppLabel appLabelCaption;
        private Panel PanelNavigation;
		#endregion

		#region Constructors


		/// <summary>
		/// Default Constructor
		/// </summary>
		public EditEngineTypeDialog()
		{
            InitializeComponent();
		}

        /// <summary>
        /// The UI portion of the constructor -- populates the UI
        /// </summary>
        /// <param name="lookupExternal">The data object to populate the UI with</param>
        public EditEngineTypeDialog(ApplicationUserContext userContext, DOLookupExternal lookupExternal) :
            base(userContext, lookupExternal)
		{

            InitializeComponent();
            this.InitializeComponentApp();

            this.appLabelCaption.Font = base.GetFontWizardTitle();
            this.appLabelCaption.ForeColor = AppControlBase.AppForeColorTitle;
		}

		#endregion

		#region Public/protected methods

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

		#endregion

		#region Private methods

        /// <summary>
        /// PanelMain lays out its docked children from the last added to the first. PanelBottom (50
        /// high) and PanelHeader (60 high) take the edges, the two 2-pixel rules sit just inside
        /// them, and PanelNavigation fills the rest: 361 − 50 − 60 − 2 − 2 = 247. Equal minimum and
        /// maximum sizes together with FixedSingle keep the form at 640 by 400.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonCancel = new AppButton();
            this.buttonOk = new AppButton();
            this.vehicleEngineType = new VehicleEngineType();
            this.PanelMain = new Panel();
            this.PanelNavigation = new Panel();
            this.label1 = new Label();
            this.label2 = new Label();
            this.PanelHeader = new Panel();
            this.appLabelCaption = new AppLabel();
            this.PanelBottom = new Panel();
            this.PanelMain.SuspendLayout();
            this.PanelNavigation.SuspendLayout();
            this.PanelHeader.SuspendLayout();
            this.PanelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.buttonCancel.Caption = base.GetUiText( 255);
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(532, 14);
            this.buttonCancel.Name = base.GetUiText( 1039);
            this.buttonCancel.Size = new Size(80, 24);
            this.buttonCancel.TabIndex = 1;
            // 
            // buttonOk
            // 
            this.buttonOk.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.buttonOk.Caption = base.GetUiText( 254);
            this.buttonOk.DialogResult = DialogResult.OK;
            this.buttonOk.Location = new Point(441, 14);
            this.buttonOk.Name = base.GetUiText( 1040);
            this.buttonOk.Size = new Size(80, 24);
            this.buttonOk.TabIndex = 0;
            // 
            // vehicleEngineType
            // 
            this.vehicleEngineType.Dock = DockStyle.Fill;
            this.vehicleEngineType.Location = new Point(10, 10);
            this.vehicleEngineType.Name = base.GetUiText( 1041);
            this.vehicleEngineType.Size = new Size(604, 227);
            this.vehicleEngineType.TabIndex = 0;
            // 
            // PanelMain
            // 
            this.PanelMain.Controls.Add(this.PanelNavigation);
            this.PanelMain.Controls.Add(this.label1);
            this.PanelMain.Controls.Add(this.label2);
            this.PanelMain.Controls.Add(this.PanelHeader);
            this.PanelMain.Controls.Add(this.PanelBottom);
            this.PanelMain.Dock = DockStyle.Fill;
            this.PanelMain.Location = new Point(0, 0);
            this.PanelMain.Name = base.GetUiText( 1042);
            this.PanelMain.Size = new Size(624, 361);
            this.PanelMain.TabIndex = 4;
            // 
            // PanelNavigation
            // 
            this.PanelNavigation.Controls.Add(this.vehicleEngineType);
            this.PanelNavigation.Dock = DockStyle.Fill;
            this.PanelNavigation.Location = new Point(0, 62);
            this.PanelNavigation.Name = base.GetUiText( 1043);
            this.PanelNavigation.Padding = new Padding(10);
            this.PanelNavigation.Size = new Size(624, 247);
            this.PanelNavigation.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.BorderStyle = BorderStyle.Fixed3D;
            this.label1.Dock = DockStyle.Bottom;
            this.label1.Location = new Point(0, 309);
            this.label1.Name = base.GetUiText( 1044);
            this.label1.Size = new Size(624, 2);
            this.label1.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.BorderStyle = BorderStyle.Fixed3D;
            this.label2.Dock = DockStyle.Top;
            this.label2.Location = new Point(0, 60);
            this.label2.Name = base.GetUiText( 1045);
            this.label2.Size = new Size(624, 2);
            this.label2.TabIndex = 5;
            // 
            // PanelHeader
            // 
            this.PanelHeader.BackColor = SystemColors.Window;
            this.PanelHeader.Controls.Add(this.appLabelCaption);
            this.PanelHeader.Dock = DockStyle.Top;
            this.PanelHeader.Location = new Point(0, 0);
            this.PanelHeader.Name = base.GetUiText( 1046);
            this.PanelHeader.Padding = new Padding(20, 10, 20, 10);
            this.PanelHeader.Size = new Size(624, 60);
            this.PanelHeader.TabIndex = 3;
            // 
            // appLabelCaption
            // 
            this.appLabelCaption.Caption = base.GetUiText( 255);
            this.appLabelCaption.Dock = DockStyle.Fill;
            this.appLabelCaption.Location = new Point(20, 10);
            this.appLabelCaption.Name = base.GetUiText( 347);
            this.appLabelCaption.Size = new Size(584, 40);
            this.appLabelCaption.TabIndex = 0;
            this.appLabelCaption.TabStop = false;
            // 
            // PanelBottom
            // 
            this.PanelBottom.BackColor = Color.WhiteSmoke;
            this.PanelBottom.Controls.Add(this.buttonOk);
            this.PanelBottom.Controls.Add(this.buttonCancel);
            this.PanelBottom.Dock = DockStyle.Bottom;
            this.PanelBottom.Location = new Point(0, 311);
            this.PanelBottom.Name = base.GetUiText( 1047);
            this.PanelBottom.Size = new Size(624, 50);
            this.PanelBottom.TabIndex = 2;
            // 
            // EditEngineTypeDialog
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(624, 361);
            this.Controls.Add(this.PanelMain);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MaximumSize = new Size(640, 400);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(640, 400);
            this.Name = base.GetUiText( 1048);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.PanelMain.ResumeLayout(false);
            this.PanelNavigation.ResumeLayout(false);
            this.PanelHeader.ResumeLayout(false);
            this.PanelBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        protected override void Persist(DOBase originalDataObject, DOBase currentDataObject)
        {
        }

        protected override string GetFormCaption(DOBase dataObject)
        {
            return this.GetCaption(4136);
        }

		#endregion


	}
}
