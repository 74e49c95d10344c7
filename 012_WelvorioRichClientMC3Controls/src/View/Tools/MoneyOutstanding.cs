/*
 * Shows the sales that still have money outstanding in a grid and passes the grid's commands on to
 * the hosting screen. Initialize sets up the grid's view definition, and Bind later fills it. Bind
 * reads the user's sale security scope, turns it into an owner company filter or refuses access,
 * searches sales, refreshes the grid and raises a "Bind_Summary" command with the results. The two
 * selection properties read the rows highlighted in that grid.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using GarveRo.Core.DataObjects;
using GarveRo.Core.Common.Session;
using GarveRo.Core.Common.Exceptions;
using Welvorio.Package.Core.BusinessRules;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Events;

namespace Welvorio.RichClient.MC3Controls.View.Tools
{
	public class MoneyOutstanding : AppViewBase
	{
		private AppGroupBox agbPayments;
		private Panel pnlContainerOuter;
		private RichClient.MC3Controls.View.Administration.ViewContainer vc;
		private Panel pnlSummary;
		private System.ComponentModel.IContainer components;

		public MoneyOutstanding()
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
		/// Nests the outer panel, group box, summary panel and grid, each docked Fill, so the grid
		/// fills the whole control; layout stays suspended until every control is set.
		/// </summary>
		private void InitializeComponent()
		{
			this.agbPayments = new AppGroupBox();
			this.pnlSummary = new Panel();
			this.vc = new Welvorio.RichClient.MC3Controls.View.Administration.ViewContainer();
			this.pnlContainerOuter = new Panel();
			this.agbPayments.SuspendLayout();
			this.pnlSummary.SuspendLayout();
			this.pnlContainerOuter.SuspendLayout();
			this.SuspendLayout();

			this.agbPayments.Controls.Add(this.pnlSummary);
			this.agbPayments.Dock = System.Windows.Forms.DockStyle.Fill;
			this.agbPayments.Location = new System.Drawing.Point(0, 0);
			this.agbPayments.Name = "agbPayments";
			this.agbPayments.Size = new System.Drawing.Size(850, 418);
			this.agbPayments.TabIndex = 0;
			this.agbPayments.TabStop = false;
			this.agbPayments.Text = "Payments";

			this.pnlSummary.Controls.Add(this.vc);
			this.pnlSummary.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlSummary.Location = new System.Drawing.Point(3, 16);
			this.pnlSummary.Name = "pnlSummary";
			this.pnlSummary.Padding = new System.Windows.Forms.Padding(3);
			this.pnlSummary.Size = new System.Drawing.Size(844, 399);
			this.pnlSummary.TabIndex = 0;

			this.vc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.vc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.vc.Location = new System.Drawing.Point(3, 3);
			this.vc.MultiSelect = true;
			this.vc.Name = "vc";
			this.vc.Size = new System.Drawing.Size(838, 393);
			this.vc.TabIndex = 0;
			this.vc.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.ctlPaymentMRMViewContainer_CommandInvoked);

			this.pnlContainerOuter.Controls.Add(this.agbPayments);
			this.pnlContainerOuter.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlContainerOuter.Location = new System.Drawing.Point(0, 0);
			this.pnlContainerOuter.Name = "pnlContainerOuter";
			this.pnlContainerOuter.Size = new System.Drawing.Size(850, 418);
			this.pnlContainerOuter.TabIndex = 0;

			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.pnlContainerOuter);
			this.Name = "ctlBrokerPaymentsMRM";
			this.Size = new System.Drawing.Size(850, 418);
			this.agbPayments.ResumeLayout(false);
			this.pnlSummary.ResumeLayout(false);
			this.pnlContainerOuter.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		public override void Initialize(Welvorio.Utilities.BusinessUtilities.Session.ApplicationUserContext userContext)
		{
			base.Initialize(userContext);

			vc.InitializeView(userContext, ViewDefinitionSource.LLA, "Welvorio.RichClient.MC3Controls.BusinessRules.AppViewsSales_dll, AppViewsSales", null);
		}

		public override void Bind(DOBase doBase)
		{
			try
			{
				// The finally block restores the cursor even when the scope check throws.
				Cursor.Current = Cursors.WaitCursor;

				Guid ownerCompanyId = Guid.Empty;

				DOLookupInternal doLookupInternal = GetBFCompany(CurrentUserContext).FindSecurityScope(LookupInternalCollection.SecurityNatureSale);
				// OnlyOurCompanies narrows the search to the session's owner company; AllCompanies
				// leaves ownerCompanyId as Guid.Empty, and any other scope, or none held (the empty
				// entry, whose member 0 is AllCompanies' value), is refused.
				if (doLookupInternal.Member == (int)LookupInternal.SecTradeScope.Id.OnlyOurCompanies)
				{
					ownerCompanyId = ((UserSessionContextBase)CurrentUserContext).OwnerCompanyId;
				}
				else if (doLookupInternal.Member != (int)LookupInternal.SecTradeScope.Id.AllCompanies || doLookupInternal.LookupInternalId == Guid.Empty)
				{
					// Scopes other than AllCompanies are refused here rather than widening the
					// search.
					throw new SecurityException("The user does not have the permissions to access this screen.");
				}

				DOBaseCollection doSaleResults = GetBFTrade(CurrentUserContext).SearchSales(SaleView.MoneyOutstanding, string.Empty, ownerCompanyId);

				vc.RefreshView(doSaleResults);

				// The host gets the same collection the grid shows, through the same event that
				// carries grid commands.
				CommandEventArgs e = new CommandEventArgs("Bind_Summary", doSaleResults);
				OnCommandInvoked(this, e);
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		private void ctlPaymentMRMViewContainer_CommandInvoked(object sender, CommandEventArgs e)
		{
			// Grid commands are re-raised with this screen as sender, so the host sees them as coming
			// from this screen.
			OnCommandInvoked(this, e);
		}

		public DOSaleResult SelectedSaleResult
		{
			get
			{
				// A highlighted object that is not a DOSaleResult makes this cast throw, while a
				// null result stays null.
				return (DOSaleResult)vc.GetHighlightedObject();
			}
		}

		public DOBaseCollection SelectedSaleResults
		{
			get
			{
				// MultiSelect is on, so this can hold several rows.
				return vc.GetHighlightedObjects();
			}
		}
	}
}
