/*
 * List step of the country wizard. A ListAction grid shows the countries returned by
 * SelectCountriesAdmin and turns clicks and commands into add, edit, delete and activate actions.
 * Add and edit place an entity and an operation id in the shared wizard context and ask it to
 * navigate to the edit step, where the save happens. Delete and activate go straight to the
 * business facade. WizardOpening sets up and fills the grid before the step is shown, then
 * reselects the context's current entity so the entity last handled stays selected.
 */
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

namespace Welvorio.RichClient.MC3Controls.Dialog.Country
{
  public class WizardStepCountryList : AppWizardStepBase<Package.Core.DataObjects.DOCountry>
  {
    #region Components
    private Wizard.ListAction listAction;
    private System.ComponentModel.IContainer components = null;
    #endregion

    #region Constructors
    public WizardStepCountryList()
    {
      this.InitializeComponent();
    }

    public WizardStepCountryList(ApplicationUserContext userContext, WizardContextCountry wizContextCountry)
      : base(userContext, wizContextCountry)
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
      // WizardStepCountryList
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
      get { return "Countries"; }
    }

    public override void WizardOpening(AppWizardButton vizWizardButton)
    {
      // The view is configured from the standard BasicCountry definition before any data is
      // loaded, because RefreshList fills this view.
      this.listAction.InitializeView(this.CurrentUserContext, ViewDefinitionSource.Standard, "BasicCountry", null);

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
    /// Reloads the whole list from the facade. It runs when the step opens, on a LoadList request
    /// and after a DELETE command.
    /// </summary>
    private void RefreshList()
    {
      var bfEnv = this.GetBFEnvironment(this.CurrentUserContext);

      this.listAction.RefreshView(bfEnv.SelectCountriesAdmin());
    }
    #endregion

    #region Private Event Handlers

    private void listAction_ClickAdd(object sender, EventArgs e)
    {
      this.ClickAdd();
    }

    /// <summary>
    /// Creates a blank country through the facade and marks the operation as Add before navigating,
    /// so the edit step binds the new object.
    /// </summary>
    private void ClickAdd()
    {
      var bfEnv = this.GetBFEnvironment(this.CurrentUserContext);

      this.WizContext.CurrentEntity = bfEnv.CreateCountry();
      this.WizContext.CurrentOperationId = (int)WizardContextCountry.OperationId.Add;

      this.WizContext.OnNavigateWizardStep((int)WizardContextCountry.StepId.EntityEdit);
    }

    private void EditCountry(DOCountry country)
    {
      this.WizContext.CurrentEntity = country;
      this.WizContext.CurrentOperationId = (int)WizardContextCountry.OperationId.Edit;

      this.WizContext.OnNavigateWizardStep((int)WizardContextCountry.StepId.EntityEdit);
    }

    /// <summary>
    /// Asks for confirmation with the country name inserted into the message. Only a Yes answer
    /// calls DeleteCountry; No leaves the data unchanged.
    /// </summary>
    private void DeleteCountry(DOCountry country)
    {
      var msg = string.Format(Messages.ConfirmDelete, country.Name);

      if (this.ShowMessage("Confirm Delete", msg, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
      {
        var bfEnv = this.GetBFEnvironment(this.CurrentUserContext);

        bfEnv.DeleteCountry(country);
      }
    }

    /// <summary>
    /// Toggles the active flag: an active country is passed false and an inactive one true.
    /// </summary>
    private void ActivateCountry(DOCountry country)
    {
      var bfEnv = this.GetBFEnvironment(this.CurrentUserContext);

      bfEnv.SetActiveCountry(country, !country.Active);
    }

    /// <summary>
    /// Commands other than NEW need a non-empty Id, and the country is then reloaded from the
    /// facade by that Id instead of being taken from the grid. For example, EDIT with an empty Guid
    /// does nothing, and an unrecognised command with a valid Id loads the country and then ignores
    /// it.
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

        var country = bfEnv.SelectCountry(e.Id);

        if (e.Command.Equals("EDIT"))
        {
          this.EditCountry(country);
        }

        if (e.Command.Equals("DELETE"))
        {
          this.DeleteCountry(country);

          // The list is reloaded whether or not the user confirmed the delete.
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
      // The as-cast yields null for anything that is not a DOCountry, and the click is then
      // ignored.
      DOCountry country = e.DataObject as DOCountry;

      if (country != null)
      {
        this.ActivateCountry(country);
      }
    }

    private void listAction_ClickDelete(object sender, DataObjectEventArgs e)
    {
      DOCountry country = e.DataObject as DOCountry;

      if (country != null)
      {
        this.DeleteCountry(country);
      }
    }

    private void listAction_ClickEdit(object sender, DataObjectEventArgs e)
    {
      DOCountry country = e.DataObject as DOCountry;

      if (country != null)
      {
        this.EditCountry(country);
      }
    }
    #endregion
  }
}
