/*
 * Provides two selectors for a vehicle insights view: an analysis period loaded from an
 * environment lookup, and a view type chosen from four fixed entries. Bind fills both combos and
 * selects their first items. After that, each change in either combo is passed to subscribers
 * through AnalysisPeriodChanged or ViewTypeChanged, carrying the selected data object. The same
 * selections can also be read at any time through SelectedAnalysisPeriod and SelectedViewType.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Welvorio.Utilities.BusinessUtilities.Events;
using GarveRo.Core.Common;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.RichClient.MC3Controls.View.Base;

namespace Welvorio.RichClient.MC3Controls.View.VehicleInsights
{
    public class InsightOverviewViewOptions : AppViewBase
    {
        private AppPanel appPanelMain;
        private AppComboBox appComboBoxViewType;
        private AppComboBox appComboBoxAnalysisPeriod;
        private IContainer components = null;
        
        public InsightOverviewViewOptions()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.appPanelMain = new Base.AppPanel();
            this.appComboBoxViewType = new Base.AppComboBox();
            this.appComboBoxAnalysisPeriod = new Base.AppComboBox();
            this.appPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // appPanelMain
            // 
            this.appPanelMain.AutoSize = true;
            this.appPanelMain.BackColor = System.Drawing.Color.Transparent;
            this.appPanelMain.Controls.Add(this.appComboBoxViewType);
            this.appPanelMain.Controls.Add(this.appComboBoxAnalysisPeriod);
            this.appPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.appPanelMain.Location = new System.Drawing.Point(0, 0);
            this.appPanelMain.Name = "appPanelMain";
            this.appPanelMain.Size = new System.Drawing.Size(484, 28);
            this.appPanelMain.TabIndex = 0;
            // 
            // appComboBoxViewType
            // 
            this.appComboBoxViewType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.appComboBoxViewType.Caption = "{EQ[Common_Label_Show;show]}";
            this.appComboBoxViewType.CaptionWidth = 50;
            this.appComboBoxViewType.Location = new System.Drawing.Point(280, 3);
            this.appComboBoxViewType.Name = "appComboBoxViewType";
            this.appComboBoxViewType.Size = new System.Drawing.Size(201, 22);
            this.appComboBoxViewType.TabIndex = 30;
            this.appComboBoxViewType.ValueChanged += new System.EventHandler(this.appComboBoxViewType_ValueChanged);
            // 
            // appComboBoxAnalysisPeriod
            // 
            this.appComboBoxAnalysisPeriod.Caption = "{EQ[Common_Empty;&lt;Empty&gt;]}";
            this.appComboBoxAnalysisPeriod.Location = new System.Drawing.Point(3, 3);
            this.appComboBoxAnalysisPeriod.Name = "appComboBoxAnalysisPeriod";
            this.appComboBoxAnalysisPeriod.ShowCaption = false;
            this.appComboBoxAnalysisPeriod.Size = new System.Drawing.Size(126, 22);
            this.appComboBoxAnalysisPeriod.TabIndex = 29;
            this.appComboBoxAnalysisPeriod.ValueChanged += new System.EventHandler(this.appComboBoxAnalysisPeriod_ValueChanged);
            // 
            // InsightOverviewViewOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.appPanelMain);
            this.Name = "InsightOverviewViewOptions";
            this.Size = new System.Drawing.Size(484, 28);
            this.appPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        public override void Bind(DOBase doBase)
        {
            // Any other type, including null, leaves both combos as they were.
            if (doBase is DOVehicleAdvertContainer)
            {
                try
                {
                    // IsBinding is raised for the whole population and reset in finally, so it is
                    // cleared even if the lookup call throws.
                    IsBinding = true;

                    BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);
                    DOBaseCollection lookupInternalAnalysisPeriodCollection
                        = bfEnvironment.SelectLookupInternalCollection(LookupInternalCollection.AdvertAnalysisPeriod, Guid.Empty, false);

                    // Entries whose Name equals the obsolete all-time key, ignoring case, are
                    // renamed in place before SetItems. The combo therefore receives only the
                    // current key.
                    foreach( DOLookupInternal doLookupInternal in lookupInternalAnalysisPeriodCollection)
                    {
                        if (doLookupInternal.Name.Equals("VehicleProperty_DemographicsAnalysisPeriod.LookupAllTimeNameEpochObsolete", StringComparison.InvariantCultureIgnoreCase))
                        {
                            doLookupInternal.Name = "VehicleProperty_DemographicsAnalysisPeriod.LookupAllTimeName";
                        }
                    }

                    this.appComboBoxAnalysisPeriod.SetItems(lookupInternalAnalysisPeriodCollection);
                    // The first period in lookup order becomes the default selection.
                    this.appComboBoxAnalysisPeriod.SelectedIndex = 0;


                    // The view types are built locally rather than read from a lookup. Each Bind
                    // creates new Guid Ids, so an Id only holds within one bind, and listeners
                    // must tell the types apart by position or Name.
                    DOBaseCollection insightsTypes = new DOBaseCollection();
                    insightsTypes.Add(
                        new DOLookupInternal() { Id = Guid.NewGuid(),
                            Name = "VehicleProperty_DemographicsInsightsTypeVisitors.Label"}
                    );
                    insightsTypes.Add(
                        new DOLookupInternal() { Id = Guid.NewGuid(),
                            Name = "VehicleProperty_DemographicsInsightsTypeEfficiency.Label" }
                    );
                    insightsTypes.Add(
                        new DOLookupInternal() { Id = Guid.NewGuid(),
                            Name = "VehicleProperty_DemographicsInsightsTypeCompetition.Label"}
                    );
                    insightsTypes.Add(
                        new DOLookupInternal() { Id = Guid.NewGuid(),
                            Name = "VehicleProperty_DemographicsInsightsTypeOpportunity.Label" }
                    );
                    this.appComboBoxViewType.SetItems(insightsTypes);

                    // The first entry, visitors, is the default view type.
                    this.appComboBoxViewType.SelectedIndex = 0;
                }
                finally
                {
                    IsBinding = false;
                }
            }
        }
        
        public event DataObjectEventHandler AnalysisPeriodChanged;
        public event DataObjectEventHandler ViewTypeChanged;
        /// <summary>
        /// Each handler raises its event only when a subscriber is attached, wrapping the combo's
        /// current SelectedValue in DataObjectEventArgs.
        /// </summary>
        private void appComboBoxAnalysisPeriod_ValueChanged(object sender, EventArgs e)
        {
            if (this.AnalysisPeriodChanged != null)
                this.AnalysisPeriodChanged(this, new DataObjectEventArgs(this.appComboBoxAnalysisPeriod.SelectedValue));
        }

        private void appComboBoxViewType_ValueChanged(object sender, EventArgs e)
        {
            if (this.ViewTypeChanged != null)
                this.ViewTypeChanged(this, new DataObjectEventArgs(this.appComboBoxViewType.SelectedValue));
        }

        /// <summary>
        /// Reads the selection straight from the combo, so the value is current even for callers
        /// that never subscribed to the events.
        /// </summary>
        public DOBase SelectedAnalysisPeriod
        {
            get { return this.appComboBoxAnalysisPeriod.SelectedValue; }
        }

        public DOBase SelectedViewType
        {
            get { return this.appComboBoxViewType.SelectedValue; }
        }
    }
}
