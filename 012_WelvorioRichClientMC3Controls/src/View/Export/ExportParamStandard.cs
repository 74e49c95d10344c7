/*
 * Edits one export spec (DOExportSpec) in a three-tab Windows Forms view. The Definition tab holds
 * the name, synopsis, format, filter and a count of the vehicles the spec selects. The Images tab
 * holds ExportParamImages. The Fields tab holds the command-type (persist type) picker, one
 * delivery control per persist type and an options control. Bind loads the lookup lists, fills
 * every editor from the record and starts a worker thread that asks the business layer which
 * vehicles are exported, posting a summary back to the UI thread; Fill copies the editors back
 * into a record. Bind, the worker and the sub-controls all read CurrentUserContext, so it must be
 * set before Bind.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;
using System.Threading;

using Welvorio.Utilities;
using Welvorio.Utilities.BusinessUtilities;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.Common;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using GarveRo.Core.DataObjects;
using GarveRo.Core.Common;

namespace Welvorio.RichClient.MC3Controls.View.Export
{
    /// <summary>
    /// Hosts the whole editor and mostly routes the record and the user context to the sub-controls
    /// on its tabs, which receive the record through their own Bind and Fill calls, most of them
    /// after an Initialize call with the user context.
    /// </summary>
    public class ExportParamStandard : AppViewBase
    {

        #region Control Definition

        /// <summary>
        /// Docked to fill the view; its SelectedIndexChanged handler can enlarge the persist panel
        /// when the Fields tab is opened.
        /// </summary>
        private TabControl tabControl;
        private TabPage tabPageExportDefinition;
        /// <summary>
        /// Shown with the text Fields; holds the persist group box, which fills the page above
        /// fieldsOptionsAdminControl docked at the bottom.
        /// </summary>
        private TabPage tabPageProcessDefinition;
        /// <summary>
        /// Shown with the text Images and holding specDefinitionControl; Bind removes this page
        /// from the tab control for some spec providers.
        /// </summary>
        private TabPage tabPageFields;
        private AppGroupBox exportDefinitionGroupBox;
        private AppTextBox exportNameEditor;
        /// <summary>
        /// Spec provider picker; it is created disabled, so the provider is only displayed, yet
        /// Fill still writes its selected id back into the record.
        /// </summary>
        private AppComboBox exportSpecEditor;
        private AppTextBox exportSynopsysEditor;

        /// <summary>
        /// Upper group of the Definition tab with spec, name, synopsis, export date and the vehicle
        /// count with its edit button.
        /// </summary>
        private AppGroupBox exportVehicleSelectionGroupBox;

        private AppLabel lastExportDateLabel;
        /// <summary>
        /// Second line of the vehicle summary, drawn in red; the worker fills it only when vehicles
        /// errored or failed validation, otherwise it is empty.
        /// </summary>
        private AppLabel exportVehiclesSummaryLabel;
        /// <summary>
        /// First line of the vehicle summary: a wait text while the worker runs, then the count
        /// summary the worker builds.
        /// </summary>
        private AppLabel exportVehiclesTitleLabel;

        /// <summary>
        /// Opens ExportVehicleActionsForm and recounts the vehicles after the form closes.
        /// </summary>
        private AppButton exportVehiclesEditButton;

        private AppLabel lastExportDateCaptionLabel;
        private AppLabel exportVehiclesTitleCaptionLabel;

        private AppComboBox exportSpecFormatEditor;
        private AppComboBox exportFilterEditor;
        private AppGroupBox processDefinitionGroupBox;
        private Panel processDefinitionPanel;
        /// <summary>
        /// Scrolling host of the four delivery controls; BindPersistType leaves at most one of them
        /// visible, so docking lays out only that one.
        /// </summary>
        private Panel exportPersistDefinitionPanel;
        private ExportParamAdminFTP exportFtpDefinitionControl;
        private ExportParamImages specDefinitionControl;
        /// <summary>
        /// Options control docked at the bottom of the Fields tab; BindPersistType sets its height,
        /// which moves the border with the persist group above it.
        /// </summary>
        private ExportParamAdminOptions fieldsOptionsAdminControl;
        /// <summary>
        /// Serves both PribeLia persist types; the vehicle worker also rebinds it once the vehicles
        /// are loaded.
        /// </summary>
        private ExportParamAdminPribeLia pribeLiaAdminControl;
        private ExportParamAdminStorage storageAdminControl;
        /// <summary>
        /// Serves both dealerbase persist types, FTP and web service.
        /// </summary>
        private ExportParamAdminDealerbase dealerBaseAdminControl;
        /// <summary>
        /// Command-type picker; its ValueChanged handler swaps the visible delivery control as soon
        /// as the user picks another type.
        /// </summary>
        private AppComboBox exportPersistTypeEditor;

        #endregion Control Definition

        #region Data Members

        /// <summary>
        /// Snapshot made with record.Copy() in Bind; nothing else in this class changes it.
        /// </summary>
        private DOExportSpec _originalExportSpec;
        /// <summary>
        /// The very record passed to Bind, not a copy, so the persist-type handler and the vehicle
        /// worker change the caller's object directly.
        /// </summary>
        private DOExportSpec _currentExportSpec;
        /// <summary>
        /// Last vehicle-count worker, kept so that BindExportVehicles can abort one that is still
        /// running before starting the next.
        /// </summary>
        private Thread _thread = null;
        /// <summary>
        /// True only while Bind runs, so the ValueChanged events raised while the editors are
        /// filled do not call BindPersistType in the middle of binding.
        /// </summary>
        private bool _binding;

        #endregion Data Members

        #region Constructors

        /// <summary>
        /// Leaves CurrentUserContext unset; the caller has to assign it before Bind, since Bind and
        /// the worker pass it to the business layer.
        /// </summary>
        public ExportParamStandard() : base()
        {
            // InitializeControl sets ShowCaption to false on these six editors; the assignments
            // after it switch the captions back on, so they must stay after this call.
            InitializeControl();
            exportSpecEditor.ShowCaption = true;
            exportNameEditor.ShowCaption = true;
            exportSynopsysEditor.ShowCaption = true;
            exportSpecFormatEditor.ShowCaption = true;
            exportFilterEditor.ShowCaption = true;
            exportPersistTypeEditor.ShowCaption = true;
        }

        public ExportParamStandard(ApplicationUserContext userContext, DOExportSpec exportSpec) : base()
        {
            // The user context is assigned first, then the same layout is built as in the
            // parameterless constructor.
            this.CurrentUserContext = userContext;
            InitializeControl();
            exportSpecEditor.ShowCaption = true;
            exportNameEditor.ShowCaption = true;
            exportSynopsysEditor.ShowCaption = true;
            exportSpecFormatEditor.ShowCaption = true;
            exportFilterEditor.ShowCaption = true;
            exportPersistTypeEditor.ShowCaption = true;
        }

        /// <summary>
        /// Builds the control tree in designer style: create the controls, suspend layout on every
        /// container, set properties and nesting, then resume layout once everything is in place.
        /// </summary>
        private void InitializeControl()
        {
            // Initialize Controls
            this.tabControl = new TabControl();
            this.tabPageExportDefinition = new TabPage();
            this.tabPageFields = new TabPage();
            this.tabPageProcessDefinition = new TabPage();
            this.exportDefinitionGroupBox = new AppGroupBox();
            this.exportSpecFormatEditor = new AppComboBox();
            this.exportFilterEditor = new AppComboBox();
            this.exportVehicleSelectionGroupBox = new AppGroupBox();
            this.exportVehiclesSummaryLabel = new AppLabel();
            this.exportVehiclesTitleLabel = new AppLabel();
            this.exportVehiclesEditButton = new AppButton();
            this.lastExportDateLabel = new AppLabel();
            this.lastExportDateCaptionLabel = new AppLabel();
            this.exportVehiclesTitleCaptionLabel = new AppLabel();
            this.exportSynopsysEditor = new AppTextBox();
            this.exportNameEditor = new AppTextBox();
            this.exportSpecEditor = new AppComboBox();
            this.specDefinitionControl = new ExportParamImages();
            // Suspended between creations like the other containers below; every container
            // suspended here is resumed at the end of this method.
            this.tabPageFields.SuspendLayout();
            this.processDefinitionGroupBox = new AppGroupBox();
            this.exportPersistDefinitionPanel = new Panel();
            this.pribeLiaAdminControl = new ExportParamAdminPribeLia();
            this.exportFtpDefinitionControl = new ExportParamAdminFTP();
            this.storageAdminControl = new ExportParamAdminStorage();
            this.dealerBaseAdminControl = new ExportParamAdminDealerbase();
            this.processDefinitionPanel = new Panel();
            this.exportPersistTypeEditor = new AppComboBox();
            this.fieldsOptionsAdminControl = new ExportParamAdminOptions();
            this.tabControl.SuspendLayout();
            this.tabPageExportDefinition.SuspendLayout();
            this.exportDefinitionGroupBox.SuspendLayout();
            this.exportVehicleSelectionGroupBox.SuspendLayout();
            this.tabPageProcessDefinition.SuspendLayout();
            this.processDefinitionGroupBox.SuspendLayout();
            this.exportPersistDefinitionPanel.SuspendLayout();
            this.processDefinitionPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPageExportDefinition);
            this.tabControl.Controls.Add(this.tabPageFields);
            this.tabControl.Controls.Add(this.tabPageProcessDefinition);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(588, 558);
            this.tabControl.TabIndex = 0;
            // Both handlers are wired once here; the persist-type handler only acts after Bind has
            // set a spec and finished.
            this.tabControl.SelectedIndexChanged += new EventHandler(tabControl_SelectedIndexChanged);
            this.exportPersistTypeEditor.ValueChanged += new EventHandler(exportPersistTypeEditor_ValueChanged);
            // 
            // tabPageExportDefinition
            // 
            this.tabPageExportDefinition.Controls.Add(this.exportVehicleSelectionGroupBox);
            this.tabPageExportDefinition.Controls.Add(this.exportDefinitionGroupBox);
            this.tabPageExportDefinition.Location = new System.Drawing.Point(4, 22);
            this.tabPageExportDefinition.Name = "tabPageExportDefinition";
            this.tabPageExportDefinition.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageExportDefinition.Size = new System.Drawing.Size(580, 532);
            this.tabPageExportDefinition.TabIndex = 0;
            this.tabPageExportDefinition.Text = "Definition";
            this.tabPageExportDefinition.UseVisualStyleBackColor = true;
            // 
            // exportDefinitionGroupBox
            // 
            this.exportDefinitionGroupBox.Controls.Add(this.exportFilterEditor);
            this.exportDefinitionGroupBox.Controls.Add(this.exportSpecFormatEditor);
            this.exportDefinitionGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.exportDefinitionGroupBox.Location = new System.Drawing.Point(3, 195);
            this.exportDefinitionGroupBox.Name = "processDefinitionGroupBox";
            this.exportDefinitionGroupBox.Size = new System.Drawing.Size(574, 160);
            this.exportDefinitionGroupBox.TabIndex = 1;
            this.exportDefinitionGroupBox.TabStop = false;
            this.exportDefinitionGroupBox.Text = "Filter Definition";
            // 
            // exportSpecFormatEditor
            // 
            this.exportSpecFormatEditor.Caption = "Data Format:";
            this.exportSpecFormatEditor.DropDownWidth = 340;
            this.exportSpecFormatEditor.Location = new System.Drawing.Point(20, 28);
            this.exportSpecFormatEditor.Name = "exportSpecFormatEditor";
            this.exportSpecFormatEditor.ShowCaption = false;
            this.exportSpecFormatEditor.Size = new System.Drawing.Size(340, 22);
            this.exportSpecFormatEditor.TabIndex = 0;
            // 
            // exportFilterEditor
            // 
            this.exportFilterEditor.Caption = "Filter:";
            this.exportFilterEditor.DropDownWidth = 340;
            this.exportFilterEditor.Location = new System.Drawing.Point(20, 56);
            this.exportFilterEditor.Name = "exportFilterEditor";
            this.exportFilterEditor.ShowCaption = false;
            this.exportFilterEditor.Size = new System.Drawing.Size(340, 22);
            this.exportFilterEditor.TabIndex = 1;
            // 
            // exportSelectionGroupBox
            // 
            this.exportVehicleSelectionGroupBox.Controls.Add(this.exportVehiclesSummaryLabel);
            this.exportVehicleSelectionGroupBox.Controls.Add(this.exportVehiclesTitleLabel);
            this.exportVehicleSelectionGroupBox.Controls.Add(this.exportVehiclesEditButton);
            this.exportVehicleSelectionGroupBox.Controls.Add(this.lastExportDateCaptionLabel);
            this.exportVehicleSelectionGroupBox.Controls.Add(this.lastExportDateLabel);
            this.exportVehicleSelectionGroupBox.Controls.Add(this.exportVehiclesTitleCaptionLabel);
            this.exportVehicleSelectionGroupBox.Controls.Add(this.exportSynopsysEditor);
            this.exportVehicleSelectionGroupBox.Controls.Add(this.exportNameEditor);
            this.exportVehicleSelectionGroupBox.Controls.Add(this.exportSpecEditor);
            this.exportVehicleSelectionGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.exportVehicleSelectionGroupBox.Location = new System.Drawing.Point(3, 3);
            this.exportVehicleSelectionGroupBox.Name = "exportVehicleSelectionGroupBox";
            this.exportVehicleSelectionGroupBox.Size = new System.Drawing.Size(574, 192);
            this.exportVehicleSelectionGroupBox.TabIndex = 0;
            this.exportVehicleSelectionGroupBox.TabStop = false;
            this.exportVehicleSelectionGroupBox.Text = "Vehicle Selection";
            // 
            // exportVehiclesSummaryLabel
            // 
            this.exportVehiclesSummaryLabel.ForeColor = System.Drawing.Color.Red;
            this.exportVehiclesSummaryLabel.ImageSize = new System.Drawing.Size(0, 0);
            this.exportVehiclesSummaryLabel.Location = new System.Drawing.Point(160, 158);
            this.exportVehiclesSummaryLabel.Name = "lastExportDateLabel";
            this.exportVehiclesSummaryLabel.Size = new System.Drawing.Size(380, 22);
            this.exportVehiclesSummaryLabel.TabIndex = 8;
            this.exportVehiclesSummaryLabel.TabStop = false;
            // 
            // exportVehiclesTitleLabel
            // 
            this.exportVehiclesTitleLabel.ImageSize = new System.Drawing.Size(0, 0);
            this.exportVehiclesTitleLabel.Location = new System.Drawing.Point(160, 140);
            this.exportVehiclesTitleLabel.Name = "exportVehiclesTitleLabel";
            this.exportVehiclesTitleLabel.Size = new System.Drawing.Size(146, 22);
            this.exportVehiclesTitleLabel.TabIndex = 6;
            this.exportVehiclesTitleLabel.TabStop = false;
            // 
            // exportVehiclesEditButton
            // 
            this.exportVehiclesEditButton.Caption = "Edit";
            this.exportVehiclesEditButton.Location = new System.Drawing.Point(312, 136);
            this.exportVehiclesEditButton.Name = "exportVehiclesEditButton";
            this.exportVehiclesEditButton.Size = new System.Drawing.Size(48, 22);
            this.exportVehiclesEditButton.TabIndex = 7;
            // The only click handler on this tab; every other value on it is read back in Fill.
            this.exportVehiclesEditButton.Click += new EventHandler(exportVehiclesEditButton_Click);
            // 
            // lastExportDate
            // 
            this.lastExportDateCaptionLabel.Caption = "Export Date:";
            this.lastExportDateCaptionLabel.ImageSize = new System.Drawing.Size(0, 0);
            this.lastExportDateCaptionLabel.Location = new System.Drawing.Point(20, 112);
            this.lastExportDateCaptionLabel.Name = "lastExportDateCaption";
            this.lastExportDateCaptionLabel.Size = new System.Drawing.Size(105, 22);
            this.lastExportDateCaptionLabel.TabIndex = 5;
            this.lastExportDateCaptionLabel.TabStop = false;
            // 
            // lastExportDateLabel
            // 
            this.lastExportDateLabel.ImageSize = new System.Drawing.Size(0, 0);
            this.lastExportDateLabel.Location = new System.Drawing.Point(160, 112);
            this.lastExportDateLabel.Name = "exportVehiclesTitle";
            this.lastExportDateLabel.Size = new System.Drawing.Size(200, 22);
            this.lastExportDateLabel.TabIndex = 4;
            this.lastExportDateLabel.TabStop = false;
            // 
            // exportVehiclesTitleCaption
            // 
            this.exportVehiclesTitleCaptionLabel.Caption = "Vehicles:";
            this.exportVehiclesTitleCaptionLabel.ImageSize = new System.Drawing.Size(0, 0);
            this.exportVehiclesTitleCaptionLabel.Location = new System.Drawing.Point(20, 140);
            this.exportVehiclesTitleCaptionLabel.Name = "exportVehiclesTitleCaption";
            this.exportVehiclesTitleCaptionLabel.Size = new System.Drawing.Size(105, 22);
            this.exportVehiclesTitleCaptionLabel.TabIndex = 3;
            this.exportVehiclesTitleCaptionLabel.TabStop = false;
            // 
            // exportSynopsysEditor
            // 
            this.exportSynopsysEditor.Caption = "Synopsys:";
            this.exportSynopsysEditor.Location = new System.Drawing.Point(20, 84);
            this.exportSynopsysEditor.Name = "exportSynopsysEditor";
            this.exportSynopsysEditor.ShowCaption = false;
            this.exportSynopsysEditor.Size = new System.Drawing.Size(340, 22);
            this.exportSynopsysEditor.TabIndex = 2;
            // 
            // exportNameEditor
            // 
            this.exportNameEditor.Caption = "Name:";
            this.exportNameEditor.Location = new System.Drawing.Point(20, 56);
            this.exportNameEditor.Name = "exportNameEditor";
            this.exportNameEditor.ShowCaption = false;
            this.exportNameEditor.Size = new System.Drawing.Size(340, 22);
            this.exportNameEditor.TabIndex = 1;
            // 
            // exportSpecEditor
            // 
            this.exportSpecEditor.Caption = "Spec:";
            this.exportSpecEditor.DropDownWidth = 340;
            // Disabled from the start; Bind selects the record's provider, but the user cannot
            // change it here.
            this.exportSpecEditor.Enabled = false;
            this.exportSpecEditor.Location = new System.Drawing.Point(20, 28);
            this.exportSpecEditor.Name = "exportSpecEditor";
            this.exportSpecEditor.ShowCaption = false;
            this.exportSpecEditor.Size = new System.Drawing.Size(340, 22);
            this.exportSpecEditor.TabIndex = 0;
            // 
            // tabPageFields
            // 
            this.tabPageFields.Controls.Add(this.specDefinitionControl);
            this.tabPageFields.Location = new System.Drawing.Point(4, 22);
            this.tabPageFields.Name = "specDefinitionPage";
            this.tabPageFields.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFields.Size = new System.Drawing.Size(580, 532);
            this.tabPageFields.TabIndex = 2;
            this.tabPageFields.Text = "Images";
            this.tabPageFields.UseVisualStyleBackColor = true;
            // 
            // specDefinitionControl
            // 
            this.specDefinitionControl.CurrentExportSpec = null;
            this.specDefinitionControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.specDefinitionControl.Location = new System.Drawing.Point(3, 3);
            this.specDefinitionControl.Name = "specDefinitionControl";
            this.specDefinitionControl.Size = new System.Drawing.Size(574, 526);
            this.specDefinitionControl.TabIndex = 3;
            //
            // tabPageProcessDefinition
            //
            this.tabPageProcessDefinition.Controls.Add(this.processDefinitionGroupBox);
            this.tabPageProcessDefinition.Controls.Add(this.fieldsOptionsAdminControl);
            this.tabPageProcessDefinition.Location = new System.Drawing.Point(4, 22);
            this.tabPageProcessDefinition.Name = "tabPageProcessDefinition";
            this.tabPageProcessDefinition.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageProcessDefinition.Size = new System.Drawing.Size(580, 532);
            this.tabPageProcessDefinition.TabIndex = 1;
            this.tabPageProcessDefinition.Text = "Fields";
            this.tabPageProcessDefinition.UseVisualStyleBackColor = true;
            //
            // processDefinitionGroupBox
            //
            this.processDefinitionGroupBox.Controls.Add(this.exportPersistDefinitionPanel);
            this.processDefinitionGroupBox.Controls.Add(this.processDefinitionPanel);
            this.processDefinitionGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.processDefinitionGroupBox.Location = new System.Drawing.Point(3, 3);
            this.processDefinitionGroupBox.Name = "processDefinitionGroupBox";
            this.processDefinitionGroupBox.Size = new System.Drawing.Size(574, 319);
            this.processDefinitionGroupBox.TabIndex = 0;
            this.processDefinitionGroupBox.TabStop = false;
            this.processDefinitionGroupBox.Text = "Persist Definition";
            // 
            // exportPersistDefinitionPanel
            // 
            this.exportPersistDefinitionPanel.AutoScroll = true;
            this.exportPersistDefinitionPanel.Controls.Add(this.pribeLiaAdminControl);
            this.exportPersistDefinitionPanel.Controls.Add(this.exportFtpDefinitionControl);
            this.exportPersistDefinitionPanel.Controls.Add(this.storageAdminControl);
            this.exportPersistDefinitionPanel.Controls.Add(this.dealerBaseAdminControl);
            this.exportPersistDefinitionPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.exportPersistDefinitionPanel.Location = new System.Drawing.Point(3, 45);
            this.exportPersistDefinitionPanel.Name = "exportPersistDefinitionPanel";
            this.exportPersistDefinitionPanel.Size = new System.Drawing.Size(568, 271);
            this.exportPersistDefinitionPanel.TabIndex = 1;
            //
            // pribeLiaAdminControl
            //
            this.pribeLiaAdminControl.CurrentExportSpec = null;
            this.pribeLiaAdminControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.pribeLiaAdminControl.Location = new System.Drawing.Point(0, 137);
            this.pribeLiaAdminControl.Name = "pribeLiaAdminControl";
            this.pribeLiaAdminControl.Size = new System.Drawing.Size(568, 120);
            this.pribeLiaAdminControl.TabIndex = 3;
            //
            // exportFtpDefinitionControl
            //
            this.exportFtpDefinitionControl.AutoScroll = true;
            this.exportFtpDefinitionControl.CurrentExportSpec = null;
            this.exportFtpDefinitionControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.exportFtpDefinitionControl.Location = new System.Drawing.Point(0, 0);
            this.exportFtpDefinitionControl.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.exportFtpDefinitionControl.Name = "exportFtpDefinitionControl";
            this.exportFtpDefinitionControl.Size = new System.Drawing.Size(568, 137);
            this.exportFtpDefinitionControl.TabIndex = 2;
            //
            // storageAdminControl
            //
            this.storageAdminControl.CurrentExportSpec = null;
            this.storageAdminControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.storageAdminControl.Location = new System.Drawing.Point(0, 0);
            this.storageAdminControl.Name = "storageAdminControl";
            this.storageAdminControl.Size = new System.Drawing.Size(568, 271);
            this.storageAdminControl.TabIndex = 4;
            //
            // dealerBaseAdminControl
            //
            this.dealerBaseAdminControl.CurrentExportSpec = null;
            this.dealerBaseAdminControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dealerBaseAdminControl.Location = new System.Drawing.Point(0, 0);
            this.dealerBaseAdminControl.Name = "dealerBaseAdminControl";
            this.dealerBaseAdminControl.Size = new System.Drawing.Size(568, 271);
            this.dealerBaseAdminControl.TabIndex = 5;
            // 
            // processDefinitionPanel
            // 
            this.processDefinitionPanel.AutoScroll = true;
            this.processDefinitionPanel.Controls.Add(this.exportPersistTypeEditor);
            this.processDefinitionPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.processDefinitionPanel.Location = new System.Drawing.Point(3, 16);
            this.processDefinitionPanel.Name = "processDefinitionPanel";
            this.processDefinitionPanel.Size = new System.Drawing.Size(568, 29);
            this.processDefinitionPanel.TabIndex = 0;
            // 
            // exportPersistType
            // 
            this.exportPersistTypeEditor.Caption = "Command type:";
            this.exportPersistTypeEditor.CaptionWidth = 120;
            this.exportPersistTypeEditor.DropDownWidth = 260;
            this.exportPersistTypeEditor.Location = new System.Drawing.Point(17, 3);
            this.exportPersistTypeEditor.Name = "exportPersistType";
            this.exportPersistTypeEditor.ShowCaption = false;
            this.exportPersistTypeEditor.Size = new System.Drawing.Size(260, 22);
            this.exportPersistTypeEditor.TabIndex = 0;
            // 
            // fieldsOptionsAdminControl
            // 
            this.fieldsOptionsAdminControl.CurrentExportSpec = null;
            // Bottom-docked, so a height change here directly changes the space left for the
            // persist group.
            this.fieldsOptionsAdminControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.fieldsOptionsAdminControl.Location = new System.Drawing.Point(3, 322);
            this.fieldsOptionsAdminControl.Name = "fieldsOptionsAdminControl";
            this.fieldsOptionsAdminControl.Size = new System.Drawing.Size(574, 207);
            this.fieldsOptionsAdminControl.TabIndex = 1;
            // 
            // ExportParamStandard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.tabControl);
            this.Name = "ExportParamStandard";
            this.Size = new System.Drawing.Size(588, 558);
            this.tabControl.ResumeLayout(false);
            this.tabPageExportDefinition.ResumeLayout(false);
            this.exportDefinitionGroupBox.ResumeLayout(false);
            this.exportVehicleSelectionGroupBox.ResumeLayout(false);
            this.tabPageFields.ResumeLayout(false);
            this.tabPageProcessDefinition.ResumeLayout(false);
            this.processDefinitionGroupBox.ResumeLayout(false);
            this.exportPersistDefinitionPanel.ResumeLayout(false);
            this.processDefinitionPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion Constructors

        #region Public Methods

        #region Bind

        /// <summary>
        /// Both properties are freely settable; assigning either one rebinds no editor.
        /// </summary>
        public DOExportSpec OriginalExportSpec { get { return _originalExportSpec; } set { _originalExportSpec = value; } }
        public DOExportSpec CurrentExportSpec { get { return _currentExportSpec; } set { _currentExportSpec = value; } }

        /// <summary>
        /// Binds a <see cref="DOExportSpec"/> object.
        /// </summary>
        /// <param name="dataObject">The object to bind.</param>
        public override void Bind(DOBase dataObject)
        {
            // Any other type, or null, makes Bind do nothing at all.
            DOExportSpec record = dataObject as DOExportSpec;
            if (record != null)
            {
                _binding = true;
                this.CurrentExportSpec = record;
                // The copy is taken before any editor changes the record, so it keeps the values
                // as bound.
                this.OriginalExportSpec = (DOExportSpec)record.Copy();

                // Each lookup call receives the record's current id for its list; the same ids are
                // selected in the editors further down.
                BFEnvironment bfe = GetBFEnvironment(this.CurrentUserContext);

                exportSpecEditor.SetItems(bfe.SelectLookupInternalCollection(LookupInternalCollection.ExportSpecProvider, record.SpecProviderId, false));
                exportSpecFormatEditor.SetItems(bfe.SelectLookupInternalCollection(LookupInternalCollection.ExportFormatType, record.FormatTypeId, false));
                exportFilterEditor.SetItems(bfe.SelectLookupInternalCollection(LookupInternalCollection.ExportDataFilter, record.DataFilterId, false));
                exportPersistTypeEditor.SetItems(bfe.SelectLookupInternalCollection(LookupInternalCollection.ExportPersistType, record.PersistTypeId, false));

                // These four providers get a fixed format and command type: both editors are
                // disabled, yet they still show the record's values and Fill still writes them
                // back.
                if (record.SpecProvider.Member == (int)ExportSpecProvider.MC3FeaturedDealersCopy || record.SpecProvider.Member == (int)ExportSpecProvider.Dealerbase || record.SpecProvider.Member == (int)ExportSpecProvider.DataTransferSelectionActionExportLayout || record.SpecProvider.Member == (int)ExportSpecProvider.DataTransferRDFAction)
                {
                    exportSpecFormatEditor.Enabled = false;
                    exportPersistTypeEditor.Enabled = false;
                }
                else if (record.SpecProvider.Member == (int)ExportSpecProvider.GoogleCopy || record.SpecProvider.Member == (int)ExportSpecProvider.DataTransferSelectionActionDataPublisher || record.SpecProvider.Member == (int)ExportSpecProvider.TransportSchedule || record.SpecProvider.Member == (int)ExportSpecProvider.FacebookCatalog)
                {
                    // These four providers also lose the Images tab. Neither this step nor the
                    // disabling is undone anywhere in this class, so they persist for the life of
                    // the control.
                    exportSpecFormatEditor.Enabled = false;
                    exportPersistTypeEditor.Enabled = false;
                    tabControl.TabPages.Remove(tabPageFields);
                }
                
                // Selections come after the SetItems calls above, which load the lists these
                // editors select from.
                exportSpecEditor.SelectedGuid = record.SpecProviderId;
                exportNameEditor.Value = record.Name;
                exportSynopsysEditor.Value = record.ShortDesc;
                // The caption comes ready-made from the record and is shown unchanged.
                lastExportDateLabel.Caption = record.LastExportDateCaption;
                exportSpecFormatEditor.SelectedGuid = record.FormatTypeId;
                exportFilterEditor.SelectedGuid = record.DataFilterId;

                // Starts the vehicle worker now, so it runs while the rest of Bind continues on
                // this thread; the worker later rebinds pribeLiaAdminControl on the UI thread.
                BindExportVehicles(record);
                this.specDefinitionControl.Bind(record);

                // Selected while _binding is still true, so its ValueChanged does not reach
                // BindPersistType; the explicit call below binds the delivery control instead.
                exportPersistTypeEditor.SelectedGuid = record.PersistTypeId;

                BindPersistType(record);
                // As with the delivery controls, Initialize with the user context comes before
                // Bind.
                fieldsOptionsAdminControl.Initialize(this.CurrentUserContext);
                fieldsOptionsAdminControl.Bind(record);
                // From here on, a command-type change by the user rebinds the delivery control
                // through the ValueChanged handler.
                _binding = false;
            }
        }

        /// <summary>
        /// Shows the delivery control of the spec's persist type (the command type), bound to the
        /// spec.
        /// </summary>
        private void BindPersistType(DOExportSpec record)
        {
            // All four start hidden, so at most one is visible afterwards; a persist type matching
            // no branch leaves all four hidden and the options height unchanged.
            exportFtpDefinitionControl.Visible = false;
            pribeLiaAdminControl.Visible = false;
            storageAdminControl.Visible = false;
            dealerBaseAdminControl.Visible = false;
            if (record.PersistType.Member == (int)ExportPersistType.FTP)
            {
                exportFtpDefinitionControl.Visible = true;
                exportFtpDefinitionControl.Initialize(this.CurrentUserContext);
                exportFtpDefinitionControl.Bind(record);
                // Heights trade space with the persist group above: with the options at 200 the
                // group gets 526 minus 200, which is 326 pixels; at 178 it gets 348.
                fieldsOptionsAdminControl.Size = new Size(fieldsOptionsAdminControl.Width, 200);
            }
            else if (record.PersistType.Member == (int)ExportPersistType.PribeLiaListing || record.PersistType.Member == (int)ExportPersistType.PribeLiaRecruitment)
            {
                // Both PribeLia types share one control, made 160 high, with the options shrunk to
                // 178 to make room for it.
                pribeLiaAdminControl.Visible = true;
                pribeLiaAdminControl.Initialize(this.CurrentUserContext);
                pribeLiaAdminControl.Bind(record);
                pribeLiaAdminControl.Size = new Size(pribeLiaAdminControl.Width, 160);
                fieldsOptionsAdminControl.Size = new Size(fieldsOptionsAdminControl.Width, 178);
            }
            else if (record.PersistType.Member == (int)ExportPersistType.ExportStorage)
            {
                storageAdminControl.Visible = true;
                storageAdminControl.Initialize(CurrentUserContext);
                storageAdminControl.Bind(record);
                fieldsOptionsAdminControl.Size = new Size(fieldsOptionsAdminControl.Width, 200);
            }
            else if (record.PersistType.Member == (int)ExportPersistType.DealerbaseFTP || record.PersistType.Member == (int)ExportPersistType.DealerbaseWebService)
            {
                // Both dealerbase persist types share this control and also leave the options at
                // 178.
                dealerBaseAdminControl.Visible = true;
                dealerBaseAdminControl.Initialize(CurrentUserContext);
                dealerBaseAdminControl.Bind(record);
                fieldsOptionsAdminControl.Size = new Size(fieldsOptionsAdminControl.Width, 178);
            }
            else if (record.PersistType.Member == (int)ExportPersistType.OutputWindows)
            {
                // OutputWindows has no delivery control; only the options height is set.
                fieldsOptionsAdminControl.Size = new Size(fieldsOptionsAdminControl.Width, 200);
            }
        }

        /// <summary>
        /// A changed command type shows its own delivery control at once.
        /// </summary>
        private void exportPersistTypeEditor_ValueChanged(object sender, EventArgs e)
        {
            // Ignores events raised during Bind and any change before a spec has been bound.
            if (_binding || CurrentExportSpec == null) { return; }
            // Writes straight into CurrentExportSpec, the caller's record, ahead of any Fill;
            // OriginalExportSpec keeps the bound value.
            CurrentExportSpec.PersistTypeId = exportPersistTypeEditor.SelectedGuid;
            // With no lookup selected, a placeholder with an empty Id is stored, so
            // BindPersistType reads Member from an object rather than from null.
            CurrentExportSpec.PersistType = (exportPersistTypeEditor.SelectedValue as DOLookupInternal) ?? new DOLookupInternal { Id = Guid.Empty };
            BindPersistType(CurrentExportSpec);
        }

        /// <summary>
        /// Refreshes only the export date, taken from another spec object, without rebinding;
        /// CurrentExportSpec must already be set by Bind, or the first assignment throws.
        /// </summary>
        public void BindLastExportDate(DOExportSpec exportSpec)
        {
            this.CurrentExportSpec.LastExportDate = exportSpec.LastExportDate;
            this.lastExportDateLabel.Caption = exportSpec.LastExportDateCaption;
        }

        /// <summary>
        /// Called from Bind and after the vehicle dialog closes: it shows the wait text on the
        /// caller's thread, then counts on a new thread.
        /// </summary>
        public void BindExportVehicles(DOExportSpec exportSpec)
        {
            // The empty detail argument also clears the red line left from a previous count.
            this.SetVehicleSelection("RCMC3_Msg_WAIT03", string.Empty);

            // An earlier worker that is still running is aborted first; it catches the abort and
            // ends without a message box.
            if (_thread != null)
            {
                if (_thread.IsAlive)
                {
                    try
                    {
                        _thread.Abort();
                    }
                    catch (ThreadAbortException) { }
                }
            }

            // The spec reaches the worker as the thread's start state.
            _thread = new Thread(new ParameterizedThreadStart(ExportVehiclesThread));
            _thread.Start(exportSpec);
        }

        private void ExportVehiclesThread(object state)
        {
            try
            {
                DOExportSpec record = (DOExportSpec)state;

                if (record != null)
                {
                    string summary = "ExportParam_Label_AllVehiclesWillBeExported";
                    // The detail stays empty unless errored or invalid vehicles add text below.
                    string summaryDetail = string.Empty;

                    BFInterface bfInterface = GetBFInterface(this.CurrentUserContext);
                    BFVehicle bfVehicle = GetBFVehicle(this.CurrentUserContext);

                    
                    string MyError = string.Empty;
                    DOBaseCollection Errored = new DOBaseCollection();
                    // Returns the selected vehicles and fills Errored with a second collection,
                    // whose count is added to the total in the summary below.
                    DOBaseCollection collection = bfInterface.SelectExportVehicles(record, out MyError, out Errored);

                    // The result is stored on the record itself, then passed with
                    // VehicleAttributeType.Tag and the spec id to PopulateVehicleAtributes.
                    record.ExportVehicles.Set(collection);
                    bfVehicle.PopulateVehicleAtributes(record.ExportVehicles, VehicleAttributeType.Tag, record.ExportSpecId);

                    // Rebinds pribeLiaAdminControl with the record that now holds the vehicles.
                    // Invoke blocks this worker until that Bind has run on the UI thread; if no
                    // window handle exists yet, InvokeRequired is false and the rebind is skipped.
                    if (this.pribeLiaAdminControl.InvokeRequired)
                    {
                        this.Invoke(new MethodInvoker(delegate() { this.pribeLiaAdminControl.Bind(record); }));
                    }

                    #region Invalid Vehicles

                    // Reloads the same vehicles by their ids in the detailed view across every
                    // sold state; this collection is what the extension spec below receives.
                    DOBaseCollection invalidVehicles = bfVehicle.SearchVehicles(
                        VehicleView.Detailed,
                        collection.CsvIds,
                        VehicleSearchField.VehicleId,
                        Guid.Empty,
                        Guid.Empty,
                        VehicleSoldState.All);

                    if (Errored != null && Errored.Count > 0)
                    {
                        // With 8 vehicles and 2 errored, the arguments are 8, 10 and the suffix;
                        // the suffix argument is empty only when the total is exactly 1.
                        summary = string.Format("RCMC3_Msg_WILLBEEX", collection.Count, (collection.Count + Errored.Count), (collection.Count + Errored.Count == 1 ? string.Empty : "X684"));
                        summaryDetail = "ParamCommonDataExport_ExpNotAv";
                    }
                    else
                    {
                        // Without errors, the count is passed as text, or a fixed string when it
                        // is 0; 5 vehicles give "5" and the suffix, 1 gives "1" and an empty
                        // suffix.
                        summary = string.Format(
                            "X692",
                            (collection.Count > 0 ? collection.Count.ToString() : "X644"),
                            (collection.Count == 1 ? string.Empty : "X684")
                            )
                            ;
                    }

                    #endregion


                    // Only these three extension keys run a generator. It reads CurrentExportSpec,
                    // which is the same object as record when the worker was started from Bind or
                    // from the edit button.
                    if (    
                            ((int)CurrentExportSpec.ExtenKey == (int)ExtenSpecKey.ExportDataCopy) ||
                                        ((int)CurrentExportSpec.ExtenKey == (int)ExtenSpecKey.UserExportDataCopy) ||
                                        ((int)CurrentExportSpec.ExtenKey == (int)ExtenSpecKey.DSRCSVFile)

                       )
                    {
                        // The generator receives the reloaded vehicles and the spec together in
                        // one object array.
                        bfInterface.RunExtensionSpec(
                                                    (ExtenSpecKey)(CurrentExportSpec.ExtenKey),
                                                    ExtenServiceType.Generator,
                                                    new object[] { invalidVehicles, CurrentExportSpec }
                                                   );


                        

                        #region Invalid Vehicles

                        // Counts the reloaded vehicles whose ValidationText is non-empty after the
                        // generator call.
                        DOBaseCollection invalidVehiclesResults = invalidVehicles.GetItems<DOVehicle>(v => !string.IsNullOrEmpty(v.ValidationText));

                        if (invalidVehiclesResults.Count > 0)
                        {
                            // An existing errored-vehicles text is followed by a line break, so
                            // each message gets its own line; 3 invalid vehicles pass 3 and the
                            // suffix, 1 passes an empty suffix.
                            if (summaryDetail.Length > 0) summaryDetail += Environment.NewLine;
                            summaryDetail += string.Format("X445", invalidVehiclesResults.Count, (invalidVehiclesResults.Count == 1 ? string.Empty : "X684"));
                        }

                        #endregion

                    }

                    // Posts both lines to the UI thread; reached only if nothing above threw.
                    this.SetVehicleSelection(summary, summaryDetail);


                }

            }
            catch (ThreadAbortException)
            {
            }
            catch (Exception err)
            {
                // A worker that outlives its view fails posting to the gone labels: it ends quietly.
                if (!this.Disposing && !this.IsDisposed)
                {
                    ShowMessage(err);
                }
            }
        }

        /// <summary>
        /// Same signature as SetVehicleSelection, so the method can marshal itself onto the UI
        /// thread.
        /// </summary>
        delegate void SetVehicleSelectionCallBack(string summary, string detailSummary);

        private void SetVehicleSelection(string summary, string detailSummary)
        {
            // From a worker, the call re-posts itself with BeginInvoke and returns at once without
            // waiting; on the UI thread, the labels are set directly.
            if (this.exportVehiclesTitleLabel.InvokeRequired)
            {
                SetVehicleSelectionCallBack d = new SetVehicleSelectionCallBack(SetVehicleSelection);
                this.exportVehiclesTitleLabel.BeginInvoke(d, new object[] { summary, detailSummary });
            }
            else
            {
                this.exportVehiclesTitleLabel.Caption = summary;
                this.exportVehiclesSummaryLabel.Caption = detailSummary;
            }
        }


        #endregion

        #region Fill

        /// <summary>
        /// Fills a <see cref="DOExportSpec"/> object.
        /// </summary>
        public override void Fill(DOBase dataObject)
        {

            // Other types or null leave Fill without effect.
            DOExportSpec record = dataObject as DOExportSpec;

            if (record != null)
            {
                // Fill writes into whatever record it is given, which need not be
                // CurrentExportSpec.
                record.SpecProviderId = exportSpecEditor.SelectedGuid;
                record.Name = exportNameEditor.Value;
                record.ShortDesc = exportSynopsysEditor.Value;
                record.FormatTypeId = exportSpecFormatEditor.SelectedGuid;
                // Only FormatType and PersistType receive lookup objects as well as ids; with
                // nothing selected, they get a placeholder with an empty Id instead of null.
                record.FormatType = (exportSpecFormatEditor.SelectedValue as DOLookupInternal) ?? new DOLookupInternal { Id = Guid.Empty };
                record.DataFilterId = exportFilterEditor.SelectedGuid;

                // The images control fills its part before the persist type is read, so it sees
                // the record with the Definition values already written.
                this.specDefinitionControl.Fill(record);

                record.PersistTypeId = exportPersistTypeEditor.SelectedGuid;
                record.PersistType = (exportPersistTypeEditor.SelectedValue as DOLookupInternal) ?? new DOLookupInternal { Id = Guid.Empty };

                // Only FTP, storage and the two dealerbase types have a delivery Fill here;
                // PribeLia and OutputWindows take nothing from a delivery control.
                if (record.PersistType.Member == (int)ExportPersistType.FTP)
                {
                    this.exportFtpDefinitionControl.Fill(record);
                }
                else if (record.PersistType.Member == (int)ExportPersistType.ExportStorage)
                {
                    this.storageAdminControl.Fill(record);
                }
                else if (record.PersistType.Member == (int)ExportPersistType.DealerbaseFTP || record.PersistType.Member == (int)ExportPersistType.DealerbaseWebService)
                {
                    this.dealerBaseAdminControl.Fill(record);
                }

                // The options control is filled for every persist type, after the delivery
                // control.
                fieldsOptionsAdminControl.Fill(record);

                // Cleared on every Fill, whatever its value was before.
                record.EnableVehSelect = false;

            }
        }

        #endregion Fill

        #endregion Public Methods

        #region Events

        /// <summary>
        /// ShowDialog blocks until the form closes; the count is then refreshed whatever the dialog
        /// result was.
        /// </summary>
        private void exportVehiclesEditButton_Click(object sender, EventArgs e)
        {
            ExportVehicleActionsForm form = new ExportVehicleActionsForm(this.CurrentUserContext, this.CurrentExportSpec);
            // Requests from the dialog to create forms are passed up through this view's own
            // handler.
            form.CreateFormCommandInvoked += new CreateFormCommandInvokedEventHandler(form_CreateFormCommandInvoked);
            form.ShowDialog(this);
            BindExportVehicles(this.CurrentExportSpec);

        }

        private AppFormBase form_CreateFormCommandInvoked(object sender, Welvorio.Utilities.BusinessUtilities.Events.CommandEventArgs e)
        {
            // Returns the form produced by OnCreateFormCommandInvoked, so the dialog gets the same
            // form this view's handler chain yields.
            return OnCreateFormCommandInvoked(sender, e);
        }

        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the Fields tab, which holds the persist panel, triggers the height adjustment.
            if (this.tabControl.SelectedTab == this.tabPageProcessDefinition)
            {
                // this will activate the scrollbar and prevent this group of controls from being cut off (panel below this)
                if (this.exportPersistDefinitionPanel.Height < 100 && this.exportPersistDefinitionPanel.VerticalScroll.Visible)
                {
                    // Math.Abs keeps the amount positive whichever value is larger. For example, a
                    // Height of 80 and a scroll Maximum of 137 give 57, so the panel becomes 139
                    // high.
                    int hheight = Math.Abs(this.exportPersistDefinitionPanel.VerticalScroll.Maximum - this.exportPersistDefinitionPanel.Height);
                    this.exportPersistDefinitionPanel.Size = new Size(this.exportPersistDefinitionPanel.Width, this.exportPersistDefinitionPanel.Height + hheight + 2);
                    // The options control gives up exactly what the panel gains, 59 in that
                    // example; a later visit repeats this only while the panel is still under 100
                    // and scrolling.
                    this.fieldsOptionsAdminControl.Size = new Size(this.fieldsOptionsAdminControl.Width, this.fieldsOptionsAdminControl.Height - hheight - 2);
                }
            }
        }

        #endregion Events
    }
}
