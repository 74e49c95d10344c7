/*
 * Fixed-size dialog that hosts a VehicleSmsText editor between a white title header and an
 * OK/Cancel button bar. The constructor that takes a user context and a DOLookupExternal passes
 * both to the form base. It then styles the title with the wizard title font and colour after the
 * designer layout is built, so the designer values do not overwrite them.
 */
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.RichClient.MC3Controls.View.Base;
using System.ComponentModel;
using System.Windows.Forms;

namespace Welvorio.RichClient.MC3Controls.Dialog.SmsText
{
  public class EditSmsTextDialog : AppFormBase
  {
    private VehicleSmsText control;
    private AppButton buttonCancel;
    private AppButton buttonOk;
    private Panel panelMain;
    /// <summary>
    /// Fills whatever panelMain leaves after the docked header (60), the two 2-pixel borders and
    /// the button bar (50): 361 − 60 − 2 − 2 − 50 = 247 pixels high.
    /// </summary>
    private Panel panelControlHost;
    private Label labelPanelMainBorderTop;
    private Label labelPanelMainBorderBottom;
    private IContainer components = null;
    private Welvorio.RichClient.MC3Controls.View.Base.AppLabel labelTitle;
    private System.Windows.Forms.Panel panelHeader;
    private System.Windows.Forms.Panel panelButtons;

    public EditSmsTextDialog()
    {
      InitializeComponent();
    }

