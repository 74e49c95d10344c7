/*
 * Builds the boat editing form on top of VehicleFormBase. It hands each designer view to the base
 * class's view properties, then removes or disables tab pages based on the user's security rights,
 * active custom fields and the license edition. Each tab change refills the views from the current
 * data object and does extra work for the attachments and summary tabs. Every command event raised
 * by the views or the form, apart from attachment events, goes through OnCommandInvoked. That
 * method shows a wait cursor and passes the command to the base class only while the current
 * object is a DOVehicle.
 */
using System;
using System.Windows.Forms;
using Framework = GarveRo;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Desktop.Vehicle;

public partial class BoatForm : VehicleFormBase
{
    /// <summary>
    /// AssignViewPageInformation compares this against the license edition cast to int. On a match
    /// it removes the Recon Expenses tab, even when the user has the expenses rights.
    /// </summary>
    private const int EditionWithoutReconExpenses = 3000;

    #region Constructors
    /// <summary>
    /// Builds the layout and wires the views, but skips InitializeComponentApp and the record-type
    /// tab selection that the other constructor performs.
    /// </summary>
    public BoatForm()
    {
        InitializeComponent();
        AssignViewPageInformation();
    }

    /// <summary>
    /// InitializeComponent must run first, because AssignViewPageInformation uses the views it
    /// creates and removes some of its tab pages. The selected tab is set only after those
    /// removals.
    /// </summary>
    public BoatForm(ApplicationUserContext userContext, DOVehicle vehicle)
        : base(userContext, vehicle)
    {
        InitializeComponent();
        AssignViewPageInformation();
        InitializeComponentApp();

        if (vehicle.RecordType == VehicleRecordType.Template)
        {
            // Template records skip every rights-based removal. Summary is never removed, and the
            // pages removed for Template records come after Basics, so index 1 is always Basics
            // here.
            tabControlMain.SelectedIndex = 1; // Basics tab
            // The button is hidden only if SaveButton is a Control. For any other value nothing
            // happens and the button stays visible.
            if (SaveButton is Control saveButton)
            {
                saveButton.Visible = false;
            }
        }
        else if (vehicle.PersistenceStatus == Framework.Core.DataObjects.ObjectPersistenceStatus.New)
        {
            // For new non-template records, the rights checks may already have removed Basics. In
            // that case index 1 selects whichever page now follows Summary.
            tabControlMain.SelectedIndex = 1; // Basics tab
        }
    }
    #endregion  

