/*
 * Shows a part's usage history in a multi-select grid inside a titled group box. Bind only records
 * a DOPart. The grid is filled through PartUsageUpdate, which also reports success or failure as
 * the navigation message. Commands raised by the grid are passed on to this control's listeners.
 */
namespace Welvorio.RichClient.MC3Controls.View.Parts
{
    using System.Windows.Forms;
    using Welvorio.Utilities.BusinessUtilities.Session;
    using GarveRo.Core.DataObjects;
    using Welvorio.Package.Core.DataObjects;
    using Welvorio.Utilities.BusinessUtilities.Events;
    using Welvorio.RichClient.MC3Controls.View.Base;
    using Welvorio.RichClient.MC3Controls.View.Administration;

    public class PartUsageHistory : AppViewBase
    {
		#region Fields
		private AppGroupBox pPartPanel;
		private Panel pInsideBorder;
        private Panel pInside;
		private ViewContainer pViewContainer;
        private System.ComponentModel.IContainer components = null;
		private DOPart pPart;
        #endregion

        #region Constructors
        public PartUsageHistory()
        {
            this.InitializeComponent();
        }
        #endregion

        #region Static Methods
        #endregion

        #region Properties
		private DOPart Part
		{
			get { return this.pPart; }
			set { this.pPart = value; }
		}
        #endregion

        #region Frendly Methods
        #endregion

        #region Methods
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">Set to true to dispose of all memory used otherwise false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
			this.pPartPanel = new AppGroupBox();
			this.pInsideBorder = new Panel();
			this.pViewContainer = new ViewContainer();
            this.pInside = new Panel();
			this.pPartPanel.SuspendLayout();
			this.pInsideBorder.SuspendLayout();
			this.pInside.SuspendLayout();
			this.SuspendLayout();
			// 
			// pPartPanel
			// 
			this.pPartPanel.Controls.Add(this.pInsideBorder);
			this.pPartPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pPartPanel.Location = new System.Drawing.Point(0, 0);
			this.pPartPanel.Name = NamingConventions.ConsigneeUsageHistoryGroupBox;
			this.pPartPanel.Size = new System.Drawing.Size(850, 418);
			this.pPartPanel.TabIndex = 0;
			this.pPartPanel.TabStop = false;
			this.pPartPanel.Text = HistoryConstants.UsageHistoryTitle;
			// 
			// pInsideBorder
			// 
			this.pInsideBorder.Controls.Add(this.pViewContainer);
			this.pInsideBorder.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pInsideBorder.Location = new System.Drawing.Point(3, 16);
			this.pInsideBorder.Name = NamingConventions.ConsigneeUsageHistoryViewInsideBorder;
			this.pInsideBorder.Padding = new System.Windows.Forms.Padding(3);
			this.pInsideBorder.Size = new System.Drawing.Size(844, 399);
			this.pInsideBorder.TabIndex = 0;
			// 
			// pViewContainer
			// 
			this.pViewContainer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pViewContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pViewContainer.Location = new System.Drawing.Point(3, 3);
			this.pViewContainer.MultiSelect = true;
			this.pViewContainer.Name = NamingConventions.ConsigneeUsageHistoryViewContainer;
			this.pViewContainer.Size = new System.Drawing.Size(838, 393);
			this.pViewContainer.TabIndex = 0;
			this.pViewContainer.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.ViewContainer_CommandInvoked);
			// 
			// pInside
			// 
			this.pInside.Controls.Add(this.pPartPanel);
			this.pInside.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pInside.Location = new System.Drawing.Point(0, 0);
			this.pInside.Name = ViewConstants.INSIDE_PANEL;
			this.pInside.Size = new System.Drawing.Size(850, 418);
			this.pInside.TabIndex = 2;
			// 
			// PartUsageHistory
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.pInside);
			this.Name = ReportConstants.ConsigneeUsageHistoryControl;
			this.Size = new System.Drawing.Size(850, 418);
			this.pPartPanel.ResumeLayout(false);
			this.pInsideBorder.ResumeLayout(false);
			this.pInside.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		
		public override void Initialize(ApplicationUserContext userContext)
		{
			base.Initialize(userContext);
			// Sets the grid's columns from the PartUsageHistory class-code view definition before
			// any rows are shown.
			this.pViewContainer.InitializeView(userContext, ViewDefinitionSource.ClassCode, PartViewDefinitions.PartUsageHistory, null);
		}

		public override void Bind(DOBase doBase)
		{
			try 
			{
				this.IsBinding = true;

				// Anything other than a DOPart, including null, is ignored, and the previously
				// stored part stays in place.
				DOPart doPart = doBase as DOPart;

				if (doPart != null)
				{
					this.Part = doPart;
				}
			}
			finally 
			{
				// Reset in finally, so an exception during binding cannot leave IsBinding set.
				this.IsBinding = false;
			}
		}
		#endregion

		#region Event Handlers
		private void ViewContainer_CommandInvoked(object sender, CommandEventArgs args)
		{
			// Unlike PartSearch, this forwards the original sender, the grid, rather than this
			// control.
			this.OnCommandInvoked(sender, args);
		}
		#endregion
		
		#region Helper Methods
		public void PartUsageUpdate(DOPart part)
		{
			// A null part only reports false to the navigation message; the rows already shown are
			// not cleared.
			if (part != null)
			{
                // Rows come from the part's own PartUsageHistory collection, so the grid shows
                // whatever that collection holds at the time of the call.
                this.pViewContainer.RefreshView(part.PartUsageHistory);
				this.SetNavigationMessage(true);
			}
			else
			{
				this.SetNavigationMessage(false);
			}
		}
		#endregion

		#region Interface Implementations
		#endregion
    }
}