    public EditSmsTextDialog(Utilities.BusinessUtilities.Session.ApplicationUserContext userContext, Package.Core.DataObjects.DOLookupExternal lookupExternal) : base(userContext, lookupExternal)
    {
      this.InitializeComponent();
      this.InitializeComponentApp();

      this.labelTitle.Font = GetFontWizardTitle();
      this.labelTitle.ForeColor = AppControlBase.AppForeColorTitle;
    }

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

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.buttonCancel = new AppButton();
      this.buttonOk = new AppButton();
      this.panelMain = new Panel();
      this.panelControlHost = new Panel();
      this.control = new VehicleSmsText();
      this.labelPanelMainBorderTop = new Label();
      this.labelPanelMainBorderBottom = new Label();
      this.panelHeader = new Panel();
      this.labelTitle = new AppLabel();
      this.panelButtons = new Panel();
      this.panelMain.SuspendLayout();
      this.panelControlHost.SuspendLayout();
      this.panelHeader.SuspendLayout();
      this.panelButtons.SuspendLayout();
      this.SuspendLayout();
      // 
      // buttonCancel
      // 
      this.buttonCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      this.buttonCancel.Caption = "Cancel";
      this.buttonCancel.DialogResult = DialogResult.Cancel;
      this.buttonCancel.Location = new System.Drawing.Point(532, 14);
      this.buttonCancel.Name = "buttonCancel";
      this.buttonCancel.Size = new System.Drawing.Size(80, 24);
      this.buttonCancel.TabIndex = 1;
      // 
      // buttonOk
      // 
      this.buttonOk.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      this.buttonOk.Caption = "&Ok";
      this.buttonOk.DialogResult = DialogResult.OK;
      this.buttonOk.Location = new System.Drawing.Point(441, 14);      
      this.buttonOk.Name = "buttonOk";
      this.buttonOk.Size = new System.Drawing.Size(80, 24);      
      this.buttonOk.TabIndex = 0;
      // 
      // control
      // 
      this.control.Dock = DockStyle.Fill;
      this.control.Location = new System.Drawing.Point(10, 10);
      this.control.Name = "control";
      this.control.Size = new System.Drawing.Size(604, 227);
      this.control.TabIndex = 0;
      // 
      // panelMain
      // 
      this.panelMain.Controls.Add(this.panelControlHost);
      this.panelMain.Controls.Add(this.labelPanelMainBorderBottom);
      this.panelMain.Controls.Add(this.labelPanelMainBorderTop);
      this.panelMain.Controls.Add(this.panelHeader);
      this.panelMain.Controls.Add(this.panelButtons);
      this.panelMain.Dock = DockStyle.Fill;
      this.panelMain.Location = new System.Drawing.Point(0, 0);
      this.panelMain.Name = "panelMain";
      this.panelMain.Size = new System.Drawing.Size(624, 361);
      this.panelMain.TabIndex = 4;
      // 
      // panelControlHost
      // 
      this.panelControlHost.Controls.Add(this.control);
      this.panelControlHost.Dock = DockStyle.Fill;
      this.panelControlHost.Location = new System.Drawing.Point(0, 62);
      this.panelControlHost.Name = "panelControlHost";
      this.panelControlHost.Padding = new Padding(10);
      this.panelControlHost.Size = new System.Drawing.Size(624, 247);
      this.panelControlHost.TabIndex = 0;
      // 
      // labelPanelMainBorderBottom
      // 
      this.labelPanelMainBorderBottom.BorderStyle = BorderStyle.Fixed3D;
      this.labelPanelMainBorderBottom.Dock = DockStyle.Bottom;
      this.labelPanelMainBorderBottom.Location = new System.Drawing.Point(0, 309);
      this.labelPanelMainBorderBottom.Name = "labelPanelMainBorderBottom";
      this.labelPanelMainBorderBottom.Size = new System.Drawing.Size(624, 2);
      this.labelPanelMainBorderBottom.TabIndex = 2;
      // 
      // labelPanelMainBorderTop
      // 
      this.labelPanelMainBorderTop.BorderStyle = BorderStyle.Fixed3D;
      this.labelPanelMainBorderTop.Dock = DockStyle.Top;
      this.labelPanelMainBorderTop.Location = new System.Drawing.Point(0, 60);
      this.labelPanelMainBorderTop.Name = "labelPanelMainBorderBottom";
      this.labelPanelMainBorderTop.Size = new System.Drawing.Size(624, 2);
      this.labelPanelMainBorderTop.TabIndex = 5;
      // 
      // panelHeader
      // 
      this.panelHeader.BackColor = System.Drawing.SystemColors.Window;
      this.panelHeader.Controls.Add(this.labelTitle);
      this.panelHeader.Dock = DockStyle.Top;
      this.panelHeader.Location = new System.Drawing.Point(0, 0);
      this.panelHeader.Name = "panelHeader";
      this.panelHeader.Padding = new Padding(20, 10, 20, 10);
      this.panelHeader.Size = new System.Drawing.Size(624, 60);
      this.panelHeader.TabIndex = 3;
      // 
      // labelTitle
      // 
      this.labelTitle.Caption = @"Edit SMS Text";
      this.labelTitle.Dock = DockStyle.Fill;
      this.labelTitle.Location = new System.Drawing.Point(20, 10);
      this.labelTitle.Name = "labelTitle";
      this.labelTitle.Size = new System.Drawing.Size(584, 40);
      this.labelTitle.TabIndex = 0;
      this.labelTitle.TabStop = false;
      // 
      // panelButtons
      // 
      this.panelButtons.BackColor = System.Drawing.Color.WhiteSmoke;
      this.panelButtons.Controls.Add(this.buttonOk);
      this.panelButtons.Controls.Add(this.buttonCancel);
      this.panelButtons.Dock = DockStyle.Bottom;
      this.panelButtons.Location = new System.Drawing.Point(0, 311);
      this.panelButtons.Name = "panelButtons";
      this.panelButtons.Size = new System.Drawing.Size(624, 50);
      this.panelButtons.TabIndex = 2;
      // 
      // EditWizardStepsDialog
      // 
      this.AcceptButton = this.buttonOk;
      this.AutoScaleMode = AutoScaleMode.Inherit;
      this.CancelButton = this.buttonCancel;
      this.ClientSize = new System.Drawing.Size(624, 361);
      this.Controls.Add(this.panelMain);
      this.FormBorderStyle = FormBorderStyle.FixedSingle;
      this.MaximizeBox = false;
      this.MaximumSize = new System.Drawing.Size(640, 400);
      this.MinimizeBox = false;
      this.MinimumSize = new System.Drawing.Size(640, 400);
      this.Name = "EditWizardStepsDialog";
      ShowIcon = false;      
      this.ShowInTaskbar = false;
      this.panelMain.ResumeLayout(false);
      this.panelControlHost.ResumeLayout(false);
      this.panelHeader.ResumeLayout(false);
      this.panelButtons.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    #region Overriden members

    protected override void Persist(GarveRo.Core.DataObjects.DOBase originalDataObject, GarveRo.Core.DataObjects.DOBase currentDataObject)
    {       
    }

    /// <summary>
    /// The caption is the same for every data object, and the argument is not used.
    /// </summary>
    protected override string GetFormCaption(GarveRo.Core.DataObjects.DOBase dataObject)
    {
      return "Sms Texts";
    }

    #endregion    
  }
}
