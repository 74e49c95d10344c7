/*
 * A filter panel above a results grid for the system event log. The constructor presets the date
 * range, and Initialize binds the grid to the SystemEventSearch layout. PopulateForm, also run by
 * the Search button, initializes on demand, queries with the query text and the two dates, and
 * refreshes the grid. A row-select command from the grid becomes ViewContentCommand carrying the
 * highlighted event; any other grid command is passed on unchanged.
 */
using System;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.Common.Constants;
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.RichClient.MC3Controls.View.Base;

namespace Welvorio.RichClient.MC3Controls.View.Tools
{
    /// <summary>
    /// The system event log: events of a category (all by default) whose text holds the query,
    /// between two dates, found through BFEnvironment.SearchSystemEvents. Opening a row raises
    /// ViewContentCommand with the event as the command's data object.
    /// </summary>
    public class SystemEventSearch : AppViewBase
    {
        public const string ViewContentCommand = "SystemEventViewContent";

        private Panel pnlFilter;
        private AppTextBox txtQuery;
        private DateTimePicker dtpStart;
        private DateTimePicker dtpEnd;
        private AppButton btnSearch;
        private ViewContainer vcrSearchResults;
        /// <summary>
        /// Only Initialize sets this flag, so PopulateForm initializes the view itself once if no
        /// host has done so.
        /// </summary>
        private bool viewInitialized;

        public SystemEventSearch()
        {
            InitializeComponent();
            // The default range runs from seven days back through today; opened on day 10, it
            // covers day 3 to day 10.
            dtpStart.Value = DateTime.Today.AddDays(-7);
            dtpEnd.Value = DateTime.Today;
        }

        /// <summary>The category searched; All finds events of every category.</summary>
        public SystemEventCategory DefaultSystemEventCategory { get; set; }

        public override void Initialize(Welvorio.Utilities.BusinessUtilities.Session.ApplicationUserContext userContext)
        {
            base.Initialize(userContext);
            vcrSearchResults.InitializeView(userContext, ViewDefinitionSource.ClassCode, ViewDefinitions.SystemEventSearch, null);
            viewInitialized = true;
        }

        /// <summary>
        /// Searches with the current filter. A view not yet initialized takes the user context of
        /// the form that hosts it.
        /// </summary>
        public void PopulateForm()
        {
            if (!viewInitialized)
            {
                AppFormBase form = FindForm() as AppFormBase;
                // When no AppFormBase hosts the view, it falls back to its own CurrentUserContext.
                Initialize(form != null ? form.CurrentUserContext : CurrentUserContext);
            }
            BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);
            // The .Date calls drop the pickers' time of day. The event type is always All, so only
            // the category and the text narrow the search.
            DOBaseCollection systemEvents = bfEnvironment.SearchSystemEvents(SystemEventType.All, DefaultSystemEventCategory,
                txtQuery.Value, dtpStart.Value.Date, dtpEnd.Value.Date);
            vcrSearchResults.RefreshView(systemEvents);
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            PopulateForm();
        }

        private void vcrSearchResults_CommandInvoked(object sender, CommandEventArgs e)
        {
            // Only the system-event row-select command is translated. If nothing is highlighted,
            // that command is dropped rather than forwarded.
            if (e.Command == ViewCommandHelper.TargetObjectRowSelectCommand(NavigationContainerTargetObject.SystemEvent, NavigationContainerTargetObjectContext.None))
            {
                DOBase systemEvent = vcrSearchResults.GetHighlightedObject();
                if (systemEvent != null)
                {
                    OnCommandInvoked(this, new CommandEventArgs(ViewContentCommand, systemEvent));
                }
                return;
            }
            // Every other grid command goes up as it came, with the grid still as sender.
            OnCommandInvoked(sender, e);
        }

        private void InitializeComponent()
        {
            this.pnlFilter = new Panel();
            this.txtQuery = new AppTextBox();
            this.dtpStart = new DateTimePicker();
            this.dtpEnd = new DateTimePicker();
            this.btnSearch = new AppButton();
            this.vcrSearchResults = new ViewContainer();
            this.pnlFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlFilter
            // 
            this.pnlFilter.Controls.Add(this.txtQuery);
            this.pnlFilter.Controls.Add(this.dtpStart);
            this.pnlFilter.Controls.Add(this.dtpEnd);
            this.pnlFilter.Controls.Add(this.btnSearch);
            this.pnlFilter.Dock = DockStyle.Top;
            this.pnlFilter.Name = "pnlFilter";
            this.pnlFilter.Size = new System.Drawing.Size(778, 32);
            // 
            // txtQuery
            // 
            this.txtQuery.Caption = "Search";
            this.txtQuery.CaptionWidth = 50;
            this.txtQuery.Location = new System.Drawing.Point(3, 4);
            this.txtQuery.Name = "txtQuery";
            this.txtQuery.Size = new System.Drawing.Size(300, 24);
            this.txtQuery.TabIndex = 0;
            // 
            // dtpStart
            // 
            this.dtpStart.Format = DateTimePickerFormat.Short;
            this.dtpStart.Location = new System.Drawing.Point(310, 4);
            this.dtpStart.Name = "dtpStart";
            this.dtpStart.Size = new System.Drawing.Size(110, 21);
            this.dtpStart.TabIndex = 1;
            // 
            // dtpEnd
            // 
            this.dtpEnd.Format = DateTimePickerFormat.Short;
            this.dtpEnd.Location = new System.Drawing.Point(426, 4);
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.Size = new System.Drawing.Size(110, 21);
            this.dtpEnd.TabIndex = 2;
            // 
            // btnSearch
            // 
            this.btnSearch.Caption = "Search";
            this.btnSearch.Location = new System.Drawing.Point(542, 3);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(80, 24);
            this.btnSearch.TabIndex = 3;
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            // 
            // vcrSearchResults
            // 
            this.vcrSearchResults.BorderStyle = BorderStyle.FixedSingle;
            this.vcrSearchResults.Dock = DockStyle.Fill;
            this.vcrSearchResults.Name = "vcrSearchResults";
            this.vcrSearchResults.TabIndex = 4;
            this.vcrSearchResults.CommandInvoked += new CommandInvokedEventHandler(this.vcrSearchResults_CommandInvoked);
            // 
            // SystemEventSearch
            // 
            this.Controls.Add(this.vcrSearchResults);
            this.Controls.Add(this.pnlFilter);
            this.Name = "SystemEventSearch";
            this.Size = new System.Drawing.Size(778, 445);
            this.pnlFilter.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
