/*
 * Drives a window for turning held vehicle imports into vehicle records. A list control loads the
 * import holds and raises commands. When a hold is selected, the form binds it to a detail control
 * and enables the "Create Vehicles" menu entries that suit its processing mode. Menu actions
 * either send the selected (or filtered) holds back to the list control with a vehicle class,
 * optional template and dealership, or match each hold to an existing vehicle and mark the hold
 * Processed. They can also mark holds Ignored. After each save the list is reloaded with action
 * None, so the selection and menu states are rebuilt from fresh data.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.Dialog;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.View.Tools;
using Welvorio.RichClient.MC3Desktop.Vehicle;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.Common.Exceptions;

namespace Welvorio.RichClient.MC3Desktop.Tools
{
  public partial class ImportPurchasedVehiclesForm
    : AppFormBase
  {
    #region Delegates

    /// <summary>
    /// Signature used by BgCreateNewVehicles to queue itself onto the UI thread through BeginInvoke
    /// when it is called from another thread.
    /// </summary>
    private delegate void ImportVehiclesDelegate(DOBaseCollection dos);

    #endregion

    #region instance fields

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private IContainer components;
    /// <summary>
    /// List control holding the loaded import holds and the current selection; every action reads
    /// its holds from here and reloads it afterwards.
    /// </summary>
    private ImportPurchasedVehicles _ctrlImportPurchasedVehicles;
    private Panel panel1;
    private AppButton _btnCancel;
    /// <summary>
    /// Detail control that receives the hold picked in the list each time a TradeInVehiclesReady
    /// command arrives.
    /// </summary>
    private EditPurchasedVehicles _ctrlVehicleBhvNewExisting;
    /// <summary>
    /// Split button whose drop-down is _mnuNewVehicles; its menu items are enabled and disabled per
    /// selected hold in OnCommandInvokedHandler.
    /// </summary>
    private AppSplitButton _btnCreateNewVehicles;
    private ContextMenuStrip _mnuNewVehicles;
    private ToolStripMenuItem _mnuCreateNewVehiclesFromAllVehicle;
    private ToolStripMenuItem _mnuCreateNewVehiclesFromArchivedVehicle;
    private ToolStripMenuItem _mnuCreateNewVehiclesFromRemovedItem;
    private ToolStripMenuItem _mnuCreateNewVehicles;
    /// <summary>
    /// Sub-menu with the fixed per-source items from the designer; BindFormData appends template
    /// items after them on each bind.
    /// </summary>
    private ToolStripMenuItem _mnuCreateNewVehiclesFromMenu;
    private ToolStripSeparator _mnuSepa;
    private ToolStripSeparator _mnuSepb;
    private ToolStripMenuItem _mnuCreate1NewVehicles;
    private ToolStripMenuItem _mnuCreateNewVehiclesFromTradeInPhysicalVehicle;
    private ToolStripMenuItem mnuCreateNewVehiclesFromCarGuruPhysicalVeh;
    private ToolStripMenuItem mnuCreateNewVehiclesFromGenixonVTCarTrade;
    private ToolStripMenuItem mnuCreateNewVehiclesFromSimulationVehicle;
    private ToolStripMenuItem mnuCreateNewVehiclesFromAutocobola7xXt;
    private ToolStripMenuItem mnuCreateNewVehiclesFromAutoTraderCA;
    private ToolStripMenuItem mnuCreateNewVehiclesFromCarsComTradeIn;
    private ToolStripMenuItem _mnuCreateNewVehiclesFromSoldItem;

    #endregion

    /// <summary>
    /// Initializes a new instance of the <see cref="ImportPurchasedVehiclesForm" /> class.
    /// </summary>
    public ImportPurchasedVehiclesForm()
    {
      // Only builds the designer controls; InitializeComponentApp is not run and no user context
      // is passed to the base.
      InitializeComponent();
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ImportPurchasedVehiclesForm" /> class.
    /// </summary>
    /// <param name="userContext">The user context.</param>
    public ImportPurchasedVehiclesForm(ApplicationUserContext userContext)
      : base(userContext, null)
    {
      InitializeComponent();
      // Runs after the designer setup, so the controls it may touch already exist.
      InitializeComponentApp();
    }

    protected override void OnFormClosing(FormClosingEventArgs e)
    {
      // Called on every closing attempt, before the base handling, whether or not the close then
      // goes ahead.
      OnObjectChanged();
      base.OnFormClosing(e);
    }

    #region Method(s) - Binding, Rendering, and other Control Event Handlers

    /// <summary>
    /// Rebuilds the template entries of the "Create New Vehicles From" sub-menu from the vehicle
    /// templates returned by the vehicle facade.
    /// </summary>
    protected override void BindFormData(DOBase dataObject)
    {
      int newItemIndex;

      // Clear the vehicle item's.
      for (Int32 iVehicle = this._mnuCreateNewVehiclesFromMenu.DropDownItems.Count - 1; iVehicle >= 0; iVehicle--) {
        // The loop runs backwards so RemoveAt does not shift entries not yet visited. Only
        // AppMenuItem and AppMenuSeparator entries are removed, so the designer's plain
        // ToolStripMenuItem sources stay and earlier template entries do not pile up on a repeated
        // bind.
        AppMenuItem itemRole = this._mnuCreateNewVehiclesFromMenu.DropDownItems[iVehicle] as AppMenuItem;
        AppMenuSeparator sep = this._mnuCreateNewVehiclesFromMenu.DropDownItems[iVehicle] as AppMenuSeparator;
        if (itemRole != null || sep != null) {
          this._mnuCreateNewVehiclesFromMenu.DropDownItems.RemoveAt(iVehicle);
        }
      }

      // Inserts start after the kept entries. With the seven designer sources, the separator goes
      // to index 7 and two templates to 8 and 9.
      newItemIndex = this._mnuCreateNewVehiclesFromMenu.DropDownItems.Count;
      // Render Individual Menu Items
      var templList = this.GetBFVehicle(CurrentUserContext).SelectVehicleTemplates(false, true);
      if (templList.Count > 0) {
        this._mnuCreateNewVehiclesFromMenu.DropDownItems.Insert(newItemIndex++, new AppMenuSeparator());
        // Render Individual Menu Items
        foreach (DOVehicleTemplate tmpl in templList) {
          // The command string is the template prefix followed by the template Guid;
          // OnSplitButtonMnuItemCreateFromTemplateClicked parses the Guid back out of it.
          var menuItem = new AppMenuItem(tmpl.MenuCaption, VehicleTemplateCommand + tmpl.VehicleTemplateId.ToString());
          // The entry is still added without the create right, but it is disabled.
          menuItem.Enabled = HasSecurityRight(SecurityRight.VehiclesFunctionsCreate);
          menuItem.Click += this.OnSplitButtonMnuItemCreateFromTemplateClicked;
          this._mnuCreateNewVehiclesFromMenu.DropDownItems.Insert(newItemIndex++, menuItem);
        }
      }
    }
    #endregion

    #region Method(s) - Control Event Handlers

    private void OnShown(object sender, EventArgs e)
    {
      // The first load happens once the window is visible, with no follow-up action.
      this._ctrlImportPurchasedVehicles.StartLoading(ImportPurchasedVehiclesFormAction.None);
    }

    private void CtrlImportPurchasedVehiclesCommandInvoked(object sender, CommandEventArgs e)
    {
      // Routed through CommandInvokedHandler so the wait cursor covers the command's work.
      this.CommandInvokedHandler(sender, e);
    }

    private void OnMnuCreateNewVehiclesFromTradeInPhysicalVehicleClicked(object sender, EventArgs e)
    {
      // Reached from the "Create New Vehicles From All" item. It sends the current selection as
      // Used, with no dealership, template or import source. An empty or missing selection does
      // nothing.
      var dosVehImpHold = this._ctrlImportPurchasedVehicles.CurrentVehicleImpHolds;
      if (dosVehImpHold != null && dosVehImpHold.Count > 0) {
        this.DisplayVehicleImportOptions(dosVehImpHold, null, null, VehicleClass.Used);
      }
    }

    private void OnMnuCreateNewVehiclesClicked(object sender, EventArgs e)
    {
      var dosVehImpHold = this._ctrlImportPurchasedVehicles.CurrentVehicleImpHolds;
      if (dosVehImpHold != null && dosVehImpHold.Count > 0) {
        // Unlike the source handlers, this one passes the CreateNewVehicles command as the import
        // source string instead of an empty string.
        this.DisplayVehicleImportOptions(dosVehImpHold, null, null, VehicleClass.Used, ApplicationCommand.CreateNewVehicles);
      }
    }

    private void OnMnuCreateNewVehiclesFromAllClicked(object sender, EventArgs e)
    {
      var dosAllVehImpHold = this._ctrlImportPurchasedVehicles.VehicleImpHolds;
      // Works on every loaded hold, not the selection: it keeps those still New whose mode is
      // Normal or Archive. For example, 10 loaded holds with 4 New and Normal and 1 New and
      // Removed give 4, and the confirmation shows that count.
      var dosVehImpHold = dosAllVehImpHold.GetItems<DOVehicleImpHold>(vih => vih.ImportStatus == VehicleImpHoldStatus.New
          && (vih.ExtenSpec.VehSupParamImportVehicleProcessingMode == ImportVehicleProcessingMode.Normal || vih.ExtenSpec.VehSupParamImportVehicleProcessingMode == ImportVehicleProcessingMode.Archive));
      if (dosVehImpHold != null && dosVehImpHold.Count > 0) {
        if (this.ShowMessage(ApplicationText.ConfirmCaption, string.Format(ApplicationText.ConfirmImportAllVehicles, dosVehImpHold.Count), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
          this.DisplayVehicleImportOptions(dosVehImpHold, null, null, VehicleClass.Used);
        }
      } else {
        // Shown both when no hold passes the filter and when the filter result is null.
        this.ShowMessage(ApplicationText.NotifyCaption, "No vehicle found to import", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }

    }

    private void OnMnuCreateNewVehiclesFromCarGuruPhysicalVehicleClicked(object sender, EventArgs e)
    {
      // Like the other source handlers that follow, it sends the current selection and differs
      // only in the vehicle class; an empty selection does nothing.
      var dosVehImpHold = this._ctrlImportPurchasedVehicles.CurrentVehicleImpHolds;
      if (dosVehImpHold != null && dosVehImpHold.Count > 0) {
        this.DisplayVehicleImportOptions(dosVehImpHold, null, null, VehicleClass.CarGuruPhysical);
      }
    }

    private void OnMnuCreateNewVehiclesFromGenixonVTCarTradeClicked(object sender, EventArgs e)
    {
      var dosVehImpHold = this._ctrlImportPurchasedVehicles.CurrentVehicleImpHolds;
      if (dosVehImpHold != null && dosVehImpHold.Count > 0) {
        this.DisplayVehicleImportOptions(dosVehImpHold, null, null, VehicleClass.GenixonVTCarTrade);
      }
    }

    private void OnMnuCreateNewVehiclesFromSimulationVehicleClicked(object sender, EventArgs e)
    {
      var dosVehImpHold = this._ctrlImportPurchasedVehicles.CurrentVehicleImpHolds;
      if (dosVehImpHold != null && dosVehImpHold.Count > 0) {
        this.DisplayVehicleImportOptions(dosVehImpHold, null, null, VehicleClass.Simulation);
      }
    }

    private void OnMnuCreateNewVehiclesFromAutocobola7xXtClicked(object sender, EventArgs e)
    {
      var dosVehImpHold = this._ctrlImportPurchasedVehicles.CurrentVehicleImpHolds;
      if (dosVehImpHold != null && dosVehImpHold.Count > 0) {
        this.DisplayVehicleImportOptions(dosVehImpHold, null, null, VehicleClass.AutoCobola7Xt);
      }
    }

    private void OnMnuCreateNewVehiclesFromAutoTraderCAClicked(object sender, EventArgs e)
    {
      var dosVehImpHold = this._ctrlImportPurchasedVehicles.CurrentVehicleImpHolds;
      if (dosVehImpHold != null && dosVehImpHold.Count > 0) {
        this.DisplayVehicleImportOptions(dosVehImpHold, null, null, VehicleClass.AutoTraderCA);
      }
    }

    private void OnMnuCreateNewVehiclesFromCarsComTradeInClicked(object sender, EventArgs e)
    {
      var dosVehImpHold = this._ctrlImportPurchasedVehicles.CurrentVehicleImpHolds;
      if (dosVehImpHold != null && dosVehImpHold.Count > 0) {
        this.DisplayVehicleImportOptions(dosVehImpHold, null, null, VehicleClass.Carscom);
      }
    }

    private void OnMnuCreateNewVehiclesFromAutocobolaClicked(object sender, EventArgs e)
    {
      // Reached from the sub-menu item captioned Autocobola, whose field is named
      // _mnuCreateNewVehiclesFromTradeInPhysicalVehicle.
      var dosVehImpHold = this._ctrlImportPurchasedVehicles.CurrentVehicleImpHolds;
      if (dosVehImpHold != null && dosVehImpHold.Count > 0) {
        this.DisplayVehicleImportOptions(dosVehImpHold, null, null, VehicleClass.Autocobola);
      }
    }

    private void OnSplitButtonMnuItemCreateFromTemplateClicked(object sender, EventArgs e)
    {
      var dosVehImpHold = this._ctrlImportPurchasedVehicles.CurrentVehicleImpHolds;
      if (dosVehImpHold != null && dosVehImpHold.Count > 0) {
        var mnuItem = sender as AppMenuItem;
        // Only menu items built by BindFormData carry the template prefix; other senders are
        // ignored.
        if (mnuItem != null && mnuItem.Command.StartsWith(VehicleTemplateCommand)) {
          // A default Guid string is 36 characters, so only a suffix of exactly that length is
          // parsed. Any other length leaves the click without effect instead of letting the Guid
          // constructor throw on it.
          int idLen = mnuItem.Command.Length - VehicleTemplateCommand.Length;
          var emptyId = Guid.Empty;
          if (idLen == emptyId.ToString().Length) {
            // TRUE - Likely a normal Guid.
            var vehicleTemplateId = new Guid(mnuItem.Command.Substring(VehicleTemplateCommand.Length));
            // The template is fetched fresh by id, and its Used class is fixed whatever the
            // template holds.
            var dosVehTmpl = this.GetBFVehicle(CurrentUserContext).SelectVehicleTemplate(vehicleTemplateId);

            this.DisplayVehicleImportOptions(dosVehImpHold, null, dosVehTmpl, VehicleClass.Used);
          }
        }
      }
    }

    /// <summary>
    /// Dos the processing.
    /// </summary>
    private void OnBtnCreateNewVehiclesFromArchivedClicked(object sender, EventArgs e)
    {
      // Each selected hold goes through DoProcessingVehicleImpHold in turn, which may open dialogs
      // per hold and reloads the list after each hold it matches.
      var dosVehImpHold = this._ctrlImportPurchasedVehicles.CurrentVehicleImpHolds;
      if (dosVehImpHold != null && dosVehImpHold.Count > 0) {
        foreach (DOVehicleImpHold vehicleImpHold in dosVehImpHold) {
          this.DoProcessingVehicleImpHold(vehicleImpHold);
        }
      }
    }

    /// <summary>
    /// Nothing is saved unless the selection is non-empty and the user answers Yes; the
    /// confirmation is only shown once the selection passes the emptiness checks.
    /// </summary>
    private void OnBtnCreateNewVehiclesFromRemovedClicked(object sender, EventArgs e)
    {
      var dosVehImpHold = this._ctrlImportPurchasedVehicles.CurrentVehicleImpHolds;
      if (dosVehImpHold != null && dosVehImpHold.Count > 0 && this.ShowMessageRemoveConfirm(dosVehImpHold) == DialogResult.Yes) {
        var bfVehicle = this.GetBFVehicle(CurrentUserContext);
        foreach (DOVehicleImpHold vehicleImpHold in dosVehImpHold) {
          // Each hold is saved on its own, so a failure part way leaves the earlier holds already
          // marked Ignored; the reload only runs after the loop finishes.
          vehicleImpHold.ImportStatus = VehicleImpHoldStatus.Ignored;
          bfVehicle.SaveVehicleImpHold(null, vehicleImpHold);
        }

        this._ctrlImportPurchasedVehicles.StartLoading(ImportPurchasedVehiclesFormAction.None);
      }
    }

    /// <summary>
    /// Reached from "Create New Vehicles From Sold". After a Yes, it marks every loaded hold
    /// Ignored, whatever its status or selection.
    /// </summary>
    private void OnOptDoCompleteProcessingClicked(object sender, EventArgs e)
    {
      var dosVehImpHold = this._ctrlImportPurchasedVehicles.VehicleImpHolds;
      if (dosVehImpHold != null && dosVehImpHold.Count > 0 && this.ShowMessageRemoveConfirm(dosVehImpHold) == DialogResult.Yes) {
        var bfVehicle = this.GetBFVehicle(CurrentUserContext);
        foreach (DOVehicleImpHold vehicleImpHold in dosVehImpHold) {
          vehicleImpHold.ImportStatus = VehicleImpHoldStatus.Ignored;
          bfVehicle.SaveVehicleImpHold(null, vehicleImpHold);
        }

        this._ctrlImportPurchasedVehicles.StartLoading(ImportPurchasedVehiclesFormAction.None);
      }
    }

    #endregion

    #region Method(s)

    private void CommandInvokedHandler(object sender, CommandEventArgs e)
    {
      try {
        // The finally block restores the default cursor even when the command throws, for example
        // when the dealership dialog is cancelled.
        Cursor.Current = Cursors.WaitCursor;
        this.OnCommandInvokedHandler(sender, e);
      } finally {
        Cursor.Current = Cursors.Default;
      }
    }

    private void OnCommandInvokedHandler(object sender, CommandEventArgs e)
    {
      // Stays null when the list has no loaded collection; the branches below treat null like a
      // hold without an extension spec.
      DOVehicleImpHold dosVehImpHold = null;
      if (this._ctrlImportPurchasedVehicles.VehicleImpHolds != null) {
        dosVehImpHold = (DOVehicleImpHold)this._ctrlImportPurchasedVehicles.VehicleImpHolds.Get(e.Id);
      }

      // Selected Trade In Vehicle
      if (e.Command == ApplicationCommand.TradeInVehiclesReady) {
        // Load Vehicle Import Hold (if not loaded)
        this._ctrlVehicleBhvNewExisting.Bind(dosVehImpHold);

        // Check Pending or Import Failed States (allowed per imported source)
        if (dosVehImpHold == null || dosVehImpHold.ExtenSpec == null) {
          // Without a hold or spec, every create action is disabled.
          this._btnCreateNewVehicles.Enabled = false;
          this._mnuCreateNewVehiclesFromAllVehicle.Enabled = false;
          this._mnuCreateNewVehicles.Enabled = false;
          this._mnuCreateNewVehiclesFromMenu.Enabled = false;
          this._mnuCreateNewVehiclesFromArchivedVehicle.Enabled = false;
          this._mnuCreateNewVehiclesFromRemovedItem.Enabled = false;
        } else if (dosVehImpHold.ExtenSpec.VehSupParamImportVehicleProcessingMode == ImportVehicleProcessingMode.Removed) {
          // Removed holds can only be matched to existing vehicles or ignored, not created as new
          // ones.
          this._btnCreateNewVehicles.Enabled = true;
          this._mnuCreateNewVehiclesFromAllVehicle.Enabled = false;
          this._mnuCreateNewVehicles.Enabled = false;
          this._mnuCreateNewVehiclesFromMenu.Enabled = false;
          this._mnuCreateNewVehiclesFromArchivedVehicle.Enabled = true;
          this._mnuCreateNewVehiclesFromRemovedItem.Enabled = true;
        } else if (dosVehImpHold.ExtenSpec.VehSupParamImportVehicleProcessingMode == ImportVehicleProcessingMode.Normal || dosVehImpHold.ExtenSpec.VehSupParamImportVehicleProcessingMode == ImportVehicleProcessingMode.Archive) {
          // For Normal and Archive holds, an empty VehicleId means no vehicle is linked yet, so
          // the new-vehicle actions are also enabled.
          if (dosVehImpHold.VehicleId == Guid.Empty) {
            // New Vehicle
            this._btnCreateNewVehicles.Enabled = true;
            this._mnuCreateNewVehiclesFromAllVehicle.Enabled = true;
            this._mnuCreateNewVehicles.Enabled = true;
            this._mnuCreateNewVehiclesFromMenu.Enabled = true;
            this._mnuCreateNewVehiclesFromArchivedVehicle.Enabled = true;
            this._mnuCreateNewVehiclesFromRemovedItem.Enabled = true;
          } else {
            // Existing Vehicle
            this._btnCreateNewVehicles.Enabled = true;
            this._mnuCreateNewVehiclesFromAllVehicle.Enabled = false;
            this._mnuCreateNewVehicles.Enabled = false;
            this._mnuCreateNewVehiclesFromMenu.Enabled = false;
            this._mnuCreateNewVehiclesFromArchivedVehicle.Enabled = true;
            this._mnuCreateNewVehiclesFromRemovedItem.Enabled = true;
          }
        }
      } else if(e.Command == ApplicationCommand.CreateNewVehicles) {
        // The vehicles come from the list control's ParamVehicles.
        this.BgCreateNewVehicles(this._ctrlImportPurchasedVehicles.ParamVehicles);
      }
    }

    /// <summary>
    /// Displays the vehicle import options.
    /// </summary>
    /// <param name="vehicleImportHolds">The vehicle import holds.</param>
    /// <param name="dealershipContact">The dealership contact.</param>
    /// <param name="dosVehTmpl">The dos veh TMPL.</param>
    /// <param name="vehicleClass">The vehicle class.</param>
    private void DisplayVehicleImportOptions(DOBaseCollection vehicleImportHolds, DOContactBase dealershipContact, DOVehicleTemplate dosVehTmpl, VehicleClass vehicleClass)
    {
      // Passes an empty import source; only OnMnuCreateNewVehiclesClicked supplies one.
      this.DisplayVehicleImportOptions(vehicleImportHolds, dealershipContact, dosVehTmpl, vehicleClass, String.Empty);
    }

    /// <summary>
    /// Displays the vehicle import options.
    /// </summary>
    /// <param name="vehicleImportHolds">The vehicle import holds.</param>
    /// <param name="dosDealerContact">The dos dealer contact.</param>
    /// <param name="dosVehTmpl">The dos veh TMPL.</param>
    /// <param name="vehicleClass">The vehicle class.</param>
    /// <param name="vehicleImportSource">The vehicle import source.</param>
    private void DisplayVehicleImportOptions(DOBaseCollection vehicleImportHolds, DOContactBase dosDealerContact, DOVehicleTemplate dosVehTmpl, VehicleClass vehicleClass, String vehicleImportSource)
    {
      var dosDealers = this.GetBFCompany(CurrentUserContext);
      // The dealership is only asked for when none is given and more than one exists. With zero or
      // one dealership, the contact stays null and loading goes on without one.
      if (dosDealerContact == null && dosDealers.SelectDealerships(Guid.Empty, false).Count > 1) {
        var dlgDealers = new DealershipDialog(CurrentUserContext, CurrentUserContext.OwnerCompanyId);
        if (dlgDealers.ShowDialog(this) == DialogResult.OK) {
          dosDealerContact = (DOContactBase)dosDealers.SelectDealershipsAdmin().Get(dlgDealers.SelectedDealershipId);
        } else {
          // Cancelling the dialog throws instead of returning, so StartLoading is not reached and
          // nothing is processed.
          throw new UserInterfaceException(ApplicationText.UserCancelOperation);
        }
      }

      this._ctrlImportPurchasedVehicles.StartLoading(ImportPurchasedVehiclesFormAction.ProcessAdd, vehicleImportHolds, dosDealerContact, dosVehTmpl, vehicleClass, vehicleImportSource);
    }

    /// <summary>
    /// Creates the new vehicles.
    /// </summary>
    /// <param name="dosVehicles">The dos vehicles.</param>
    private void BgCreateNewVehicles(DOBaseCollection dosVehicles)
    {
      // Called from a worker thread, it queues itself onto the UI thread and returns at once; the
      // forms are then opened there.
      if (this.InvokeRequired) {
        this.BeginInvoke(new ImportVehiclesDelegate(this.BgCreateNewVehicles), new object[] { dosVehicles });
      } else {
        if (dosVehicles != null) {
          foreach (DOVehicle dosVehicle in dosVehicles) {
            // One vehicle form is launched per vehicle, so N vehicles open N windows.
            VehicleFormBase childForm = VehicleFormBase.CreateVehicleForm(this.CurrentUserContext, dosVehicle);
            this.LaunchForm(childForm, dosVehicle);
          }
        }
      }
    }

    /// <summary>
    /// Dos the processing.
    /// </summary>
    /// <param name="dosVehImpHold">The dos veh imp hold.</param>
    private void DoProcessingVehicleImpHold(DOVehicleImpHold dosVehImpHold)
    {
      // A hold whose extension spec is gone is left unprocessed: the vehicle is filled by its
      // spec's processing mode, so it cannot be, and the rest of the selection goes on.
      if (dosVehImpHold != null && dosVehImpHold.ExtenSpec != null) {
        var bfEnv = this.GetBFEnvironment(CurrentUserContext);
        var bfVeh = this.GetBFVehicle(CurrentUserContext);

        DOVehicle dosVehicle = null;
        // A hold already linked to a vehicle reloads that vehicle with its images; no chassis
        // search or dialog is needed.
        if (dosVehImpHold.VehicleId != Guid.Empty) {
          // TRUE - Likely an update of an import Vehicle
          dosVehicle = bfVeh.SelectVehicle(dosVehImpHold.VehicleId, false);
          bfVeh.PopulateVehicleImages(dosVehicle);
        }

        // Reached when the hold has no link or the linked vehicle could not be loaded.
        if (dosVehicle == null) {
          String chassisNo = String.Empty;

          // First, try to search based upon ChassisNo
          if (dosVehImpHold.ExtenSpec.VehSupParamImportVehicleProcessingMode == ImportVehicleProcessingMode.Removed) {
            // Only Removed holds try an automatic match, on VIN/chassis across all sold states.
            // Exactly one hit is used directly.
            var vehicles = bfVeh.SearchVehicles(VehicleView.None, dosVehImpHold.ChassisNo, VehicleSearchField.VINChassis, Guid.Empty, Guid.Empty, VehicleSoldState.All);
            if (vehicles.Count == 1) {
              dosVehicle = bfVeh.SelectVehicle(vehicles[0].Id, true);
              bfVeh.PopulateVehicleImages(dosVehicle);
            } else {
              String sMessage = String.Empty;
              if (vehicles.Count == 0) {
                sMessage = String.Format(ApplicationText.VehicleMatchNoneForChassisNo, dosVehImpHold.ChassisNo);
              } else {
                sMessage = String.Format(ApplicationText.VehicleMatchMultipleForChassisNo, vehicles.Count, String.Join(", ", vehicles.GetElements<DOVehicle, string>(vehRow => vehRow.ChassisNo)));
              }

              this.ShowMessage("Trade-In Vehicle", sMessage, MessageBoxButtons.OK, MessageBoxIcon.Information);
              // With zero or several hits the user is told why, and the chassis number pre-fills
              // the search dialog below; other modes open the dialog with an empty query.
              chassisNo = dosVehImpHold.ChassisNo;
            }
          }

          if (dosVehicle == null) {
            // Just lookup Chassis if no vehicle found from the import's VehicleId
            var dlgVehicles = new Welvorio.RichClient.MC3Controls.Dialog.VehicleSearchDialog(CurrentUserContext);
            dlgVehicles.SearchQuery = chassisNo;
            // Only the first selected vehicle is used. Cancelling or selecting nothing leaves the
            // hold untouched, with no save and no reload.
            if (dlgVehicles.ShowDialog(this) == DialogResult.OK && dlgVehicles.SelectedVehicleIds != null && dlgVehicles.SelectedVehicleIds.Length > 0) {
              dosVehicle = bfVeh.SelectVehicle(dlgVehicles.SelectedVehicleIds[0], true);
              bfVeh.PopulateVehicleImages(dosVehicle);
            }
          }
        }

        // Check to overwrite
        if (dosVehicle != null) {
          // Vehicle Found
          bfVeh.PopulateVehicle(dosVehicle, dosVehImpHold);
          // The vehicle is filled from the hold and saved before the system event and the hold
          // update, so the event records the saved vehicle's id and stock number.
          bfVeh.SaveVehicle(null, dosVehicle);

          // Add system Event.
          bfEnv.SaveSystemEvent(SystemEventType.Create,
                                SystemEventCategory.Vehicle,
                                dosVehicle.VehicleId.ToString(),
                                ApplicationText.AddVehicleToMarket,
                                String.Format(ApplicationText.AddVehicleToMarketT, dosVehImpHold.Reference, dosVehicle.StockNo));

          // Mark Import Hold as Complete
          dosVehImpHold.VehicleId = dosVehicle.VehicleId;
          // Linking the hold to the vehicle and marking it Processed makes a later selection of
          // this hold take the linked-vehicle path above.
          dosVehImpHold.ImportStatus = VehicleImpHoldStatus.Processed;
          bfVeh.SaveVehicleImpHold(null, dosVehImpHold);

          // Reloads after every matched hold, so a multi-hold selection reloads once per match.
          this._ctrlImportPurchasedVehicles.StartLoading(ImportPurchasedVehiclesFormAction.None);
        }
      }
    }
    #endregion

    #region IDisposable Member(s)

    protected override void Dispose(bool disposing)
    {
      // Only the designer's component container is disposed here; the rest is left to the base.
      if (disposing && (this.components != null)) {
        this.components.Dispose();
      }

      base.Dispose(disposing);
    }
    #endregion

    /// <summary>
    /// Builds the designer layout. The list fills the window, while the detail control and button
    /// panel dock to the bottom. The "Create Vehicles" split button always drops down
    /// _mnuNewVehicles and has no click handler of its own, so every create action starts from a
    /// menu item. The list's CommandInvoked event and the form's Shown event are wired here.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this._ctrlImportPurchasedVehicles = new ImportPurchasedVehicles();
      this.panel1 = new Panel();
      this._btnCancel = new AppButton();
      this._btnCreateNewVehicles = new AppSplitButton();
      this._mnuNewVehicles = new ContextMenuStrip(this.components);
      this._mnuCreateNewVehiclesFromAllVehicle = new ToolStripMenuItem();
      this._mnuCreateNewVehiclesFromMenu = new ToolStripMenuItem();
      this._mnuCreateNewVehiclesFromTradeInPhysicalVehicle = new ToolStripMenuItem();
      this.mnuCreateNewVehiclesFromCarGuruPhysicalVeh = new ToolStripMenuItem();
      this.mnuCreateNewVehiclesFromGenixonVTCarTrade = new ToolStripMenuItem();
      this.mnuCreateNewVehiclesFromSimulationVehicle = new ToolStripMenuItem();
      this.mnuCreateNewVehiclesFromAutocobola7xXt = new ToolStripMenuItem();
      this.mnuCreateNewVehiclesFromAutoTraderCA = new ToolStripMenuItem();
      this.mnuCreateNewVehiclesFromCarsComTradeIn = new ToolStripMenuItem();
      this._mnuCreateNewVehicles = new ToolStripMenuItem();
      this._mnuSepa = new ToolStripSeparator();
      this._mnuCreateNewVehiclesFromArchivedVehicle = new System.Windows.Forms.ToolStripMenuItem();
      this._mnuSepb = new System.Windows.Forms.ToolStripSeparator();
      this._mnuCreateNewVehiclesFromRemovedItem = new System.Windows.Forms.ToolStripMenuItem();
      this._mnuCreate1NewVehicles = new System.Windows.Forms.ToolStripMenuItem();
      this._ctrlVehicleBhvNewExisting = new EditPurchasedVehicles();
      this._mnuCreateNewVehiclesFromSoldItem = new System.Windows.Forms.ToolStripMenuItem();
      this.panel1.SuspendLayout();
      this._mnuNewVehicles.SuspendLayout();
      this.SuspendLayout();
      // 
      // _ctrlImportPurchasedVehicles
      // 
      this._ctrlImportPurchasedVehicles.Dock = DockStyle.Fill;
      this._ctrlImportPurchasedVehicles.Location = new System.Drawing.Point(3, 3);
      this._ctrlImportPurchasedVehicles.Name = "_ctrlImportPurchasedVehicles";
      this._ctrlImportPurchasedVehicles.Size = new System.Drawing.Size(1025, 340);
      this._ctrlImportPurchasedVehicles.TabIndex = 0;
      this._ctrlImportPurchasedVehicles.VehicleImpHolds = null;
      this._ctrlImportPurchasedVehicles.CommandInvoked += this.CtrlImportPurchasedVehiclesCommandInvoked;
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this._btnCancel);
      this.panel1.Controls.Add(this._btnCreateNewVehicles);
      this.panel1.Dock = DockStyle.Bottom;
      this.panel1.Location = new System.Drawing.Point(3, 564);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(1025, 35);
      this.panel1.TabIndex = 2;
      // 
      // _btnCancel
      // 
      this._btnCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
      this._btnCancel.Caption = "Close";
      this._btnCancel.DialogResult = DialogResult.Cancel;
      this._btnCancel.Location = new System.Drawing.Point(918, 3);
      this._btnCancel.Name = "_btnCancel";
      this._btnCancel.Size = new System.Drawing.Size(93, 28);
      this._btnCancel.TabIndex = 1;
      // 
      // _btnCreateNewVehicles
      // 
      this._btnCreateNewVehicles.AlwaysDropDown = true;
      this._btnCreateNewVehicles.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
      this._btnCreateNewVehicles.ClickedImage = global::Welvorio.RichClient.MC3Desktop.Resources.BtnBlue;
      this._btnCreateNewVehicles.ContextMenuStrip = this._mnuNewVehicles;
      this._btnCreateNewVehicles.DisabledImage = global::Welvorio.RichClient.MC3Desktop.Resources.BtnBlueDis;
      this._btnCreateNewVehicles.FocusedImage = global::Welvorio.RichClient.MC3Desktop.Resources.BtnBlue;
      this._btnCreateNewVehicles.HoverImage = global::Welvorio.RichClient.MC3Desktop.Resources.BtnBlueHov;
      this._btnCreateNewVehicles.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this._btnCreateNewVehicles.ImageKey = "..\\Resources\\BtnBlue.gif";
      this._btnCreateNewVehicles.Location = new System.Drawing.Point(794, 3);
      this._btnCreateNewVehicles.Name = "_btnCreateNewVehicles";
      this._btnCreateNewVehicles.NormalImage = global::Welvorio.RichClient.MC3Desktop.Resources.BtnBlue;
      this._btnCreateNewVehicles.Size = new System.Drawing.Size(117, 28);
      this._btnCreateNewVehicles.TabIndex = 5;
      this._btnCreateNewVehicles.Text = "Create Vehicles";
      this._btnCreateNewVehicles.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
      this._btnCreateNewVehicles.UseVisualStyleBackColor = true;
      // 
      // _mnuNewVehicles
      // 
      this._mnuNewVehicles.Items.AddRange(new ToolStripItem[] {
            this._mnuCreateNewVehiclesFromAllVehicle,
            this._mnuCreateNewVehiclesFromMenu,
            this._mnuCreateNewVehicles,
            this._mnuCreate1NewVehicles,
            this._mnuSepa,
            this._mnuCreateNewVehiclesFromArchivedVehicle,
            this._mnuSepb,
            this._mnuCreateNewVehiclesFromRemovedItem,
            this._mnuCreateNewVehiclesFromSoldItem});
      this._mnuNewVehicles.Name = "_mnuNewVehicles";
      this._mnuNewVehicles.Size = new System.Drawing.Size(233, 192);
      // 
      // _mnuCreateNewVehiclesFromAllVehicle
      // 
      this._mnuCreateNewVehiclesFromAllVehicle.Name = "_mnuCreateNewVehiclesFromAllVehicle";
      this._mnuCreateNewVehiclesFromAllVehicle.Size = new System.Drawing.Size(226, 22);
      this._mnuCreateNewVehiclesFromAllVehicle.Text = "Create New Vehicles From All";
      this._mnuCreateNewVehiclesFromAllVehicle.Click += this.OnMnuCreateNewVehiclesFromTradeInPhysicalVehicleClicked;
      // 
      // _mnuCreateNewVehiclesFromMenu
      // 
      this._mnuCreateNewVehiclesFromMenu.DropDownItems.AddRange(new ToolStripItem[] {
            this._mnuCreateNewVehiclesFromTradeInPhysicalVehicle,
            this.mnuCreateNewVehiclesFromCarGuruPhysicalVeh,
            this.mnuCreateNewVehiclesFromGenixonVTCarTrade,
            this.mnuCreateNewVehiclesFromSimulationVehicle,
            this.mnuCreateNewVehiclesFromAutocobola7xXt,
            this.mnuCreateNewVehiclesFromAutoTraderCA,
            this.mnuCreateNewVehiclesFromCarsComTradeIn});
      this._mnuCreateNewVehiclesFromMenu.Name = "_mnuCreateNewVehiclesFromMenu";
      this._mnuCreateNewVehiclesFromMenu.Size = new System.Drawing.Size(226, 22);
      this._mnuCreateNewVehiclesFromMenu.Text = "Create New Vehicles From";
      // 
      // _mnuCreateNewVehiclesFromTradeInPhysicalVehicle
      // 
      this._mnuCreateNewVehiclesFromTradeInPhysicalVehicle.Image = global::Welvorio.RichClient.MC3Desktop.Resources.cr_autocobola;
      this._mnuCreateNewVehiclesFromTradeInPhysicalVehicle.Name = "_mnuCreateNewVehiclesFromTradeInPhysicalVehicle";
      this._mnuCreateNewVehiclesFromTradeInPhysicalVehicle.Size = new System.Drawing.Size(168, 22);
      this._mnuCreateNewVehiclesFromTradeInPhysicalVehicle.Text = "Autocobola";
      this._mnuCreateNewVehiclesFromTradeInPhysicalVehicle.Click += this.OnMnuCreateNewVehiclesFromAutocobolaClicked;
      // 
      // mnuCreateNewVehiclesFromCarGuruPhysicalVeh
      // 
      this.mnuCreateNewVehiclesFromCarGuruPhysicalVeh.Image = global::Welvorio.RichClient.MC3Desktop.Resources.cr_carguru;
      this.mnuCreateNewVehiclesFromCarGuruPhysicalVeh.Name = "mnuCreateNewVehiclesFromCarGuruPhysicalVeh";
      this.mnuCreateNewVehiclesFromCarGuruPhysicalVeh.Size = new System.Drawing.Size(168, 22);
      this.mnuCreateNewVehiclesFromCarGuruPhysicalVeh.Text = "CarGuru";
      this.mnuCreateNewVehiclesFromCarGuruPhysicalVeh.Click += this.OnMnuCreateNewVehiclesFromCarGuruPhysicalVehicleClicked;
      // 
      // mnuCreateNewVehiclesFromGenixonVTCarTrade
      // 
      this.mnuCreateNewVehiclesFromGenixonVTCarTrade.Image = global::Welvorio.RichClient.MC3Desktop.Resources.cr_genixonvt;
      this.mnuCreateNewVehiclesFromGenixonVTCarTrade.Name = "mnuCreateNewVehiclesFromGenixonVTCarTrade";
      this.mnuCreateNewVehiclesFromGenixonVTCarTrade.Size = new System.Drawing.Size(168, 22);
      this.mnuCreateNewVehiclesFromGenixonVTCarTrade.Text = "GenixonVT";
      this.mnuCreateNewVehiclesFromGenixonVTCarTrade.Click += this.OnMnuCreateNewVehiclesFromGenixonVTCarTradeClicked;
      // 
      // mnuCreateNewVehiclesFromSimulationVehicle
      // 
      this.mnuCreateNewVehiclesFromSimulationVehicle.Image = global::Welvorio.RichClient.MC3Desktop.Resources.cr_backroom;
      this.mnuCreateNewVehiclesFromSimulationVehicle.Name = "mnuCreateNewVehiclesFromSimulationVehicle";
      this.mnuCreateNewVehiclesFromSimulationVehicle.Size = new System.Drawing.Size(168, 22);
      this.mnuCreateNewVehiclesFromSimulationVehicle.Text = "BackRoom";
      this.mnuCreateNewVehiclesFromSimulationVehicle.Click += this.OnMnuCreateNewVehiclesFromSimulationVehicleClicked;
      // 
      // mnuCreateNewVehiclesFromAutocobola7xXt
      // 
      this.mnuCreateNewVehiclesFromAutocobola7xXt.Image = global::Welvorio.RichClient.MC3Desktop.Resources.xt_autocobola7X;
      this.mnuCreateNewVehiclesFromAutocobola7xXt.Name = "mnuCreateNewVehiclesFromAutocobola7xXt";
      this.mnuCreateNewVehiclesFromAutocobola7xXt.Size = new System.Drawing.Size(168, 22);
      this.mnuCreateNewVehiclesFromAutocobola7xXt.Text = "XtAutocobola7x";
      this.mnuCreateNewVehiclesFromAutocobola7xXt.Click += this.OnMnuCreateNewVehiclesFromAutocobola7xXtClicked;
      // 
      // mnuCreateNewVehiclesFromAutoTraderCA
      // 
      this.mnuCreateNewVehiclesFromAutoTraderCA.Image = global::Welvorio.RichClient.MC3Desktop.Resources.cr_autotrader;
      this.mnuCreateNewVehiclesFromAutoTraderCA.Name = "mnuCreateNewVehiclesFromAutoTraderCA";
      this.mnuCreateNewVehiclesFromAutoTraderCA.Size = new System.Drawing.Size(168, 22);
      this.mnuCreateNewVehiclesFromAutoTraderCA.Text = "AutoTraderCA";
      this.mnuCreateNewVehiclesFromAutoTraderCA.Click += this.OnMnuCreateNewVehiclesFromAutoTraderCAClicked;
      // 
      // mnuCreateNewVehiclesFromCarsComTradeIn
      // 
      this.mnuCreateNewVehiclesFromCarsComTradeIn.Image = global::Welvorio.RichClient.MC3Desktop.Resources.cr_carscom;
      this.mnuCreateNewVehiclesFromCarsComTradeIn.Name = "mnuCreateNewVehiclesFromCarsComTradeIn";
      this.mnuCreateNewVehiclesFromCarsComTradeIn.Size = new System.Drawing.Size(168, 22);
      this.mnuCreateNewVehiclesFromCarsComTradeIn.Text = "CarsCom";
      this.mnuCreateNewVehiclesFromCarsComTradeIn.Click += this.OnMnuCreateNewVehiclesFromCarsComTradeInClicked;
      // 
      // _mnuCreateNewVehicles
      // 
      this._mnuCreateNewVehicles.Name = "_mnuCreateNewVehicles";
      this._mnuCreateNewVehicles.Size = new System.Drawing.Size(226, 22);
      this._mnuCreateNewVehicles.Text = "Create New Vehicles";
      this._mnuCreateNewVehicles.Click += this.OnMnuCreateNewVehiclesClicked;
      // 
      // _mnuSepa
      // 
      this._mnuSepa.Name = "_mnuSepa";
      this._mnuSepa.Size = new System.Drawing.Size(223, 6);
      // 
      // _mnuCreateNewVehiclesFromArchivedVehicle
      // 
      this._mnuCreateNewVehiclesFromArchivedVehicle.Name = "_mnuCreateNewVehiclesFromArchivedVehicle";
      this._mnuCreateNewVehiclesFromArchivedVehicle.Size = new System.Drawing.Size(226, 22);
      this._mnuCreateNewVehiclesFromArchivedVehicle.Text = "Create New Vehicles From Archived";
      this._mnuCreateNewVehiclesFromArchivedVehicle.Click += this.OnBtnCreateNewVehiclesFromArchivedClicked;
      // 
      // _mnuSepb
      // 
      this._mnuSepb.Name = "_mnuSepb";
      this._mnuSepb.Size = new System.Drawing.Size(223, 6);
      // 
      // _mnuCreateNewVehiclesFromRemovedItem
      // 
      this._mnuCreateNewVehiclesFromRemovedItem.Name = "_mnuCreateNewVehiclesFromRemovedItem";
      this._mnuCreateNewVehiclesFromRemovedItem.Size = new System.Drawing.Size(232, 22);
      this._mnuCreateNewVehiclesFromRemovedItem.Text = "Create New Vehicles From Removed";
      this._mnuCreateNewVehiclesFromRemovedItem.Click += this.OnBtnCreateNewVehiclesFromRemovedClicked;
      // 
      // _mnuCreate1NewVehicles
      // 
      this._mnuCreate1NewVehicles.Name = "_mnuCreate1NewVehicles";
      this._mnuCreate1NewVehicles.Size = new System.Drawing.Size(232, 22);
      this._mnuCreate1NewVehicles.Text = "Create Complete Vehicles From Ready";
      this._mnuCreate1NewVehicles.Click += this.OnMnuCreateNewVehiclesFromAllClicked;
      // 
      // _ctrlVehicleBhvNewExisting
      // 
      this._ctrlVehicleBhvNewExisting.Dock = DockStyle.Bottom;
      this._ctrlVehicleBhvNewExisting.Location = new System.Drawing.Point(3, 343);
      this._ctrlVehicleBhvNewExisting.Name = "_ctrlVehicleBhvNewExisting";
      this._ctrlVehicleBhvNewExisting.Size = new System.Drawing.Size(1025, 221);
      this._ctrlVehicleBhvNewExisting.TabIndex = 3;
      // 
      // _mnuCreateNewVehiclesFromSoldItem
      // 
      this._mnuCreateNewVehiclesFromSoldItem.Name = "_mnuCreateNewVehiclesFromSoldItem";
      this._mnuCreateNewVehiclesFromSoldItem.Size = new System.Drawing.Size(232, 22);
      this._mnuCreateNewVehiclesFromSoldItem.Text = "Create New Vehicles From Sold";
      this._mnuCreateNewVehiclesFromSoldItem.Click += this.OnOptDoCompleteProcessingClicked;
      // 
      // ImportPurchasedVehiclesForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.CancelButton = this._btnCancel;
      this.ClientSize = new System.Drawing.Size(1031, 602);
      this.Controls.Add(this._ctrlImportPurchasedVehicles);
      this.Controls.Add(this._ctrlVehicleBhvNewExisting);
      this.Controls.Add(this.panel1);
      this.MinimumSize = new System.Drawing.Size(1047, 640);
      this.Name = "ImportPurchasedVehiclesForm";
      this.Padding = new Padding(3);
      this.Text = "Trade-In Vehicle";
      this.Shown += this.OnShown;
      this.panel1.ResumeLayout(false);
      this._mnuNewVehicles.ResumeLayout(false);
      this.ResumeLayout(false);

    }
  }
}