    #region Private Methods
    /// <summary>
    /// Connects the concrete views to the base properties before InitializeForm runs, then filters
    /// the tab pages.
    /// </summary>
    private void AssignViewPageInformation()
    {
        ViewBasicDetails = vwBoatBasics;
        ViewExterior = vwExteriorSpecs;
        ViewInterior = vwInterior;
        ViewMechanical = vwMechanical;
        ViewAdmin = vwPassengerVehicleSummaryAdmin;
        ViewExport = vwPassengerVehicleExportRequests;
        ViewExpenses = vwPassengerVehicleExpenses;
        ViewPurchase = vwPassengerVehiclePurchase;
        ViewAttachments = vwAttachments;
        ViewImages = vwPassengerVehicleImages;
        ViewSummary = vwPassengerVehicleSummary;
        ViewExpenseSummary = vwPassengerVehicleSummaryExpenses;
        ViewCustom = cfcCustomFields;
        ViewSummaryMode = vwPassengerVehicleSummaryMode;

        // The explicit cast throws if CurrentDataObject is not a DOVehicle. A null value gets past
        // the cast but fails on vehicle.RecordType.
        DOVehicle vehicle = (DOVehicle)CurrentDataObject;
        InitializeForm(vehicle);

        // Template records skip every rights check below, so all tabs and menu items stay as the
        // designer built them. Only the custom-field and edition removals after this block apply
        // to them.
        if (vehicle.RecordType != VehicleRecordType.Template)
        {
            if (!HasSecurityRight(SecurityRight.VehicleSell))
            {
                SetMenuItemEnabled(mainTool.Items, UIMenuItems.VehicleSaleStart, false);
            }

            if (!HasSecurityRight(SecurityRight.VehicleTransfer))
            {
                SetMenuItemEnabled(mainTool.Items, "mnuTransferVehicle", false);
            }

            // Each area follows the same rule: without the View right the page is removed; with
            // View but no Edit, the page stays visible but disabled.
            if (!HasSecurityRight(SecurityRight.VehicleBasicsView))
            {
                tabControlMain.TabPages.Remove(tpBasic);
            }
            else if (!HasSecurityRight(SecurityRight.VehicleBasicsEdit))
            {
                tpBasic.Enabled = false;
            }

            if (!HasSecurityRight(SecurityRight.VehiclePurchaseView))
            {
                tabControlMain.TabPages.Remove(tpPurchase);
            }
            else if (!HasSecurityRight(SecurityRight.VehiclePurchaseEdit))
            {
                tpPurchase.Enabled = false;
            }

            // Expenses also needs the user's security scope to include the vehicle's company.
            // Either failure removes the page.
            if (!HasSecurityRight(SecurityRight.VehicleExpensesView) || !SecurityScopeHasDealership(vehicle.CompanyId))
            {
                tabControlMain.TabPages.Remove(tpExpenses);
            }
            else if (!HasSecurityRight(SecurityRight.VehicleExpensesEdit))
            {
                tpExpenses.Enabled = false;
            }

            if (!HasSecurityRight(SecurityRight.VehicleExteriorView))
            {
                tabControlMain.TabPages.Remove(tpSpecs);
            }
            else if (!HasSecurityRight(SecurityRight.VehicleExteriorEdit))
            {
                tpSpecs.Enabled = false;
            }

            if (!HasSecurityRight(SecurityRight.VehicleInteriorView))
            {
                tabControlMain.TabPages.Remove(tpInterior);
            }
            else if (!HasSecurityRight(SecurityRight.VehicleInteriorEdit))
            {
                tpInterior.Enabled = false;
            }

            if (!HasSecurityRight(SecurityRight.VehicleMechanicalView))
            {
                tabControlMain.TabPages.Remove(tpMechanical);
            }
            else if (!HasSecurityRight(SecurityRight.VehicleMechanicalEdit))
            {
                // Mechanical keeps its tab page enabled and disables only the view, through the
                // view's own SetDisabled.
                vwMechanical.SetDisabled();
            }

            if (!HasSecurityRight(SecurityRight.VehicleExportView))
            {
                tabControlMain.TabPages.Remove(tpExportRequests);
            }
            else if (!HasSecurityRight(SecurityRight.VehicleExportEdit))
            {
                tpExportRequests.Enabled = false;
            }

            if (!HasSecurityRight(SecurityRight.VehicleAttachmentsView))
            {
                tabControlMain.TabPages.Remove(tpAttachments);
            }
            else if (!HasSecurityRight(SecurityRight.VehicleAttachmentsEdit))
            {
                // The page stays enabled. The images panel and the attachment list are disabled
                // separately, the list through its own SetDisabled.
                vwPassengerVehicleImages.Enabled = false;
                vwAttachments.SetDisabled();
            }

            if (!HasSecurityRight(SecurityRight.VehicleAdminView))
            {
                tabControlMain.TabPages.Remove(tpAdmin);
            }
            else if (!HasSecurityRight(SecurityRight.VehicleAdminEdit))
            {
                tpAdmin.Enabled = false;
            }

            if (!HasSecurityRight(SecurityRight.VehicleCustomView))
            {
                tabControlMain.TabPages.Remove(tpCustom);
            }
            else if (!HasSecurityRight(SecurityRight.VehicleCustomEdit))
            {
                tpCustom.Enabled = false;
            }
        }

        // The custom tab is dropped whenever no custom fields are active, whatever the user's
        // rights. This also runs for Template records, which skip the rights block above. Removing
        // a page that is already gone does nothing.
        if (GetBFEnvironment(CurrentUserContext).SelectConfigContainer().CustomFields.GetActiveItems().Count == 0)
        {
            tabControlMain.TabPages.Remove(tpCustom);
        }

        // This runs after the rights and custom-field checks, so it can also remove a tab those
        // checks kept.
        if ((int)CachedLicense.ElbelioEdition == EditionWithoutReconExpenses)
        {
            tabControlMain.TabPages.Remove(tpExpenses);
        }
    }

