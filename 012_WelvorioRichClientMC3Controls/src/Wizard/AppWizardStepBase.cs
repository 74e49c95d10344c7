/*
 * Base view for one step of a wizard over a context of type T. It holds the shared wizard context
 * and a visit counter, and offers virtual hooks for the wizard opening and closing, which do
 * nothing by default. Back, Next and Close return -1 unless a subclass overrides them. The button
 * captions also have defaults that a subclass can replace.
 */
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Session;
using System.ComponentModel;

#nullable disable
namespace Welvorio.RichClient.MC3Controls.Wizard;

public class AppWizardStepBase<T> : AppViewBase
{
  /// <summary>
  /// Wizard context passed in by the full constructor and shared with subclasses through
  /// WizContext.
  /// </summary>
  private AppWizardContextBase<T> _appWizardContext;
  /// <summary>
  /// The full constructor sets this to 0, and nothing else in this class changes it.
  /// </summary>
  private int _visits;
  private Container components;

  protected AppWizardContextBase<T> WizContext
  {
    get => this._appWizardContext;
    set => this._appWizardContext = value;
  }

  public int Visits
  {
    get => this._visits;
    set => this._visits = value;
  }

  /// <summary>
  /// True only when Visits is exactly 1, so it stays false until something outside this class
  /// raises Visits from 0.
  /// </summary>
  public bool IsFirstVisit => this.Visits == 1;

  public AppWizardStepBase() => this.InitializeComponent();

  public AppWizardStepBase(
    ApplicationUserContext userContext,
    AppWizardContextBase<T> appWizardContextBase)
    : this()
  {
    this.Visits = 0;
    this.CurrentUserContext = userContext;
    this.WizContext = appWizardContextBase;
  }

  protected override void Dispose(bool disposing)
  {
    if (disposing && this.components != null)
      this.components.Dispose();
    base.Dispose(disposing);
  }

  private void InitializeComponent() => this.components = new Container();

  public virtual void WizardClosing(AppWizardButton vizWizardButton)
  {
  }

  public virtual void WizardClosed(AppWizardButton vizWizardButton)
  {
  }

  public virtual void WizardOpening(AppWizardButton vizWizardButton)
  {
  }

  public virtual void WizardOpened(AppWizardButton vizWizardButton)
  {
  }

  /// <summary>
  /// Defaults to null, while StepTitle and StepDescription default to an empty string.
  /// </summary>
  public virtual string StepText => (string) null;

  public virtual string StepTitle => string.Empty;

  public virtual string StepDescription => string.Empty;

  public virtual string BackText => "< Back";

  public virtual string NextText => "Next >";

  public virtual string CancelText => "Cancel";

  /// <summary>
  /// Back, Next and Close return -1 unless a subclass overrides them.
  /// </summary>
  public virtual int Back() => -1;

  public virtual int Next() => -1;

  public virtual int Close(CancelEventArgs e) => -1;
}
