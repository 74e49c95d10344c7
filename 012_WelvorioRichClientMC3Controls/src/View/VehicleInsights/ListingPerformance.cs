/*
 * Charts per-day listing statistics for a vehicle advert container over an analysis period the
 * user picks. Bind stores the container, fills the period combo from a lookup collection and the
 * website combo with a fixed list that depends on ListingViewType, then draws once while IsBinding
 * keeps the combo handlers quiet. Refresh works out the date window, resets the chart area and, by
 * the selected website name, calls one of four builders. Each builder clears the series, adds
 * series for the current view type, fills one point per day and writes the legend slots, which it
 * finds by control Name. Series names are the shared key between the builders, the legend totals
 * and the mouse-over tooltip, which reads every series at the hovered point index. Changing the
 * period also raises AnalysisPeriodChanged, and OnLoad raises it once with the initial selection.
 */
namespace Welvorio.RichClient.MC3Controls.View.VehicleInsights
{
    using GarveRo.Core.DataObjects;
    using Welvorio.Package.Core.BusinessRules;
    using Welvorio.Package.Core.DataObjects;
    using Welvorio.RichClient.MC3Controls.View.Base;
    using Welvorio.Utilities.BusinessUtilities.Events;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Windows.Forms.DataVisualization.Charting;

    public partial class ListingPerformance : AppViewBase
    {
        #region Fields

        /// <summary>
        /// Names of the AdConnect series. The builders add and index series by these exact strings,
        /// and ShowToolTip treats the series named MarkerABSeriesName as the cost line rather than
        /// as a count.
        /// </summary>
        private const String MarkerGoogleSeriesName = "SeriesGoogle";
        private const String MarkerTMSeriesName = "SeriesTM";
        private const String MarkerFBSeriesName = "SeriesFB";
        private const String MarkerABSeriesName = "SeriesAB";
        private const String MarkerNACSeriesName = "SeriesNAC";
        private const String MarkerSpendSeriesName = "SeriesSpend";

        /// <summary>
        /// Suffixes joined to a section code ("PribeLia" or "Need A Car") to form placement series
        /// names. Go by the suffix text, not the constant name: the "_standard" series receives the
        /// standard-advert bucket, "_featured" the featured bucket and "_super" the super-featured
        /// bucket.
        /// </summary>
        private const String FeaturedAdvertsViewString = "_standard";
        private const String AdvertsInFeaturedSectionViewString = "_featured";
        private const String SuperFeaturedAdvertsViewString = "_super";

        /// <summary>
        /// Refresh compares the selected website item's Name with these strings using ==, so the
        /// items added in Bind and the branches in Refresh must keep the same text. PribeLiaString
        /// and NeedACarString also act as section codes in series names.
        /// </summary>
        private const String StandardAdvertText = "Standard";
        private const String FeaturedAdvertText = "Featured";
        private const String SuperFeaturedAdvertText = "Super Featured";
        private const String PribeLiaString = "PribeLia";
        private const String NeedACarString = "Need A Car";

        /// <summary>
        /// Backing delegate for AnalysisPeriodChanged. The event accessors combine handlers into
        /// it, and OnLoad and the period handler invoke it directly after checking for null.
        /// </summary>
        DataObjectEventHandler analysisPeriodChanged;
        /// <summary>
        /// The tooltip control on screen, or null. ShowToolTip keeps at most one instance and
        /// RemoveToolTip disposes it.
        /// </summary>
        private WebsitePerformanceTooltip tooltip;

        /// <summary>
        /// colorGoogle colours the average-cost line and the small bar beside the AdConnect legend
        /// text. colorTM, colorFB and colorNAC colour the standard, featured and super-featured
        /// placement series and their legend swatches.
        /// </summary>
        private Color colorGoogle = Color.Red;
        private Color colorTM = Color.Gray;
        private Color colorFB = Color.Blue;
        private Color colorNAC = Color.Red;
        /// <summary>
        /// ShowToolTip uses tooltipOffset as the margin kept under the tooltip when it clamps Y.
        /// MouseMove computes X as tooltipOffsetLeft plus the mouse X times tooltipOffsetOpacity,
        /// so mouse X 400 gives 10 + 340 = 350.
        /// </summary>
        private const int tooltipOffset = 60;
        private const int tooltipOffsetLeft = 10;
        private const double tooltipOffsetOpacity = 0.85;
        /// <summary>
        /// Set only by Bind. Refresh and every builder dereference Model.VehicleStatsContainer, so
        /// Bind must succeed before any redraw.
        /// </summary>
        private DOVehicleAdvertContainer model;

        #endregion

        #region Enums

        /// <summary>
        /// Chooses the data source and the website choices. Bind reads it to build the combo items,
        /// so set it before binding.
        /// </summary>
        public enum ListingPerformanceViewType
        {
            AdConnect,
            PribeLia,
            NeedACar,
        }

        #endregion

        #region Constructor

        public ListingPerformance()
        {
            // Creates and lays out the designer controls only. The chart stays empty until Bind
            // supplies a container.
            InitializeComponent();
        }

        #endregion

        #region Properties

        private DOVehicleAdvertContainer Model
        {
            get { return model; }
            set { model = value; }
        }

        /// <summary>
        /// Read by Bind and by every Refresh and builder. Changing it after Bind without binding
        /// again leaves the website combo holding the items built for the earlier type.
        /// </summary>
        public ListingPerformanceViewType ListingViewType { get; set; } = ListingPerformanceViewType.AdConnect;

        /// <summary>
        /// Point index of the last hover, or -1 for none. MouseMove rebuilds the tooltip only when
        /// the hit index differs from this value.
        /// </summary>
        double lastpoint = -1;

        #endregion

        #region Public Methods

        public void SetNotConfiguredMessageVisible(Boolean isVisible)
        {
            // panel1 holds the warning icon and the not-configured label, so this shows or hides
            // them together.
            panel1.Visible = isVisible;
        }