    /// <summary>
    /// Loads images into the attachment list only when the vehicle's images are already loaded. Any
    /// other data object is ignored.
    /// </summary>
    protected override void BindFormData(Framework.Core.DataObjects.DOBase dataObject)
    {
        if (dataObject is DOVehicle vehicle && vehicle.VehicleImagesLoaded)
        {
            vwAttachments.Initialize(CurrentUserContext);
            vwAttachments.SetItems(vehicle.VehicleImages);
        }
    }

    /// <summary>
    /// Fill runs on every tab change, before the per-tab work. If the current object is not a
    /// DOVehicle, nothing happens at all.
    /// </summary>
    private async void OnTabControlSelected(object sender, TabControlEventArgs selected)
    {
        if (CurrentDataObject is DOVehicle vehicle)
        {
            Fill(CurrentDataObject);

            if (tabControlMain.SelectedTab == tpAttachments)
            {
                // Attachments are loaded only when their tab is opened, not when the form is
                // built.
                await InitializeViewAttachments(vehicle);
            }
            else if (tabControlMain.SelectedTab == tpSummary)
            {
                // The summary view is rebound each time its tab is selected, after Fill has run.
                vwPassengerVehicleSummary.Bind(CurrentDataObject);
            }
        }
    }

    /// <summary>
    /// Each view handler below forwards to the same pipeline, so command handling is the same
    /// whichever view raised it.
    /// </summary>
    private void OnFormCommandInvoked(object sender, CommandEventArgs e) => OnCommandInvoked(sender, e);

    private void OnVehicleSummaryCommandInvoked(object sender, CommandEventArgs e) => OnCommandInvoked(sender, e);

    private void OnBasicsCommandInvoked(object sender, CommandEventArgs e) => OnCommandInvoked(sender, e);

    private void OnPurchaseCommandInvoked(object sender, CommandEventArgs e) => OnCommandInvoked(sender, e);

    private void OnExpenseCommandInvoked(object sender, CommandEventArgs e) => OnCommandInvoked(sender, e);

    private void OnMechanicalCommandInvoked(object sender, CommandEventArgs e) => OnCommandInvoked(sender, e);

    private void OnExteriorCommandInvoked(object sender, CommandEventArgs e) => OnCommandInvoked(sender, e);

    private void OnInteriorCommandInvoked(object sender, CommandEventArgs e) => OnCommandInvoked(sender, e);

    private void OnExportRequestsCommandInvoked(object sender, CommandEventArgs e) => OnCommandInvoked(sender, e);

    /// <summary>
    /// Attachment events go to InvokeAttachmentCommand instead, with no wait cursor and no
    /// DOVehicle check.
    /// </summary>
    private void OnAttachmentCommandInvoked(object sender, AttachmentEventArgs e) => InvokeAttachmentCommand(sender, e);

    private void OnAdminCommandInvoked(object sender, CommandEventArgs e) => OnCommandInvoked(sender, e);

    private void OnSummaryModeCommandInvoked(object sender, CommandEventArgs e) => OnCommandInvoked(sender, e);

    /// <summary>
    /// The finally block restores the default cursor even when the command throws.
    /// </summary>
    private void OnCommandInvoked(object sender, CommandEventArgs e)
    {
        try
        {
            Cursor.Current = Cursors.WaitCursor;
            CommandEvent(sender, e);
        }
        finally
        {
            Cursor.Current = Cursors.Default;
        }
    }

    /// <summary>
    /// Commands are silently dropped when the current data object is not a DOVehicle.
    /// </summary>
    private void CommandEvent(object sender, CommandEventArgs e)
    {
        if (CurrentDataObject is DOVehicle)
        {
            InvokeCommandBase(sender, e);
        }
    }
    #endregion // Private Methods
}
