/*
 * Shows a vehicle advert's daily statistics as a column chart inside a user control. Bind stores
 * the advert container, fills the date-range combo from an internal lookup and the measurement
 * combo with three fixed captions, then calls DoRedraw once while IsBinding keeps the combo
 * handlers idle. DoRedraw asks the container's stats for start and end dates, clears the chart and
 * dispatches on the chosen caption to one of three fill methods; each adds one point per day and
 * updates the coloured legend labels looked up by name. Hovering over a column shows a tooltip
 * control with every series' value at that point, and changing the date range also raises
 * AnalysisPeriodChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Events;

namespace Welvorio.RichClient.MC3Controls.View.VehicleInsights
{
    public class WebsitePerformance : AppViewBase
    {
        private const string cEmail = "Email";
        /// <summary>
        /// Upper bound on referrer series and on the colour-swatch/caption label pairs that the
        /// fill methods set or clear, indexes 0 to 7.
        /// </summary>
        private const int cMaxLabels = 8;

        private Panel panelChart;
        private Chart chart;
        private AppComboBox comboDateRange;
        private Panel panel1;
        private AppLabel labelDateRange;
        private AppLabel labelHeader;
        private Label label1;
        private AppPanel messagePanel;
        private PictureBox pictureBoxSample;
        private Panel panelModelStats;
        private AppLabel labelMeasurementPeriod;
        private AppComboBox comboMeasurementPeriod;
        private AppLabel labelSecond1;
        private AppLabel labelTitle1;
        private AppLabel labelMake1;
        private AppLabel labelMakeTitle1;
        private AppLabel labelFirst1;
        private AppLabel labelModelTitle1;
        private AppLabel labelVARTitle1;
        private AppLabel labelSirValue1;
        private AppLabel labelSecond2;
        private AppLabel labelTitle2;
        private AppLabel labelMake2;
        private AppLabel labelMakeTitle2;
        private AppLabel labelFirst2;
        private AppLabel labelModelTitle2;
        private AppLabel labelVARTitle2;
        private IContainer components;

        /// <summary>
        /// Set by Bind and read by every redraw; DoRedraw dereferences it without a null check, so
        /// it must not run before Bind has stored a non-null container.
        /// </summary>
        private DOVehicleAdvertContainer dOVehicleAdvertContainer;

        /// <summary>
        /// Backing delegate for AnalysisPeriodChanged; null while nobody is subscribed, which is
        /// why each raise checks it first.
        /// </summary>
        private DataObjectEventHandler MyAnalysisPeriodChanged;

        private const int cToolTipOffsetX = 10;
        private const int cToolTipOffsetY = 60;

        /// <summary>
        /// Scales the mouse X before the fixed offset is added. For a pointer at X = 400 the
        /// tooltip's left edge is 10 + 400 * 0.85 = 350.
        /// </summary>
        private const double cMaxOffsetFactorX = 0.85;

        /// <summary>
        /// Point index the current tooltip was built for, or -1 when none is shown; Chart_MouseMove
        /// rebuilds the tooltip only when the hovered index differs from it.
        /// </summary>
        private double lastClickHitIndex = -1;

        /// <summary>
        /// Tooltip control currently added to this control's Controls, or null; HideHitListData
        /// removes and disposes it before another is created.
        /// </summary>
        private WebsitePerformanceTooltip webtooltip;

        public WebsitePerformance()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree: panel1 and panelModelStats dock to the top and panelChart fills
        /// the rest with the chart. The chart gets one area, which DoRedraw reaches as
        /// ChartAreas[0], and only the chart's MouseMove and the two combos' ValueChanged events
        /// are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            this.panelChart = new System.Windows.Forms.Panel();
            this.chart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.comboDateRange = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.messagePanel = new Welvorio.RichClient.MC3Controls.View.Base.AppPanel();
            this.pictureBoxSample = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.labelDateRange = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.labelHeader = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.panelModelStats = new System.Windows.Forms.Panel();
            this.labelMeasurementPeriod = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.comboMeasurementPeriod = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this.labelSecond1 = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.labelTitle1 = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.labelMake1 = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.labelMakeTitle1 = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.labelFirst1 = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.labelModelTitle1 = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.labelVARTitle1 = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.labelSirValue1 = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.labelSecond2 = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.labelTitle2 = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.labelMake2 = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.labelMakeTitle2 = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.labelFirst2 = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.labelModelTitle2 = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.labelVARTitle2 = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.panelChart.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart)).BeginInit();
            this.panel1.SuspendLayout();
            this.messagePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSample)).BeginInit();
            this.panelModelStats.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelChart
            // 
            this.panelChart.Controls.Add(this.chart);
            this.panelChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelChart.Location = new System.Drawing.Point(0, 101);
            this.panelChart.Name = "panelChart";
            this.panelChart.Size = new System.Drawing.Size(862, 208);
            this.panelChart.TabIndex = 0;
            // 
            // chart
            // 
            chartArea1.AxisX.IsLabelAutoFit = false;
            chartArea1.AxisX.IsMarginVisible = false;
            chartArea1.AxisX.LabelStyle.Format = "dd MMM";
            chartArea1.AxisX.MajorGrid.LineColor = System.Drawing.Color.Gainsboro;
            chartArea1.AxisY.MajorGrid.LineColor = System.Drawing.Color.Gainsboro;
            chartArea1.Name = "Total";
            this.chart.ChartAreas.Add(chartArea1);
            this.chart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chart.Location = new System.Drawing.Point(0, 0);
            this.chart.Name = "Chart3";
            this.chart.Size = new System.Drawing.Size(862, 208);
            this.chart.TabIndex = 8;
            this.chart.Text = "Chart3";
            this.chart.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Chart_MouseMove);
            // 
            // comboDateRange
            // 
            this.comboDateRange.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.comboDateRange.Caption = null;
            this.comboDateRange.Location = new System.Drawing.Point(733, 28);
            this.comboDateRange.Name = "comboDateRange";
            this.comboDateRange.ShowCaption = false;
            this.comboDateRange.Size = new System.Drawing.Size(126, 22);
            this.comboDateRange.TabIndex = 27;
            this.comboDateRange.ValueChanged += new System.EventHandler(this.OnDateRangeChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.messagePanel);
            this.panel1.Controls.Add(this.labelDateRange);
            this.panel1.Controls.Add(this.labelHeader);
            this.panel1.Controls.Add(this.comboDateRange);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(862, 54);
            this.panel1.TabIndex = 12;
            // 
            // messagePanel
            // 
            this.messagePanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.messagePanel.Controls.Add(this.pictureBoxSample);
            this.messagePanel.Controls.Add(this.label1);
            this.messagePanel.Location = new System.Drawing.Point(706, 4);
            this.messagePanel.Name = "messagePanel";
            this.messagePanel.Size = new System.Drawing.Size(160, 18);
            this.messagePanel.TabIndex = 30;
            // 
            // pictureBoxSample
            // 
            this.pictureBoxSample.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxSample.BackgroundImage = global::Welvorio.RichClient.MC3Controls.Properties.Resources.info_16;
            this.pictureBoxSample.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictureBoxSample.InitialImage = null;
            this.pictureBoxSample.Location = new System.Drawing.Point(50, 0);
            this.pictureBoxSample.Name = "pictureBoxSample";
            this.pictureBoxSample.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxSample.TabIndex = 0;
            this.pictureBoxSample.TabStop = false;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Peru;
            this.label1.Location = new System.Drawing.Point(23, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(135, 17);
            this.label1.TabIndex = 30;
            this.label1.Text = "This chart is not configured.";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelDateRange
            // 
            this.labelDateRange.Caption = "From: 30 Apr 2020 To: 01 May 2020";
            this.labelDateRange.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDateRange.ForeColor = System.Drawing.Color.DimGray;
            this.labelDateRange.Location = new System.Drawing.Point(3, 34);
            this.labelDateRange.Name = "labelDateRange";
            this.labelDateRange.Size = new System.Drawing.Size(363, 16);
            this.labelDateRange.TabIndex = 29;
            this.labelDateRange.TabStop = false;
            // 
            // labelHeader
            // 
            this.labelHeader.Caption = "Advert Performance";
            this.labelHeader.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelHeader.Location = new System.Drawing.Point(0, 3);
            this.labelHeader.Name = "labelHeader";
            this.labelHeader.Size = new System.Drawing.Size(360, 30);
            this.labelHeader.TabIndex = 28;
            this.labelHeader.TabStop = false;
            // 
            // panelModelStats
            // 
            this.panelModelStats.Controls.Add(this.labelMeasurementPeriod);
            this.panelModelStats.Controls.Add(this.comboMeasurementPeriod);
            this.panelModelStats.Controls.Add(this.labelSecond1);
            this.panelModelStats.Controls.Add(this.labelTitle1);
            this.panelModelStats.Controls.Add(this.labelMake1);
            this.panelModelStats.Controls.Add(this.labelMakeTitle1);
            this.panelModelStats.Controls.Add(this.labelFirst1);
            this.panelModelStats.Controls.Add(this.labelModelTitle1);
            this.panelModelStats.Controls.Add(this.labelVARTitle1);
            this.panelModelStats.Controls.Add(this.labelSirValue1);
            this.panelModelStats.Controls.Add(this.labelSecond2);
            this.panelModelStats.Controls.Add(this.labelTitle2);
            this.panelModelStats.Controls.Add(this.labelMake2);
            this.panelModelStats.Controls.Add(this.labelMakeTitle2);
            this.panelModelStats.Controls.Add(this.labelFirst2);
            this.panelModelStats.Controls.Add(this.labelModelTitle2);
            this.panelModelStats.Controls.Add(this.labelVARTitle2);
            this.panelModelStats.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelModelStats.Location = new System.Drawing.Point(0, 54);
            this.panelModelStats.Name = "panelModelStats";
            this.panelModelStats.Size = new System.Drawing.Size(862, 47);
            this.panelModelStats.TabIndex = 29;
            // 
            // labelMeasurementPeriod
            // 
            this.labelMeasurementPeriod.BackColor = System.Drawing.Color.Black;
            this.labelMeasurementPeriod.Location = new System.Drawing.Point(556, 28);
            this.labelMeasurementPeriod.Name = "labelMeasurementPeriod";
            this.labelMeasurementPeriod.Size = new System.Drawing.Size(6, 6);
            this.labelMeasurementPeriod.TabIndex = 44;
            this.labelMeasurementPeriod.TabStop = false;
            // 
            // comboMeasurementPeriod
            // 
            this.comboMeasurementPeriod.Caption = null;
            this.comboMeasurementPeriod.Location = new System.Drawing.Point(3, 3);
            this.comboMeasurementPeriod.Name = "comboMeasurementPeriod";
            this.comboMeasurementPeriod.ShowCaption = false;
            this.comboMeasurementPeriod.Size = new System.Drawing.Size(126, 22);
            this.comboMeasurementPeriod.TabIndex = 45;
            this.comboMeasurementPeriod.ValueChanged += new System.EventHandler(this.OnMeasurementPeriodChanged);
            // 
            // labelSecond1
            // 
            this.labelSecond1.BackColor = System.Drawing.Color.Black;
            this.labelSecond1.Location = new System.Drawing.Point(408, 28);
            this.labelSecond1.Name = "labelSecond1";
            this.labelSecond1.Size = new System.Drawing.Size(6, 6);
            this.labelSecond1.TabIndex = 43;
            this.labelSecond1.TabStop = false;
            // 
            // labelTitle1
            // 
            this.labelTitle1.BackColor = System.Drawing.Color.Black;
            this.labelTitle1.Location = new System.Drawing.Point(269, 28);
            this.labelTitle1.Name = "labelTitle1";
            this.labelTitle1.Size = new System.Drawing.Size(6, 6);
            this.labelTitle1.TabIndex = 42;
            this.labelTitle1.TabStop = false;
            // 
            // labelMake1
            // 
            this.labelMake1.BackColor = System.Drawing.Color.Black;
            this.labelMake1.Location = new System.Drawing.Point(143, 28);
            this.labelMake1.Name = "labelMake1";
            this.labelMake1.Size = new System.Drawing.Size(6, 6);
            this.labelMake1.TabIndex = 41;
            this.labelMake1.TabStop = false;
            // 
            // labelMakeTitle1
            // 
            this.labelMakeTitle1.Caption = "Referrer Title.";
            this.labelMakeTitle1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMakeTitle1.Location = new System.Drawing.Point(151, 7);
            this.labelMakeTitle1.Name = "labelMakeTitle1";
            this.labelMakeTitle1.Size = new System.Drawing.Size(104, 18);
            this.labelMakeTitle1.TabIndex = 33;
            this.labelMakeTitle1.TabStop = false;
            // 
            // labelFirst1
            // 
            this.labelFirst1.BackColor = System.Drawing.Color.Black;
            this.labelFirst1.Location = new System.Drawing.Point(556, 11);
            this.labelFirst1.Name = "labelFirst1";
            this.labelFirst1.Size = new System.Drawing.Size(6, 6);
            this.labelFirst1.TabIndex = 40;
            this.labelFirst1.TabStop = false;
            // 
            // labelModelTitle1
            // 
            this.labelModelTitle1.BackColor = System.Drawing.Color.Black;
            this.labelModelTitle1.Location = new System.Drawing.Point(408, 11);
            this.labelModelTitle1.Name = "labelModelTitle1";
            this.labelModelTitle1.Size = new System.Drawing.Size(6, 6);
            this.labelModelTitle1.TabIndex = 39;
            this.labelModelTitle1.TabStop = false;
            // 
            // labelVARTitle1
            // 
            this.labelVARTitle1.Caption = "Analytics";
            this.labelVARTitle1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelVARTitle1.Location = new System.Drawing.Point(564, 24);
            this.labelVARTitle1.Name = "labelVARTitle1";
            this.labelVARTitle1.Size = new System.Drawing.Size(104, 18);
            this.labelVARTitle1.TabIndex = 36;
            this.labelVARTitle1.TabStop = false;
            // 
            // labelSirValue1
            // 
            this.labelSirValue1.BackColor = System.Drawing.Color.Black;
            this.labelSirValue1.Location = new System.Drawing.Point(143, 11);
            this.labelSirValue1.Name = "labelSirValue1";
            this.labelSirValue1.Size = new System.Drawing.Size(6, 6);
            this.labelSirValue1.TabIndex = 37;
            this.labelSirValue1.TabStop = false;
            // 
            // labelSecond2
            // 
            this.labelSecond2.BackColor = System.Drawing.Color.Black;
            this.labelSecond2.Location = new System.Drawing.Point(269, 11);
            this.labelSecond2.Name = "labelSecond2";
            this.labelSecond2.Size = new System.Drawing.Size(6, 6);
            this.labelSecond2.TabIndex = 38;
            this.labelSecond2.TabStop = false;
            // 
            // labelTitle2
            // 
            this.labelTitle2.Caption = "Analytics";
            this.labelTitle2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTitle2.Location = new System.Drawing.Point(416, 24);
            this.labelTitle2.Name = "labelTitle2";
            this.labelTitle2.Size = new System.Drawing.Size(104, 18);
            this.labelTitle2.TabIndex = 35;
            this.labelTitle2.TabStop = false;
            // 
            // labelMake2
            // 
            this.labelMake2.Caption = "Make 2 Title.";
            this.labelMake2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMake2.Location = new System.Drawing.Point(277, 7);
            this.labelMake2.Name = "labelMake2";
            this.labelMake2.Size = new System.Drawing.Size(104, 18);
            this.labelMake2.TabIndex = 29;
            this.labelMake2.TabStop = false;
            // 
            // labelMakeTitle2
            // 
            this.labelMakeTitle2.Caption = "Referrer Title.";
            this.labelMakeTitle2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMakeTitle2.Location = new System.Drawing.Point(277, 24);
            this.labelMakeTitle2.Name = "labelMakeTitle2";
            this.labelMakeTitle2.Size = new System.Drawing.Size(104, 18);
            this.labelMakeTitle2.TabIndex = 34;
            this.labelMakeTitle2.TabStop = false;
            // 
            // labelFirst2
            // 
            this.labelFirst2.Caption = "1st.";
            this.labelFirst2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFirst2.Location = new System.Drawing.Point(416, 7);
            this.labelFirst2.Name = "labelFirst2";
            this.labelFirst2.Size = new System.Drawing.Size(104, 18);
            this.labelFirst2.TabIndex = 30;
            this.labelFirst2.TabStop = false;
            // 
            // labelModelTitle2
            // 
            this.labelModelTitle2.Caption = "1st.";
            this.labelModelTitle2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelModelTitle2.Location = new System.Drawing.Point(564, 7);
            this.labelModelTitle2.Name = "labelModelTitle2";
            this.labelModelTitle2.Size = new System.Drawing.Size(104, 18);
            this.labelModelTitle2.TabIndex = 31;
            this.labelModelTitle2.TabStop = false;
            // 
            // labelVARTitle2
            // 
            this.labelVARTitle2.Caption = "Analytics";
            this.labelVARTitle2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelVARTitle2.Location = new System.Drawing.Point(151, 24);
            this.labelVARTitle2.Name = "labelVARTitle2";
            this.labelVARTitle2.Size = new System.Drawing.Size(104, 18);
            this.labelVARTitle2.TabIndex = 32;
            this.labelVARTitle2.TabStop = false;
            // 
            // WebsitePerformance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.panelChart);
            this.Controls.Add(this.panelModelStats);
            this.Controls.Add(this.panel1);
            this.Name = "WebsitePerformance";
            this.Size = new System.Drawing.Size(862, 309);
            this.panelChart.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chart)).EndInit();
            this.panel1.ResumeLayout(false);
            this.messagePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSample)).EndInit();
            this.panelModelStats.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private DOVehicleAdvertContainer MyMakeModelCountContainer
        {
            get { return dOVehicleAdvertContainer; }
            set { dOVehicleAdvertContainer = value; }
        }

		/// <summary>
		/// Any input that is not a DOVehicleAdvertContainer stores null and leaves the combos and
		/// chart untouched.
		/// </summary>
		public override void Bind(DOBase doBase)
		{
			DOVehicleAdvertContainer container = doBase as DOVehicleAdvertContainer;
			MyMakeModelCountContainer = container;

			if (container != null)
			{
				try
				{
					// The handlers for both combos return early while this is true, so filling and
					// selecting items here neither redraws nor raises AnalysisPeriodChanged; the
					// single DoRedraw below draws once. The finally block clears the flag even if
					// loading throws.
					IsBinding = true;

					//Fill "date range" combo
					DOBaseCollection lookupCollection = this.GetBFEnvironment(CurrentUserContext).SelectLookupInternalCollection(LookupInternalCollection.AdvertAnalysisPeriod, Guid.Empty, false);

					foreach (DOLookupInternal item in lookupCollection)
					{
						if (item.Name.Equals(Res.WebsitePerformance_ComboCaption_7Days, StringComparison.InvariantCultureIgnoreCase))
						{
							//rename 7 Days
							item.Name = Res.WebsitePerformance_ComboCaption_28Days;
						}
					}
					//load combo
					comboDateRange.SetItems(lookupCollection);
					// Selecting the first date-range and measurement items gives DoRedraw a
					// defined period and a non-null SelectedValue, which it casts without checks.
					comboDateRange.SelectedIndex = 0;

					//Fill "series" combo
					DOBaseCollection seriesCollection = new DOBaseCollection();
					// Each entry gets a fresh Guid; DoRedraw tells the entries apart by Name
					// alone.
					seriesCollection.Add(new DOLookupInternal() { Id = Guid.NewGuid(), Name = Res.WebsitePerformance_ComboCaption_LeadCount });
					seriesCollection.Add(new DOLookupInternal() { Id = Guid.NewGuid(), Name = Res.WebsitePerformance_ComboCaption_SearchRefers });
					seriesCollection.Add(new DOLookupInternal() { Id = Guid.NewGuid(), Name = Res.WebsitePerformance_ComboCaption_WebsiteEnquiries });
					comboMeasurementPeriod.SetItems(seriesCollection);
					comboMeasurementPeriod.SelectedIndex = 0;

					DoRedraw();
				}
				finally
				{
					IsBinding = false;
				}
			}
		}

        public void SetNotConfiguredMessageVisible(bool isVisible)
        {
            messagePanel.Visible = isVisible;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Raises the event once when the control loads, so subscribers learn the period that
            // Bind selected.
            if (MyAnalysisPeriodChanged != null)
            {
                MyAnalysisPeriodChanged(this, new DataObjectEventArgs(comboDateRange.SelectedValue as DOLookupInternal));
            }
        }

        private void OnDateRangeChanged(object sender, EventArgs e)
        {
            if (!IsBinding)
            {
                DoRedraw();

                if (MyAnalysisPeriodChanged != null)
                {
                    MyAnalysisPeriodChanged(this, new DataObjectEventArgs(comboDateRange.SelectedValue as DOLookupInternal));
                }
            }
        }

        private void OnMeasurementPeriodChanged(object sender, EventArgs e)
        {
            if (!IsBinding)
            {
                DoRedraw();
            }
        }

        #region Event
        public event DataObjectEventHandler AnalysisPeriodChanged
        {
            add
            {
                DataObjectEventHandler handler2;
                // Lock-free subscribe: combine with a snapshot of the delegate, then swap it in
                // only if the field still holds that snapshot, retrying otherwise so that a
                // concurrent add or remove is not lost.
                DataObjectEventHandler myAnalysisPeriodChanged = MyAnalysisPeriodChanged;
                do
                {
                    handler2 = myAnalysisPeriodChanged;
                    DataObjectEventHandler value2 = (DataObjectEventHandler)Delegate.Combine(handler2, value);
                    myAnalysisPeriodChanged = System.Threading.Interlocked.CompareExchange(ref MyAnalysisPeriodChanged, value2, handler2);
                }
                while (myAnalysisPeriodChanged != handler2);
            }
            remove
            {
                DataObjectEventHandler handler2;
                // Same compare-and-swap retry loop as add, using Delegate.Remove.
                DataObjectEventHandler myAnalysisPeriodChanged = MyAnalysisPeriodChanged;
                do
                {
                    handler2 = myAnalysisPeriodChanged;
                    DataObjectEventHandler value2 = (DataObjectEventHandler)Delegate.Remove(handler2, value);
                    myAnalysisPeriodChanged = System.Threading.Interlocked.CompareExchange(ref MyAnalysisPeriodChanged, value2, handler2);
                }
                while (myAnalysisPeriodChanged != handler2);
            }
        }
        #endregion


        private void DoRedraw()
        {
			// Drops any tooltip first, since it describes points of the series about to be
			// cleared.
			HideHitListData();

			DateTime now = this.GetBFEnvironment(CurrentUserContext).GetCurrentDateTime();
            DateTime endDate = MyMakeModelCountContainer.VehicleStatsContainer.GetReferralEndDate(now, (AdvertAnalysisPeriod)comboDateRange.SelectedMember);
            // The start date is derived from the end date, which is derived from the current
            // environment time and the selected period.
            DateTime startDate = MyMakeModelCountContainer.VehicleStatsContainer.GetReferralStartDate(endDate, (AdvertAnalysisPeriod)comboDateRange.SelectedMember);

            chart.Series.Clear();
            chart.ChartAreas[0].Position = new ElementPosition(0, 0, 100, 100);
            // Both ends are shifted back one day. Daily points run from startDate to the day
            // before endDate, so for a start of the 1st and an end of the 29th the axis spans the
            // previous day's date to the 28th.
            chart.ChartAreas[0].AxisX.Minimum = startDate.AddDays(-1).ToOADate();
            chart.ChartAreas[0].AxisX.Maximum = endDate.AddDays(-1).ToOADate();
            // NaN puts the Y maximum back on automatic, clearing the fixed 3 that an earlier
            // redraw may have set.
            chart.ChartAreas[0].AxisY.Maximum = Double.NaN;
            chart.ChartAreas[0].AxisX.LabelStyle.Font = new Font("Arial", 7);
            chart.ChartAreas[0].AxisY.LabelStyle.Font = new Font("Arial", 7);
            chart.ChartAreas[0].AxisY2.LabelStyle.Font = new Font("Arial", 7);
            chart.ChartAreas[0].AxisX.MajorGrid.Enabled = false;
            chart.ChartAreas[0].AxisX.LabelStyle = new LabelStyle() { Enabled = false };
            chart.ChartAreas[0].AxisX.MajorTickMark = new TickMark() { Enabled = false };

            labelDateRange.Caption = startDate.ToString(Res.WebsitePerformance_ComboCaption_MeasurementPeriodFormat) + " - " + endDate.ToString(Res.WebsitePerformance_ComboCaption_MeasurementPeriodFormat);

            string series = ((DOLookupInternal)comboMeasurementPeriod.SelectedValue).Name;
            // Dispatch compares the selected entry's Name with the resource captions; any name
            // that is neither lead count nor website enquiries goes to the referrer chart.
            if (series == Res.WebsitePerformance_ComboCaption_LeadCount)
            {
                FillViews(startDate, endDate);
            }
            else if(series == Res.WebsitePerformance_ComboCaption_WebsiteEnquiries)
            {
                FillWebsiteEnquiries(startDate, endDate);
            }
            else
            {
                FillSearchReferrersModelVariants(startDate, endDate);
            }

            double maxBarHeight = 0;
            if (chart.Series.Count > 0)
            {
                if (chart.Series.SelectMany((s) => s.Points).Count() > 0)
                {
                    // Groups points from all series by X date and sums their Y values, giving the
                    // height of the tallest stacked column. With two series holding 2 and 1 on the
                    // same day, that day totals 3.
                    maxBarHeight =
                        chart.Series
                            .SelectMany<Series, DataPoint>(s => s.Points)
                            .GroupBy(p => p.XValue)
                            .Max(p => p.Sum(v => v.YValues.Sum()));
                }
            }

            //stop the barchart from taking up the whole chart area
            if (maxBarHeight < 3)
            {
                chart.ChartAreas[0].AxisY.Maximum = 3;
            }

            // Forces the axes to be recomputed for the new limits and series.
            chart.ChartAreas[0].RecalculateAxesScale();
        }

        /// <summary>
        /// Clears the colour swatch and caption of one label pair.
        /// </summary>
        private void ResetLabel(int index)
        {
            AppLabel label2 = FindLabel(Res.WebsitePerformance_GuiLabelTitleFormat, index);
            AppLabel label1 = FindLabel(Res.WebsitePerformance_GuiLabelColorFormat, index);

            // A label with no matching control for the index is skipped.
            if (label1 != null)
            {
                label1.BackColor = Color.Transparent;
            }
            if (label2 != null)
            {
                label2.Caption = string.Empty;
            }
        }

        void FillSearchReferrersModelVariants(DateTime startDate, DateTime endDate)
        {
            // The first call limits referrers to the range; the second takes no range.
            DOBaseCollection referrersCollection = MyMakeModelCountContainer.VehicleStatsContainer.GetTopReferrers(startDate, endDate);
            DOBaseCollection allReferrersCollection = MyMakeModelCountContainer.VehicleStatsContainer.GetTopReferrers();

            // Clears every label pair before any are refilled, so pairs beyond the referrer count
            // stay empty.
            for (int i = 0; i < cMaxLabels; ++i)
            {
                AppLabel label1 = FindLabel(Res.WebsitePerformance_GuiLabelColorFormat, i);
                AppLabel label2 = FindLabel(Res.WebsitePerformance_GuiLabelTitleFormat, i);

				if(label2 != null)
				{
					label1.BackColor = Color.Transparent;
					label2.Caption = string.Empty;
				}
			}

            // With three referrers, pairs 0 to 2 get a series and a caption and pairs 3 to 7 stay
            // cleared; more than 8 referrers are not charted.
            if (referrersCollection.Count > 0)
            {
                for (int i = 0; i < cMaxLabels; ++i)
                {
                    AppLabel label1 = FindLabel(Res.WebsitePerformance_GuiLabelColorFormat, i);
                    AppLabel label2 = FindLabel(Res.WebsitePerformance_GuiLabelTitleFormat, i);

                    if (label1 != null && label2 != null && i < referrersCollection.Count)
                    {
                        DOLookupExternal referrer = (DOLookupExternal)referrersCollection[i];
                        allReferrersCollection.GetFirstItem<DOLookupExternal>(delegate (DOLookupExternal item)
                        {
                            return item.Name.Equals(referrer.Name, StringComparison.InvariantCultureIgnoreCase);
                        });


                        string seriesName = string.Format(Res.WebsitePerformance_SeriesNameFormat, i);
                        chart.Series.Add(seriesName);
                        chart.Series[seriesName].LegendText = referrer.Name;
                        chart.Series[seriesName].ChartType = SeriesChartType.StackedColumn;
                        chart.Series[seriesName].XValueType = ChartValueType.Date;
                        FillSeriesSetup(startDate, endDate, chart.Series[seriesName]);
                        // Applying the palette fills in Series.Color, which the next line copies
                        // to the swatch label so the swatch matches the column colour.
                        chart.ApplyPaletteColors();
                        label1.BackColor = chart.Series[seriesName].Color;
                        // The cast truncates the decimal total, so 12.7 is shown as 12.
                        label2.Caption = referrer.Name + Res.WebsitePerformance_GuiLabelFormat + ((int)referrer.TemporaryFieldDecimal1).ToString();

                        // One point per day with the referrer's count for that single day; the end
                        // date itself is excluded.
                        for (DateTime date = startDate; date < endDate; date = date.AddDays(1))
                        {
                            DOLookupExternal item = MyMakeModelCountContainer.VehicleStatsContainer.GetReferrer(referrer.Name, date, date.AddDays(1));
                            chart.Series[seriesName].Points.AddXY(date, item.TemporaryFieldDecimal1);
                        }
                    }
                }
            }
            else
            {
                // With no referrers a zero-height series is drawn, so the date axis still appears,
                // and the Y maximum is fixed at 3.
                labelMakeTitle1.Caption = Res.WebsitePerformance_label_NoRefers;

                chart.Series.Add(Res.WebsitePerformance_PhantomSeries);
                chart.Series[Res.WebsitePerformance_PhantomSeries].LegendText = Res.WebsitePerformance_ComboCaption_SearchRefers;
                chart.Series[Res.WebsitePerformance_PhantomSeries].ChartType = SeriesChartType.StackedColumn;
                chart.Series[Res.WebsitePerformance_PhantomSeries].XValueType = ChartValueType.Date;
                FillSeriesSetup(startDate, endDate, chart.Series[Res.WebsitePerformance_PhantomSeries]);

                // add bars with zero height
                for (DateTime date = startDate; date < endDate; date = date.AddDays(1))
                {
                    chart.Series[Res.WebsitePerformance_PhantomSeries].Points.AddXY(date, 0);
                }
                chart.ChartAreas[0].AxisY.Maximum = 3;
            }
        }

        /// <summary>
        /// Draws the per-day view count as one plain column series, then clears all label pairs.
        /// </summary>
        void FillViews(DateTime startDate, DateTime endDate)
        {
            Series series = new Series(Res.WebsitePerformance_SeriesName_AdViews);
            series.LegendText = Res.WebsitePerformance_ComboCaption_LeadCount;
            series.ChartType = SeriesChartType.Column;
            series.XValueType = ChartValueType.Date;
            FillSeriesSetup(startDate, endDate, series);
            chart.Series.Add(series);


            for (DateTime date = startDate; date < endDate; date = date.AddDays(1))
            {
                int item = MyMakeModelCountContainer.VehicleStatsContainer.GetViewCount(date, date.AddDays(1));
                series.Points.AddXY(date, item);
            }
            chart.ApplyPaletteColors();

            int viewCount = MyMakeModelCountContainer.VehicleStatsContainer.GetViewCount(startDate, endDate);
            ResetLabel(0);

            for (int i = 1; i < cMaxLabels; ++i)
            {
                ResetLabel(i);
            }
        }

        /// <summary>
        /// Draws per-day website enquiry counts as one series and clears all label pairs, like
        /// FillViews.
        /// </summary>
        void FillWebsiteEnquiries(DateTime startDate, DateTime endDate)
        {
            Series series = new Series(Res.WebsitePerformance_SeriesName_WebsiteEnquiries);
            series.LegendText = Res.WebsitePerformance_ComboCaption_WebsiteEnquiries;
            series.ChartType = SeriesChartType.StackedColumn;
            series.XValueType = ChartValueType.Date;
            FillSeriesSetup(startDate, endDate, series);
            chart.Series.Add(series);

            for (DateTime date = startDate; date < endDate; date = date.AddDays(1))
            {
                int item = MyMakeModelCountContainer.VehicleStatsContainer.GetWebsiteEnquiryCount(date, date.AddDays(1));
                series.Points.AddXY(date, item);
            }
            chart.ApplyPaletteColors();

            ResetLabel(0);

            for (int i = 1; i < cMaxLabels; ++i)
            {
                ResetLabel(i);
            }
        }

        /// <summary>
        /// Builds the control name from the resource format, prefix and index and searches all
        /// nested controls. Returns the first match only when it is an AppLabel, otherwise null.
        /// </summary>
        private AppLabel FindLabel(string prefix, int index)
        {
            Control[] labels = this.Controls.Find(string.Format(Res.WebsitePerformance_GuiLabelNameFormat, prefix, index), true);
            if (labels.Length > 0)
            {
                return labels[0] as AppLabel;
            }
            return null;
        }

        /// <summary>
        /// Sets the series' grouping property only for ranges from 16 to 74 days; 28 days gets the
        /// group value, while 7 or 90 days get null. The integer cast drops any part day.
        /// </summary>
        void FillSeriesSetup(DateTime startDate, DateTime endDate, Series series)
        {
            string groupName = null;
            int daysPeriod = (int)(endDate - startDate).TotalDays;

            if (daysPeriod > 15 && daysPeriod < 75)
            {
                groupName = Res.WebsitePerformance_GroupByWeek;
            }
            series[Res.WebsitePerformance_PointGroupByName] = groupName;
        }

        private void Chart_MouseMove(object sender, MouseEventArgs e)
        {
            // When the pointer is over no data point, PointIndex is -1: the old tooltip is hidden,
            // ShowHitListData draws nothing and -1 is recorded.
            HitTestResult hitTestResult = chart.HitTest(e.X, e.Y);
            if (hitTestResult.PointIndex != lastClickHitIndex)
            {
                HideHitListData();
                ShowHitListData(hitTestResult, cToolTipOffsetX + (int)(e.Location.X * cMaxOffsetFactorX), e.Location.Y);
                lastClickHitIndex = hitTestResult.PointIndex;
            }
        }

        private void ShowHitListData(HitTestResult hitTestResult, int x, int y)
        {
            // The title uses the hovered point's X date, and the same index is then read from
            // every series, relying on all series holding one point per day from the same start.
            if (hitTestResult.PointIndex >= 0 && hitTestResult.Series != null)
            {
                // get X
                DateTime pointX =
                    DateTime.FromOADate(hitTestResult.Series.Points[hitTestResult.PointIndex].XValue);
                string title = pointX.ToString(Res.Welvorio_UxDateFormat);

                // get YValues
                Dictionary<string, string> myList =
                    new Dictionary<string, string>();

                int totalValues = 0;

                foreach (Series series in chart.Series)
                {
                    if (hitTestResult.PointIndex < series.Points.Count
                        && series.Points[hitTestResult.PointIndex].YValues.Length > 0)
                    {
                        // Only positive values are listed and totalled, so zero days do not
                        // appear. Two series with the same legend text would make Dictionary.Add
                        // throw.
                        int yValue = (int)series.Points[hitTestResult.PointIndex].YValues[0];
                        if (yValue > 0)
                        {
                            myList.Add(series.LegendText, yValue.ToString());
                            // calc also the total value
                            totalValues += yValue;
                        }
                    }
                }

                webtooltip = new WebsitePerformanceTooltip();
                webtooltip.ShowData(title, totalValues.ToString(), myList, null);

                // make sure that the tooltip does not overlap the bottom of the panel
                int maxY = Height - webtooltip.Height - cToolTipOffsetY;
                if (y > maxY)
                {
                    y = maxY;
                }
                webtooltip.Location = new Point(x, y);

                Controls.Add(webtooltip);
                // Brought to the front so the tooltip draws over the docked panels and the chart.
                webtooltip.BringToFront();
            }
        }

        private void HideHitListData()
        {
            if (webtooltip != null)
            {
                Controls.Remove(webtooltip);
                webtooltip.Dispose();
                webtooltip = null;
                // Resetting the index lets the next mouse move over the same point show the
                // tooltip again.
                lastClickHitIndex = -1;
            }
        }

        /// <summary>
        /// Adds nothing to the base Fill; all drawing is done by Bind and the combo handlers.
        /// </summary>
        public override void Fill(DOBase doBase)
        {
            base.Fill(doBase);
        }
    }
}
