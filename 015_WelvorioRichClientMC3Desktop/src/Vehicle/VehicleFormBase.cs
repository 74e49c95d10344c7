/*
 * Edits a single vehicle record in a Windows Forms window and serves as the shared base for the
 * per-class vehicle forms, one of which CreateVehicleForm chooses from the vehicle's class. A
 * subclass assigns the View* panels and then calls InitializeForm, which builds the toolbar and
 * main menu from the licence edition, purchase type, applicable extension specs, record type and
 * security rights. Every menu and panel command goes through InvokeCommandBase into one long
 * if/else chain in InvokeVehicleCommand, which opens dialogs, changes the current DOVehicle and
 * rebinds only the affected panels. Images are loaded lazily by InitializeViewAttachments, and
 * attachment actions are handled in InvokeAttachmentCommand. The text-insertion commands share
 * m_selectionStart and m_selectionLength, so the "new text" commands depend on an earlier search
 * command having stored the caret position.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using App.Resources;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Package.Core.DataObjects;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Utilities.Common.Constants;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.RichClient.MC3Controls.View.Vehicle;
using Welvorio.Utilities.Common.Resources;
using Welvorio.RichClient.MC3Controls.View.Sale;
using Welvorio.RichClient.MC3Desktop.Sale;
using Welvorio.RichClient.MC3Desktop.Administration.Manufacturer;
using Welvorio.RichClient.MC3Desktop.Administration.Model;
using Welvorio.RichClient.MC3Desktop.Administration.BodyStyle;
using Welvorio.RichClient.MC3Controls.Dialog.Country;
using Welvorio.RichClient.MC3Controls.Dialog.LookupExternalBasic;
using Welvorio.RichClient.MC3Desktop.Administration.LookupColor;
using Welvorio.RichClient.MC3Desktop.Administration.Transmission;
using Welvorio.RichClient.MC3Desktop.Administration.EngineType;
using Welvorio.RichClient.MC3Desktop.Administration.FuelType;
using Welvorio.RichClient.MC3Desktop.Administration.DriveSystem;
using Welvorio.RichClient.MC3Desktop.Administration.WheelComposition;
using Welvorio.RichClient.MC3Desktop.Administration.TyreCondition;
using Welvorio.RichClient.MC3Desktop.Administration.InteriorTrim;
using Welvorio.RichClient.MC3Desktop.Administration.SeatMaterial;
using Welvorio.RichClient.MC3Desktop.Administration.ExportText;
using Welvorio.RichClient.MC3Desktop.Administration.OfferText;
using Welvorio.RichClient.MC3Desktop.Administration.ConstructionType;
using GarveRo.Core.Common.Exceptions;
using Welvorio.RichClient.MC3Desktop.Contact;
using Welvorio.RichClient.MC3Controls.Dialog;
using GarveRo.Core.Common.Constants;
using Welvorio.RichClient.MC3Controls.View.Accounting;
using Welvorio.RichClient.MC3Desktop.Tools;
using Welvorio.RichClient.MC3Desktop.VehicleInsights;
using Welvorio.RichClient.MC3Desktop.Opportunity;
using Welvorio.RichClient.MC3Desktop.Accounting;
using System.Web;

namespace Welvorio.RichClient.MC3Desktop.Vehicle
{
    /// <summary>
    /// Base form for all vehicle classes: it owns the toolbar/menu layout, command routing,
    /// persistence and attachment handling, while subclasses supply the actual panels through the
    /// protected View* properties.
    /// </summary>
    public class VehicleFormBase : AppEditibleFormBase
    {

        #region - Constructors -

        /// <summary>
        /// Parameterless constructor; it sets no user context or vehicle, and the command handler
        /// ignores commands while CurrentDataObject is not a DOVehicle.
        /// </summary>
        public VehicleFormBase()
        {
        }

        /// <summary>
        /// Passes the context and vehicle to AppEditibleFormBase, which this class later reads back
        /// as CurrentUserContext, CurrentDataObject and OriginalDataObject.
        /// </summary>
        public VehicleFormBase(ApplicationUserContext userContext, DOVehicle vehicle)
            : base(userContext, vehicle)
        {
        }

        #endregion

        #region - Create -

        /// <summary>
        /// Factory that maps VehicleClass to a concrete form by testing each class in turn. For
        /// example, a vehicle with VehicleClass.Caravan gets a CaravanForm. A class not listed here
        /// ends in a ValidationException rather than a null form, and a null vehicle fails on the
        /// first property read.
        /// </summary>
        public static VehicleFormBase CreateVehicleForm(ApplicationUserContext userContext, DOVehicle vehicle)
        {
            if (vehicle.VehicleClass == VehicleClass.PassengerVehicle)
            {
                return new PassengerVehicleForm(userContext, vehicle);
            }
            else if (vehicle.VehicleClass == VehicleClass.GoodsVehicle)
            {
                return new GoodsVehicleForm(userContext, vehicle);
            }
            else if (vehicle.VehicleClass == VehicleClass.Motorcycle)
            {
                return new MotorcycleForm(userContext, vehicle);
            }
            else if (vehicle.VehicleClass == VehicleClass.Caravan)
            {
                return new CaravanForm(userContext, vehicle);
            }
            else if (vehicle.VehicleClass == VehicleClass.Motorhome)
            {
                return new MotorhomeForm(userContext, vehicle);
            }
            else if (vehicle.VehicleClass == VehicleClass.Machine)
            {
                return new MachineForm(userContext, vehicle);
            }
            else if (vehicle.VehicleClass == VehicleClass.Boat)
            {
                return new BoatForm(userContext, vehicle);
            }
            else
            {
                // Any VehicleClass value outside the seven handled above is rejected, so callers
                // never get a half-built base form.
                throw new ValidationException(ExceptionResources.CreateFormVehicleClassFail);
            }
        }
                
        #endregion

        #region - Overridden Methods -

        /// <summary>
        /// The cast assumes the bound object is a DOVehicle; any other DOBase raises
        /// InvalidCastException before the icon is chosen.
        /// </summary>
        protected override System.Drawing.Icon GetFormIcon(DOBase dataObject)
        {
            return GetVehicleIcon((DOVehicle)dataObject);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // The base runs first so that its handling of FormClosingEventArgs is in place before
            // the Cancel flag is checked below.
            base.OnFormClosing(e);

            // A system event is written only when the close is going ahead and the current
            // object's status is still New; a cancelled close, or an object in any other
            // persistence state, writes nothing.
            if (!e.Cancel && this.CurrentDataObject.PersistenceStatus == ObjectPersistenceStatus.New)
            {
                var bfEnvironment = this.GetBFEnvironment(this.CurrentUserContext);
                var vehicle = (DOVehicle)this.CurrentDataObject;
                
                // The stock number serves both as the event key (as text) and as the argument to
                // the VehicleCreated message format; the final argument is an empty string.
                bfEnvironment.SaveSystemEvent(SystemEventType.Create, SystemEventCategory.Vehicle, (vehicle.StockNo).ToString(), string.Format(VehicleResources.SystemEventVehicleCreated, vehicle.StockNo), string.Empty);
            }
        }

        #endregion

        #region - Variables -

        /// <summary>
        /// Caret position in the description or offer text, kept between a search command and a
        /// later "new text" command so the new text can be inserted where the user was typing.
        /// </summary>
        private int m_selectionStart;

        /// <summary>
        /// Length of the selected text that the next insertion replaces; 0 means a plain insert at
        /// m_selectionStart.
        /// </summary>
        private int m_selectionLength;

        /// <summary>
        /// Set once the attachment view has been initialised and filled, so repeated calls to
        /// InitializeViewAttachments do not reset its items.
        /// </summary>
        private bool m_hasAttachments;

        /// <summary>
        /// Set only when InitializeForm builds the consignment digital-sign drop-down;
        /// OnVehicleChanged writes to it only after finding that drop-down's menu item, which is
        /// created in the same branch.
        /// </summary>
        private ToolStripDropDownButton toolDigitalCarSign;

        #endregion

        #region - Properties -

        /// <summary>
        /// The panels below are assigned by subclasses; Rebind skips any that is null or not
        /// currently placed on a form, so a subclass may leave some unset.
        /// </summary>
        protected AppViewBase ViewBasicDetails { get; set; }

        protected AppViewBase ViewExterior { get; set; }

        protected AppViewBase ViewInterior { get; set; }

        protected AppViewBase ViewMechanical { get; set; }

        /// <summary>
        /// Typed as a concrete panel because the company-transfer command calls its RefreshForm
        /// directly instead of going through Rebind.
        /// </summary>
        protected PassengerVehicleAdmin ViewAdmin { get; set; }

        /// <summary>
        /// Typed as a concrete panel because the text-insertion commands call BindDescription and
        /// BindOfferText on it with the caret position.
        /// </summary>
        protected PassengerVehicleExport ViewExport { get; set; }

        protected AppViewBase ViewExpenses { get; set; }

        protected AppViewBase ViewPurchase { get; set; }

        /// <summary>
        /// InitializeForm and InitializeViewAttachments use this panel without a null check, so a
        /// subclass must assign it before calling either of them.
        /// </summary>
        protected AppAttachmentList ViewAttachments { get; set; } 

        /// <summary>
        /// Used to refresh the Total360 content once the vehicle's Total360 data has been
        /// populated.
        /// </summary>
        protected PassengerVehicleImages ViewImages { get; set; }

        protected AppViewBase ViewSummary { get; set; }

        /// <summary>
        /// Its SelectedTaxStatusEnum is copied from ViewSummaryMode before each expense-summary
        /// rebind.
        /// </summary>
        protected PassengerVehicleExpensesSummary ViewExpenseSummary { get; set; }

        protected AppViewBase ViewCustom { get; set; }

        /// <summary>
        /// Holds the tax-status choice that the expense summary is recomputed with.
        /// </summary>
        protected PassengerVehicleSummaryMode ViewSummaryMode { get; set; }
        
        #endregion

        #region - Shared Form Methods -

        /// <summary>
        /// Brings the vehicle's images into memory and into the attachment panel. On the first load
        /// it fetches image metadata, fills the panel once, refreshes every image that has a poster
        /// id in parallel, builds their previews, and then repaints the form. Total360 data is
        /// populated separately whenever it is not yet loaded. The VehicleImages command awaits
        /// this before opening the image viewer.
        /// </summary>
        protected async Task InitializeViewAttachments(DOVehicle vehicle)
        {
            var bfVehicle = this.GetBFVehicle(this.CurrentUserContext);
            // Captured once so that each later block knows whether this call is the one that
            // loaded the images; the flag is not read again from the vehicle.
            var loadingImages = !vehicle.VehicleImagesLoaded;

            if (loadingImages)
            {
                try
                {
                    // The wait cursor covers the awaited fetch; the finally block puts back the
                    // Default cursor, not the one that was showing before.
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                    await bfVehicle.PopulateVehicleImagesAsync(vehicle, true, false);
                }
                finally
                {
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                }
            }

            // The panel is initialised and filled only on the first call; later calls keep its
            // current items, including any added through ImageAdd.
            if (!this.m_hasAttachments)
            {
                this.ViewAttachments.Initialize(this.CurrentUserContext);
                this.ViewAttachments.SetItems(vehicle.VehicleImages);
                this.m_hasAttachments = true;
            }

            // Refresh database images
            if (loadingImages)
            { 
                // Only attachments with a non-empty PosterId are refreshed from the database; the
                // others stay as they were loaded.
                var attachments = vehicle.VehicleImages.GetItems<DOAttachmentBase>(t => t.PosterId != Guid.Empty);
                if (attachments.Count > 0)
                {
                    // Get Data
                    var tasks = new List<Task>();
                    foreach (DOAttachmentBase attachment in attachments)
                    {
                        // All refreshes start before any is awaited, so they run concurrently; if
                        // one faults, WhenAll rethrows, the image-creation loop below is skipped
                        // and the exception reaches the caller.
                        tasks.Add(bfVehicle.RefreshVehicleImageAsync(vehicle, attachment));
                    }

                    // Wait for all tasks to complete
                    await Task.WhenAll(tasks);

                    // Load Images
                    foreach (DOAttachmentBase attachment in attachments)
                    {
                        // Previews are created only after every refresh has finished, so each
                        // CreateImages call sees its attachment's refreshed data.
                        this.ViewAttachments.CreateImages(attachment);
                    }
                }
            }

            // This block is independent of loadingImages: it runs whenever the Total360 flag is
            // false, populating through the GetBFDealerzone facade and then refreshing the images
            // panel.
            if (!vehicle.Total360Loaded)
            {
                this.GetBFDealerzone(this.CurrentUserContext).PopulateVehicleTotal360(vehicle);
                this.ViewImages.Initialize(this.CurrentUserContext);
                this.ViewImages.RefreshTotal360();
            }


            if (loadingImages)
            {
                // Refresh has to run on the UI thread; when the continuation after the awaits is
                // on another thread, Invoke marshals the call through RefreshForm.
                if (!this.InvokeRequired)
                {
                    this.Refresh();
                }
                else
                {
                    this.Invoke(new MethodInvoker(this.RefreshForm));
                }
            }
        }

        /// <summary>
        /// Rebuilds the whole toolbar and main menu for the vehicle and then applies enabled state
        /// and read-only mode. It clears both strips first, so it can be called again after data
        /// changes, as the expense-refresh and digital-sign commands do. It must run after
        /// ViewAttachments is assigned, and it ends with OnVehicleChanged, which looks up the newly
        /// built digital-sign item.
        /// </summary>
        protected void InitializeForm(DOVehicle vehicle)
        {
            var bfEnvironment = GetBFEnvironment(this.CurrentUserContext);
            var bfVehicle = GetBFVehicle(this.CurrentUserContext);
            var bfInterface = GetBFInterface(this.CurrentUserContext);
            var bfLicence = GetBFLicensing(this.CurrentUserContext);

            // Either spec may be null when the extension is not configured; every use below checks
            // for null before reading IsApplicable.
            var extenSpecEtlDealerzoneOut = bfInterface.SelectExtensionSpec(ExtenSpecKey.EtlDealerzoneOut);
            var extenSpecEtlMotorWebOut = bfInterface.SelectExtensionSpec(ExtenSpecKey.EtlMotorWebOut);
            // This licence object is used only for the accounting-edition check; the edition
            // checks use the inherited CachedLicense.
            var cachedLicence = bfLicence.SelectLicence();

            // Tool Items
            this.mainTool.Items.Clear();
            // Save is added here and again in the File menu under the same command key, so
            // enabling and disabling below has to be applied to both strips.
            AddToolItem(mainTool.Items, ClientImages.IconSave, null, UIMenus.MenuSave, UIMenuItems.SaveVehicle);
            mainTool.Items.Add(new ToolStripSeparator());
            AddToolItem(mainTool.Items, ClientImages.IconSellVehicle, UIMenus.MenuSellVehicle, UIMenus.MenuSellVehicle, UIMenuItems.VehicleSaleStart);
            mainTool.Items.Add(new ToolStripSeparator());
            AddToolItem(mainTool.Items, ClientImages.IconReport, UIMenus.MenuReports, UIMenus.MenuReports, UIMenuItems.VehicleReportVIN);
            AddToolItem(mainTool.Items, ClientImages.IconReport, UIMenus.MenuCreateInvoice, UIMenus.MenuCreateInvoice, UIMenuItems.VehicleReportSummary);
            // The Reports drop-down collects fixed report entries first and then any user-defined
            // vehicle report specs.
            var toolReport = AddToolDropDown(mainTool.Items, ClientImages.IconReport, ClientResources.Reports);
            AddMenuItem(toolReport.DropDownItems, null, ReportResources.TelvaRexVehicleReport_Name, Keys.None, UIMenuItems.VehicleReportTelvaRex);
            AddMenuItem(toolReport.DropDownItems, null, ReportResources.FuelSaverZAF_Name, Keys.None, UIMenuItems.VehicleReportFuelSaver);
            AddMenuItem(toolReport.DropDownItems, null, ReportResources.FuelAndSafetyLabelUK_Name, Keys.None, UIMenuItems.VehicleReportFuelAndSafetyLabel);
            // Non-Web editions get the financial-details, MR1B and buy-at-gate reports; the Web
            // edition gets MR1B only, so MR1B appears in both cases.
            if (this.CachedLicense.ElbelioEdition != ElbelioEdition.Web)
            {
                AddMenuItem(toolReport.DropDownItems, null, ReportResources.VehicleFinancialDetailsZAF_Name, Keys.None, UIMenuItems.VehicleReportFinancialDetails);
                AddMenuItem(toolReport.DropDownItems, null, ReportResources.MR1BZAF_Name, Keys.None, UIMenuItems.VehicleReportMR1B);
                AddMenuItem(toolReport.DropDownItems, null, ReportResources.BuyAtGateAgreementUK_Name, Keys.None, UIMenuItems.VehicleReportBuyAtGate);
            }
            else
            {
                AddMenuItem(toolReport.DropDownItems, null, ReportResources.MR1BZAF_Name, Keys.None, UIMenuItems.VehicleReportMR1B);
            }
            AddMenuItem(toolReport.DropDownItems, null, ReportResources.VehicleStockIDCard_Name, Keys.None, UIMenuItems.VehicleStockIDCard);

            // User-defined vehicle report specs are added after a separator only when at least one
            // exists; an empty result leaves the drop-down with just the fixed entries.
            var reports = bfEnvironment.SelectReportSpecs(ReportSpecType.Vehicle, Guid.Empty, false);
            if (reports.Count > 0)
            {
                toolReport.DropDownItems.Add(new ToolStripSeparator());
                foreach (DOReportSpec reportSpec in reports)
                {
                    // The command string is the prefix followed by the spec GUID;
                    // InvokeVehicleCommand strips the prefix and parses the GUID back, so the two
                    // formats must stay in step.
                    var item = AddMenuItem(toolReport.DropDownItems, null, reportSpec.Name, Keys.None, ExternalConstants.ReportSpecIdPrefix + reportSpec.ReportSpecId.ToString());
                    // Each custom report is enabled according to whether the user holds a right
                    // keyed by that report's own spec id.
                    item.Enabled = HasSecurityRight(reportSpec.ReportSpecId);
                }
            }

            mainTool.Items.Add(new ToolStripSeparator());
            if (this.CachedLicense.ElbelioEdition != ElbelioEdition.Web)
            {
                AddToolItem(mainTool.Items, ClientImages.IconActivities, UIMenus.MenuActivities, UIMenus.MenuActivities, UIMenuItems.MenuActivities);
            }
            AddToolItem(mainTool.Items, ClientImages.IconInsights, UIMenus.MenuInsights, UIMenus.MenuInsights, UIMenuItems.VehicleInsights);
            mainTool.Items.Add(new ToolStripSeparator());
            // Utilities drop-down; it currently holds only the profit calculator entry.
            var toolSwitch = AddToolDropDown(mainTool.Items, App.Resources.ImageResources.LoadImage15(), ClientResources.Utilities);
            AddMenuItem(toolSwitch.DropDownItems, null, UIMenus.MenuProfit, Keys.None, UIMenuItems.MenuProfit);
            // The extension drop-down appears only when at least one of the two extension specs
            // exists and is applicable; if neither is, no separator or empty drop-down is added.
            if ((extenSpecEtlDealerzoneOut != null && extenSpecEtlDealerzoneOut.IsApplicable) || (extenSpecEtlMotorWebOut != null && extenSpecEtlMotorWebOut.IsApplicable))
            {
                mainTool.Items.Add(new ToolStripSeparator());
                var toolDLZ = AddToolDropDown(mainTool.Items, App.Resources.ImageResources.LoadImage69(), UIMenus.MenuDealerzone);
                if (extenSpecEtlDealerzoneOut != null && extenSpecEtlDealerzoneOut.IsApplicable)
                {
                    AddMenuItem(toolDLZ.DropDownItems, ClientImages.ExtenDealerzoneIcon, UIMenus.MenuLoadCheck, Keys.None, UIMenuItems.CheckLoad);
                    AddMenuItem(toolDLZ.DropDownItems, ClientImages.ExtenDealerzoneIcon, UIMenus.MenuRestoreCheck, Keys.None, UIMenuItems.CheckRestore);
                }
                if (extenSpecEtlMotorWebOut != null && extenSpecEtlMotorWebOut.IsApplicable)
                {
                    // A separator is placed between the two extension groups only when the first
                    // group has already added items.
                    if (toolDLZ.DropDownItems.Count > 0)
                    {
                        toolDLZ.DropDownItems.Add(new ToolStripSeparator());
                    }
                    AddMenuItem(toolDLZ.DropDownItems, ClientImages.ExtenMotorWebIcon, UIMenus.MenuLoadMotorWeb, Keys.None, UIMenuItems.MotorWebLoad);
                    AddMenuItem(toolDLZ.DropDownItems, ClientImages.ExtenMotorWebIcon, UIMenus.MenuRestoreMotorWeb, Keys.None, UIMenuItems.MotorWebRestore);
                }
            }
            // The on-behalf drop-down appears for any OnBehalfOf vehicle, or for a Trader vehicle
            // that is active. For example, an inactive OnBehalfOf vehicle on a non-Web edition
            // gets the drop-down with only the agreement report, while an inactive Trader vehicle
            // gets nothing.
            if (vehicle.PurchaseType.Member == PurchaseType.OnBehalfOf || (vehicle.PurchaseType.Member == PurchaseType.Trader && vehicle.Active))
            {
                mainTool.Items.Add(new ToolStripSeparator());
                // The drop-down's label follows the purchase type, so the same items show under an
                // on-behalf or a trader caption.
                string toolOnBehalf = vehicle.PurchaseType.Member == PurchaseType.OnBehalfOf ? UIMenus.MenuOnBehalfOf : UIMenus.MenuTrader;
                var toolDropDownItems = AddToolDropDown(mainTool.Items, ClientImages.IconOnBehalf, toolOnBehalf);
                if (this.CachedLicense.ElbelioEdition != ElbelioEdition.Web)
                {
                    if (vehicle.PurchaseType.Member == PurchaseType.OnBehalfOf)
                    {
                        AddMenuItem(toolDropDownItems.DropDownItems, ClientImages.IconOnBehalfAgreement, UIMenus.MenuOnBehalfAgreement, Keys.None, UIMenuItems.VehicleReportOnBehalfAgreement);
                    }
                }
                // Purchase and return entries are offered only for active vehicles, whatever the
                // purchase type.
                if (vehicle.Active)
                {
                    AddMenuItem(toolDropDownItems.DropDownItems, ClientImages.IconOnBehalfPurchase, UIMenus.MenuOnBehalfPurchase, Keys.None, UIMenuItems.VehicleOnBehalfPurchase);
                    AddMenuItem(toolDropDownItems.DropDownItems, ClientImages.IconOnBehalfReturn, UIMenus.MenuOnBehalfReturn, Keys.None, UIMenuItems.VehicleOnBehalfReturn);
                }
            }

            #region Digital Car Sign

            // The digital-sign drop-down exists only for consignment vehicles on non-Web editions;
            // OnVehicleChanged and RefreshDigitalCarSign rely on its items being absent otherwise.
            if (vehicle.PurchaseType.Member == PurchaseType.Consignment && this.CachedLicense.ElbelioEdition != ElbelioEdition.Web)
            {
                mainTool.Items.Add(new ToolStripSeparator());
                var digitalCarSignTool = AddToolDropDown(mainTool.Items, ClientImages.IconDigSign, UIMenus.MenuDigitalCarSign);
                // Kept in a field so OnVehicleChanged can later change this button's image and
                // colour without searching the strip.
                this.toolDigitalCarSign = digitalCarSignTool;

                AddMenuItem(digitalCarSignTool.DropDownItems, null, UIMenus.MenuViewActiveSigningRequest, Keys.None, UIMenuItems.DigitalCarSignViewActiveSigningRequest);
                digitalCarSignTool.DropDownItems.Add(new ToolStripSeparator());
                // The submenu itself issues no command; its Name and Tag hold provider constants,
                // and the create-request command is on its child item.
                var subMenuDigitalCarSign = new ToolStripMenuItem();
                subMenuDigitalCarSign.Name = ExternalConstants.CarAllianceV1;
                subMenuDigitalCarSign.Text = UIMenus.MenuDigitalCarSignCarAllianceV1;
                subMenuDigitalCarSign.Image = ClientImages.IconDigSignNew;
                subMenuDigitalCarSign.Tag = ExternalConstants.CarAllianceCompanyID;
                AddMenuItem(subMenuDigitalCarSign.DropDownItems, null, UIMenus.MenuDigitalCarSignNewRequest, Keys.None, UIMenuItems.DigitalCarSignCreateNewRequest);
                digitalCarSignTool.DropDownItems.Add(subMenuDigitalCarSign);
            }
            #endregion
            // Tasks and Documents buttons are left out of the Web edition.
            if (this.CachedLicense.ElbelioEdition != ElbelioEdition.Web)
            {
                mainTool.Items.Add(new ToolStripSeparator());
                AddToolItem(mainTool.Items, ClientImages.IconTaskManager, UIMenus.MenuTasks, UIMenus.MenuTasks, UIMenuItems.MenuTasks);
                AddToolItem(mainTool.Items, ClientImages.IconDocument, ClientResources.Documents, ClientResources.Documents, UIMenuItems.MenuDocuments);
            }

            // Menu Items
            this.mainMenu.Items.Clear();
            // The menu is rebuilt from scratch each time, matching the toolbar cleared above.
            var menuFile = AddMenuItem(this.mainMenu.Items, UIMenus.MenuFile);
            AddMenuItem(menuFile.DropDownItems, ClientImages.IconSave, UIMenus.MenuSave, Keys.S | Keys.Control, UIMenuItems.SaveVehicle);
            // The clean-car entry appears for vehicles created between three months before the
            // scheme start date and the scheme end date, and also for any vehicle that already
            // carries a clean-vehicle amount or the fee-inclusive flag, whatever its creation
            // date.
            if ((vehicle.CreatedDate >= Welvorio.Utilities.Common.Constants.GeneralConstants.CleanCarSchemeV1_StartDate.AddMonths(-3) && vehicle.CreatedDate <= Welvorio.Utilities.Common.Constants.GeneralConstants.CleanCarSchemeV1_EndDate) || vehicle.CleanVehicleAmount != 0 || vehicle.AdminFlagsIsCleanVehicleFeeInclusive) // only show for those created during the Scheme Period, or those already incl SOCV fee
            {
                menuFile.DropDownItems.Add(new ToolStripSeparator());
                AddMenuItem(menuFile.DropDownItems, null, UIMenus.MenuCleanVehicleAmounts, Keys.None, UIMenuItems.VehicleCleanCarDetail);
            }
            var menuTransfer = AddMenuItem(this.mainMenu.Items, UIMenus.MenuTransfer);
            AddMenuItem(menuTransfer.DropDownItems, ClientImages.AccRunExport, UIMenus.MenuExportedItems, Keys.None, UIMenuItems.MenuExportItems);
            menuTransfer.DropDownItems.Add(new ToolStripSeparator());
            AddMenuItem(menuTransfer.DropDownItems, null, UIMenus.MenuInbox, Keys.None, UIMenuItems.Inbox);
            
            // ViewAttachments must already be assigned here; the vehicle is handed to it before
            // the menus' enabled state is set.
            this.ViewAttachments.Vehicle = vehicle;

            // Menu Security
            if (vehicle.RecordType == VehicleRecordType.Template)
            {
                // Template records get every save, report and action item disabled, in both the
                // menu and the toolbar, because templates are never persisted (see Persist).
                SetMenuItemEnabled(this.mainMenu.Items, UIMenuItems.SaveVehicle, false);
                SetMenuItemEnabled(this.mainMenu.Items, UIMenuItems.MenuExportItems, false);
                SetMenuItemEnabled(this.mainMenu.Items, UIMenuItems.Inbox, false);
                this.ReviewToolStrip(mainMenu);
                SetMenuItemEnabled(this.mainTool.Items, UIMenuItems.SaveVehicle, false);
                SetMenuItemEnabled(this.mainTool.Items, UIMenuItems.VehicleSaleStart, false);
                SetMenuItemEnabled(this.mainTool.Items, UIMenuItems.VehicleReportVIN, false);
                SetMenuItemEnabled(this.mainTool.Items, UIMenuItems.VehicleReportSummary, false);
                SetMenuItemEnabled(this.mainTool.Items, UIMenuItems.VehicleReportFuelSaver, false);
                SetMenuItemEnabled(this.mainTool.Items, UIMenuItems.VehicleReportFuelAndSafetyLabel, false);
                SetMenuItemEnabled(this.mainTool.Items, UIMenuItems.VehicleReportFinancialDetails, false);
                SetMenuItemEnabled(this.mainTool.Items, UIMenuItems.VehicleReportMR1B, false);
                SetMenuItemEnabled(this.mainTool.Items, UIMenuItems.VehicleReportBuyAtGate, false);
                SetMenuItemEnabled(this.mainTool.Items, UIMenuItems.VehicleReportTelvaRex, false);
                SetMenuItemEnabled(this.mainTool.Items, UIMenuItems.MenuActivities, false);
                SetMenuItemEnabled(this.mainTool.Items, UIMenuItems.VehicleInsights, false);
                SetMenuItemEnabled(this.mainTool.Items, UIMenuItems.MenuProfit, false);
                SetMenuItemEnabled(this.mainTool.Items, UIMenuItems.MotorWebLoad, false);
                SetMenuItemEnabled(this.mainTool.Items, UIMenuItems.MotorWebRestore, false);
                SetMenuItemEnabled(this.mainTool.Items, UIMenuItems.MenuTasks, false);
                this.ReviewToolStrip(mainTool);
            }
            else
            {
                // Exported-items needs both an accounting edition and the accruals sub-screen
                // right; the other overloads take a SecurityRight or a report spec id in place of
                // a fixed flag.
                SetMenuItemEnabled(this.mainMenu.Items, UIMenuItems.MenuExportItems, (cachedLicence.AccountingEdition == AccountingEdition.HasAccounting) && this.HasSecurityRight(SecurityRight.SubScreenAccruals));
                SetMenuItemEnabled(this.mainMenu.Items, UIMenuItems.Inbox, SecurityRight.SubScreenPurchaseOrderInbox);
                this.ReviewToolStrip(mainMenu);
                // A sold vehicle cannot start another sale, whatever rights the user holds.
                if (vehicle.VehicleStatus.Member == (Int32)VehicleStatus.Sold)
                {
                    SetMenuItemEnabled(this.mainTool.Items, UIMenuItems.VehicleSaleStart, false);
                }
                else
                {
                    SetMenuItemEnabled(this.mainTool.Items, UIMenuItems.VehicleSaleStart, SecurityRight.ActionVehicleAddEdit);
                }
                // Each fixed report is enabled by a right keyed on its report spec id, in the same
                // way as the custom reports above.
                SetMenuItemEnabled(this.mainTool.Items, UIMenuItems.VehicleReportVIN, ExternalConstants.ReportSpecId_CIN);
                SetMenuItemEnabled(this.mainTool.Items, UIMenuItems.VehicleReportSummary, ExternalConstants.ReportSpecId_VehicleSummarySheet);
                SetMenuItemEnabled(this.mainTool.Items, UIMenuItems.VehicleReportFuelSaver, ExternalConstants.ReportSpecId_FuelSaver);
                SetMenuItemEnabled(this.mainTool.Items, UIMenuItems.VehicleReportFuelAndSafetyLabel, ExternalConstants.ReportSpecId_FuelAndSafetyLabel);
                SetMenuItemEnabled(this.mainTool.Items, UIMenuItems.VehicleReportFinancialDetails, ExternalConstants.ReportSpecId_VehicleFinancialDetails);
                // This runs after the right-based setting and overrides it: without the vehicle's
                // dealership in the user's security scope the financial-details report stays
                // disabled.
                if (!this.SecurityScopeHasDealership(vehicle.CompanyId))
                {
                    SetMenuItemEnabled(this.mainTool.Items, UIMenuItems.VehicleReportFinancialDetails, false);
                }
                SetMenuItemEnabled(this.mainTool.Items, UIMenuItems.VehicleReportMR1B, ExternalConstants.ReportSpecId_MR1BTextOnly);
                SetMenuItemEnabled(this.mainTool.Items, UIMenuItems.VehicleReportBuyAtGate, ExternalConstants.ReportSpecId_BuyAtGateAgreement);
                SetMenuItemEnabled(this.mainTool.Items, UIMenuItems.VehicleReportTelvaRex, ExternalConstants.ReportSpecId_TelvaRexVehicleReport);
                SetMenuItemEnabled(this.mainTool.Items, UIMenuItems.MenuProfit, SecurityRight.ActionViewMarginCalculator);
                SetMenuItemEnabled(this.mainTool.Items, UIMenuItems.VehicleReportOnBehalfAgreement, ExternalConstants.ReportSpecId_OnBehalfAgreement);
                SetMenuItemEnabled(this.mainTool.Items, UIMenuItems.VehicleOnBehalfPurchase, SecurityRight.ActionInterlotPurchase);
                SetMenuItemEnabled(this.mainTool.Items, UIMenuItems.VehicleOnBehalfReturn, SecurityRight.ActionInterlotReturn);
                SetMenuItemEnabled(this.mainTool.Items, UIMenuItems.VehicleInsights, SecurityRight.ActionVehicleViewInsights);
                this.ReviewToolStrip(mainTool);
            }
            // Read-only is checked last so that it overrides any enabling above: save and the
            // on-behalf actions are turned off and the form is put into read-only mode.
            if (bfVehicle.IsVehicleReadOnly(vehicle))
            {
                SetMenuItemEnabled(mainMenu.Items, UIMenuItems.SaveVehicle, false);
                SetMenuItemEnabled(mainTool.Items, UIMenuItems.SaveVehicle, false);
                SetMenuItemEnabled(this.mainTool.Items, UIMenuItems.VehicleOnBehalfPurchase, false);
                SetMenuItemEnabled(this.mainTool.Items, UIMenuItems.VehicleOnBehalfReturn, false);
                this.SetReadOnly();
            }

            // Runs after the toolbar rebuild because it looks up the digital-sign item in the new
            // strip; without it the sign button would keep its default look.
            this.OnVehicleChanged(vehicle);
        }
        
        /// <summary>
        /// Saves the form's own original and current objects, taking them from the form rather than
        /// the parameters. Template records return without saving anything.
        /// </summary>
        protected override void Persist(DOBase originalDataObject, DOBase currentDataObject)
        {
            var originalVehicle = (DOVehicle)this.OriginalDataObject;
            var currentVehicle = (DOVehicle)this.CurrentDataObject;
            
            if (currentVehicle.RecordType != VehicleRecordType.Template)
            {
                // The previous cursor is kept so the finally block can restore exactly what was
                // showing before.
                var previousSelection = System.Windows.Forms.Cursor.Current;
                try
                {
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                    this.GetBFVehicle(this.CurrentUserContext).SaveVehicle(originalVehicle, currentVehicle);
                    this.SetStatusSummary(StatusBarResources.SaveSuccess);
                }
                catch
                {
                    // On a failed save the dialog result is cleared so a form opened as a dialog
                    // does not close with its earlier result, and the exception is rethrown to the
                    // caller.
                    this.DialogResult = DialogResult.None;
                    throw;
                }
                finally
                {
                    System.Windows.Forms.Cursor.Current = previousSelection;
                }
            }
        }

        /// <summary>
        /// Runs the command; its exception (a quick-add the rules refuse) goes to the program's
        /// Application.ThreadException report, which Mono does not raise for an async void's.
        /// </summary>
        protected async void InvokeCommandBase(object sender, CommandEventArgs e)
        {
            // Awaiting the whole chain means exceptions thrown by any command, such as
            // ValidationException from report checks, land in this catch.
            try
            {
                await this.InvokeVehicleCommand(sender, e);
            }
            catch (Exception exception)
            {
                // Hands the exception to the Application.ThreadException handlers instead of
                // letting it leave the async void method.
                Application.OnThreadException(exception);
            }
        }

        /// <summary>
        /// Commands are ignored when the current object is not a vehicle.
        /// </summary>
        private async Task InvokeVehicleCommand(object sender, CommandEventArgs e)
        {
            // Commands arriving while the bound object is not a DOVehicle fall through every
            // branch and do nothing.
            var vehicle = this.CurrentDataObject as DOVehicle;
            if (vehicle != null)
            {
                #region - Menu Commands -

                // The same command key is used by the toolbar and File menu save items, so both
                // end here.
                if (e.Command == UIMenuItems.SaveVehicle)
                {
                    this.Save();
                }
                else if (e.Command == UIMenuItems.VehicleExpenseSummary)
                {
                    // Returns when the expense summary panel is not placed on a form, so the tax
                    // status is not copied to a hidden panel.
                    if (this.ViewExpenseSummary.FindForm() == null || this.ViewExpenseSummary.FindForm() == null) return;
                    
                    // The summary is recomputed with the tax status chosen in the summary-mode
                    // panel.
                    this.ViewExpenseSummary.SelectedTaxStatusEnum = this.ViewSummaryMode.SelectedTaxStatusEnum;
                    this.Rebind(this.ViewExpenseSummary, vehicle);
                }
                else if (e.Command == UIMenuItems.VehicleExpenseNew)
                {
                    // A new standard expense takes its dealership id and object from the vehicle's
                    // company.
                    var expense = this.GetBFVehicle(this.CurrentUserContext).CreateVehicleExpense(vehicle, VehicleExpenseType.StandardExpense);
                    expense.DealershipId = vehicle.CompanyId;
                    expense.Dealership = vehicle.Company;

                    // The detail form opens read-only when the user lacks the expense add/edit
                    // right.
                    var form = new PassengerVehicleExpenseDetailForm(this.CurrentUserContext, expense, !this.HasSecurityRight(SecurityRight.ActionVehicleExpenseAddEdit));

                    // The expense is added to the vehicle only on OK; a cancelled dialog leaves
                    // the collection untouched and the panels as they were.
                    if (form.ShowDialog(this) == DialogResult.OK)
                    {
                        vehicle.VehicleExpenses.Add(expense);
                        this.Rebind(this.ViewExpenses, vehicle);
                        this.Rebind(this.ViewExpenseSummary, vehicle);
                    }
                }
                else if (e.Command == UIMenuItems.VehicleExpenseEdit)
                {
                    // e.Id names the expense; an unknown id, or an item that is not a
                    // DOVehicleExp, ends the command silently.
                    var expense = vehicle.VehicleExpenses.Get(e.Id) as DOVehicleExp;
                    if (expense == null) return;

                    var form = new PassengerVehicleExpenseDetailForm(this.CurrentUserContext, expense, !this.HasSecurityRight(SecurityRight.ActionVehicleExpenseAddEdit));

                    if (form.ShowDialog(this) == DialogResult.OK)
                    {
                        this.Rebind(this.ViewExpenses, vehicle);
                        this.Rebind(this.ViewExpenseSummary, vehicle);
                    }
                }
                else if (e.Command == UIMenuItems.VehicleExpenseDelete)
                {
                    var expense = vehicle.VehicleExpenses.Get(e.Id) as DOVehicleExp;
                    if (expense == null) return;
                    // Removal happens only after an explicit Yes; any other answer leaves the
                    // expense in place.
                    if (this.ShowMessageDeleteConfirm(expense) != DialogResult.Yes) return;

                    // delete, refresh
                    vehicle.VehicleExpenses.Remove(expense.VehicleExpId);
                    // Both the expense list and the summary are rebound because the summary is
                    // computed from the same collection.
                    this.Rebind(this.ViewExpenses, vehicle);
                    this.Rebind(this.ViewExpenseSummary, vehicle);
                }
                else if (e.Command == UIMenuItems.VehicleOdometers)
                {
                    var form = new PassengerVehicleOdometersForm(this.CurrentUserContext, vehicle);
                    form.ShowDialog(this);
                }
                else if (e.Command == UIMenuItems.VehicleExpenseAddNewOdo)
                {
                    var bfEnvironment = this.GetBFEnvironment(this.CurrentUserContext);
                    var bfCompany = this.GetBFCompany(this.CurrentUserContext);
                    // The new history entry is created through the vehicle facade and is only
                    // added to the vehicle when the dialog returns OK.
                    var odoHistory = this.GetBFVehicle(this.CurrentUserContext).CreateVehicleOdoHis(vehicle);

                    var form = new PassengerVehicleOdometerDetailForm(this.CurrentUserContext, odoHistory);
                    if (form.ShowDialog(this) == DialogResult.OK)
                    {
                        // The unit object is looked up by the id the dialog set, so the history
                        // row shows a unit description rather than just an id.
                        odoHistory.OdometerUnit = (DOLookupInternal)bfEnvironment.SelectLookupInternalCollectionAdmin(LookupInternalCollection.VehicleOdometerUnit).Get(odoHistory.OdoUnitId);
                        odoHistory.CreatedByContact = this.CurrentUserContext.OwnerContact;
                        
                        vehicle.VehicleOdometers.Add(odoHistory);

                        // The new entry becomes the vehicle's current reading: reading, unit id,
                        // date and unit object are all copied from it.
                        vehicle.OdoReading = odoHistory.OdoReading;
                        vehicle.OdoUnitId = odoHistory.OdoUnitId;
                        vehicle.OdoDate = odoHistory.OdoDate;
                        vehicle.OdometerUnit = odoHistory.OdometerUnit;
                        this.Rebind(this.ViewMechanical, vehicle);

                        // Warns when road user charges apply and the new reading passes a positive
                        // end reading. For example, with RoadUserEnd 150000 a reading of 151200
                        // warns, while with RoadUserEnd 0 no warning is shown whatever the
                        // reading.
                        if (vehicle.AdminFlagsRoadUserChargesApply && vehicle.OdoReading > vehicle.RoadUserEnd && vehicle.RoadUserEnd > 0)
                        {
                            this.ShowMessage(
                                StatusBarResources.VehicleOnRoadUser,
                                VehicleResources.PassengerVehicleOdoRUCConditionWarningMessage,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning
                            );
                        }
                    }
                }
                else if (e.Command == UIMenuItems.VehiclePricingsHistory)
                {
                    var form = new PassengerVehiclePricesForm(this.CurrentUserContext, vehicle);
                    form.ShowDialog(this);
                }
                else if (e.Command == UIMenuItems.VehicleStatusesHistory)
                {
                    var form = new PassengerVehicleStatusesForm(this.CurrentUserContext, vehicle);
                    form.ShowDialog(this);
                }
                else if (e.Command == UIMenuItems.VehicleImages)
                {
                    // Without a primary image there is nothing for the viewer to start from, so
                    // the command stops.
                    if (vehicle.VehiclePrimaryImage == null) return;

                    // Images are loaded first so the viewer receives the full image collection.
                    await this.InitializeViewAttachments(vehicle);

                    var form = new VehicleImageViewerDialog(this.CurrentUserContext, vehicle.VehiclePrimaryImage, vehicle.VehicleImages, vehicle.Overlay1Id, vehicle.Overlay2Id);
                    // Actions taken in the viewer are routed to the same attachment handler as the
                    // attachment panel.
                    form.AttachmentCommandInvoked += this.InvokeAttachmentCommand;
                    form.ShowDialog(this);
                }
                else if (e.Command == UIMenuItems.VehicleCompanies)
                {
                    var form = new PassengerVehicleCompaniesForm(this.CurrentUserContext, vehicle);
                    form.ShowDialog(this);
                }
                else if (e.Command == UIMenuItems.VehicleCompanyNew)
                {
                    // The transfer record is created through the vehicle facade and is applied
                    // only if the dialog confirms it.
                    var transfer = this.GetBFVehicle(this.CurrentUserContext).CreateVehicleCompany(vehicle);

                    var form = new PassengerVehicleCompanyDetailForm(this.CurrentUserContext, transfer);
                    // A transfer is applied only on OK with a destination company chosen; an empty
                    // ToCompanyId leaves the vehicle's company unchanged.
                    if (form.ShowDialog(this) == DialogResult.OK && transfer.ToCompanyId != Guid.Empty)
                    {
                        vehicle.VehicleCompanies.Add(transfer);
                        // The vehicle's current company becomes the transfer's destination, and
                        // the admin panel is refreshed directly.
                        vehicle.CompanyId = transfer.ToCompanyId;
                        this.ViewAdmin.RefreshForm(vehicle);
                    }
                }
                else if (e.Command == UIMenuItems.VehicleExpenseRefresh)
                {
                    // Refresh and rebuild differ only in the flag passed to
                    // PopulateVehicleExpenses; both then rebuild the menus and rebind the three
                    // cost-related panels.
                    this.GetBFVehicle(this.CurrentUserContext).PopulateVehicleExpenses(vehicle, false);
                    this.InitializeForm(vehicle);

                    this.Rebind(this.ViewPurchase, vehicle);
                    this.Rebind(this.ViewExpenses, vehicle);
                    this.Rebind(this.ViewExpenseSummary, vehicle);
                }
                else if (e.Command == UIMenuItems.VehicleExpenseRebuild)
                {
                    this.GetBFVehicle(this.CurrentUserContext).PopulateVehicleExpenses(vehicle, true);
                    this.InitializeForm(vehicle);

                    this.Rebind(this.ViewPurchase, vehicle);
                    this.Rebind(this.ViewExpenses, vehicle);
                    this.Rebind(this.ViewExpenseSummary, vehicle);
                }
                else if (e.Command == UIMenuItems.VehiclePurchaseCosts)
                {
                    var bfEnvironment = this.GetBFEnvironment(CurrentUserContext);
                    var bfVehicle = GetBFVehicle(CurrentUserContext);

                    AppFormBase form = null;

                    // Imported vehicles get the import cost form and all others the local one;
                    // both panels are rebound only on OK.
                    if (bfVehicle.IsImportedVehicle(vehicle))
                    {
                        form = new PassengerVehiclePurchaseCostsImportForm(this.CurrentUserContext, vehicle);
                    }
                    else
                    {
                        form = new PassengerVehiclePurchaseCostsLocalForm(this.CurrentUserContext, vehicle);
                    }

                    if (form.ShowDialog(this) == DialogResult.OK)
                    {
                        this.Rebind(this.ViewPurchase, vehicle);
                        this.Rebind(this.ViewExpenseSummary, vehicle);
                    }
                }
                else if (e.Command == UIMenuItems.VehicleExpenseStatusChanged)
                {
                    var bfEnvironment = this.GetBFEnvironment(this.CurrentUserContext);
                    // The status is resolved from its id, and the purchase panel is rebound only
                    // when the vehicle is in stock.
                    var lkVehicleStatus = bfEnvironment.SelectLookupInternal(vehicle.VehicleStatusId);
                    if (lkVehicleStatus.Member == (Int32)VehicleStatus.InStock)
                    {
                        this.Rebind(this.ViewPurchase, vehicle);
                    }
                }
                else if (e.Command == UIMenuItems.CostsApplyRoadUser)
                {
                    // Turns road user charges on only when they are off and the user answers Yes;
                    // if they are already on the command does nothing.
                    if (!vehicle.AdminFlagsRoadUserChargesApply
                        && this.ShowMessage(MessageBoxTitleResources.Question, UIResources.RoadUserEnable, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        vehicle.AdminFlagsRoadUserChargesApply = true;
                        this.Rebind(this.ViewAdmin, vehicle);
                    }
                }
                else if (e.Command == UIMenuItems.SaleSold)
                {
                    // e.Id carries the sale id; the sale opens in its own form through LaunchForm
                    // rather than as a dialog.
                    var sale = this.GetBFTrade(CurrentUserContext).SelectSale(e.Id, true);
                    var selectForm = new PassengerSaleForm(this.CurrentUserContext, sale);
                    base.LaunchForm(selectForm, sale);
                }
                else if (e.Command == UIMenuItems.ManufacturerNew)
                {
                    var bfEnvironment = this.GetBFEnvironment(CurrentUserContext);
                    // Quick-add lookup pattern used by the following branches: create an unsaved
                    // lookup for the vehicle's class, edit it in a dialog, save it on OK with no
                    // original object, then assign its id (and here also the object) to the
                    // vehicle.
                    var lookup = bfEnvironment.CreateLookupExternal(vehicle.VehicleClass, LookupExternalCollection.VehicleManufacturer);

                    var form = new EditManufacturerDialog(this.CurrentUserContext, lookup);
                    if (form.ShowDialog(this) == DialogResult.OK)
                    {
                        bfEnvironment.SaveLookupExternal(null, lookup);
                        vehicle.ManuId = lookup.LookupExternalId;
                        vehicle.VehicleManufacturer = lookup;
                    }
                }
                else if (e.Command == UIMenuItems.ModelNew)
                {
                    // A model belongs to a manufacturer, so e.Id must carry the selected
                    // manufacturer; an empty id shows an error and creates nothing.
                    if (e.Id == Guid.Empty)
                    {
                        this.ShowMessage(ExceptionResources.ExceptionRefreshDataErrorTitle, UIResources.ErrorSelectManufacturer, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        var bfEnvironment = this.GetBFEnvironment(CurrentUserContext);
                        var manufacturer = bfEnvironment.SelectLookupExternal(e.Id);
                        // The manufacturer is passed as the parent of the new model lookup.
                        var lookup = bfEnvironment.CreateLookupExternal(vehicle.VehicleClass, LookupExternalCollection.Model, manufacturer);

                        var form = new EditModelDialog(this.CurrentUserContext, lookup);
                        if (form.ShowDialog(this) == DialogResult.OK)
                        {
                            bfEnvironment.SaveLookupExternal(null, lookup);
                            vehicle.ModelId = lookup.LookupExternalId;
                            vehicle.VehicleModel = lookup;
                        }
                    }
                }
                else if (e.Command == UIMenuItems.VariantNew)
                {
                    // A variant needs the selected model in e.Id; an empty id shows an error
                    // instead.
                    if (e.Id == Guid.Empty)
                    {
                        this.ShowMessage(ExceptionResources.ExceptionRefreshDataErrorTitle, UIResources.ErrorSelectModel, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        var bfEnvironment = this.GetBFEnvironment(CurrentUserContext);
                        var model = bfEnvironment.SelectLookupExternal(e.Id);
                        var lookup = bfEnvironment.CreateLookupExternal(vehicle.VehicleClass, LookupExternalCollection.VehicleVariant, model);

                        var form = new EditVariantDialog(this.CurrentUserContext, lookup);
                        if (form.ShowDialog(this) == DialogResult.OK)
                        {
                            bfEnvironment.SaveLookupExternal(null, lookup);
                            vehicle.VariantId = lookup.LookupExternalId;
                            vehicle.VehicleVariant = lookup;
                        }
                    }
                }
                else if (e.Command == UIMenuItems.BodyStyleNew)
                {
                    var bfEnvironment = this.GetBFEnvironment(CurrentUserContext);
                    var lookup = bfEnvironment.CreateLookupExternal(vehicle.VehicleClass, LookupExternalCollection.BodyStyle);

                    var form = new EditBodyStyleDialog(this.CurrentUserContext, lookup);
                    if (form.ShowDialog(this) == DialogResult.OK)
                    {
                        bfEnvironment.SaveLookupExternal(null, lookup);
                        vehicle.BodyStyleId = lookup.LookupExternalId;
                        vehicle.BodyStyle = lookup;
                        // This Rebind overload also passes the command key as a tag to the panel's
                        // Bind.
                        this.Rebind(this.ViewBasicDetails, vehicle, UIMenuItems.BodyStyleNew);
                    }
                }
                else if (e.Command == UIMenuItems.ConstructionTypeNew)
                {
                    var bfEnvironment = this.GetBFEnvironment(CurrentUserContext);
                    
                    var lookup = bfEnvironment.CreateLookupExternal(vehicle.VehicleClass, LookupExternalCollection.VehicleConstructionType);

                    var form = new EditConstructionTypeDialog(this.CurrentUserContext, lookup);
                    if (form.ShowDialog(this) == DialogResult.OK)
                    {
                        bfEnvironment.SaveLookupExternal(null, lookup);
                        // Only the construction type id is set here, not a lookup object, before
                        // the basic-details panel is rebound.
                        vehicle.ConstructTypeId = lookup.LookupExternalId;
                        this.Rebind(this.ViewBasicDetails, vehicle);
                    }
                }
                else if (e.Command == UIMenuItems.DeliveryPortNew)
                {
                    var bfEnvironment = this.GetBFEnvironment(CurrentUserContext);
                    // Passes 0 as the class, unlike most branches which pass the vehicle's own
                    // class.
                    var lookup = bfEnvironment.CreateLookupExternal(0, LookupExternalCollection.VehicleDeliveryPort);

                    var form = new EditLookupExternalDialog(this.CurrentUserContext, lookup);
                    if (form.ShowDialog(this) == DialogResult.OK)
                    {
                        bfEnvironment.SaveLookupExternal(null, lookup);
                        vehicle.DeliveryPortId = lookup.LookupExternalId;
                        this.Rebind(this.ViewPurchase, vehicle);
                    }
                }
                else if (e.Command == UIMenuItems.CountryNew)
                {
                    var bfEnvironment = this.GetBFEnvironment(CurrentUserContext);
                    // Countries use their own create and save calls rather than the lookup ones.
                    var lookup = bfEnvironment.CreateCountry();

                    var form = new EditCountryDialog(this.CurrentUserContext, lookup);
                    if (form.ShowDialog(this) == DialogResult.OK)
                    {
                        bfEnvironment.SaveCountry(null, lookup);
                        vehicle.PrevCountryId = lookup.CountryId;
                        this.Rebind(this.ViewPurchase, vehicle);
                    }
                }
                else if (e.Command == UIMenuItems.ExteriorColourNew)
                {
                    var bfEnvironment = this.GetBFEnvironment(CurrentUserContext);
                    // First exterior colour; the second-colour branch below uses the same
                    // collection but sets ExtColor2.
                    var lookup = bfEnvironment.CreateLookupExternal(vehicle.VehicleClass, LookupExternalCollection.VehicleColorExterior);

                    var form = new EditLookupColorDialog(this.CurrentUserContext, lookup);
                    if (form.ShowDialog(this) == DialogResult.OK)
                    {
                        bfEnvironment.SaveLookupExternal(null, lookup);
                        vehicle.ExtColor1Id = lookup.LookupExternalId;
                        vehicle.ExtColor1 = lookup;
                        this.Rebind(this.ViewExterior, vehicle, UIMenuItems.ExteriorColourNew);
                    }
                }
                else if (e.Command == UIMenuItems.ExteriorColour2New)
                {
                    var bfEnvironment = this.GetBFEnvironment(CurrentUserContext);
                    var lookup = bfEnvironment.CreateLookupExternal(vehicle.VehicleClass, LookupExternalCollection.VehicleColorExterior);

                    var form = new EditLookupColorDialog(this.CurrentUserContext, lookup);
                    if (form.ShowDialog(this) == DialogResult.OK)
                    {
                        bfEnvironment.SaveLookupExternal(null, lookup);
                        vehicle.ExtColor2Id = lookup.LookupExternalId;
                        vehicle.ExtColor2 = lookup;
                        this.Rebind(this.ViewExterior, vehicle, UIMenuItems.ExteriorColour2New);
                    }
                }
                else if (e.Command == UIMenuItems.SunroofNew)
                {
                    var bfEnvironment = this.GetBFEnvironment(CurrentUserContext);
                    var lookup = bfEnvironment.CreateLookupExternal(vehicle.VehicleClass, LookupExternalCollection.VehicleSunroof);

                    var form = new EditLookupExternalDialog(this.CurrentUserContext, lookup);
                    if (form.ShowDialog(this) == DialogResult.OK)
                    {
                        bfEnvironment.SaveLookupExternal(null, lookup);
                        vehicle.SunroofId = lookup.LookupExternalId;
                        vehicle.Sunroof = lookup;
                        this.Rebind(this.ViewExterior, vehicle, UIMenuItems.SunroofNew);
                    }
                }
                else if (e.Command == UIMenuItems.WheelCompositionNew)
                {
                    var bfEnvironment = this.GetBFEnvironment(CurrentUserContext);
                    var lookup = bfEnvironment.CreateLookupExternal(vehicle.VehicleClass, LookupExternalCollection.VehicleWheelComposition);

                    var form = new EditWheelCompositionDialog(this.CurrentUserContext, lookup);
                    if (form.ShowDialog(this) == DialogResult.OK)
                    {
                        bfEnvironment.SaveLookupExternal(null, lookup);
                        vehicle.WheelCompId = lookup.LookupExternalId;
                        vehicle.WheelComp = lookup;
                        this.Rebind(this.ViewExterior, vehicle, UIMenuItems.WheelCompositionNew);
                    }
                }
                else if (e.Command == UIMenuItems.TyreConditionNew)
                {
                    var bfEnvironment = this.GetBFEnvironment(CurrentUserContext);
                    var lookup = bfEnvironment.CreateLookupExternal(vehicle.VehicleClass, LookupExternalCollection.VehicleTyreCondition);

                    var form = new EditTyreConditionDialog(this.CurrentUserContext, lookup);
                    if (form.ShowDialog(this) == DialogResult.OK)
                    {
                        bfEnvironment.SaveLookupExternal(null, lookup);
                        vehicle.TyreConditionId = lookup.LookupExternalId;
                        vehicle.TyreCondition = lookup;
                        this.Rebind(this.ViewExterior, vehicle, UIMenuItems.TyreConditionNew);
                    }
                }
                else if (e.Command == UIMenuItems.TrimNew)
                {
                    var bfEnvironment = this.GetBFEnvironment(CurrentUserContext);
                    // The new trim is saved and the exterior panel rebound, but no vehicle field
                    // is set to it.
                    var lookup = bfEnvironment.CreateLookupExternal(vehicle.VehicleClass, LookupExternalCollection.VehicleTrim);

                    var form = new EditLookupExternalDialog(this.CurrentUserContext, lookup);
                    if (form.ShowDialog(this) == DialogResult.OK)
                    {
                        bfEnvironment.SaveLookupExternal(null, lookup);
                        this.Rebind(this.ViewExterior, vehicle);
                    }
                }
                else if (e.Command == UIMenuItems.InteriorColourNew)
                {
                    var bfEnvironment = this.GetBFEnvironment(CurrentUserContext);
                    var lookup = bfEnvironment.CreateLookupExternal(vehicle.VehicleClass, LookupExternalCollection.VehicleColorInterior);

                    var form = new EditLookupColorDialog(this.CurrentUserContext, lookup);
                    if (form.ShowDialog(this) == DialogResult.OK)
                    {
                        bfEnvironment.SaveLookupExternal(null, lookup);
                        vehicle.IntColor1Id = lookup.LookupExternalId;
                        vehicle.IntColor1 = lookup;
                        this.Rebind(this.ViewInterior, vehicle, UIMenuItems.InteriorColourNew);
                    }
                }
                else if (e.Command == UIMenuItems.InteriorTrimNew)
                {
                    var bfEnvironment = this.GetBFEnvironment(CurrentUserContext);
                    var lookup = bfEnvironment.CreateLookupExternal(vehicle.VehicleClass, LookupExternalCollection.VehicleInteriorTrim);

                    var form = new EditInteriorTrimDialog(this.CurrentUserContext, lookup);
                    if (form.ShowDialog(this) == DialogResult.OK)
                    {
                        bfEnvironment.SaveLookupExternal(null, lookup);
                        vehicle.IntTrimId = lookup.LookupExternalId;
                        vehicle.IntTrim = lookup;
                        this.Rebind(this.ViewInterior, vehicle, UIMenuItems.InteriorTrimNew);
                    }
                }
                else if (e.Command == UIMenuItems.SeatMaterialNew)
                {
                    var bfEnvironment = this.GetBFEnvironment(CurrentUserContext);
                    var lookup = bfEnvironment.CreateLookupExternal(vehicle.VehicleClass, LookupExternalCollection.VehicleSeatMaterial);

                    var form = new EditSeatMaterialDialog(this.CurrentUserContext, lookup);
                    if (form.ShowDialog(this) == DialogResult.OK)
                    {
                        bfEnvironment.SaveLookupExternal(null, lookup);
                        vehicle.SeatMaterialId = lookup.LookupExternalId;
                        vehicle.SeatMaterial = lookup;
                        this.Rebind(this.ViewInterior, vehicle, UIMenuItems.SeatMaterialNew);
                    }
                }
                else if (e.Command == UIMenuItems.SteeringLocationNew)
                {
                    var bfEnvironment = this.GetBFEnvironment(CurrentUserContext);
                    var lookup = bfEnvironment.CreateLookupExternal(vehicle.VehicleClass, LookupExternalCollection.SteeringLocation);

                    // The new steering location is saved and the interior panel rebound without
                    // setting any vehicle field.
                    var form = new EditLookupExternalDialog(this.CurrentUserContext, lookup);
                    if (form.ShowDialog(this) == DialogResult.OK)
                    {
                        bfEnvironment.SaveLookupExternal(null, lookup);
                        this.Rebind(this.ViewInterior, vehicle);
                    }
                }
                else if (e.Command == UIMenuItems.EngineTypeNew)
                {
                    var bfEnvironment = this.GetBFEnvironment(CurrentUserContext);
                    var lookup = bfEnvironment.CreateLookupExternal(vehicle.VehicleClass, LookupExternalCollection.VehicleEngineType);
                    // Sets only the engine type id, not the object, before rebinding the
                    // mechanical panel.
                    var form = new EditEngineTypeDialog(this.CurrentUserContext, lookup);
                    if (form.ShowDialog(this) == DialogResult.OK)
                    {
                        bfEnvironment.SaveLookupExternal(null, lookup);
                        vehicle.EngineType1Id = lookup.LookupExternalId;
                        this.Rebind(this.ViewMechanical, vehicle);
                    }
                }
                else if (e.Command == UIMenuItems.FuelType1New)
                {
                    var bfEnvironment = this.GetBFEnvironment(CurrentUserContext);
                    var lookup = bfEnvironment.CreateLookupExternal(vehicle.VehicleClass, LookupExternalCollection.VehicleFuelType);
                    var form = new EditFuelTypeDialog(this.CurrentUserContext, lookup);
                    if (form.ShowDialog(this) == DialogResult.OK)
                    {
                        bfEnvironment.SaveLookupExternal(null, lookup);
                        vehicle.FuelType1Id = lookup.LookupExternalId;
                        vehicle.FuelType1 = lookup;
                        this.Rebind(this.ViewMechanical, vehicle);
                    }
                }
                else if (e.Command == UIMenuItems.FuelType2New)
                {
                    var bfEnvironment = this.GetBFEnvironment(CurrentUserContext);
                    // The second fuel type uses the same fuel-type collection as the first; only
                    // the target fields differ.
                    var lookup = bfEnvironment.CreateLookupExternal(vehicle.VehicleClass, LookupExternalCollection.VehicleFuelType);
                    var form = new EditFuelTypeDialog(this.CurrentUserContext, lookup);
                    if (form.ShowDialog(this) == DialogResult.OK)
                    {
                        bfEnvironment.SaveLookupExternal(null, lookup);
                        vehicle.FuelType2Id = lookup.LookupExternalId;
                        vehicle.FuelType2 = lookup;
                        this.Rebind(this.ViewMechanical, vehicle);
                    }
                }
                else if (e.Command == UIMenuItems.TransmissionNew)
                {
                    var bfEnvironment = this.GetBFEnvironment(CurrentUserContext);
                    var lookup = bfEnvironment.CreateLookupExternal(vehicle.VehicleClass, LookupExternalCollection.VehicleTransmission);
                    var form = new EditTransmissionDialog(this.CurrentUserContext, lookup);
                    if (form.ShowDialog(this) == DialogResult.OK)
                    {
                        bfEnvironment.SaveLookupExternal(null, lookup);
                        vehicle.TransmissionId = lookup.LookupExternalId;
                        vehicle.Transmission = lookup;
                        this.Rebind(this.ViewMechanical, vehicle);
                    }
                }
                else if (e.Command == UIMenuItems.TurboNew)
                {
                    var bfEnvironment = this.GetBFEnvironment(CurrentUserContext);
                    var lookup = bfEnvironment.CreateLookupExternal(vehicle.VehicleClass, LookupExternalCollection.VehicleTurbo);
                    var form = new EditLookupExternalDialog(this.CurrentUserContext, lookup);
                    if (form.ShowDialog(this) == DialogResult.OK)
                    {
                        bfEnvironment.SaveLookupExternal(null, lookup);
                        vehicle.TurboId = lookup.LookupExternalId;
                        vehicle.Turbo = lookup;
                        this.Rebind(this.ViewMechanical, vehicle, UIMenuItems.TurboNew);
                    }
                }
                else if (e.Command == UIMenuItems.DriveSystemNew)
                {
                    var bfEnvironment = this.GetBFEnvironment(CurrentUserContext);
                    var lookup = bfEnvironment.CreateLookupExternal(vehicle.VehicleClass, LookupExternalCollection.VehicleDriveSystem);
                    var form = new EditDriveSystemDialog(this.CurrentUserContext, lookup);
                    if (form.ShowDialog(this) == DialogResult.OK)
                    {
                        bfEnvironment.SaveLookupExternal(null, lookup);
                        vehicle.DriveSystemId = lookup.LookupExternalId;
                        this.Rebind(this.ViewMechanical, vehicle);
                    }
                }
                else if (e.Command == UIMenuItems.EngineLayoutNew)
                {
                    var bfEnvironment = this.GetBFEnvironment(CurrentUserContext);
                    var lookup = bfEnvironment.CreateLookupExternal(vehicle.VehicleClass, LookupExternalCollection.EngineLayout);
                    // The new engine layout is saved and the mechanical panel rebound without
                    // assigning it to the vehicle.
                    var form = new EditLookupExternalDialog(this.CurrentUserContext, lookup);
                    if (form.ShowDialog(this) == DialogResult.OK)
                    {
                        bfEnvironment.SaveLookupExternal(null, lookup);
                        this.Rebind(this.ViewMechanical, vehicle);
                    }
                }
                else if (e.Command == UIMenuItems.EngineManuNew)
                {
                    var bfEnvironment = this.GetBFEnvironment(CurrentUserContext);
                    var lookup = bfEnvironment.CreateLookupExternal(vehicle.VehicleClass, LookupExternalCollection.VehicleEngineManufacturer);
                    var form = new EditLookupExternalDialog(this.CurrentUserContext, lookup);
                    if (form.ShowDialog(this) == DialogResult.OK)
                    {
                        bfEnvironment.SaveLookupExternal(null, lookup);
                        vehicle.EngineManuId = lookup.LookupExternalId;
                        this.Rebind(this.ViewMechanical, vehicle);
                    }
                }
                else if (e.Command == UIMenuItems.TransManuNew)
                {
                    var bfEnvironment = this.GetBFEnvironment(CurrentUserContext);
                    var lookup = bfEnvironment.CreateLookupExternal(vehicle.VehicleClass, LookupExternalCollection.VehicleTransmissionManufacturer);
                    var form = new EditLookupExternalDialog(this.CurrentUserContext, lookup);
                    if (form.ShowDialog(this) == DialogResult.OK)
                    {
                        bfEnvironment.SaveLookupExternal(null, lookup);
                        vehicle.TransManuId = lookup.LookupExternalId;
                        this.Rebind(this.ViewMechanical, vehicle);
                    }
                }
                else if (e.Command == UIMenuItems.VehicleReportVIN || e.Command == UIMenuItems.VehicleReportSummary || e.Command == UIMenuItems.VehicleReportFuelSaver || e.Command == UIMenuItems.VehicleReportFuelAndSafetyLabel || e.Command == UIMenuItems.VehicleReportFinancialDetails || e.Command == UIMenuItems.VehicleReportMR1B || e.Command == UIMenuItems.VehicleReportBuyAtGate || e.Command == UIMenuItems.VehicleReportTelvaRex || e.Command == UIMenuItems.VehicleReportOnBehalfAgreement || e.Command == UIMenuItems.VehicleStockIDCard)
                {
                    // Each of the fixed report commands maps to one report spec id.
                    Guid reportSpecId = Guid.Empty;
                    if (e.Command == UIMenuItems.VehicleReportVIN)
                    {
                        reportSpecId = ExternalConstants.ReportSpecId_CIN;
                    }
                    else if (e.Command == UIMenuItems.VehicleReportSummary)
                    {
                        reportSpecId = ExternalConstants.ReportSpecId_VehicleSummarySheet;
                    }
                    else if (e.Command == UIMenuItems.VehicleReportFuelSaver)
                    {
                        reportSpecId = ExternalConstants.ReportSpecId_FuelSaver;
                    }
                    else if (e.Command == UIMenuItems.VehicleReportFuelAndSafetyLabel)
                    {
                        reportSpecId = ExternalConstants.ReportSpecId_FuelAndSafetyLabel;
                    }
                    else if(e.Command == UIMenuItems.VehicleReportFinancialDetails)
                    {
                        reportSpecId = ExternalConstants.ReportSpecId_VehicleFinancialDetails;
                    }
                    else if (e.Command == UIMenuItems.VehicleReportMR1B)
                    {
                        reportSpecId = ExternalConstants.ReportSpecId_MR1BTextOnly;
                    }
                    else if (e.Command == UIMenuItems.VehicleReportBuyAtGate)
                    {
                        reportSpecId = ExternalConstants.ReportSpecId_BuyAtGateAgreement;
                    }
                    else if (e.Command == UIMenuItems.VehicleReportTelvaRex)
                    {
                        reportSpecId = ExternalConstants.ReportSpecId_TelvaRexVehicleReport;
                    }
                    else if (e.Command == UIMenuItems.VehicleReportOnBehalfAgreement)
                    {
                        reportSpecId = ExternalConstants.ReportSpecId_OnBehalfAgreement;
                    }
                    else if (e.Command == UIMenuItems.VehicleStockIDCard)
                    {
                        reportSpecId = ExternalConstants.ReportSpecId_VehicleStockIDCard;
                    }
                    // Before the report runs, the form is saved and the vehicle repopulated from
                    // the store, so the report reads stored data, not just what is on screen.
                    if (reportSpecId != Guid.Empty)
                    {
                        this.Save();

                        // Populate latest vehicle details
                        this.GetBFVehicle(this.CurrentUserContext).PopulateVehicle(vehicle);

                        // A missing spec shows an error message instead of launching anything.
                        var reportSpec = this.GetBFEnvironment(CurrentUserContext).SelectReportSpec(reportSpecId);
                        if (reportSpec == null)
                        {
                            this.ShowMessage(MessageBoxTitleResources.UnableToLoadReport, MessageBoxTextResources.ReportNotFoundErrorText, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            // A fuel saver date at or before the minimum date counts as unset. The
                            // ValidationException reaches ThreadException through
                            // InvokeCommandBase, after the save above has already happened.
                            if (e.Command == UIMenuItems.VehicleReportFuelSaver && vehicle.FuelSaverDate <= GarveRo.Core.Common.Constants.GeneralConstants.MinimumDate)
                            {
                                throw new ValidationException(VehicleResources.FuelSaverDateMissing);
                            }
                            if (e.Command == UIMenuItems.VehicleReportFuelAndSafetyLabel && vehicle.FuelSaverDate <= GarveRo.Core.Common.Constants.GeneralConstants.MinimumDate)
                            {
                                throw new ValidationException(VehicleResources.FuelSaverDateMissing);
                            }
                            // The buy-at-gate report first opens its own dialog and launches only
                            // if that dialog returns OK.
                            if (e.Command == UIMenuItems.VehicleReportBuyAtGate)
                            {
                                var buyAtGateForm = new BuyAtGateDialog(this.CurrentUserContext, vehicle);
                                if (buyAtGateForm.ShowDialog(this) == DialogResult.OK)
                                {
                                    this.CommandReportLaunch(reportSpec, vehicle);
                                }
                            }
                            else
                            {
                                this.CommandReportLaunch(reportSpec, vehicle);
                            }
                        }
                    }
                }
                else if (e.Command.StartsWith(ExternalConstants.ReportSpecIdPrefix))
                {
                    // The default Guid string form is 36 characters. For example, with a
                    // 10-character prefix, a 46-character command is parsed and any other length
                    // is ignored without a message.
                    var lengthOfGuid = (new Guid()).ToString().Length;
                    var lengthOfPrefix = ExternalConstants.ReportSpecIdPrefix.Length;
                    if ((e.Command.Length - lengthOfPrefix) == lengthOfGuid)
                    {
                        this.Save();
                        var reportSpecId = new Guid(e.Command.Substring(lengthOfPrefix));
                        var reportSpec = this.GetBFEnvironment(CurrentUserContext).SelectReportSpec(reportSpecId);
                        this.CommandReportLaunch(reportSpec, vehicle);
                    }
                }
                else if (e.Command == UIMenuItems.VehicleSaleStart)
                {
                    // The form is saved before the sale form opens, and afterwards the vehicle is
                    // reloaded whatever the dialog's result, because the sale may have changed it
                    // in the store.
                    this.Save();

                    var sale = this.GetBFTrade(this.CurrentUserContext).CreateSale(SaleRecordType.Sale);
                    var form = new PassengerSaleForm(this.CurrentUserContext, sale, vehicle);
                    form.ShowDialog(this);

                    var bfVehicle = this.GetBFVehicle(this.CurrentUserContext);
                    this.CurrentDataObject = bfVehicle.SelectVehicle(vehicle.Id, true);
                    // The reloaded object is copied into OriginalDataObject so the form does not
                    // count the reload as an unsaved edit.
                    this.OriginalDataObject = this.CurrentDataObject.Copy();
                    this.Rebind(this.CurrentDataObject);
                }
                else if (e.Command == UIMenuItems.OpenCompany)
                {
                    // The contact can be a person or a company, and each type opens its own form;
                    // any other type does nothing.
                    var contact = this.GetBFCompany(this.CurrentUserContext).SelectContactBase(e.Id, true);

                    var person = contact as DOContact;
                    var company = contact as DOCompany;
                    if (person != null)
                    {
                        var contactForm = new ContactForm(this.CurrentUserContext, person);
                        base.LaunchForm(contactForm, person);
                    }
                    else if (company != null)
                    {
                        var companyForm = new CompanyForm(this.CurrentUserContext, company);
                        base.LaunchForm(companyForm, company);
                    }
                }
                else if (e.Command == UIMenuItems.VehicleExports)
                {
                    // CustomField1 and CustomField2 carry the caret and selection length as text.
                    // For example, with Description "Low km", an unparsable CustomField1 and no
                    // selection, the start is 6, and choosing "One owner" gives "Low kmOne owner"
                    // with the start moved to 15.
                    var originalText = vehicle.Description;
                    var selectionStart = 0;
                    if (!Int32.TryParse(e.CustomField1, out selectionStart))
                    {
                        selectionStart = originalText.Length;
                    }
                    var selectionLength = 0;
                    if (!Int32.TryParse(e.CustomField2, out selectionLength))
                    {
                        selectionLength = 0;
                    }
                    // Stored so that VehicleExportNew, raised by the dialog while it is open,
                    // inserts at the same position.
                    this.m_selectionStart = selectionStart;
                    this.m_selectionLength = selectionLength;

                    var form = new VehicleExportTextSearchDialog(this.CurrentUserContext, null);
                    // The dialog's own commands, such as adding a new export text, are routed back
                    // into this handler while the dialog is still open.
                    form.CommandInvoked += this.InvokeCommandBase;
                    if (form.ShowDialog(this) == DialogResult.OK)
                    {
                        // The selection is removed first, then each chosen text is inserted at an
                        // advancing position, so texts appear in the order they were selected.
                        originalText = originalText.Remove(selectionStart, selectionLength);
                        foreach (DOLookupExternal lkExternal in form.SelectedObjects)
                        {
                            originalText = originalText.Insert(selectionStart, lkExternal.Description);
                            selectionStart += lkExternal.Description.Length;
                        }
                        // Description and the stored caret are updated only when the text actually
                        // changed.
                        if (vehicle.Description != originalText)
                        {
                            vehicle.Description = originalText;
                            this.m_selectionStart = selectionStart;
                        }
                    }
                    // The panel is rebound with the stored caret whether the dialog returned OK or
                    // not.
                    this.ViewExport.BindDescription(vehicle, this.m_selectionStart);
                }
                else if (e.Command == UIMenuItems.VehicleExportNew)
                {
                    var bfEnvironment = this.GetBFEnvironment(CurrentUserContext);
                    // Uses the caret and selection stored by the earlier VehicleExports command,
                    // so it relies on that command having run first.
                    var lookup = bfEnvironment.CreateLookupExternal(0, LookupExternalCollection.VehicleExportText);

                    var form = new EditExportTextDialog(this.CurrentUserContext, lookup);
                    if (form.ShowDialog(this) == DialogResult.OK)
                    {
                        bfEnvironment.SaveLookupExternal(null, lookup);

                        string originalText = vehicle.Description;
                        int selectionStart = this.m_selectionStart;
                        int selectionLength = this.m_selectionLength;
                        originalText = originalText.Remove(selectionStart, selectionLength);
                        originalText = originalText.Insert(selectionStart, lookup.Description);
                        // The stored caret moves past the inserted text so a following insertion
                        // lands after it.
                        selectionStart += lookup.Description.Length;
                        if (vehicle.Description != originalText)
                        {
                            vehicle.Description = originalText;
                            this.m_selectionStart = selectionStart;
                        }
                    }
                }
                else if (e.Command == UIMenuItems.VehicleExportCriterion || e.Command == UIMenuItems.AITextGenerator)
                {
                    var originalText = vehicle.Description;
                    var selectionStart = 0;
                    if (!Int32.TryParse(e.CustomField1, out selectionStart))
                    {
                        selectionStart = originalText.Length;
                    }
                    var selectionLength = 0;
                    if (!Int32.TryParse(e.CustomField2, out selectionLength))
                    {
                        selectionLength = 0;
                    }
                    // Only the criterion path stores the selection in the fields; the
                    // text-generator path uses its local values.
                    if (e.Command == UIMenuItems.VehicleExportCriterion)
                    {
                        this.m_selectionStart = selectionStart;
                        this.m_selectionLength = selectionLength;

                        // The search lists vehicle field entries; each chosen entry is inserted as
                        // its wildcard code rather than its description.
                        var exportCriterions = this.GetBFEnvironment(CurrentUserContext).SelectLookupInternalCollection(LookupInternalCollection.ExportVehicleFields, Guid.Empty, false);

                        var form = new GeneralSearchDialog(this.CurrentUserContext, null, ExportCriterionResources.ExportCriterion, exportCriterions);
                        form.ShowSelectAll = false;
                        if (form.ShowDialog(this) == DialogResult.OK)
                        {
                            // Confirming with nothing selected leaves the text unchanged.
                            if (form.SelectedObjects.Count > 0)
                            {
                                originalText = originalText.Remove(selectionStart, selectionLength);
                                foreach (DOLookupInternal lkInternal in form.SelectedObjects)
                                {
                                    var lookupCode = lkInternal.GetExportVehicleFieldWildcard();
                                    originalText = originalText.Insert(selectionStart, lookupCode);
                                    selectionStart += lookupCode.Length;
                                }
                                if (vehicle.Description != originalText)
                                {
                                    vehicle.Description = originalText;
                                    this.m_selectionStart = selectionStart;
                                }
                            }
                        }
                    }
                    else if (e.Command == UIMenuItems.AITextGenerator)
                    {
                        var form = new VehicleAITextGenerateForm(this.CurrentUserContext, vehicle);
                        if (form.ShowDialog() == DialogResult.OK)
                        {
                            originalText = originalText.Remove(selectionStart, selectionLength);
                            // The generated text replaces the selection, and the stored caret is
                            // set to the start of the inserted text.
                            originalText = originalText.Insert(selectionStart, form.GeneratedText);
                            if (vehicle.Description != originalText)
                            {
                                vehicle.Description = originalText;
                                this.m_selectionStart = selectionStart;
                            }
                        }
                    }
                    // Both paths rebind the export panel with the stored caret, even when nothing
                    // changed.
                    this.ViewExport.BindDescription(vehicle, this.m_selectionStart);
                }
                else if (e.Command == UIMenuItems.VehicleExportOffer)
                {
                    // Same insertion flow as the description search above, applied to OfferText
                    // and bound through BindOfferText.
                    var originalText = vehicle.OfferText;
                    var selectionStart = 0;
                    if (!Int32.TryParse(e.CustomField1, out selectionStart))
                    {
                        selectionStart = originalText.Length;
                    }
                    var selectionLength = 0;
                    if (!Int32.TryParse(e.CustomField2, out selectionLength))
                    {
                        selectionLength = 0;
                    }
                    this.m_selectionStart = selectionStart;
                    this.m_selectionLength = selectionLength;

                    var form = new VehicleOfferTextSearchDialog(this.CurrentUserContext, null);
                    form.CommandInvoked += this.InvokeCommandBase;
                    if (form.ShowDialog(this) == DialogResult.OK)
                    {
                        originalText = originalText.Remove(selectionStart, selectionLength);
                        foreach (DOLookupExternal lkExternal in form.SelectedObjects)
                        {
                            originalText = originalText.Insert(selectionStart, lkExternal.Description);
                            selectionStart += lkExternal.Description.Length;
                        }
                        if (vehicle.OfferText != originalText)
                        {
                            vehicle.OfferText = originalText;
                            this.m_selectionStart = selectionStart;
                        }
                    }
                    this.ViewExport.BindOfferText(vehicle, this.m_selectionStart);
                }
                else if (e.Command == UIMenuItems.VehicleExportOfferNew)
                {
                    var bfEnvironment = this.GetBFEnvironment(CurrentUserContext);
                    // Saves a new offer text and inserts it at the caret and selection stored by
                    // the earlier VehicleExportOffer command.
                    var lookup = bfEnvironment.CreateLookupExternal(0, LookupExternalCollection.VehicleOfferText);

                    var form = new EditOfferTextDialog(this.CurrentUserContext, lookup);
                    if (form.ShowDialog(this) == DialogResult.OK)
                    {
                        bfEnvironment.SaveLookupExternal(null, lookup);

                        string originalText = vehicle.OfferText;
                        int selectionStart = this.m_selectionStart;
                        int selectionLength = this.m_selectionLength;
                        originalText = originalText.Remove(selectionStart, selectionLength);
                        originalText = originalText.Insert(selectionStart, lookup.Description);
                        if (vehicle.OfferText != originalText)
                        {
                            vehicle.OfferText = originalText;
                            this.m_selectionStart = selectionStart;
                        }
                    }
                }
                else if (e.Command == UIMenuItems.MotorWebLoad)
                {
                    // Loading from the extension asks for confirmation first; any answer other
                    // than Yes stops.
                    if (this.ShowMessage(MessageBoxTitleResources.Question, DealerzoneResources.MotorWebLoadMessageText, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    {
                        return;
                    }
                    // Fill is called on the vehicle before the extension runs and Rebind
                    // afterwards, so the panels show whatever the run wrote to the vehicle.
                    this.Fill(vehicle);
                    var tasks = this.GetBFInterface(this.CurrentUserContext).RunExtensionSpec(ExtenSpecKey.EtlMotorWebOut, ExtenServiceType.VehicleAutoEdition, vehicle);
                    this.Rebind(vehicle);
                    // The run returns lookup items for tasks that did not succeed; an empty list
                    // means full success, otherwise each description is listed on its own line
                    // after the error text.
                    if (tasks.Count == 0)
                    {
                        this.ShowMessage(MessageBoxTitleResources.Success, UIResources.CarCheckLoadSuccessMessageText, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        var message = string.Empty;
                        message = message + UIResources.CarCheckLoadErrorMessageText + Environment.NewLine;
                        foreach (DOLookupExternal lkExternal in tasks)
                        {
                            message = message + lkExternal.Description + Environment.NewLine;
                        }
                        this.ShowMessage(MessageBoxTitleResources.Success, message, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else if (e.Command == UIMenuItems.MotorWebRestore)
                {
                    this.Fill(vehicle);
                    // The restore run's returned list is not examined and no message is shown.
                    this.GetBFInterface(this.CurrentUserContext).RunExtensionSpec(ExtenSpecKey.EtlMotorWebOut, ExtenServiceType.VehicleDirect, vehicle);
                }
                else if (e.Command == UIMenuItems.CheckLoad || e.Command == UIMenuItems.CheckLoadDataOnly)
                {
                    // Every check command first requires a passing registration check and
                    // otherwise stops.
                    if (!this.CheckDealerzoneRegistration()) return;

                    this.Fill(vehicle);
                    // The form collects a report reference, which both the main download and the
                    // background download below use.
                    var traderCheckForm = new DealerzoneVehicleCheckForm(this.CurrentUserContext, vehicle, false, true, true);
                    if (traderCheckForm.ShowDialog(this) == DialogResult.OK)
                    {
                        var bfDealerzone = this.GetBFDealerzone(this.CurrentUserContext);

                        try
                        {
                            // An empty Description on the returned object means the load finished;
                            // any other text is appended to the error message.
                            var extenTimeOut = bfDealerzone.DownloadCheck(traderCheckForm.ReportReference, vehicle);

                            this.Rebind(vehicle);
                            
                            if (extenTimeOut.Description.Length == 0)
                            {
                                this.ShowMessage(MessageBoxTitleResources.Success, UIResources.CarCheckLoadSuccessMessageText, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            else
                            {
                                string message = UIResources.CarCheckLoadErrorMessageText + extenTimeOut.Description;
                                this.ShowMessage(MessageBoxTitleResources.Success, message, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                        catch (Welvorio.Utilities.Common.Exceptions.UserInterfaceException ex)
                        {
                            // Only this one message triggers training. On OK, training is marked
                            // complete and the download is tried once more; a cancelled training
                            // dialog ends the attempt without a message, and any other
                            // UserInterfaceException is rethrown.
                            if (ex.Message == ResourceMessages.DealerzoneSwitchApplicationContextMessage)
                            {
                                using (var trainingForm = new CarCheckTrainingForm(this.CurrentUserContext, this.CurrentUserContext.OwnerContact))
                                if (trainingForm.ShowDialog(this) == DialogResult.OK)
                                {
                                    bfDealerzone.CarcheckTrainingComplete();
                                    
                                    var extenTimeOut = bfDealerzone.DownloadCheck(traderCheckForm.ReportReference, vehicle);
                                    
                                    this.Rebind(vehicle);

                                    if (extenTimeOut.Description.Length == 0)
                                    {
                                        this.ShowMessage(MessageBoxTitleResources.Success, UIResources.CarCheckLoadSuccessMessageText, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    }
                                    else
                                    {
                                        string message = UIResources.CarCheckLoadErrorMessageText + extenTimeOut.Description;
                                        this.ShowMessage(MessageBoxTitleResources.Success, message, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    }
                                }
                            }
                            else
                            {
                                throw;
                            }
                        }
                    }
                    // The background download runs whenever a report reference exists, even if the
                    // check dialog did not return OK. CheckLoad asks for the data to be processed,
                    // while CheckLoadDataOnly passes false.
                    if (!string.IsNullOrEmpty(traderCheckForm.ReportReference))
                    {
                        var bfDealerzone = this.GetBFDealerzone(this.CurrentUserContext);
                        try
                        {
                            bool processData = (e.Command != UIMenuItems.CheckLoadDataOnly);
                            bfDealerzone.DownloadCheckBackgroundInformation(traderCheckForm.ReportReference, vehicle, processData);
                            this.Rebind(this.ViewExport, vehicle);
                        } 
                        catch (Welvorio.Utilities.Common.Exceptions.UserInterfaceException ex)
                        {
                            // The same training-and-retry handling as above, applied to the
                            // background download.
                            if (ex.Message == ResourceMessages.DealerzoneSwitchApplicationContextMessage)
                            {
                                using (var trainingForm = new CarCheckTrainingForm(this.CurrentUserContext, this.CurrentUserContext.OwnerContact))
                                if (trainingForm.ShowDialog(this) == DialogResult.OK)
                                {
                                    bfDealerzone.CarcheckTrainingComplete();

                                    bool processData= (e.Command != UIMenuItems.CheckLoadDataOnly);
                                    bfDealerzone.DownloadCheckBackgroundInformation(traderCheckForm.ReportReference, vehicle, processData);
                                    this.Rebind(this.ViewExport, vehicle);
                                }
                            }
                            else
                            {
                                throw;
                            }
                        }
                    }
                }
                else if (e.Command == UIMenuItems.LoadTraderAcquisition)
                {
                    if (!this.CheckDealerzoneRegistration()) return;

                    this.Fill(vehicle);
                    var traderCheckForm = new DealerzoneTraderAcquisitionForm(this.CurrentUserContext, vehicle, false, true, true);
                    if (traderCheckForm.ShowDialog(this) == DialogResult.OK)
                    {
                        var bfDealerzone = this.GetBFDealerzone(this.CurrentUserContext);
                        // Either way the acquisition is marked as applying; it counts as completed
                        // only when an existing transaction is found for the vehicle.
                        var transaction = bfDealerzone.FindExistingTraderAcquisition(vehicle);
                        if (transaction != null)
                        {
                            vehicle.PurchaseFlagsTraderAcquisitionApplies = true;
                            vehicle.PurchaseFlagsTraderAcquisitionCompleted = true;
                        }
                        else
                        {
                            vehicle.PurchaseFlagsTraderAcquisitionApplies = true;
                            vehicle.PurchaseFlagsTraderAcquisitionCompleted = false;
                        }
                        this.Rebind(this.ViewPurchase, vehicle);
                    }
                }
                else if (e.Command == UIMenuItems.PerformTraderAcquisitionReversalIdentification)
                {
                    if (!this.CheckDealerzoneRegistration()) return;

                    this.Fill(vehicle);
                    var bfDealerzone = this.GetBFDealerzone(this.CurrentUserContext);

                    var traderAcquisitionTransaction = bfDealerzone.FindExistingTraderAcquisition(vehicle);
                    // A reversal requires an existing acquisition transaction; without one a
                    // ValidationException stops the command before any dialog opens.
                    if (traderAcquisitionTransaction == null)
                    {
                        throw new ValidationException(UIResources.CarCheckUnableToPerformReversal);
                    }

                    var traderCheckForm = new DealerzoneTraderAcquisitionReversalForm(this.CurrentUserContext, vehicle);
                    if (traderCheckForm.ShowDialog(this) == DialogResult.OK)
                    {
                        // After the reversal the acquisition is marked as applying but not
                        // completed; the purchase panel is rebound even when the dialog was
                        // cancelled.
                        bfDealerzone.PerformTraderAcquisitionReversal(traderAcquisitionTransaction.Reference, traderCheckForm.ReversalType, traderCheckForm.ReversalDescription);

                        vehicle.PurchaseFlagsTraderAcquisitionApplies = true;
                        vehicle.PurchaseFlagsTraderAcquisitionCompleted = false;
                    }
                    this.Rebind(this.ViewPurchase, vehicle);
                }
                else if (e.Command == UIMenuItems.CheckRestore)
                {
                    this.Fill(vehicle);
                    var bfDealerzone = this.GetBFDealerzone(this.CurrentUserContext);

                    bfDealerzone.BrowseCheck(vehicle);
                }
                else if (e.Command == UIMenuItems.MenuProfit)
                {
                    // The calculator receives the vehicle after Fill and is opened through
                    // LaunchForm rather than as a dialog.
                    this.Fill(vehicle);
                    var vehicleForm = new VehicleProfitCalculatorForm(this.CurrentUserContext, vehicle);
                    this.LaunchForm(vehicleForm, vehicle);
                }
                else if (e.Command == UIMenuItems.MenuActivities)
                {
                    var vehicleForm = new OpportunityActivitiesForm(this.CurrentUserContext, vehicle);
                    vehicleForm.ShowDialog(this);
                }
                else if (e.Command == UIMenuItems.VehicleInsights)
                {
                    var bfVehicle = this.GetBFVehicle(this.CurrentUserContext);

                    // An advert container already on the vehicle is reused; otherwise one is
                    // selected. Stats are always fetched again before the insights form opens.
                    var dataObject = vehicle.VehicleAdvertContainer;
                    if (dataObject == null)
                    {
                        dataObject = bfVehicle.SelectVehicleAdvertContainer(vehicle, true);
                    }
                    dataObject.VehicleStatsContainer = bfVehicle.SelectVehicleStatsContainer(vehicle);

                    var vehicleInsightsForm = new VehicleInsightsForm(this.CurrentUserContext, dataObject);
                    vehicleInsightsForm.ShowDialog(this);
                }
                else if (e.Command == UIMenuItems.VehicleOnBehalfPurchase)
                {
                    if (this.ShowMessage(MessageBoxTitleResources.Question, string.Format(UIResources.VehicleOnBehalfPurchaseQuestion, vehicle.Caption),
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // After the facade call the changed status is cleared before Close, and
                        // OnObjectChanged is raised first so other views can refresh.
                        this.Fill(this.CurrentDataObject);
                        this.GetBFVehicle(CurrentUserContext).OnBehalfVehiclePurchase(null, vehicle);
                        this.ResetFormChangedStatus();
                        this.OnObjectChanged();
                        this.Close();
                    }
                }
                else if (e.Command == UIMenuItems.VehicleOnBehalfReturn)
                {
                    if (this.ShowMessage(MessageBoxTitleResources.Question, string.Format(UIResources.VehicleOnBehalfReturnQuestion, vehicle.Caption),
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        this.Fill(this.CurrentDataObject);
                        this.GetBFVehicle(CurrentUserContext).OnBehalfVehicleReturn(null, vehicle);
                        this.ResetFormChangedStatus();
                        this.OnObjectChanged();
                        this.Close();
                    }
                }
                else if (e.Command == UIMenuItems.SellerNew)
                {
                    var bfCompany = this.GetBFCompany(this.CurrentUserContext);
                    // The new seller organisation is flagged for reconditioning and as a child
                    // contact, and becomes the vehicle's status supplier only if its form returns
                    // OK.
                    var company = bfCompany.CreateCompany(ContactType.SellersOrganization);
                    company.SalesStatusReconditioning = true;
                    company.IsChildContact = true;

                    var form = new CompanyForm(CurrentUserContext, company);
                    if (form.ShowDialog(this) == DialogResult.OK)
                    {
                        vehicle.VehicleStatusSupId = company.Id;
                        vehicle.VehicleStatusSup = company;
                        this.Rebind(this.ViewAdmin, vehicle);
                    }
                }
                else if (e.Command == UIMenuItems.ReconditionerNew)
                {
                    var bfCompany = this.GetBFCompany(this.CurrentUserContext);
                    var bfTrade = this.GetBFTrade(this.CurrentUserContext);

                    // Lets the user pick, or add through CreateForm, a reconditioning centre; only
                    // the first selected id is used and a missing contact changes nothing.
                    var form = new ContactSearchDialog(this.CurrentUserContext, ContactType.ReconditioningCenter, ContactType.ReconditioningCenter);
                    form.CanAddContact = true;
                    form.CreateFormCommandInvoked += this.CreateForm;

                    if (form.ShowDialog(this) == DialogResult.OK && form.SelectedCustomerIds.Length > 0)
                    {
                        var contact = bfCompany.SelectContactBase(form.SelectedCustomerIds[0], true);
                        if (contact != null)
                        {
                            vehicle.VehicleStatusSupId = contact.Id;
                            vehicle.VehicleStatusSup = contact;
                            this.Rebind(this.ViewAdmin, vehicle);
                        }
                    }
                }
                else if (e.Command == UIMenuItems.MenuTasks)
                {
                    var taskForm = new TaskViewerForm(this.CurrentUserContext, this.CurrentDataObject);
                    this.LaunchForm(taskForm, this.CurrentDataObject);
                }
                else if (e.Command == UIMenuItems.MenuDocuments)
                {
                    // Documents need a passing registration check; Tasks do not.
                    if (!this.CheckDealerzoneRegistration()) return;

                    var documentForm = new DocumentBrowserForm(this.CurrentUserContext, this.CurrentDataObject);
                    this.LaunchForm(documentForm, this.CurrentDataObject);
                }
                else if (e.Command == UIMenuItems.MenuExportItems)
                {
                    var accountingExportItemsForm = new AccountingExportedItems(this.CurrentUserContext, vehicle);
                    this.LaunchForm(accountingExportItemsForm, vehicle);
                }
                else if (e.Command == UIMenuItems.Inbox)
                {
                    // The form is saved before the inbox opens; afterwards the vehicle is reloaded
                    // and a copy becomes the original so the reload is not treated as an edit.
                    this.Save();

                    var form = new PurchaseOrderInboxForm(this.CurrentUserContext, vehicle);
                    form.ShowDialog(this);

                    // Refresh
                    var vehicle2 = this.GetBFVehicle(CurrentUserContext).SelectVehicle(vehicle.VehicleId, true);
                    this.CurrentDataObject = vehicle2;
                    this.OriginalDataObject = vehicle2.Copy();
                    this.Rebind(vehicle2);
                }
                else if (e.Command == UIMenuItems.CreatePurchaseOrder)
                {
                    this.Save();

                    // A purchase order is created for the saved vehicle, and the vehicle is
                    // reloaded after the order form closes, whatever its result.
                    var accPO = this.GetBFAccounting(this.CurrentUserContext).CreatePurchaseOrder(vehicle, null);
                    var form = new PurchaseOrderForm(this.CurrentUserContext, accPO);
                    form.CreateFormCommandInvoked += this.LinkOrCreateForm;
                    form.ShowDialog(this);

                    // Refresh
                    var vehicle2 = this.GetBFVehicle(CurrentUserContext).SelectVehicle(vehicle.VehicleId, true);
                    this.CurrentDataObject = vehicle2;
                    this.OriginalDataObject = vehicle2.Copy();
                    this.Rebind(vehicle2);
                }
                else if (e.Command == UIMenuItems.RecreatePurchaseOrder)
                {
                    this.Save();

                    // e.Id names the expense whose order is recreated; if it is not found nothing
                    // is reloaded. Once found, the vehicle is reloaded even when the user answers
                    // No.
                    var vehicleExp = vehicle.VehicleExpenses.Get(e.Id) as DOVehicleExp;
                    if (vehicleExp != null)
                    {
                        var confirm = ClientResources.AccountingCreateNewPOQuestion;
                        if (this.ShowMessage(MessageBoxTitleResources.Question, confirm, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            this.GetBFAccounting(this.CurrentUserContext).CreatePurchaseOrder(vehicleExp);
                        }

                        // Refresh
                        var vehicle2 = this.GetBFVehicle(CurrentUserContext).SelectVehicle(vehicle.VehicleId, true);
                        this.CurrentDataObject = vehicle2;
                        this.OriginalDataObject = vehicle2.Copy();
                        this.Rebind(vehicle2);
                    }
                }
                else if (e.Command == UIMenuItems.VehicleElbelioID)
                {
                    this.Rebind(this.ViewBasicDetails, vehicle);
                }
                else if (e.Command == UIMenuItems.DigitalCarSignCreateNewRequest)
                {
                    // Each digital-sign command rebinds the whole form afterwards and then updates
                    // the sign button from the latest request.
                    this.CreateDigitalCarSignRequest(vehicle, false);
                    this.Rebind(vehicle);
                    this.RefreshDigitalCarSign();
                }
                else if (e.Command == UIMenuItems.DigitalCarSignResendRequest)
                {
                    this.CreateDigitalCarSignRequest(vehicle, true);
                    this.Rebind(vehicle);
                    this.RefreshDigitalCarSign();
                }
                else if (e.Command == UIMenuItems.DigitalCarSignRevokeActiveSigningRequest)
                {
                    this.RevokeActiveSigningRequest(vehicle);
                    this.Rebind(vehicle);
                    this.RefreshDigitalCarSign();
                }
                else if (e.Command == UIMenuItems.DigitalCarSignPreviewFile)
                {
                    // The preview opens the event viewer for the active signing request, and does
                    // nothing if there is none.
                    var signingRequest = this.GetBFTrade(this.CurrentUserContext).GetCurrentActiveSigningRequest(vehicle, true);
                    if (signingRequest != null)
                    {
                        var eventViewerForm = new SystemEventViewerForm(this.CurrentUserContext, signingRequest);
                        this.LaunchForm(eventViewerForm, this.CurrentUserContext.OwnerContact);
                    }
                }
                else if (e.Command == UIMenuItems.DigitalCarSignViewActiveSigningRequest)
                {
                    // The signing form is modal, so the rebind and button refresh run after it
                    // closes.
                    var signingForm = new DocumentSigningForm(this.CurrentUserContext, vehicle);
                    signingForm.ShowDialog(this);
                    this.Rebind(vehicle);
                    this.RefreshDigitalCarSign();
                }
                else if (e.Command == UIMenuItems.VehicleCleanCarDetail)
                {
                    var form = new VehicleCleanCarDetailForm(CurrentUserContext, vehicle);
                    form.ShowDialog();
                }

                #endregion
            }
        }
        #endregion

        #region - Shared Events -

        /// <summary>
        /// Rebinds one panel, skipping it when it is unassigned or not placed on a form; the cursor
        /// shows wait during Bind and goes back to its previous shape even if Bind throws.
        /// </summary>
        private void Rebind(AppViewBase viewBase, DOBase obj)
        {
            if (viewBase != null && viewBase.FindForm() != null)
            {
                var previousSelection = System.Windows.Forms.Cursor.Current;
                try
                {
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                    viewBase.Bind(obj);
                }
                finally
                {
                    System.Windows.Forms.Cursor.Current = previousSelection;
                }
            }
        }

        /// <summary>
        /// Same as the two-argument overload but passes a tag string through to the panel's Bind.
        /// </summary>
        private void Rebind(AppViewBase viewBase, DOBase obj, string tag)
        {
            if (viewBase != null && viewBase.FindForm() != null)
            {
                var previousSelection = System.Windows.Forms.Cursor.Current;
                try
                {
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                    viewBase.Bind(obj, tag);
                }
                finally
                {
                    System.Windows.Forms.Cursor.Current = previousSelection;
                }
            }
        }

        /// <summary>
        /// Both creation callbacks delegate to Home.CreateForm with the form's user context and the
        /// command arguments.
        /// </summary>
        private AppFormBase CreateForm(object sender, CommandEventArgs e)
        {
            return Home.CreateForm(this.CurrentUserContext, e);
        }

        private AppFormBase LinkOrCreateForm(object sender, CommandEventArgs e)
        {
            return Home.CreateForm(this.CurrentUserContext, e);
        }

        /// <summary>
        /// Re-reads the form's current vehicle so the sign button reflects it, rather than a
        /// vehicle a caller may have reloaded separately.
        /// </summary>
        private void RefreshDigitalCarSign()
        {
            var vehicle = (DOVehicle)this.CurrentDataObject;
            this.OnVehicleChanged(vehicle);
        }

        /// <summary>
        /// Updates the digital-sign button from the vehicle's signing requests. Nothing happens on
        /// the Web edition or when the view-request item is absent, meaning the consignment
        /// drop-down was not built.
        /// </summary>
        private void OnVehicleChanged(DOVehicle vehicle)
        {
            if (this.CachedLicense.ElbelioEdition != ElbelioEdition.Web)
            {
                var menuItemDigitalSign = FindMenuItem(this.mainTool.Items, UIMenuItems.DigitalCarSignViewActiveSigningRequest);
                if (menuItemDigitalSign == null)
                {
                    return;
                }
                var tradingForms = this.GetBFTrade(CurrentUserContext);
                // The first request returned is taken as the latest one; a vehicle with no
                // requests gets the default icon and a disabled view item.
                var latestSigningRequest = tradingForms.GetSigningRequests(vehicle, false).FirstOrDefault() as DOSigningRequest;
                // Defaults are set first and then overridden. Sent or Expired shows the error icon
                // in red, an active Complete request shows the complete icon, and any other status
                // keeps the default icon with the item enabled.
                menuItemDigitalSign.Visible = true;
                menuItemDigitalSign.Enabled = false;
                this.toolDigitalCarSign.Image = ClientImages.IconDigSign;
                this.toolDigitalCarSign.ForeColor = System.Drawing.Color.Black;
                if (latestSigningRequest != null)
                {
                    menuItemDigitalSign.Enabled = true;
                    if (latestSigningRequest.WorkflowStatus == SigningRequestStatus.Sent || latestSigningRequest.WorkflowStatus == SigningRequestStatus.Expired)
                    {
                        this.toolDigitalCarSign.Image = ClientImages.IconDigSignError;
                        this.toolDigitalCarSign.ForeColor = System.Drawing.Color.Red;
                    }
                    else if (latestSigningRequest.WorkflowStatus == SigningRequestStatus.Complete && latestSigningRequest.Active)
                    {
                        this.toolDigitalCarSign.Image = ClientImages.IconDigSignComplete;
                    }
                }
            }
        }

        /// <summary>
        /// General Attachment Event Handler
        /// </summary>
        protected void InvokeAttachmentCommand(object sender, AttachmentEventArgs e)
        {
            // Handles attachment actions from the attachment panel and the image viewer, changing
            // both the vehicle's image collections and the panel; it ignores actions while no
            // vehicle is bound.
            var vehicle = this.CurrentDataObject as DOVehicle;
            if (vehicle == null) return;

            var bfVehicle = this.GetBFVehicle(this.CurrentUserContext);
            if (e.AttachmentCommand == AttachmentCommandEnum.LinkCreate)
            {
                // LinkCreate hands a new attachment back through the event arguments for the
                // caller to use.
                e.Attachment = bfVehicle.CreateVehicleImage(vehicle, e.PosterId);
            }
            else if (e.AttachmentCommand == AttachmentCommandEnum.LinkRefresh)
            {
                // LinkRefresh loads the full attachment data into the attachment the caller passed
                // in.
                e.Attachment.FullAttachment = bfVehicle.SelectVehicleImage(vehicle, (DOVehicleAttachment)e.Attachment);
            }
            else if (e.AttachmentCommand == AttachmentCommandEnum.ImageAdd)
            {
                // A new image is added to both the vehicle and the panel so the two stay in step.
                vehicle.VehicleImages.Add(e.Attachment);
                this.ViewAttachments.AddItem(e.Attachment);
            }
            else if (e.AttachmentCommand == AttachmentCommandEnum.DocumentUpload)
            {
                // Each attachment's full data is loaded only when not yet present, then its
                // ApplicableAttachment content is uploaded; the status bar reports how many were
                // uploaded.
                if (e.Attachments.Count > 0)
                {
                    try
                    {
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                        var bfAzure = this.GetBFAzure(this.CurrentUserContext);
                        foreach (DOVehicleAttachment attachment in e.Attachments)
                        {
                            if (attachment.FullAttachment == null)
                            {
                                attachment.FullAttachment = bfVehicle.SelectVehicleImage(vehicle, attachment);
                            }
                            bfAzure.UploadDocument(vehicle, attachment.FileName, attachment.FullAttachment.ApplicableAttachment, DocumentCategory.VehicleImages, DOAttachmentBase.ELBELIO_ENGINEER);
                        }

                        this.SetStatusSummary(string.Format(UIResources.AttachmentCommandDocumentUploadSucceed, e.Attachments.Count));
                    }
                    finally
                    {
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                    }
                }
            }
            else if (e.AttachmentCommand == AttachmentCommandEnum.UnlinkDelete)
            {
                if (e.Attachments.Count > 0)
                {
                    var message = string.Empty;
                    // A single attachment is named in the question by its caption; several are
                    // counted instead.
                    if (e.Attachments.Count == 1)
                    {
                        message = string.Format(UIResources.AttachmentUnlinkDeleteQuestion, e.Attachments[0].Caption);
                    }
                    else
                    {
                        message = string.Format(UIResources.AttachmentUnlinkDeleteQuestions, e.Attachments.Count);
                    }
                    if (this.ShowMessage(MessageBoxTitleResources.Question, message, MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                        == DialogResult.Yes)
                    {
                        try
                        {
                            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                            // Permanent Preserve
                            var bfAzure = this.GetBFAzure(this.CurrentUserContext);
                            // Before removal, each attachment's Attachment content is uploaded,
                            // loading the full data first when it is missing.
                            foreach (DOVehicleAttachment attachment in e.Attachments)
                            {
                                if (attachment.FullAttachment == null)
                                {
                                    attachment.FullAttachment = bfVehicle.SelectVehicleImage(vehicle, attachment);
                                }
                                bfAzure.UploadDocument(vehicle, attachment.FileName, attachment.FullAttachment.Attachment, DocumentCategory.VehicleImages, DOAttachmentBase.ELBELIO_ENGINEER);
                            }

                            // Update
                            vehicle.VehicleImagesDeleted.Add(e.Attachments);
                            // Removed images are also recorded in VehicleImagesDeleted, then taken
                            // out of the vehicle's collection and the panel.
                            vehicle.VehicleImages.Remove(e.Attachments);
                            this.ViewAttachments.RemoveItems(e.Attachments);
                            this.SetStatusSummary(string.Format(UIResources.AttachmentUnlinkDeleteSucceed, e.Attachments.Count));
                        }
                        finally
                        {
                            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                        }
                    }
                }
            }
            else if (e.AttachmentCommand == AttachmentCommandEnum.DocumentDelete)
            {
                // Unlike UnlinkDelete, this path uploads nothing before removing the selected
                // images.
                if (this.ShowMessageDeleteConfirm(e.Attachments) == DialogResult.Yes)
                {
                    // Update
                    vehicle.VehicleImagesDeleted.Add(e.Attachments);
                    vehicle.VehicleImages.Remove(e.Attachments);
                    this.ViewAttachments.RemoveItems(e.Attachments);
                }
            }
            else if (e.AttachmentCommand == AttachmentCommandEnum.DocumentDeleteAll)
            {
                // Removes every image after one confirmation, recording all of them as deleted
                // before the collection and panel are cleared.
                if (this.ShowMessageDeleteConfirm(vehicle.VehicleImages) == DialogResult.Yes)
                {
                    // Update
                    vehicle.VehicleImagesDeleted.Add(vehicle.VehicleImages);
                    vehicle.VehicleImages.Clear();
                    this.ViewAttachments.ClearItems();
                }
            }
        }     

        /// <summary>
        /// Create a new digital car sign request, or resend the active one
        /// </summary>
        private void CreateDigitalCarSignRequest(DOVehicle vehicle, bool allowResend = false)
        {
            // Refuses to start while the form has unsaved changes, because the vehicle is reloaded
            // from the store and saved again below.
            if (this.GetFormChangedStatus())
            {
                this.ShowMessage(ExceptionResources.ExceptionRefreshDataErrorTitle, UIResources.DigitalCarSignSaveChangesFirst, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            var bfVehicle = this.GetBFVehicle(this.CurrentUserContext);
            var bfTrade = this.GetBFTrade(this.CurrentUserContext);

            // The local variable now refers to a freshly loaded vehicle; the form's
            // CurrentDataObject is not replaced by this call.
            vehicle = bfVehicle.SelectVehicle(vehicle.Id, true);
            // The buy-at-gate dialog must be confirmed before any signing request is made;
            // cancelling ends the method with nothing saved.
            var buyAtGateForm = new BuyAtGateDialog(this.CurrentUserContext, vehicle);
            if (buyAtGateForm.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }

            var previousCursor = System.Windows.Forms.Cursor.Current;
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            // The reloaded vehicle is saved with no original object and bound to the form; the
            // previous cursor is restored afterwards.
            bfVehicle.SaveVehicle(null, vehicle);
            this.Rebind(vehicle);
            System.Windows.Forms.Cursor.Current = previousCursor;

            // Signing requests are made only for consignment vehicles; for other purchase types
            // the method ends after the save.
            if (vehicle.PurchaseType.Member == PurchaseType.Consignment)
            {
                var currentActiveRequest = bfTrade.GetCurrentActiveSigningRequest(vehicle, false);

                // Resend applies only when asked for and when the active request is still active
                // and in Sent status; it then resends the incomplete request and rebuilds the
                // menus.
                if (allowResend && currentActiveRequest != null && currentActiveRequest.WorkflowStatus == SigningRequestStatus.Sent && currentActiveRequest.Active)
                {
                    if (this.ShowMessage(MessageBoxTitleResources.Question, UIResources.DigitalCarSignCreateQuestionResendCode, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes) { return; }

                    var request = bfTrade.GetCurrentIncompleteSigningRequest(vehicle);
                    bfTrade.ResendSigningRequest(request);
                    this.ShowMessage(MessageBoxTitleResources.Question, UIResources.DigitalCarSignCreateResendCodeCompleted, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.InitializeForm(vehicle);

                    return;
                }

                // When the active request is already complete, a new one is created only after the
                // user confirms with OK.
                if (currentActiveRequest != null && currentActiveRequest.WorkflowStatus == SigningRequestStatus.Complete && this.ShowMessage(MessageBoxTitleResources.Question, UIResources.DigitalCarSignCreateQuestionContinueRequest, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) != DialogResult.OK) { return; }

                var newRequest = bfTrade.CreateSigningRequest(vehicle);
                var carSignForm = new DocumentSigningDialog(this.CurrentUserContext, newRequest);
                // The new request is sent only when the signing dialog returns OK; the menus are
                // rebuilt before the confirmation message.
                if (carSignForm.ShowDialog(this) == DialogResult.OK)
                {
                    try
                    {
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                        bfTrade.SendSigningRequest(newRequest);
                        this.InitializeForm(vehicle);
                        System.Windows.Forms.Cursor.Current = previousCursor;
                        this.ShowMessage(MessageBoxTitleResources.Question, UIResources.DigitalCarSignCreateSendCodeCompleted, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    finally
                    {
                        System.Windows.Forms.Cursor.Current = previousCursor;
                    }
                }
            }
        }

        /// <summary>
        /// Revoke the existing digital car sign request
        /// </summary>
        private void RevokeActiveSigningRequest(DOVehicle vehicle)
        {
            // Revokes the active request only when it is in Sent status; requests in any other
            // status are left alone without a message.
            var bfTrade = this.GetBFTrade(this.CurrentUserContext);

            var revokeSigningRequest = bfTrade.GetCurrentActiveSigningRequest(vehicle, true);
            if (revokeSigningRequest != null && revokeSigningRequest.WorkflowStatus == SigningRequestStatus.Sent)
            {
                if (this.ShowMessage(MessageBoxTitleResources.Question, string.Format(UIResources.DigitalCarSignRevokeQuestionRequestRevoke, revokeSigningRequest.Caption), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The revoke reason is required: blank text is not accepted and the text is
                    // capped at 1024 characters.
                    var form = new CustomTextDialog(UICaptions.Revoke, UIResources.DigitalCarSignRevokeRequestReason, string.Empty);
                    form.DisableBlankValues = true;
                    form.MaxCharCount = 1024;
                    if (form.ShowDialog(this) == DialogResult.OK)
                    {
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                        bfTrade.RevokeSigningRequest(revokeSigningRequest, form.TextValue, false);
                        this.ShowMessage(MessageBoxTitleResources.Question, UIResources.DigitalCarSignRevokeRequestRevokeCompleted, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // The sign button is updated straight away and the cursor is set back to
                        // Default after the revoke.
                        this.OnVehicleChanged(vehicle);
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                    }
                }
            }
        }

        #endregion

        #region - General Form Commands -

        /// <summary>
        /// Parameterless wrapper so Refresh can be passed to Invoke as a MethodInvoker from
        /// InitializeViewAttachments.
        /// </summary>
        private void RefreshForm()
        {
            this.Refresh();
        }

        #endregion

    }

}
