/*
 * Lists vehicle import holds in a grid and, depending on the requested action, first runs a
 * dealer-integration extension spec or turns given holds into saved vehicles before re-running the
 * search. The public StartLoading overloads store the action and parameters in fields, then call
 * the inherited StartLoading. BuildLoadingParams snapshots those fields and the control values
 * into a ParamObject, which arrives as args.Obj in BuildLoadingResults. The collection that method
 * returns is what RenderLoadingResults expects as args.Obj, and an empty or missing result makes
 * the view raise a Close command. Focus handlers swap the host form's accept button while the
 * search box or processor combo has focus.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.View.Administration;

using GarveRo.Core.DataObjects;
using GarveRo.Core.Common;
using Welvorio.Utilities.Common;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;

namespace Welvorio.RichClient.MC3Controls.View.Tools
{
    /// <summary>
    /// The Param* fields are set only by the six-argument StartLoading and are never cleared, so
    /// later calls to StartLoading(formAction) or the button handlers reuse the last values given.
    /// </summary>
    public class ImportPurchasedVehicles : AppViewBase
    {
        // The key under which the hold grid keeps its preferences.
        private const string FilterGridPreferencesKey = "ImportPurchasedVehicles";

        /// <summary>
        /// Snapshot of the inputs for one loading pass, taken when loading starts, so the work in
        /// BuildLoadingResults reads this object rather than the controls; every property has a
        /// private setter and is assigned only in the constructor.
        /// </summary>
        private class ParamObject
        {
            #region fields ***************************************************

            private DOExtenSpec m_extenSpec;
            private string m_query;
            private DOBaseCollection m_vehicles;
            private DOContactBase m_dealership;
            private DOVehicleTemplate m_vehicleTemplate;
            private VehicleClass m_vehicleClass;
            private string m_completionCommand;

            #endregion

            #region properties ***********************************************

            public DOExtenSpec ExtenSpec
            {
                get { return m_extenSpec; }
                private set { m_extenSpec = value; }
            }
            public string Query
            {
                get { return m_query; }
                private set { m_query = value; }
            }
            public DOBaseCollection Vehicles
            {
                get { return m_vehicles; }
                private set { m_vehicles = value; }
            }
            public DOContactBase Dealership
            {
                get { return m_dealership; }
                private set { m_dealership = value; }
            }
            public DOVehicleTemplate VehicleTemplate
            {
                get { return m_vehicleTemplate; }
                private set { m_vehicleTemplate = value; }
            }
            public VehicleClass VehicleClass
            {
                get { return m_vehicleClass; }
                private set { m_vehicleClass = value; }
            }
            public string CompletionCommand
            {
                get { return m_completionCommand; }
                private set { m_completionCommand = value; }
            }

            #endregion

            #region construct and destruct ***********************************

            /// <summary>
            /// Initializes a new instance of the <see cref="ParamObject"/> class.
            /// </summary>
            /// <param name="extenSpec">The extenSpec.</param>
            /// <param name="query">The query.</param>
            /// <param name="vehicles">The vehicles.</param>
            /// <param name="dealership">The dealership.</param>
            /// <param name="vehicleTemplate">The vehicleTemplate.</param>
            /// <param name="vehicleClass">The vehicleClass.</param>
            /// <param name="completionCommand">The completionCommand.</param>
            public ParamObject(DOExtenSpec extenSpec,
                               string query,
                               DOBaseCollection vehicles,
                               DOContactBase dealership,
                               DOVehicleTemplate vehicleTemplate,
                               VehicleClass vehicleClass,
                               string completionCommand)
            {
                Query = query;
                ExtenSpec = extenSpec;
                Vehicles = vehicles;
                Dealership = dealership;
                VehicleTemplate = vehicleTemplate;
                VehicleClass = vehicleClass;
                CompletionCommand = completionCommand;
            }

            #endregion
        }

        #region fields *******************************************************

        private AppGroupBox appGroupBoxVehicles;
        private Panel panelControl;
        private Panel panelLocal;
        private Panel panelGrid;
        private Administration.ViewContainer viewContainerVehicles;
        private AppButton appButtonRefreshVehicles;
        private AppComboBox appComboBoxExtenSpec;
        private AppButton appButtonSave;
        private AppTextBox textBoxSearchString;
        private AppLabel appLabelSearchCaption;
        private Panel panelHeader;
        private IContainer components;
        /// <summary>
        /// Stores the host form's previous accept button while the search box or processor combo
        /// has focus, and is restored to the form on Leave; it starts as null.
        /// </summary>
        private IButtonControl _shelterAcceptButton = null;
        /// <summary>
        /// Result of the last search run by BuildLoadingResults, whatever the action was.
        /// </summary>
        private DOBaseCollection m_vehicleImpHolds;
        /// <summary>
        /// Chooses what BuildLoadingResults does before it searches: RunExtenSpec runs a spec,
        /// ProcessAdd creates vehicles, and any other value only searches.
        /// </summary>
        private ImportPurchasedVehiclesFormAction m_currentAction;
        private string m_paramQuery;
        /// <summary>
        /// Holds to convert under ProcessAdd, exposed through the private ParamVehicleImpHolds; the
        /// public ParamVehicles property does not expose this field.
        /// </summary>
        private DOBaseCollection m_paramVehicles;

        private DOContactBase m_paramDealership;
        private DOVehicleTemplate m_paramVehicleTemplate;
        private VehicleClass m_paramVehicleClass;
        private string m_paramCompletionCommand;
        /// <summary>
        /// Vehicles created by the last ProcessAdd pass, exposed through the public ParamVehicles
        /// property.
        /// </summary>
        private DOBaseCollection m_createdVehicles;

        #endregion

        #region construct and destruct ***************************************

        /// <summary>
        /// Initializes a new instance of the <see cref="ImportPurchasedVehicles"/> class.
        /// </summary>
        public ImportPurchasedVehicles()
            : base()
        {
            // Only builds and lays out the controls; the combo items and grid view definition are
            // filled in later by Initialize.
            InitializeComponent();
        }

        /// <summary>
        /// Releases the unmanaged resources used by the
        /// <see cref="T:System.Windows.Forms.Control"/> and its child controls
        /// and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">
        /// true to release both managed and unmanaged resources;
        /// false to release only unmanaged resources.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Summary for InitializeComponent.
        /// </summary>
        private void InitializeComponent()
        {
            appGroupBoxVehicles = new AppGroupBox();
            panelGrid = new Panel();
            viewContainerVehicles = new ViewContainer();
            panelHeader = new Panel();
            appLabelSearchCaption = new AppLabel();
            textBoxSearchString = new AppTextBox();
            appButtonRefreshVehicles = new AppButton();
            panelLocal = new Panel();
            panelControl = new Panel();
            appComboBoxExtenSpec = new AppComboBox();
            appButtonSave = new AppButton();
            appGroupBoxVehicles.SuspendLayout();
            panelGrid.SuspendLayout();
            panelHeader.SuspendLayout();
            panelLocal.SuspendLayout();
            panelControl.SuspendLayout();
            SuspendLayout();
            // 
            // appGroupBoxVehicles
            // 
            appGroupBoxVehicles.Controls.Add(panelGrid);
            appGroupBoxVehicles.Dock = DockStyle.Fill;
            appGroupBoxVehicles.Location = new System.Drawing.Point(0, 30);
            appGroupBoxVehicles.Name = "appGroupBoxVehicles";
            appGroupBoxVehicles.Size = new System.Drawing.Size(850, 388);
            appGroupBoxVehicles.TabIndex = 1;
            appGroupBoxVehicles.TabStop = false;
            appGroupBoxVehicles.Text = "&Vehicles";
            // 
            // panelGrid
            // 
            panelGrid.Controls.Add(viewContainerVehicles);
            panelGrid.Controls.Add(panelHeader);
            panelGrid.Dock = DockStyle.Fill;
            panelGrid.Location = new System.Drawing.Point(3, 16);
            panelGrid.Name = "panelGrid";
            panelGrid.Padding = new Padding(3, 3, 3, 3);
            panelGrid.Size = new System.Drawing.Size(844, 369);
            panelGrid.TabIndex = 0;
            // 
            // viewContainerVehicles
            // 
            viewContainerVehicles.BorderStyle = BorderStyle.FixedSingle;
            viewContainerVehicles.Dock = DockStyle.Fill;
            viewContainerVehicles.Location = new System.Drawing.Point(3, 33);
            viewContainerVehicles.MultiSelect = true;
            viewContainerVehicles.Name = "viewContainerVehicles";
            viewContainerVehicles.Size = new System.Drawing.Size(838, 333);
            viewContainerVehicles.TabIndex = 1;
            viewContainerVehicles.RowsHighlighted += new RowsHighlightedEventHandler(viewContainerVehicles_RowsHighlighted);
            // 
            // panelHeader
            // 
            panelHeader.Controls.Add(appLabelSearchCaption);
            panelHeader.Controls.Add(textBoxSearchString);
            panelHeader.Controls.Add(appButtonRefreshVehicles);
            panelHeader.Dock = DockStyle.Top;
            panelHeader.Location = new System.Drawing.Point(3, 3);
            panelHeader.Name = "panelHeader";
            panelHeader.Size = new System.Drawing.Size(838, 30);
            panelHeader.TabIndex = 0;
            // 
            // appLabelSearchCaption
            // 
            appLabelSearchCaption.Caption = "Search:";
            appLabelSearchCaption.Location = new System.Drawing.Point(6, 8);
            appLabelSearchCaption.Name = "appLabelSearchCaption";
            appLabelSearchCaption.Size = new System.Drawing.Size(54, 18);
            appLabelSearchCaption.TabIndex = 0;
            appLabelSearchCaption.TabStop = false;
            // 
            // textBoxSearchString
            // 
            textBoxSearchString.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            textBoxSearchString.Caption = "Vehicle Search";
            textBoxSearchString.Location = new System.Drawing.Point(66, 4);
            textBoxSearchString.Name = "textBoxSearchString";
            textBoxSearchString.ShowCaption = false;
            textBoxSearchString.Size = new System.Drawing.Size(260, 22);
            textBoxSearchString.TabIndex = 1;
            textBoxSearchString.WatermarkText = "Vehicle Search";
            textBoxSearchString.Enter += new EventHandler(SetSearchDefaultAcceptButton);
            textBoxSearchString.Leave += new EventHandler(SetBackSearchAcceptButton);
            // 
            // appButtonRefreshVehicles
            // 
            appButtonRefreshVehicles.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            appButtonRefreshVehicles.Caption = "Refresh";
            appButtonRefreshVehicles.Location = new System.Drawing.Point(332, 3);
            appButtonRefreshVehicles.Name = "appButtonRefreshVehicles";
            appButtonRefreshVehicles.Size = new System.Drawing.Size(40, 22);
            appButtonRefreshVehicles.TabIndex = 2;
            appButtonRefreshVehicles.Click += new EventHandler(buttonSearch_Click);
            // 
            // panelLocal
            // 
            panelLocal.Controls.Add(appGroupBoxVehicles);
            panelLocal.Controls.Add(panelControl);
            panelLocal.Dock = DockStyle.Fill;
            panelLocal.Location = new System.Drawing.Point(0, 0);
            panelLocal.Name = "panelLocal";
            panelLocal.Size = new System.Drawing.Size(850, 418);
            panelLocal.TabIndex = 0;
            // 
            // panelControl
            // 
            panelControl.Controls.Add(appComboBoxExtenSpec);
            panelControl.Controls.Add(appButtonSave);
            panelControl.Dock = DockStyle.Top;
            panelControl.Location = new System.Drawing.Point(0, 0);
            panelControl.Name = "panelControl";
            panelControl.Size = new System.Drawing.Size(850, 30);
            panelControl.TabIndex = 0;
            // 
            // appComboBoxExtenSpec
            // 
            appComboBoxExtenSpec.Caption = "Processor:";
            appComboBoxExtenSpec.CaptionWidth = 60;
            appComboBoxExtenSpec.Location = new System.Drawing.Point(6, 3);
            appComboBoxExtenSpec.Name = "appComboBoxExtenSpec";
            appComboBoxExtenSpec.Size = new System.Drawing.Size(240, 22);
            appComboBoxExtenSpec.TabIndex = 0;
            appComboBoxExtenSpec.Enter += new EventHandler(SetRunDefaultAcceptButton);
            appComboBoxExtenSpec.Leave += new EventHandler(SetBackAcceptButton);
            // 
            // appButtonSave
            // 
            appButtonSave.Caption = "Run Processor";
            appButtonSave.Location = new System.Drawing.Point(252, 3);
            appButtonSave.Name = "appButtonSave";
            appButtonSave.Size = new System.Drawing.Size(120, 22);
            appButtonSave.TabIndex = 1;
            appButtonSave.Click += new EventHandler(appButtonSave_Click);
            // 
            // ImportPurchasedVehicles
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            Controls.Add(panelLocal);
            Name = "ImportPurchasedVehicles";
            Size = new System.Drawing.Size(850, 418);
            appGroupBoxVehicles.ResumeLayout(false);
            panelGrid.ResumeLayout(false);
            panelHeader.ResumeLayout(false);
            panelLocal.ResumeLayout(false);
            panelControl.ResumeLayout(false);
            ResumeLayout(false);

        }

        #endregion

        #region properties ***************************************************

        /// <summary>
        /// Read live from the grid's highlighted rows, unlike VehicleImpHolds, which holds the full
        /// set from the last load.
        /// </summary>
        public DOBaseCollection CurrentVehicleImpHolds
        {
            get { return viewContainerVehicles.GetHighlightedObjects(); }
        }

        private IButtonControl AcceptButton
        {
            get { return _shelterAcceptButton; }
            set { _shelterAcceptButton = value; }
        }

        public DOBaseCollection VehicleImpHolds
        {
            get { return m_vehicleImpHolds; }
            set { m_vehicleImpHolds = value; }
        }

        private ImportPurchasedVehiclesFormAction FormAction
        {
            get { return m_currentAction; }
            set { m_currentAction = value; }
        }

        public string ParamQuery
        {
            get { return m_paramQuery; }
            set { m_paramQuery = value; }
        }

        private DOBaseCollection ParamVehicleImpHolds
        {
            get { return m_paramVehicles; }
            set { m_paramVehicles = value; }
        }

        private DOContactBase ParamDealership
        {
            get { return m_paramDealership; }
            set { m_paramDealership = value; }
        }

        private DOVehicleTemplate ParamVehicleTemplate
        {
            get { return m_paramVehicleTemplate; }
            set { m_paramVehicleTemplate = value; }
        }

        private VehicleClass ParamVehicleClass
        {
            get { return m_paramVehicleClass; }
            set { m_paramVehicleClass = value; }
        }

        private string ParamCompletionCommand
        {
            get { return m_paramCompletionCommand; }
            set { m_paramCompletionCommand = value; }
        }

        /// <summary>
        /// Despite its name, this returns the vehicles created from imports and not the holds
        /// passed in.
        /// </summary>
        public DOBaseCollection ParamVehicles
        {
            get => m_createdVehicles;
            set => m_createdVehicles = value;
        }

        #endregion

        #region methods ******************************************************

        /// <summary>
        /// Fills the processor combo with a blank entry (Guid.Empty id, empty name) ahead of the
        /// DealerIntegration specs, then sets up the grid under the preferences key. Selecting the
        /// blank entry sends RunExtenSpec down the run-by-type path in BuildLoadingResults.
        /// </summary>
        public override void Initialize(ApplicationUserContext userContext)
        {
            base.Initialize(userContext);
            BFInterface facade = GetBFInterface(CurrentUserContext);
            DOBaseCollection extenSpecs = new DOBaseCollection();
            DOExtenSpec extenSpec = new DOExtenSpec();
            extenSpec.ExtenSpecId = Guid.Empty;
            extenSpec.Name = string.Empty;
            extenSpecs.Add(extenSpec);
            extenSpecs.Add(facade.SelectExtensionSpecs(ExtenSpecType.DealerIntegration, false));
            appComboBoxExtenSpec.SetItems(extenSpecs);

            viewContainerVehicles.InitializeView(userContext, ViewDefinitionSource.ImportPurchasedHold, FilterGridPreferencesKey, null);
        }

        /// <summary>
        /// Loads and asynchronously renders the frame.
        /// </summary>
        public void StartLoading(ImportPurchasedVehiclesFormAction formAction)
        {
            // Leaves the Param* fields as they were, so a ProcessAdd started here would use
            // whatever the six-argument overload stored earlier.
            FormAction = formAction;

            StartLoading();
        }

        /// <summary>
        /// Loads and asynchronously renders the frame.
        /// </summary>
        public void StartLoading(ImportPurchasedVehiclesFormAction formAction, DOBaseCollection paramVehicleImpHolds, DOContactBase paramDealership, DOVehicleTemplate paramVehicleTemplate, VehicleClass paramVehicleClass, string paramCompletionCommand)
        {
            FormAction = formAction;
            ParamVehicleImpHolds = paramVehicleImpHolds;
            ParamDealership = paramDealership;
            ParamVehicleTemplate = paramVehicleTemplate;
            ParamVehicleClass = paramVehicleClass;
            ParamCompletionCommand = paramCompletionCommand;

            StartLoading();
        }

        protected override object BuildLoadingParams()
        {
            // SelectedValue is cast directly. If nothing is selected, the cast gives null, which
            // BuildLoadingResults treats the same as the blank Guid.Empty entry.
            return new ParamObject((DOExtenSpec)appComboBoxExtenSpec.SelectedValue,
                                    textBoxSearchString.Value,
                                    ParamVehicleImpHolds,
                                    ParamDealership,
                                    ParamVehicleTemplate,
                                    ParamVehicleClass,
                                    ParamCompletionCommand);
        }

        protected override object BuildLoadingResults(object sender, ObjectEventArgs args)
        {
            // Any other payload returns null, and RenderLoadingResults then skips the grid refresh
            // and raises Close.
            if (args.Obj is ParamObject)
            {
                ParamObject paramObject = (ParamObject)args.Obj;
                if (FormAction == ImportPurchasedVehiclesFormAction.RunExtenSpec)
                {
                    BFInterface facade = GetBFInterface(CurrentUserContext);
                    // A missing spec or the blank entry runs by spec type instead of by a chosen
                    // spec.
                    if ((paramObject.ExtenSpec == null) || (paramObject.ExtenSpec.ExtenSpecId == Guid.Empty))
                    {
                        // just recalculate batches...
                        facade.RunExtensionSpec(ExtenSpecType.DealerIntegration, ExtenServiceType.SearchVehicleImpHolds);
                    }
                    else
                    {
                        // asynchronous call to run a specific extension spec...
                        facade.RunExtensionSpec(paramObject.ExtenSpec, ExtenServiceType.SearchVehicleImpHolds);
                    }
                }
                else if (FormAction == ImportPurchasedVehiclesFormAction.ProcessAdd)
                {
                    // ProcessAdd requires paramObject.Vehicles to be non-null. The created
                    // vehicles are stored before the completion command is raised, so a handler of
                    // that command can read ParamVehicles.
                    ParamVehicles = CreateVehiclesFromImports(paramObject.Vehicles, paramObject.Dealership, paramObject.VehicleTemplate, paramObject.VehicleClass);
                    // An empty command skips the notification. Otherwise the command is raised
                    // with Guid.Empty as its argument, after every vehicle has been created and
                    // saved.
                    if (paramObject.CompletionCommand != string.Empty)
                    {
                        CommandEventArgs processAddCommandEventArgs = new CommandEventArgs(paramObject.CompletionCommand, Guid.Empty);
                        OnCommandInvoked(this, processAddCommandEventArgs);
                    }
                }

                // Every action, None included, ends by repeating the search with the query text
                // captured at start, so the grid always shows the state after the action ran.
                DOBaseCollection tempResults = GetBFVehicle(CurrentUserContext).SearchVehicleImpHolds(paramObject.Query, false);
                VehicleImpHolds = tempResults;
                return tempResults;
            }
            return null;
        }

        protected override void RenderLoadingResults(object sender, ObjectEventArgs args)
        {
            DOBaseCollection results = args.Obj as DOBaseCollection;

            if (results != null)
            {
                // assign the data source to the grid view...
                viewContainerVehicles.RefreshView(results);
            }

            // A null or empty result closes the view. For example, after the last holds are
            // processed and the search returns 0 rows, the grid is refreshed to empty and then
            // Close is raised.
            if ((results == null) || (results.Count == 0))
            {
                CommandEventArgs closeCommandEventArgs = new CommandEventArgs(ReportingCommand.Close, Guid.Empty);
                OnCommandInvoked(this, closeCommandEventArgs);
            }
        }

        /// <summary>
        /// Creates one vehicle per hold, in collection order. Each CreateVehicleFromImport call
        /// saves its own vehicle and hold, so an exception partway stops the loop after earlier
        /// holds have already been saved.
        /// </summary>
        private DOBaseCollection CreateVehiclesFromImports(DOBaseCollection imports, DOContactBase dealership, DOVehicleTemplate vehTemplate, VehicleClass vehClass)
        {
            DOBaseCollection vehicleColl = new DOBaseCollection();
            foreach (DOVehicleImpHold imp in imports)
            {
                vehicleColl.Add(this.CreateVehicleFromImport(imp, dealership, vehTemplate, vehClass));
            }
            return vehicleColl;
        }

        /// <summary>
        /// For one hold: looks up the hold's extension spec, derives the purchase type and
        /// dealership from it, picks how to create the vehicle, optionally sets the stock number,
        /// then initializes, populates and saves the vehicle. Finally it logs a system event and
        /// marks the hold as processed.
        /// </summary>
        private DOVehicle CreateVehicleFromImport(DOVehicleImpHold imp, DOContactBase dealership, DOVehicleTemplate vehTemplate, VehicleClass vehClass)
        {
            var importHold = imp;
            BFVehicle bfVehicle = GetBFVehicle(CurrentUserContext);
            BFCompany bfCompany = GetBFCompany(CurrentUserContext);
            BFEnvironment bfEnv = GetBFEnvironment(CurrentUserContext);
            // The caller's dealership is the default; the essential processor below may replace
            // it.
            Guid dealershipId = dealership != null ? dealership.Id : Guid.Empty;
            DOVehicle vehicle = null;

            // The spec found here is used below without a null check, so the hold's ExtenSpecId
            // must resolve to a spec.
            DOExtenSpec extenSpec = GetBFInterface(CurrentUserContext).SelectExtensionSpec(importHold.ExtenSpecId);
            VehiclePurchaseType purchaseType = VehiclePurchaseType.Unknown;

            // PurchasedVehicles always gives VIP. PurchasedVehiclesEssential takes the hold's own
            // type when it is a defined enum value. Any other key keeps Unknown.
            if ((int) extenSpec.ExtenKey == (int) ExtenSpecKey.PurchasedVehicles)
            {
                purchaseType = VehiclePurchaseType.VIP;
            }
            else if ((int) extenSpec.ExtenKey == (int) ExtenSpecKey.PurchasedVehiclesEssential)
            {
                // A raw value that matches no enum member leaves purchaseType as Unknown.
                if (Enum.IsDefined(typeof (VehiclePurchaseType), importHold.PurchaseTypeEnum))
                {
                    purchaseType = importHold.PurchaseTypeEnum;
                }
                // The essential processor lets the hold's dealership name override the caller's
                // dealership. The first admin dealership whose Name equals it exactly
                // (case-sensitive) wins, and no match keeps the earlier id.
                if (!String.IsNullOrWhiteSpace(importHold.Dealership))
                {
                    var dealerships = bfCompany.SelectDealershipsAdmin();
                    var selectedDealershipItem =
                        dealerships.GetFirstItem<DOContactBase>(d => d.Name.Equals(importHold.Dealership));
                    if (selectedDealershipItem != null)
                    {
                        dealershipId = selectedDealershipItem.Id;
                    }
                }
            }


            // Priority: the caller's template, then the caller's class, then the spec's default
            // template, then the hold's own class. Only the two class-based routes use
            // purchaseType.
            if (vehTemplate != null)
            {
                // a vehicle template was selected, use that template...
                vehicle = bfVehicle.CreateVehicle(vehTemplate, dealershipId);
            }
            else if (vehClass != VehicleClass.Unknown)
            {
                // a vehicle class was selected, build a vehicle of that class...
                vehicle = bfVehicle.CreateVehicle(vehClass, purchaseType, dealershipId);
            }
            else if (extenSpec.VehSupParamVehicleTemplateId != Guid.Empty)
            {
                // Reassigns only the local parameter; the caller's template argument is not
                // affected.
                vehTemplate = bfVehicle.SelectVehicleTemplate(extenSpec.VehSupParamVehicleTemplateId);
                vehicle = bfVehicle.CreateVehicle(vehTemplate, dealershipId);
            }
            else
            {
                // no vehicle template or class was selected, use the
                // vehicle class from the import hold...
                vehicle = bfVehicle.CreateVehicle(importHold.VehicleClass, purchaseType, dealershipId);
            }

            // only the essential processor assigns the reference as stock number
            if (((int) extenSpec.ExtenKey == (int) ExtenSpecKey.PurchasedVehiclesEssential) &&
                !String.IsNullOrWhiteSpace(importHold.Reference))
            {
                // TryParse leaves 0 on failure, so "A12" changes nothing. "42" becomes stock
                // number 42 only if no vehicle 42 exists, and zero or negative values are skipped.
                int parsedValue;
                int.TryParse(importHold.Reference, out parsedValue);
                if (parsedValue > 0 && bfVehicle.SelectVehicle(parsedValue, false) == null)
                {
                    // Check to ensure that no vehicle with the reference exists
                    vehicle.StockNo = parsedValue;
                }
            }

            // Population from the hold comes after initialization, so imported values are set on
            // the vehicle after any defaults that InitializeVehicle sets. Saving comes before the
            // event and the hold update, which read VehicleId and StockNo.
            bfVehicle.InitializeVehicle(vehicle);
            bfVehicle.PopulateVehicle(vehicle, importHold);
            bfVehicle.SaveVehicle(null, vehicle);

            // The log message records the hold's reference and the stock number the vehicle has
            // after saving.
            bfEnv.SaveSystemEvent(
                SystemEventType.Information,
                SystemEventCategory.Vehicle,
                vehicle.VehicleId.ToString(),
                SystemEventCategory.Vehicle.ToString().ToCamelCaseSpaced(),
                String.Format("Imported from DMV purchasing file {0} (StockNo={1})",
                              importHold.Reference,
                              vehicle.StockNo));


            // The hold is linked and marked Processed only after its vehicle is saved, so a
            // failure in vehicle creation leaves the hold unmarked.
            importHold.VehicleId = vehicle.VehicleId;
            importHold.ImportStatus = VehicleImpHoldStatus.Processed;
            
            bfVehicle.SaveVehicleImpHold(null, importHold);

            return vehicle;
        }

        #endregion

        #region event handling methods ***************************************

        /// <summary>
        /// Refresh reloads with action None, which only searches. IsBinding covers just the
        /// StartLoading call and is reset even if it throws.
        /// </summary>
        private void buttonSearch_Click(object sender, EventArgs e)
        {
            try
            {
                IsBinding = true;
                StartLoading(ImportPurchasedVehiclesFormAction.None);
            }
            finally
            {
                IsBinding = false;
            }
        }
        /// <summary>
        /// Run Processor reloads with RunExtenSpec, using the combo's selection at start; IsBinding
        /// is handled as in the search handler.
        /// </summary>
        private void appButtonSave_Click(object sender, EventArgs e)
        {
            try
            {
                IsBinding = true;
                StartLoading(ImportPurchasedVehiclesFormAction.RunExtenSpec);
            }
            finally
            {
                IsBinding = false;
            }
        }

        /// <summary>
        /// While the combo has focus, Enter triggers Run Processor. The form's current accept
        /// button is stashed first so Leave can restore it. This requires the view to be hosted in
        /// a form.
        /// </summary>
        private void SetRunDefaultAcceptButton(object sender, EventArgs e)
        {
            this.AcceptButton = this.FindForm().AcceptButton;
            this.FindForm().AcceptButton = appButtonSave;
        }

        private void SetBackAcceptButton(object sender, EventArgs e)
        {
            this.FindForm().AcceptButton = this.AcceptButton;
        }

        /// <summary>
        /// Same swap as for the combo, but Enter triggers Refresh while the search box has focus.
        /// </summary>
        private void SetSearchDefaultAcceptButton(object sender, EventArgs e)
        {
            this.AcceptButton = this.FindForm().AcceptButton;
            this.FindForm().AcceptButton = appButtonRefreshVehicles;
        }

        private void SetBackSearchAcceptButton(object sender, System.EventArgs e)
        {
            this.FindForm().AcceptButton = this.AcceptButton;
        }

        // subscribed event handler for the ViewContainer's RowsHighlighted event
        private void viewContainerVehicles_RowsHighlighted(Guid[] idList)
        {
            // Every change of highlighted rows raises ReportingCommand.Close with the highlighted
            // ids as its argument, so the host receives the selection through that command.
            CommandEventArgs highlightedChangeCommandEventArgs = new CommandEventArgs(ReportingCommand.Close, idList);
            OnCommandInvoked(this, highlightedChangeCommandEventArgs);
        }

        #endregion
    }
}
