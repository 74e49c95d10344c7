/*
 * Shows a fixed-size modal dialog in which a VehicleVariant control sits between a title strip and
 * a bar holding OK and Cancel, with the data object passed to the base form. InitializeComponent2
 * creates and docks every control, the base's InitializeComponentApp runs next, and only then are
 * the title label's font and colour set, because the label is created in the first step. The
 * DialogResult values on the buttons end a ShowDialog call with OK or Cancel, and GetFormCaption
 * supplies the window caption.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Session;
using Resources;

namespace Welvorio.RichClient.MC3Desktop.Administration.Model;

public class EditVariantDialog : AppFormBase
{
  private IContainer _components;
  private AppButton _buttonCancel;
  private AppButton _buttonOK;
  /// <summary>
  /// Fills the data panel; 604x227 is 624x247 minus the 10-pixel padding on all four sides.
  /// </summary>
  private VehicleVariant _vehicleVariant1;
  private Panel _panelMain;
  private Panel _panelData;
  private Label _labelBottomBorder;
  private Label _labelTopBorder;
  private Panel _panelTitle;
  private AppLabel _appLabelTitle;
  private Panel _panelFunctionButtons;

  /// <summary>
  /// Only the control tree is built here: the base gets no user context or data object, and the
  /// title styling and InitializeComponentApp are skipped.
  /// </summary>
  public EditVariantDialog() => this.InitializeComponent2();

  public EditVariantDialog(ApplicationUserContext userContext, DOLookupExternal lookupExternal)
    : base(userContext, (DOBase) lookupExternal)
  {
    this.InitializeComponent2();
    this.InitializeComponentApp();
    // Depends on InitializeComponent2 having already run, since that is where _appLabelTitle is
    // instantiated.
    this._appLabelTitle.Font = this.GetFontWizardTitle();
    this._appLabelTitle.ForeColor = AppControlBase.AppForeColorTitle;
  }

  protected override void Dispose(bool disposing)
  {
    // Managed resources are released only when disposing is true, that is, on an explicit Dispose
    // rather than finalization; the base call then disposes the form and its controls.
    if (disposing && this._components != null)
      this._components.Dispose();
    base.Dispose(disposing);
  }

  private void InitializeComponent2()
  {
    this._buttonCancel = new AppButton();
    this._buttonOK = new AppButton();
    this._vehicleVariant1 = new VehicleVariant();
    this._panelMain = new Panel();
    this._panelData = new Panel();
    this._labelBottomBorder = new Label();
    this._labelTopBorder = new Label();
    this._panelTitle = new Panel();
    this._appLabelTitle = new AppLabel();
    this._panelFunctionButtons = new Panel();
    // Suspending layout on each container while its children and sizes are set avoids a docking
    // pass after every single property change.
    this._panelMain.SuspendLayout();
    this._panelData.SuspendLayout();
    this._panelTitle.SuspendLayout();
    this._panelFunctionButtons.SuspendLayout();
    this.SuspendLayout();
    // Anchored top-right, Cancel at 532 and OK at 441 (80 wide each, 11 pixels apart) stay at a
    // 12-pixel margin from the right edge of the 624-wide bar.
    this._buttonCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
    this._buttonCancel.Caption = StringTable.CancelButtonCaption();
    this._buttonCancel.DialogResult = DialogResult.Cancel;
    this._buttonCancel.Location = new Point(532, 14);
    this._buttonCancel.Name = StringTable.CancelButtonName();
    this._buttonCancel.Size = new Size(80, 24);
    this._buttonCancel.TabIndex = 1;
    this._buttonOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
    this._buttonOK.Caption = StringTable.OkButtonCaption();
    // A button's DialogResult is copied to the form on click, closing a modal ShowDialog and
    // returning that value without any click handler.
    this._buttonOK.DialogResult = DialogResult.OK;
    this._buttonOK.Location = new Point(441, 14);
    this._buttonOK.Name = StringTable.OkButtonName();
    this._buttonOK.Size = new Size(80, 24);
    this._buttonOK.TabIndex = 0;
    this._vehicleVariant1.Dock = DockStyle.Fill;
    this._vehicleVariant1.Location = new Point(10, 10);
    this._vehicleVariant1.Name = StringTable.CachedString1701();
    this._vehicleVariant1.Size = new Size(604, 227);
    this._vehicleVariant1.TabIndex = 0;
    // The order of these Add calls sets the docking: the last added docks first, so the button bar
    // claims the bottom 50, the title the top 60, the two borders 2 each next to them, and the
    // data panel fills 361-50-60-2-2 = 247 pixels starting at y = 62.
    this._panelMain.Controls.Add((Control) this._panelData);
    this._panelMain.Controls.Add((Control) this._labelBottomBorder);
    this._panelMain.Controls.Add((Control) this._labelTopBorder);
    this._panelMain.Controls.Add((Control) this._panelTitle);
    this._panelMain.Controls.Add((Control) this._panelFunctionButtons);
    this._panelMain.Dock = DockStyle.Fill;
    this._panelMain.Location = new Point(0, 0);
    this._panelMain.Name = StringTable.MainPanelName();
    this._panelMain.Size = new Size(624, 361);
    this._panelMain.TabIndex = 4;
    this._panelData.Controls.Add((Control) this._vehicleVariant1);
    this._panelData.Dock = DockStyle.Fill;
    this._panelData.Location = new Point(0, 62);
    this._panelData.Name = StringTable.DataPanelName();
    this._panelData.Padding = new Padding(10);
    this._panelData.Size = new Size(624, 247);
    this._panelData.TabIndex = 0;
    this._labelBottomBorder.BorderStyle = BorderStyle.Fixed3D;
    this._labelBottomBorder.Dock = DockStyle.Bottom;
    this._labelBottomBorder.Location = new Point(0, 309);
    this._labelBottomBorder.Name = StringTable.CachedString1702();
    this._labelBottomBorder.Size = new Size(624, 2);
    this._labelBottomBorder.TabIndex = 2;
    this._labelTopBorder.BorderStyle = BorderStyle.Fixed3D;
    this._labelTopBorder.Dock = DockStyle.Top;
    this._labelTopBorder.Location = new Point(0, 60);
    this._labelTopBorder.Name = StringTable.CachedString1703();
    this._labelTopBorder.Size = new Size(624, 2);
    this._labelTopBorder.TabIndex = 5;
    this._panelTitle.BackColor = SystemColors.Window;
    this._panelTitle.Controls.Add((Control) this._appLabelTitle);
    this._panelTitle.Dock = DockStyle.Top;
    this._panelTitle.Location = new Point(0, 0);
    this._panelTitle.Name = StringTable.CachedString1704();
    // Padding of 20 left and right and 10 top and bottom gives the filling title label its 584x40
    // size within the 624x60 panel.
    this._panelTitle.Padding = new Padding(20, 10, 20, 10);
    this._panelTitle.Size = new Size(624, 60);
    this._panelTitle.TabIndex = 3;
    this._appLabelTitle.Caption = StringTable.CachedString1765();
    this._appLabelTitle.Dock = DockStyle.Fill;
    this._appLabelTitle.Location = new Point(20, 10);
    this._appLabelTitle.Name = StringTable.CachedString1311();
    this._appLabelTitle.Size = new Size(584, 40);
    this._appLabelTitle.TabIndex = 0;
    this._appLabelTitle.TabStop = false;
    this._panelFunctionButtons.BackColor = Color.WhiteSmoke;
    this._panelFunctionButtons.Controls.Add((Control) this._buttonOK);
    this._panelFunctionButtons.Controls.Add((Control) this._buttonCancel);
    this._panelFunctionButtons.Dock = DockStyle.Bottom;
    this._panelFunctionButtons.Location = new Point(0, 311);
    this._panelFunctionButtons.Name = StringTable.FunctionButtonsPanelName();
    this._panelFunctionButtons.Size = new Size(624, 50);
    this._panelFunctionButtons.TabIndex = 2;
    // Enter activates OK and Esc activates Cancel.
    this.AcceptButton = (IButtonControl) this._buttonOK;
    this.AutoScaleMode = AutoScaleMode.Inherit;
    this.CancelButton = (IButtonControl) this._buttonCancel;
    this.ClientSize = new Size(624, 361);
    this.Controls.Add((Control) this._panelMain);
    // Identical minimum and maximum sizes with a fixed single border stop resizing, so the window
    // stays at 640x400 around its 624x361 client area.
    this.FormBorderStyle = FormBorderStyle.FixedSingle;
    this.MaximizeBox = false;
    this.MaximumSize = new Size(640, 400);
    this.MinimizeBox = false;
    this.MinimumSize = new Size(640, 400);
    this.Name = StringTable.CachedString1766();
    this.ShowIcon = false;
    this.ShowInTaskbar = false;
    this.StartPosition = FormStartPosition.CenterParent;
    // Passing false restores layout without performing it at once; the docking above takes effect
    // on the next layout pass, such as when the form is shown.
    this._panelMain.ResumeLayout(false);
    this._panelData.ResumeLayout(false);
    this._panelTitle.ResumeLayout(false);
    this._panelFunctionButtons.ResumeLayout(false);
    this.ResumeLayout(false);
  }

  protected override void Persist(DOBase originalDataObject, DOBase currentDataObject)
  {
  }

  /// <summary>
  /// Ignores dataObject and always returns one fixed caption.
  /// </summary>
  protected override string GetFormCaption(DOBase dataObject)
  {
    return StringTable.CachedString1767();
  }
}
