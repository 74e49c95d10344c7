/*
 * List step of the SMS text wizard. A ListAction grid shows the SMS-text lookup records of the
 * context's current vehicle class and turns clicks and commands into add, edit, delete and
 * activate actions. Add and edit store the entity and operation id in the shared context and
 * navigate to the edit step, which does the saving. Delete and activate call the business facade
 * directly, and deletion is refused for records flagged as system SMS texts.
 */
#region Using Directives
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;

using GarveRo.Core.DataObjects;
using GarveRo.Core.Common;

using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;

using Welvorio.RichClient.MC3Controls.Wizard;
#endregion

namespace Welvorio.RichClient.MC3Controls.Dialog.SmsText
{
  public class WizardStepSmsTextList : AppWizardStepBase<Package.Core.DataObjects.DOLookupExternal>
  {
    #region Components
    private Wizard.ListAction listAction;
    private System.ComponentModel.IContainer components = null;
    #endregion

    #region Constructors
    public WizardStepSmsTextList()
    {
      this.InitializeComponent();
    }

    public WizardStepSmsTextList(ApplicationUserContext userContext, WizardContextSmsText wizContextSmsText)
      : base(userContext, wizContextSmsText)
    {
      this.InitializeComponent();
    }
    #endregion

    #region Protected Methods
    protected override void Dispose(bool disposing)
    {
      if (disposing && (this.components != null))
      {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }
    #endregion

    #region Component Designer Generated Code

    private void InitializeComponent()
    {
      this.listAction = new ListAction();
      this.SuspendLayout();
      //
      // listAction
      //
      this.listAction.Dock = DockStyle.Fill;
      this.listAction.Location = new System.Drawing.Point(0, 0);
      this.listAction.Name = "listact";
      this.listAction.Size = new System.Drawing.Size(400, 208);
      this.listAction.TabIndex = 0;
      this.listAction.ClickDelete += (this.listAction_ClickDelete);
      this.listAction.ClickEdit += (this.listAction_ClickEdit);
      this.listAction.LoadList += (this.listAction_LoadList);
      this.listAction.ClickActivate += (this.listAction_ClickActivate);
      this.listAction.ClickAdd += (this.listAction_ClickAdd);
      this.listAction.CommandInvoked += (this.listAction_CommandInvoked);

      //
      // WizardStepSmsTextList
      //
      this.Controls.Add(this.listAction);
      this.Name = "WizardStepCountryList";
      this.Size = new Size(400, 208);
      this.ResumeLayout(false);

    }
    #endregion

    #region WizardStep Members
    public override string StepTitle
    {
      get { return "Sms Texts"; }
    }

    /// <summary>
    /// The view definition must be initialised before RefreshList fills it, and the current entity
    /// is reselected afterwards.
    /// </summary>
    public override void WizardOpening(AppWizardButton vizWizardButton)
    {
      this.listAction.InitializeView(this.CurrentUserContext, ViewDefinitionSource.Standard, "BasicLookupExternalSmsText", null);

      this.RefreshList();

      this.listAction.SelectedObject = this.WizContext.CurrentEntity;
    }

    public override void WizardOpened(AppWizardButton vizWizardButton)
    {
      this.WizContext.OnWizardButtonSetVisible(AppWizardButton.Back, false);
      this.WizContext.OnWizardButtonSetVisible(AppWizardButton.Next, false);
      this.WizContext.OnWizardButtonSetCaption(AppWizardButton.Cancel, "Close");
    }
    #endregion

    #region Private Methods
    /// <summary>
    /// The query is narrowed to the context's vehicle class and the SmsText collection. ClickAdd
    /// creates new records with the same pair, so they match this filter.
    /// </summary>
    private void RefreshList()
    {
      var bfEnv = this.GetBFEnvironment(this.CurrentUserContext);

      this.listAction.RefreshView(bfEnv.SelectLookupExternalCollectionAdmin(this.WizContext.CurrentVehicleClass, LookupExternalCollection.SmsText));
    }
    #endregion

    #region Private Event Handlers

    private void listAction_ClickAdd(object sender, EventArgs e)
    {
      this.ClickAdd();
    }

    /// <summary>
    /// Creates a record in the SmsText collection for the current vehicle class, marks the
    /// operation as Add, and navigates to the edit step, which binds and saves it.
    /// </summary>
    private void ClickAdd()
    {
      var bfEnv = this.GetBFEnvironment(this.CurrentUserContext);

      this.WizContext.CurrentEntity = bfEnv.CreateLookupExternal(this.WizContext.CurrentVehicleClass, LookupExternalCollection.SmsText);
      this.WizContext.CurrentOperationId = (int)WizardContextSmsText.OperationId.Add;

      this.WizContext.OnNavigateWizardStep((int)WizardContextSmsText.StepId.EntityEdit);
    }

    private void EditCountry(DOLookupExternal lookupExternal)
    {
      this.WizContext.CurrentEntity = lookupExternal;
      this.WizContext.CurrentOperationId = (int)WizardContextSmsText.OperationId.Edit;

      this.WizContext.OnNavigateWizardStep((int)WizardContextSmsText.StepId.EntityEdit);
    }

    /// <summary>
    /// This method does not delete records with SmsTextIsSystem set; the user is told to disable
    /// them instead. Other records need a Yes in a confirmation box that names the record.
    /// </summary>
    private void DeleteCountry(DOLookupExternal lookupExternal)
    {
      if (!lookupExternal.SmsTextIsSystem)
      {
        var msg = string.Format(Messages.ConfirmDelete, lookupExternal.Name);

        if (this.ShowMessage("Confirm Delete", msg, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
        {
          this.GetBFEnvironment(this.CurrentUserContext).DeleteLookupExternal(lookupExternal);
        }    
      }
      else
      {
         this.ShowMessage("Invalid Operation", "This record is a system sms text. Please disable it instead.", MessageBoxButtons.OK, MessageBoxIcon.Information);
      }
    }

    /// <summary>
    /// Flips the active flag by passing the negation of the current value; for example, an active
    /// record is sent false.
    /// </summary>
    private void ActivateCountry(DOLookupExternal lookupExternal)
    {
      var bfEnv = this.GetBFEnvironment(this.CurrentUserContext);

      bfEnv.SetActiveLookupExternal(lookupExternal, !lookupExternal.Active);
    }

    /// <summary>
    /// NEW adds a record without needing an Id. EDIT and DELETE require a non-empty Id and reload
    /// the record by it through SelectLookupExternal. A DELETE of a system record shows the refusal
    /// message and still refreshes the list.
    /// </summary>
    private void listAction_CommandInvoked(object sender, CommandEventArgs e)
    {
      if (e.Command.Equals("NEW"))
      {
        this.ClickAdd();
      }
      else if (e.Id != Guid.Empty)
      {
        var bfEnv = this.GetBFEnvironment(this.CurrentUserContext);

        var lookupExternal = bfEnv.SelectLookupExternal(e.Id);

        if (e.Command.Equals("EDIT"))
        {
          this.EditCountry(lookupExternal);
        }

        if (e.Command.Equals("DELETE"))
        {
          this.DeleteCountry(lookupExternal);

          this.RefreshList();
        }
      }
    }

    private void listAction_LoadList(object sender, DataObjectEventArgs e)
    {
      this.RefreshList();
    }

    private void listAction_ClickActivate(object sender, DataObjectEventArgs e)
    {
      // Anything that is not a DOLookupExternal casts to null, and the click is then ignored.
      DOLookupExternal lookupExternal = e.DataObject as DOLookupExternal;

      if (lookupExternal != null)
      {
        this.ActivateCountry(lookupExternal);
      }
    }

    private void listAction_ClickDelete(object sender, DataObjectEventArgs e)
    {
      DOLookupExternal lookupExternal = e.DataObject as DOLookupExternal;

      if (lookupExternal != null)
      {
        this.DeleteCountry(lookupExternal);
      }
    }

    private void listAction_ClickEdit(object sender, DataObjectEventArgs e)
    {
      DOLookupExternal lookupExternal = e.DataObject as DOLookupExternal;

      if (lookupExternal != null)
      {
        this.EditCountry(lookupExternal);
      }
    }
    #endregion
  }
}