        /// <summary>
        /// Input that is not a DOVehicleAdvertContainer returns at once and keeps the previous
        /// model and chart. IsBinding stays true while SelectedIndex is set on both combos, so
        /// their ValueChanged handlers skip Refresh. The explicit Refresh at the end draws just
        /// once, and finally clears the flag even if a lookup or the redraw throws.
        /// </summary>
        public override void Bind(DOBase doBase)
        {
            var doContainer = doBase as DOVehicleAdvertContainer;
            if (doContainer == null) { return; }

            try
            {
                IsBinding = true;

                Model = doContainer;

                // Loads the analysis periods offered to the user. Refresh later casts the selected
                // member of this list to AdvertAnalysisPeriod.
                DOBaseCollection dobl = GetBFEnvironment(CurrentUserContext)
                    .SelectLookupInternalCollection(LookupInternalCollection.AdvertAnalysisPeriod, Guid.Empty, false);

                // Renames the "WEEKTODATE" entry, matched without regard to case, to "WEEK TO
                // DATE" for display. This changes the Name on the returned lookup objects
                // themselves.
                foreach (DOLookupInternal dolook in dobl)
                {
                    if (dolook.Name.Equals("WEEKTODATE", StringComparison.InvariantCultureIgnoreCase))
                    {
                        dolook.Name = "WEEK TO DATE";
                    }
                }
                cmbAnalysisPeriod.SetItems(dobl);
                // Selects the first period, so the list is expected to hold at least one entry.
                cmbAnalysisPeriod.SelectedIndex = 0;


                var items = new DOBaseCollection();
                // The website choices depend on the view type. AdConnect offers Standard, Featured
                // and Super Featured. Other views offer Standard, Super Featured and PribeLia, and
                // Refresh dispatches on exactly these names.
                if (this.ListingViewType == ListingPerformanceViewType.AdConnect)
                {
                    // Each Bind creates fresh ids. Refresh picks a builder by Name, never by Id.
                    items.Add(new DOLookupInternal() { Id = Guid.NewGuid(), Name = StandardAdvertText });
                    items.Add(new DOLookupInternal() { Id = Guid.NewGuid(), Name = FeaturedAdvertText });
                    items.Add(new DOLookupInternal() { Id = Guid.NewGuid(), Name = SuperFeaturedAdvertText });
                }
                else
                {
                    items.Add(new DOLookupInternal() { Id = Guid.NewGuid(), Name = StandardAdvertText });
                    items.Add(new DOLookupInternal() { Id = Guid.NewGuid(), Name = SuperFeaturedAdvertText });
                    items.Add(new DOLookupInternal() { Id = Guid.NewGuid(), Name = PribeLiaString });

                }
                cmbWebsite.SetItems(items);
                // Index 0 is Standard in both lists, so the first chart after Bind comes from
                // AddAdConnect_ListingPerformance.
                cmbWebsite.SelectedIndex = 0;
                // Calls the private Refresh declared with new below, not Control.Refresh.
                Refresh();
            }
            finally
            {
                IsBinding = false;
            }
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Raises AnalysisPeriodChanged once at load so subscribers learn the initial period. The
        /// as cast passes null if the selected value is not a DOLookupInternal.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (analysisPeriodChanged != null)
            {
                analysisPeriodChanged(this, new DataObjectEventArgs((DOBase)cmbAnalysisPeriod.SelectedValue as DOLookupInternal));
            }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Ignored while Bind runs. Otherwise the chart is redrawn before subscribers are told, so
        /// listeners see the updated view.
        /// </summary>
        private void cmbAnalysisPeriod_ValueChanged(Object sender, EventArgs e)
        {
            if (IsBinding == false)
            {
                Refresh();
                if (analysisPeriodChanged != null)
                {
                    analysisPeriodChanged(this, new DataObjectEventArgs((DOBase)cmbAnalysisPeriod.SelectedValue as DOLookupInternal));
                }
            }
        }

        /// <summary>
        /// A website change only redraws. It raises no event, because the selected period is
        /// unchanged.
        /// </summary>
        private void cmbWebsite_ValueChanged(Object sender, EventArgs e)
        {
            if (IsBinding == false)
            {
                Refresh();
            }
        }
        #endregion

        #region Events

        /// <summary>
        /// Explicit accessors over the private field. Delegate.Combine and Delegate.Remove handle
        /// the first subscription and the last removal, when the field is null.
        /// </summary>
        public event DataObjectEventHandler AnalysisPeriodChanged
        {
            add { analysisPeriodChanged = (DataObjectEventHandler)Delegate.Combine(analysisPeriodChanged, value); }
            remove { analysisPeriodChanged = (DataObjectEventHandler)Delegate.Remove(analysisPeriodChanged, value); }
        }

        #endregion

        #region Utilities

        /// <summary>
        /// Rebuilds the whole view from Model and the two combo selections. Because it is declared
        /// with new, calls inside this class reach this method, while calls made through a Control
        /// reference reach the base Refresh.
        /// </summary>
        private new void Refresh()
        {
            DateTime currentTime = GetBFEnvironment(CurrentUserContext).GetCurrentDateTime();
            // The end date comes from the current time and the selected period. The start date is
            // then derived from that end date, so keep this order.
            DateTime endDate = Model.VehicleStatsContainer.GetReferralEndDate(currentTime, (AdvertAnalysisPeriod)cmbAnalysisPeriod.SelectedMember);
            DateTime startDate = Model.VehicleStatsContainer.GetReferralStartDate(endDate, (AdvertAnalysisPeriod)cmbAnalysisPeriod.SelectedMember);

            // The plot fills the whole chart. The X axis is padded by one day on each side so the
            // edge columns are not clipped, so a window from 1 Mar to 8 Mar spans 28 Feb to 9 Mar
            // as OLE dates. Setting AxisY.Maximum to NaN restores automatic scaling and undoes the
            // limit of 3 that CorrectYAxisRange may have set on an earlier call.
            chartSawyer.ChartAreas[0].Position = new ElementPosition(0, 0, 100, 100);
            chartSawyer.ChartAreas[0].AxisX.Minimum = startDate.AddDays(-1).ToOADate();
            chartSawyer.ChartAreas[0].AxisX.Maximum = endDate.AddDays(1).ToOADate();
            chartSawyer.ChartAreas[0].AxisY.Maximum = Double.NaN;

            chartSawyer.ChartAreas[0].AxisX.LabelStyle.Font = new Font("Arial", 7.00f);
            chartSawyer.ChartAreas[0].AxisY.LabelStyle.Font = new Font("Arial", 7.00f);
            chartSawyer.ChartAreas[0].AxisY2.LabelStyle.Font = new Font("Arial", 7.00f);

            chartSawyer.ChartAreas[0].AxisX.MajorGrid.Enabled = false;
            // Hides the X labels and tick marks. Dates appear instead in labelPeriod and in the
            // tooltip.
            chartSawyer.ChartAreas[0].AxisX.LabelStyle = new LabelStyle() { Enabled = false };
            chartSawyer.ChartAreas[0].AxisX.MajorTickMark = new TickMark() { Enabled = false };

            // Turns off grid lines for the secondary axis, where the average-cost line sits, so
            // only the count grid shows.
            chartSawyer.ChartAreas[0].AxisY2.MajorGrid.Enabled = false;

            // The title depends on the view type. An unknown type gives an empty prefix, and the
            // spend text is still appended.
            String chartTitle = this.ListingViewType == ListingPerformanceViewType.AdConnect ? SharedTranslations.adConnectPerformance
                : this.ListingViewType == ListingPerformanceViewType.NeedACar ? SharedTranslations.needACarPerformance
                : this.ListingViewType == ListingPerformanceViewType.PribeLia ? SharedTranslations.tmPerformance
                : string.Empty;
            lblViewListingPerformanceCaption.Caption = chartTitle + SharedTranslations.spend;

            labelPeriod.Caption = startDate.ToString(SharedTranslations.DateFormatter) + DisplayRuleNames.DisplayToDateString + endDate.ToString(SharedTranslations.DateFormatter);

            // The selected item's name picks the builder, and each builder charts a different
            // stats field. Featured uses field 3, Standard field 1, Super Featured field 2 and
            // PribeLia field 4. A name matching none of them leaves the previous series in place.
            String selectedAnalysisPeriod = (String)cmbWebsite.SelectedValue.Name;

            if (selectedAnalysisPeriod == FeaturedAdvertText)
            {
                this.AddAdConnect_WebsiteAdvert(startDate, endDate);
            }
            else if (selectedAnalysisPeriod == StandardAdvertText)
            {
                this.AddAdConnect_ListingPerformance(startDate, endDate);
            }
            else if (selectedAnalysisPeriod == SuperFeaturedAdvertText)
            {
                this.AddAdConnect_SuperFeaturedListings(startDate, endDate);
            }
            else if (selectedAnalysisPeriod == PribeLiaString)
            {
                this.AddAdConnect_FeaturedPaidAndTotal(startDate, endDate);
            }

            // The AdConnect-only legend extras. lblGoogleText is the 9x2 bar beside
            // lblAdconnectText and takes colorGoogle, the colour of the average-cost line.
            if (this.ListingViewType == ListingPerformanceViewType.AdConnect)
            {
                lblAdconnectText.Visible = true;
                lblGoogleText.Visible = true;
                lblGoogleText.BackColor = this.colorGoogle;
            }
            else
            {
                lblAdconnectText.Visible = false;
                lblGoogleText.Visible = false;
            }
            // Runs after the builder so it scans the points that were just added.
            CorrectYAxisRange();
        }

        /// <summary>
        /// Draws the Standard choice using TemporaryFieldDecimal1. AdConnect gets stacked Google
        /// and Facebook columns plus the average-cost line, with legend slots 0 and 1 filled and
        /// slots 2 and 3 cleared. PribeLia and Need A Car get stacked placement columns whose
        /// legend totals are summed from the plotted points.
        /// </summary>
        private void AddAdConnect_ListingPerformance(DateTime startDate, DateTime endDate)
        {
            this.chartSawyer.Series.Clear();
            if (this.ListingViewType == ListingPerformanceViewType.AdConnect)
            {
                String googleChartName = MarkerGoogleSeriesName;
                this.chartSawyer.Series.Add(googleChartName);
                this.chartSawyer.Series[googleChartName].LegendText = SharedTranslations.googleRef;
                this.chartSawyer.Series[googleChartName].ChartType = SeriesChartType.StackedColumn;
                this.chartSawyer.Series[googleChartName].XValueType = ChartValueType.Date;
                AddSeriesXLabel(startDate, endDate, this.chartSawyer.Series[googleChartName]);

                String facebookChartName = MarkerFBSeriesName;
                this.chartSawyer.Series.Add(facebookChartName);
                this.chartSawyer.Series[facebookChartName].LegendText = SharedTranslations.fbRef;
                this.chartSawyer.Series[facebookChartName].ChartType = SeriesChartType.StackedColumn;
                this.chartSawyer.Series[facebookChartName].XValueType = ChartValueType.Date;
                AddSeriesXLabel(startDate, endDate, this.chartSawyer.Series[facebookChartName]);

                // Gives the series their concrete palette colours now, so the Series.Color values
                // read below for the legend swatches are real colours.
                this.chartSawyer.ApplyPaletteColors();

                // The legend totals come from one call over the whole window, not from adding up
                // the daily points.
                DOLookupExternal googleViewsTotal = Model.VehicleStatsContainer.GetGoogleTrans(startDate, endDate);
                SetSectionLabel(0, this.chartSawyer.Series[MarkerGoogleSeriesName].Color, SharedTranslations.googleRef, string.Format(SharedTranslations.lblClicksOut_Format, googleViewsTotal.TemporaryFieldDecimal1));
                DOLookupExternal facebookViewsTotal = Model.VehicleStatsContainer.GetFacebookTrans(startDate, endDate);
                SetSectionLabel(1, this.chartSawyer.Series[MarkerFBSeriesName].Color, SharedTranslations.fbRef, string.Format(SharedTranslations.lblClicksOut_Format, facebookViewsTotal.TemporaryFieldDecimal1));
                SetSectionLabel(2);
                SetSectionLabel(3);
                // The average line gets its colour explicitly, so it is added after the palette is
                // applied. It must exist before the daily loop adds points to it.
                AddAdConnect_LayerAverageLine();
            }
            else if (this.ListingViewType == ListingPerformanceViewType.PribeLia)
            {
                AddSection(PribeLiaString, SharedTranslations.tmPerformance, true);
                AddLine(startDate, endDate, PribeLiaString, true);
                this.chartSawyer.ApplyPaletteColors();
            }
            else if (this.ListingViewType == ListingPerformanceViewType.NeedACar)
            {
                AddSection(NeedACarString, SharedTranslations.needACarPerformance, false);
                AddLine(startDate, endDate, NeedACarString, false);
                this.chartSawyer.ApplyPaletteColors();
            }

            // One point per day, from startDate up to but not including endDate, each covering the
            // range from that day to the next. For example 1 Mar to 8 Mar gives 7 points. If
            // endDate is not later than startDate, no points are added.
            for (DateTime currentDate = startDate; currentDate < endDate; currentDate = currentDate.AddDays(1))
            {
                if (this.ListingViewType == ListingPerformanceViewType.AdConnect)
                {
                    DOLookupExternal googleViews = Model.VehicleStatsContainer.GetGoogleTrans(currentDate, currentDate.AddDays(1));
                    this.chartSawyer.Series[MarkerGoogleSeriesName].Points.AddXY(currentDate, googleViews.TemporaryFieldDecimal1);
                    DOLookupExternal facebookViews = Model.VehicleStatsContainer.GetFacebookTrans(currentDate, currentDate.AddDays(1));
                    this.chartSawyer.Series[MarkerFBSeriesName].Points.AddXY(currentDate, facebookViews.TemporaryFieldDecimal1);
                    // Each day's average-cost point uses the same Google and Facebook day records
                    // as that day's columns.
                    AddAdConnect_Averageline(currentDate, googleViews, facebookViews);
                }
                else if (this.ListingViewType == ListingPerformanceViewType.PribeLia)
                {
                    DOLookupExternal pribeLiaViews = Model.VehicleStatsContainer.GetPribeLiaTrans(currentDate, currentDate.AddDays(1));
                    // The lambda uses field 1 as the hit count, with the cast dropping any
                    // fraction. true means the super-featured bucket series exists.
                    AddViewListingPerformanceSaleMagnetLine(PribeLiaString, currentDate, pribeLiaViews, x => (Int32)((DOLookupExternal)x).TemporaryFieldDecimal1, true);
                }
                else if (this.ListingViewType == ListingPerformanceViewType.NeedACar)
                {
                    DOLookupExternal needACarViews = Model.VehicleStatsContainer.GetNeedACarTrans(currentDate, currentDate.AddDays(1));
                    AddViewListingPerformanceSaleMagnetLine(NeedACarString, currentDate, needACarViews, x => (Int32)((DOLookupExternal)x).TemporaryFieldDecimal1, false);
                }
            }

            // The totals must be computed after the loop, because GetTotalHitsFromSeries sums the
            // points the loop has just added.
            if (this.ListingViewType == ListingPerformanceViewType.PribeLia)
            {
                SetSectionLabel(0, this.colorTM, SharedTranslations.standardAdverts, string.Format(SharedTranslations.lblClicksOut_Format, this.GetTotalHitsFromSeries(PribeLiaString, FeaturedAdvertsViewString)));
                SetSectionLabel(1, this.colorFB, SharedTranslations.featuredAdverts, string.Format(SharedTranslations.lblClicksOut_Format, this.GetTotalHitsFromSeries(PribeLiaString, AdvertsInFeaturedSectionViewString)));
                SetSectionLabel(2, this.colorNAC, SharedTranslations.superFeaturedAdverts, string.Format(SharedTranslations.lblClicksOut_Format, this.GetTotalHitsFromSeries(PribeLiaString, SuperFeaturedAdvertsViewString)));
                SetSectionLabel(3);
            }
            else if (this.ListingViewType == ListingPerformanceViewType.NeedACar)
            {
                // Need A Car fills only slots 0 and 1, because no super-featured series is created
                // for it.
                SetSectionLabel(0, this.colorTM, SharedTranslations.standardAdverts, string.Format(SharedTranslations.lblClicksOut_Format, this.GetTotalHitsFromSeries(NeedACarString, FeaturedAdvertsViewString)));
                SetSectionLabel(1, this.colorFB, SharedTranslations.featuredAdverts, string.Format(SharedTranslations.lblClicksOut_Format, this.GetTotalHitsFromSeries(NeedACarString, AdvertsInFeaturedSectionViewString)));
                SetSectionLabel(2);
                SetSectionLabel(3);
            }
        }

        /// <summary>
        /// Finds the largest first Y value, cast to Int32, across the primary-axis series. The
        /// secondary-axis cost line is left out because its scale differs. If that value is under
        /// 3, the axis maximum is set to 3, so a peak of 2 shows on a 0 to 3 axis. A peak of 5
        /// keeps the automatic maximum that Refresh restored.
        /// </summary>
        private void CorrectYAxisRange()
        {
            Int32 maxValue = 0;
            foreach (Series series in this.chartSawyer.Series)
            {
                if (series.YAxisType == AxisType.Primary)
                {
                    foreach (DataPoint data in series.Points)
                    {
                        if (data.YValues.Length > 0 && (Int32)data.YValues[0] > maxValue)
                        {
                            maxValue = (Int32)data.YValues[0];
                        }
                    }
                }
            }
            if (maxValue < 3)
            {
                chartSawyer.ChartAreas[0].AxisY.Maximum = 3;
            }
        }

        /// <summary>
        /// Draws the Super Featured choice. The flow matches AddAdConnect_ListingPerformance, but
        /// every count and total comes from TemporaryFieldDecimal2.
        /// </summary>
        private void AddAdConnect_SuperFeaturedListings(DateTime startDate, DateTime endDate)
        {
            this.chartSawyer.Series.Clear();
            if (this.ListingViewType == ListingPerformanceViewType.AdConnect)
            {
                String googleChartName = MarkerGoogleSeriesName;
                this.chartSawyer.Series.Add(googleChartName);
                this.chartSawyer.Series[googleChartName].LegendText = SharedTranslations.googleRef;
                this.chartSawyer.Series[googleChartName].ChartType = SeriesChartType.StackedColumn;
                this.chartSawyer.Series[googleChartName].XValueType = ChartValueType.Date;
                AddSeriesXLabel(startDate, endDate, this.chartSawyer.Series[googleChartName]);

                String facebookChartName = MarkerFBSeriesName;
                this.chartSawyer.Series.Add(facebookChartName);
                this.chartSawyer.Series[facebookChartName].LegendText = SharedTranslations.fbRef;
                this.chartSawyer.Series[facebookChartName].ChartType = SeriesChartType.StackedColumn;
                this.chartSawyer.Series[facebookChartName].XValueType = ChartValueType.Date;
                AddSeriesXLabel(startDate, endDate, this.chartSawyer.Series[facebookChartName]);

                this.chartSawyer.ApplyPaletteColors();

                DOLookupExternal googleViewsTotal = Model.VehicleStatsContainer.GetGoogleTrans(startDate, endDate);
                SetSectionLabel(0, this.chartSawyer.Series[MarkerGoogleSeriesName].Color, SharedTranslations.googleRef, string.Format(SharedTranslations.lblClicksOut_Format, googleViewsTotal.TemporaryFieldDecimal2));
                DOLookupExternal facebookViewsTotal = Model.VehicleStatsContainer.GetFacebookTrans(startDate, endDate);
                SetSectionLabel(1, this.chartSawyer.Series[MarkerFBSeriesName].Color, SharedTranslations.fbRef, string.Format(SharedTranslations.lblClicksOut_Format, facebookViewsTotal.TemporaryFieldDecimal2));
                SetSectionLabel(2);
                SetSectionLabel(3);
                AddAdConnect_LayerAverageLine();

                // The palette is applied a second time after the average line is added, and that
                // line already has its colour set explicitly.
                this.chartSawyer.ApplyPaletteColors();

            }
            else if (this.ListingViewType == ListingPerformanceViewType.PribeLia)
            {
                AddSection(PribeLiaString, SharedTranslations.tmPerformance, true);
                AddLine(startDate, endDate, PribeLiaString, true);
                this.chartSawyer.ApplyPaletteColors();
            }
            else if (this.ListingViewType == ListingPerformanceViewType.NeedACar)
            {
                AddSection(NeedACarString, SharedTranslations.needACarPerformance, false);
                AddLine(startDate, endDate, NeedACarString, false);
                this.chartSawyer.ApplyPaletteColors();
            }

            for (DateTime currentDate = startDate; currentDate < endDate; currentDate = currentDate.AddDays(1))
            {
                if (this.ListingViewType == ListingPerformanceViewType.AdConnect)
                {
                    DOLookupExternal googleViews = Model.VehicleStatsContainer.GetGoogleTrans(currentDate, currentDate.AddDays(1));
                    this.chartSawyer.Series[MarkerGoogleSeriesName].Points.AddXY(currentDate, googleViews.TemporaryFieldDecimal2);
                    DOLookupExternal facebookViews = Model.VehicleStatsContainer.GetFacebookTrans(currentDate, currentDate.AddDays(1));
                    this.chartSawyer.Series[MarkerFBSeriesName].Points.AddXY(currentDate, facebookViews.TemporaryFieldDecimal2);
                    AddAdConnect_Averageline(currentDate, googleViews, facebookViews);
                }
                else if (this.ListingViewType == ListingPerformanceViewType.PribeLia)
                {
                    DOLookupExternal pribeLiaViews = Model.VehicleStatsContainer.GetPribeLiaTrans(currentDate, currentDate.AddDays(1));
                    // Field 2 supplies the daily hit count here.
                    AddViewListingPerformanceSaleMagnetLine(PribeLiaString, currentDate, pribeLiaViews, x => (Int32)((DOLookupExternal)x).TemporaryFieldDecimal2, true);
                }
                else if (this.ListingViewType == ListingPerformanceViewType.NeedACar)
                {
                    DOLookupExternal needACarViews = Model.VehicleStatsContainer.GetNeedACarTrans(currentDate, currentDate.AddDays(1));
                    AddViewListingPerformanceSaleMagnetLine(NeedACarString, currentDate, needACarViews, x => (Int32)((DOLookupExternal)x).TemporaryFieldDecimal2, false);
                }
            }

            if (this.ListingViewType == ListingPerformanceViewType.PribeLia)
            {
                SetSectionLabel(0, this.colorTM, SharedTranslations.standardAdverts, string.Format(SharedTranslations.lblClicksOut_Format, this.GetTotalHitsFromSeries(PribeLiaString, FeaturedAdvertsViewString)));
                SetSectionLabel(1, this.colorFB, SharedTranslations.featuredAdverts, string.Format(SharedTranslations.lblClicksOut_Format, this.GetTotalHitsFromSeries(PribeLiaString, AdvertsInFeaturedSectionViewString)));
                SetSectionLabel(2, this.colorNAC, SharedTranslations.superFeaturedAdverts, string.Format(SharedTranslations.lblClicksOut_Format, this.GetTotalHitsFromSeries(PribeLiaString, SuperFeaturedAdvertsViewString)));
                SetSectionLabel(3);
            }
            else if (this.ListingViewType == ListingPerformanceViewType.NeedACar)
            {
                SetSectionLabel(0, this.colorTM, SharedTranslations.standardAdverts, string.Format(SharedTranslations.lblClicksOut_Format, this.GetTotalHitsFromSeries(NeedACarString, FeaturedAdvertsViewString)));
                SetSectionLabel(1, this.colorFB, SharedTranslations.featuredAdverts, string.Format(SharedTranslations.lblClicksOut_Format, this.GetTotalHitsFromSeries(NeedACarString, AdvertsInFeaturedSectionViewString)));
                SetSectionLabel(2);
                SetSectionLabel(3);
            }
        }

        /// <summary>
        /// Adds the AdConnect cost series on the secondary Y axis. AddAdConnect_Averageline looks
        /// it up by MarkerABSeriesName, and ShowToolTip reads it as cost, not as a count.
        /// </summary>
        private void AddAdConnect_LayerAverageLine()
        {
            Series averageLineSeries = new Series(MarkerABSeriesName);
            averageLineSeries.ChartType = SeriesChartType.Line;
            averageLineSeries.YAxisType = AxisType.Secondary;
            averageLineSeries.XValueType = ChartValueType.Date;
            averageLineSeries.Color = this.colorGoogle;
            this.chartSawyer.Series.Add(averageLineSeries);
        }

        /// <summary>
        /// Sets the series' PointWidth custom attribute, not a label. A window of 16 to 74 days
        /// sets it to SharedTranslations.wordsInWeek, so 30 days sets it, while 7 or 90 days assign
        /// null.
        /// </summary>
        private void AddSeriesXLabel(DateTime startDate, DateTime endDate, Series series)
        {
            String whereClause = null;
            Int32 numDays = (endDate - startDate).Days;

            if (numDays > 15 && numDays < 75)
            {
                whereClause = SharedTranslations.wordsInWeek;
            }
            series["PointWidth"] = whereClause;
        }

        private void AddAdConnect_Averageline(DateTime currentDate, params DOLookupExternal[] dayViews)
        {
            // Averages the positive cost values from each supplied day record, and skips null records.
            // For example, Google 0.40 and Facebook 0.60 give a plotted 0.50; days with no
            // positive cost plot 0.
            Decimal avgCPC = 0;
            Int32 costCount = 0;
            foreach (DOLookupExternal dayView in dayViews)
            {
                if(dayView != null && dayView.TemporaryFieldDecimal5 > 0)
                {
                    avgCPC += dayView.TemporaryFieldDecimal5;
                    costCount++;
                }
            }
            if (costCount > 0)
            {
                // Divides only when at least one cost was counted, so a day with no positive cost
                // plots 0 instead of dividing by zero.
                avgCPC /= costCount;
            }
            this.chartSawyer.Series[MarkerABSeriesName].Points.AddXY(currentDate, avgCPC);
        }

        /// <summary>
        /// Puts one day's record wholly into a single bucket, using the flags stored in
        /// TemporaryFieldDecimal10. Super-featured wins only when that series exists, then
        /// featured, then standard. So flags Featured|SuperFeatured go to super when
        /// isSuperFeaturedAdvert is true and to featured when it is false. Every bucket series
        /// still gets a point for the day, with 0 where the count did not go, so all series share
        /// the same point indices. ShowToolTip relies on that.
        /// </summary>
        private void AddViewListingPerformanceSaleMagnetLine(String sectionCode, DateTime currentDate, DOLookupExternal listingViews, Func<DOLookupExternal, Int32> getHits, Boolean isSuperFeaturedAdvert)
        {
            Int32 standardAdvertsHits = 0;
            Int32 featuredAdvertsHits = 0;
            Int32 superFeaturedAdvertsHits = 0;

            AdvertFeatureFlags advertFeatureFlags = (AdvertFeatureFlags)listingViews.TemporaryFieldDecimal10;
            Int32 viewsCount = getHits(listingViews);
            if (isSuperFeaturedAdvert && advertFeatureFlags.HasFlag(AdvertFeatureFlags.SuperFeatured))
            {
                superFeaturedAdvertsHits += viewsCount;
            }
            else if (advertFeatureFlags.HasFlag(AdvertFeatureFlags.Featured))
            {
                featuredAdvertsHits += viewsCount;
            }
            else
            {
                standardAdvertsHits += viewsCount;
            }

            this.chartSawyer.Series[sectionCode + FeaturedAdvertsViewString].Points.AddXY(currentDate, standardAdvertsHits);
            this.chartSawyer.Series[sectionCode + AdvertsInFeaturedSectionViewString].Points.AddXY(currentDate, featuredAdvertsHits);
            if (isSuperFeaturedAdvert)
            {
                this.chartSawyer.Series[sectionCode + SuperFeaturedAdvertsViewString].Points.AddXY(currentDate, superFeaturedAdvertsHits);
            }
        }

        /// <summary>
        /// Creates the placement series for a section, with super-featured only when requested.
        /// Each series shares sectionLabel as its LegendText.
        /// </summary>
        private void AddSection(String sectionCode, String sectionLabel, Boolean isSuperFeatureAdvertAvailable)
        {
            AddSection(sectionCode, sectionLabel, FeaturedAdvertsViewString, this.colorTM);
            AddSection(sectionCode, sectionLabel, AdvertsInFeaturedSectionViewString, this.colorFB);
            if (isSuperFeatureAdvertAvailable)
            {
                AddSection(sectionCode, sectionLabel, SuperFeaturedAdvertsViewString, this.colorNAC);
            }
        }

        private void AddSection(String sectionCode, String sectionLabel, String searchViewType, Color labelColor)
        {
            // Series names combine the section text and a suffix, for example "PribeLia" +
            // "_standard" gives "PribeLia_standard". GetTotalHitsFromSeries and the point-adding
            // code rebuild the same name.
            String seriesName = sectionCode + searchViewType;
            this.chartSawyer.Series.Add(seriesName);
            this.chartSawyer.Series[seriesName].LegendText = sectionLabel;
            this.chartSawyer.Series[seriesName].ChartType = SeriesChartType.StackedColumn;
            this.chartSawyer.Series[seriesName].XValueType = ChartValueType.Date;
            // The explicit colour matches the swatch colour that the builders later pass to
            // SetSectionLabel for the same bucket.
            this.chartSawyer.Series[seriesName].Color = labelColor;
        }

        /// <summary>
        /// Must run after AddSection, because it looks up each bucket series by its combined name.
        /// </summary>
        private void AddLine(DateTime startDate, DateTime endDate, String sectionCode, Boolean isSuperFeatureAdvertAvailable)
        {
            AddLine(startDate, endDate, sectionCode, FeaturedAdvertsViewString);
            AddLine(startDate, endDate, sectionCode, AdvertsInFeaturedSectionViewString);
            if (isSuperFeatureAdvertAvailable)
            {
                AddLine(startDate, endDate, sectionCode, SuperFeaturedAdvertsViewString);
            }
        }

        private void AddLine(DateTime startDate, DateTime endDate, String sectionCode, String searchViewType)
        {
            String seriesName = sectionCode + searchViewType;
            AddSeriesXLabel(startDate, endDate, this.chartSawyer.Series[seriesName]);
        }

        /// <summary>
        /// Draws the PribeLia choice using TemporaryFieldDecimal4, with legend totals taken from
        /// the plotted points after the daily loop.
        /// </summary>
        private void AddAdConnect_FeaturedPaidAndTotal(DateTime startDate, DateTime endDate)
        {
            this.chartSawyer.Series.Clear();
            if (this.ListingViewType == ListingPerformanceViewType.PribeLia)
            {
                AddSection(PribeLiaString, SharedTranslations.tmPerformance, true);
                AddLine(startDate, endDate, PribeLiaString, true);
                this.chartSawyer.ApplyPaletteColors();
            }
            else if (this.ListingViewType == ListingPerformanceViewType.NeedACar)
            {
                AddSection(NeedACarString, SharedTranslations.needACarPerformance, false);
                AddLine(startDate, endDate, NeedACarString, false);
                this.chartSawyer.ApplyPaletteColors();
            }
            // Only PribeLia and Need A Car draw here. In the AdConnect view the series collection
            // stays empty apart from being cleared.
            for (DateTime currentDate = startDate; currentDate < endDate; currentDate = currentDate.AddDays(1))
            {
                if (this.ListingViewType == ListingPerformanceViewType.PribeLia)
                {
                    DOLookupExternal pribeLiaViews = Model.VehicleStatsContainer.GetPribeLiaTrans(currentDate, currentDate.AddDays(1));
                    // Field 4 supplies the daily hit count here.
                    AddViewListingPerformanceSaleMagnetLine(PribeLiaString, currentDate, pribeLiaViews, x => (Int32)((DOLookupExternal)x).TemporaryFieldDecimal4, true);
                }
                else if (this.ListingViewType == ListingPerformanceViewType.NeedACar)
                {
                    DOLookupExternal needACarViews = Model.VehicleStatsContainer.GetNeedACarTrans(currentDate, currentDate.AddDays(1));
                    AddViewListingPerformanceSaleMagnetLine(NeedACarString, currentDate, needACarViews, x => (Int32)((DOLookupExternal)x).TemporaryFieldDecimal4, false);
                }
            }

            if (this.ListingViewType == ListingPerformanceViewType.PribeLia)
            {
                SetSectionLabel(0, this.colorTM, SharedTranslations.standardAdverts, string.Format(SharedTranslations.lblClicksOut_Format, this.GetTotalHitsFromSeries(PribeLiaString, FeaturedAdvertsViewString)));
                SetSectionLabel(1, this.colorFB, SharedTranslations.featuredAdverts, string.Format(SharedTranslations.lblClicksOut_Format, this.GetTotalHitsFromSeries(PribeLiaString, AdvertsInFeaturedSectionViewString)));
                SetSectionLabel(2, this.colorNAC, SharedTranslations.superFeaturedAdverts, string.Format(SharedTranslations.lblClicksOut_Format, this.GetTotalHitsFromSeries(PribeLiaString, SuperFeaturedAdvertsViewString)));
                SetSectionLabel(3);
            }
            else if (this.ListingViewType == ListingPerformanceViewType.NeedACar)
            {
                SetSectionLabel(0, this.colorTM, SharedTranslations.standardAdverts, string.Format(SharedTranslations.lblClicksOut_Format, this.GetTotalHitsFromSeries(NeedACarString, FeaturedAdvertsViewString)));
                SetSectionLabel(1, this.colorFB, SharedTranslations.featuredAdverts, string.Format(SharedTranslations.lblClicksOut_Format, this.GetTotalHitsFromSeries(NeedACarString, AdvertsInFeaturedSectionViewString)));
                SetSectionLabel(2);
                SetSectionLabel(3);
            }
        }

        /// <summary>
        /// Adds the first Y value of each point, cast to Int32, for one combined series name. Daily
        /// points of 2, 0 and 5 return 7. Points with no Y values are skipped.
        /// </summary>
        private Int32 GetTotalHitsFromSeries(String sectionCode, String viewType)
        {
            Int32 totalHits = 0;
            foreach (DataPoint data in this.chartSawyer.Series[sectionCode + viewType].Points)
            {
                if (data.YValues.Length > 0)
                {
                    totalHits += (Int32)data.YValues[0];
                }
            }
            return totalHits;
        }

        /// <summary>
        /// Draws the Featured choice using TemporaryFieldDecimal3, for AdConnect only. Slots 0 and
        /// 1 are written through their fields, not through SetSectionLabel. These are the controls
        /// whose designer Names end in PaletteColor0/1 and Text0/1, so they are the same slots,
        /// here with a Google or Facebook prefix on the caption. In other view types slots 0 and 1
        /// are left as they were.
        /// </summary>
        private void AddAdConnect_WebsiteAdvert(DateTime startDate, DateTime endDate)
        {
            this.chartSawyer.Series.Clear();

            if (this.ListingViewType == ListingPerformanceViewType.AdConnect)
            {
                String googleChartName = MarkerGoogleSeriesName;
                this.chartSawyer.Series.Add(googleChartName);
                this.chartSawyer.Series[googleChartName].LegendText = SharedTranslations.googleRef;
                this.chartSawyer.Series[googleChartName].ChartType = SeriesChartType.StackedColumn;
                this.chartSawyer.Series[googleChartName].XValueType = ChartValueType.Date;
                AddSeriesXLabel(startDate, endDate, this.chartSawyer.Series[googleChartName]);

                String facebookChartName = MarkerFBSeriesName;
                this.chartSawyer.Series.Add(facebookChartName);
                this.chartSawyer.Series[facebookChartName].LegendText = SharedTranslations.fbRef;
                this.chartSawyer.Series[facebookChartName].ChartType = SeriesChartType.StackedColumn;
                this.chartSawyer.Series[facebookChartName].XValueType = ChartValueType.Date;
                AddSeriesXLabel(startDate, endDate, this.chartSawyer.Series[facebookChartName]);

                this.chartSawyer.ApplyPaletteColors();


                DOLookupExternal googleViewsTotal = Model.VehicleStatsContainer.GetGoogleTrans(startDate, endDate);
                lblGoogleClicksCaption.BackColor = this.chartSawyer.Series[MarkerGoogleSeriesName].Color;
                lblGoogleClicksCaptionValue.Caption = SharedTranslations.lblGoogleClicksOut + string.Format(SharedTranslations.lblClicksOut_Format, googleViewsTotal.TemporaryFieldDecimal3);
                DOLookupExternal facebookViewsTotal = Model.VehicleStatsContainer.GetFacebookTrans(startDate, endDate);
                lblFbClicksCaption.BackColor = this.chartSawyer.Series[MarkerFBSeriesName].Color;
                lblFbClicksCaptionValue.Caption = SharedTranslations.lblFBClicksOut + string.Format(SharedTranslations.lblClicksOut_Format, facebookViewsTotal.TemporaryFieldDecimal3);

                AddAdConnect_LayerAverageLine();
            }
            // Slots 2 and 3 are cleared in every view type.
            SetSectionLabel(2);
            SetSectionLabel(3);
            for (DateTime currentDate = startDate; currentDate < endDate; currentDate = currentDate.AddDays(1))
            {
                if (this.ListingViewType == ListingPerformanceViewType.AdConnect)
                {
                    DOLookupExternal googleViews = Model.VehicleStatsContainer.GetGoogleTrans(currentDate, currentDate.AddDays(1));
                    this.chartSawyer.Series[MarkerGoogleSeriesName].Points.AddXY(currentDate, googleViews.TemporaryFieldDecimal3);
                    DOLookupExternal facebookViews = Model.VehicleStatsContainer.GetFacebookTrans(currentDate, currentDate.AddDays(1));
                    this.chartSawyer.Series[MarkerFBSeriesName].Points.AddXY(currentDate, facebookViews.TemporaryFieldDecimal3);
                    AddAdConnect_Averageline(currentDate, googleViews, facebookViews);
                }

            }
        }

        /// <summary>
        /// Looks up a control by its designer Name, searching nested children, with the index
        /// appended. ("lblViewListingPerformanceText", 0) finds "lblViewListingPerformanceText0",
        /// the Name given to lblGoogleClicksCaptionValue. The designer Names define slots 0 to 3.
        /// The method returns the first match as an AppLabel, or null if nothing matches.
        /// </summary>
        private AppLabel PaletteColorAtIndex(String sectionText, Int32 targeLabelIndex)
        {
            Control[] labels = this.Controls.Find(String.Format("{0}{1}", sectionText, targeLabelIndex), true);
            if (labels.Length > 0)
            {
                return labels[0] as AppLabel;
            }
            return null;
        }

        /// <summary>
        /// Colours slot labelIndex's swatch and sets its caption to the display name,
        /// SharedTranslations.semicolon and the total text. Callers pass the display name in
        /// sectionCode.
        /// </summary>
        private void SetSectionLabel(Int32 labelIndex, Color labelColor, String sectionCode, String sectionText)
        {
            this.PaletteColorAtIndex("pnlViewListingPerformancePaletteColor", labelIndex).BackColor = labelColor;
            this.PaletteColorAtIndex("lblViewListingPerformanceText", labelIndex).Caption = sectionCode + SharedTranslations.semicolon + sectionText;
        }

        /// <summary>
        /// Clears a slot by making its swatch transparent and its caption empty.
        /// </summary>
        private void SetSectionLabel(Int32 labelIndex)
        {
            this.PaletteColorAtIndex("pnlViewListingPerformancePaletteColor", labelIndex).BackColor = Color.Transparent;
            this.PaletteColorAtIndex("lblViewListingPerformanceText", labelIndex).Caption = String.Empty;
        }

        /// <summary>
        /// HitTest gives the index of the data point under the mouse, or a negative index when
        /// there is none. The tooltip is rebuilt only when that index changes, so moving within one
        /// day's column does nothing, and leaving the points sends ShowToolTip down its removal
        /// branch.
        /// </summary>
        private void chartSawyer_MouseMove(Object sender, MouseEventArgs e)
        {
            HitTestResult result = this.chartSawyer.HitTest(e.X, e.Y);
            if (result.PointIndex != lastpoint)
            {

                this.ShowToolTip(result, tooltipOffsetLeft + (Int32)(e.Location.X * tooltipOffsetOpacity), e.Location.Y);
                // Recorded after ShowToolTip, because RemoveToolTip inside it resets lastpoint to
                // -1.
                lastpoint = result.PointIndex;
            }
        }

        /// <summary>
        /// Builds the tooltip from every series at the hovered index, which works because each
        /// series has one point per day in the same order. The count series give a per-label
        /// breakdown of positive values and their total. The cost series gives the average cost,
        /// shown with "$" and AverageCPCFormatter. An index below zero or no series removes the
        /// current tooltip instead.
        /// </summary>
        private void ShowToolTip(HitTestResult result, Int32 x, Int32 y)
        {
            if (result.PointIndex >= 0 && result.Series != null)
            {
                RemoveToolTip();

                // X values are stored as OLE automation dates, so they are turned back into a
                // DateTime for the heading.
                DateTime date = DateTime.FromOADate(result.Series.Points[result.PointIndex].XValue);
                String dateText = date.ToString("dd MMM yyyy");

                Dictionary<String, String> searchResult = new Dictionary<String, String>();
                Dictionary<String, String> costPerClick = new Dictionary<String, String>();
                Int32 totalCountOfSection = 0;

                foreach (Series serie in this.chartSawyer.Series)
                {
                    if (serie.Name != MarkerABSeriesName)
                    {
                        if (result.PointIndex < serie.Points.Count && serie.Points[result.PointIndex].YValues.Length > 0)
                        {
                            Int32 sectionCount = (Int32)serie.Points[result.PointIndex].YValues[0];
                            if (sectionCount > 0)
                            {
                                // Dictionary.Add throws on a duplicate key. In the PribeLia and
                                // Need A Car views, all placement series share one LegendText, but
                                // each day's count goes into only one placement and the others get
                                // 0. Only one entry passes the greater-than-zero test, so keep
                                // that one-bucket-per-day rule if this changes.
                                searchResult.Add(serie.LegendText, sectionCount.ToString());
                                totalCountOfSection += sectionCount;
                            }
                        }
                    }
                    else
                    {
                        // This series exists only in AdConnect, with one point per day like the
                        // count series, so the same index applies.
                        var cost = serie.Points[result.PointIndex].YValues[0];
                        costPerClick.Add(SharedTranslations.averageCPC, "$" + cost.ToString(SharedTranslations.AverageCPCFormatter));
                    }
                }

                this.tooltip = new WebsitePerformanceTooltip();

                tooltip.ShowData(dateText, totalCountOfSection.ToString(), searchResult, costPerClick);

                // Keeps the tooltip above the bottom edge. With a control height of 365, a tooltip
                // height of 120 and the offset of 60, the limit is 185, so a Y of 250 becomes 185.
                var maxOffset = this.Height - this.tooltip.Height - tooltipOffset;
                if (y > maxOffset)
                {
                    y = maxOffset;
                }
                tooltip.Location = new Point(x, y);

                // The tooltip is a child control of this view and is brought to the front so it
                // sits over the chart.
                this.Controls.Add(tooltip);
                tooltip.BringToFront();
            }
            else
            {
                this.RemoveToolTip();
            }
        }

        /// <summary>
        /// Does nothing when no tooltip is shown. Otherwise it detaches and disposes the tooltip,
        /// then resets lastpoint so the next hover over any point builds a fresh one.
        /// </summary>
        private void RemoveToolTip()
        {
            if (this.tooltip != null)
            {
                this.Controls.Remove(tooltip);
                this.tooltip.Dispose();
                this.tooltip = null;

                lastpoint = -1;
            }
        }

        #endregion

    }
}
