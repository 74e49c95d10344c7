/*
 * Search view that loads the sale special conditions lookup into a ViewContainer grid and lets
 * callers read the highlighted rows. The loading overrides link by type: the SearchParams from
 * BuildLoadingParams is the only input BuildLoadingResults answers, and RenderLoadingResults acts
 * only on a DOBaseCollection. Commands raised by the grid are passed on as this view's own.
 */
using System;
using System.Drawing;
using System.ComponentModel;

using GarveRo.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.Dialog;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.Common.Events;
using Welvorio.Package.Core.DataObjects;
using System.Windows.Forms;

namespace Welvorio.RichClient.MC3Controls.View.Sale
{
	/// <summary>
	/// Search view listing the passenger sale special conditions.
	/// </summary>
	public class PassengerSaleSpecialConditionSearch : AppViewBase
	{
		private System.ComponentModel.Container components = null;
		private AppPanel panSearchVehicle;
		private System.Windows.Forms.Panel panSearch;
		private ViewContainer m_VendorDocSearchResults;

		#region Constructors and Destructor

		public PassengerSaleSpecialConditionSearch()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support -- do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panSearchVehicle = new Welvorio.RichClient.MC3Controls.View.Base.AppPanel();
			this.panSearch = new System.Windows.Forms.Panel();
			this.m_VendorDocSearchResults = new Welvorio.RichClient.MC3Controls.View.Administration.ViewContainer();
			this.panSearchVehicle.SuspendLayout();
			this.panSearch.SuspendLayout();
			this.SuspendLayout();
			// 
			// panSearchVehicle
			// 
			this.panSearchVehicle.BackColor = System.Drawing.Color.White;
			this.panSearchVehicle.BorderColor = System.Drawing.Color.DimGray;
			this.panSearchVehicle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panSearchVehicle.Controls.Add(this.panSearch);
			this.panSearchVehicle.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panSearchVehicle.Location = new System.Drawing.Point(0, 0);
			this.panSearchVehicle.Margin = new System.Windows.Forms.Padding(3, 323, 3, 3);
			this.panSearchVehicle.Name = "panel10";
			this.panSearchVehicle.Padding = new System.Windows.Forms.Padding(6, 3, 6, 6);
			this.panSearchVehicle.Size = new System.Drawing.Size(800, 431);
			this.panSearchVehicle.TabIndex = 2;
			// 
			// panSearch
			// 
			this.panSearch.BackColor = System.Drawing.Color.White;
			this.panSearch.Controls.Add(this.m_VendorDocSearchResults);
			this.panSearch.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panSearch.Location = new System.Drawing.Point(6, 3);
			this.panSearch.Name = "panSearch";
			this.panSearch.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.panSearch.Size = new System.Drawing.Size(788, 422);
			this.panSearch.TabIndex = 4;
			// 
			// m_VendorDocSearchResults
			// 
			this.m_VendorDocSearchResults.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_VendorDocSearchResults.Location = new System.Drawing.Point(0, 3);
			this.m_VendorDocSearchResults.Name = "VendorDocSearchResults";
			this.m_VendorDocSearchResults.Size = new System.Drawing.Size(788, 419);
			this.m_VendorDocSearchResults.TabIndex = 0;
			this.m_VendorDocSearchResults.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.VendorDocSearchResults_CommandInvoked);
			// 
			// PassengerSaleSpecialConditionSearch
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panSearchVehicle);
			this.Name = "PassengerSaleSpecialConditionSearch";
			this.Size = new System.Drawing.Size(800, 431);
			this.Controls.SetChildIndex(this.panSearchVehicle, 0);
			this.panSearchVehicle.ResumeLayout(false);
			this.panSearch.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		#region Search Wizard Implementation

		/// <summary>
		/// The results view must be set up with the special conditions search definition before any
		/// load, since RenderLoadingResults calls RefreshView on it.
		/// </summary>
		public override void Initialize(ApplicationUserContext userContext)
		{
			base.Initialize(userContext);
			m_VendorDocSearchResults.InitializeView(userContext, ViewDefinitionSource.ClassCode, Welvorio.Utilities.Common.Constants.ViewDefinitions.SearchSpecialConditions, null);
		}

		/// <summary>
		/// Does nothing: the list comes from the lookup load, not from a bound object.
		/// </summary>
		public override void Bind(DOBase doBase)
		{
		}
		protected override object BuildLoadingParams()
		{
			// A fresh, empty SearchParams; it carries no filter and only marks the request for
			// BuildLoadingResults.
			return new SearchParams();
		}
		protected override object BuildLoadingResults(object sender, ObjectEventArgs args)
		{
			// Any other argument yields null, which RenderLoadingResults skips because null is no
			// DOBaseCollection.
			if (args.Obj is SearchParams)
			{
				// The arguments are fixed, so each load sends the same request.
				return this.GetBFEnvironment(this.CurrentUserContext).SelectLookupExternalCollection(VehicleClass.Blank, LookupExternalCollection.SaleSpecialConditions, Guid.Empty, false);
			}
			return null;
		}

		protected override void RenderLoadingResults(object sender, ObjectEventArgs args)
		{
			// Anything else leaves the grid showing its previous rows.
			if (args.Obj is DOBaseCollection)
			{
				this.m_VendorDocSearchResults.RefreshView((DOBaseCollection)args.Obj);
			}
		}

		protected override String DisplayLoadingMessage()
		{
			// The loading message is the results view's own status text.
			return this.m_VendorDocSearchResults.Status;
		}

		protected override void SetNavigationMessage(object sender, BooleanEventArgs e)
		{
			base.SetNavigationMessage(sender, e);
		}
		#endregion



		#region Event Handlers

		private void SearchButton_Click(object sender, EventArgs e)
		{
			try
			{
				// IsBinding stays true for the whole of StartLoading, and the finally block clears
				// it even when StartLoading throws.
				this.IsBinding = true;
				this.StartLoading();
			}
			finally
			{
				this.IsBinding = false;
			}
		}
		private void VendorDocSearchResults_CommandInvoked(object sender, CommandEventArgs args)
		{
			// Re-raised with this view as sender, so listeners see the search view instead of the
			// inner container.
			this.OnCommandInvoked(this, args);
		}
		#endregion

		#region Public Properties

		public Guid[] SelectedIds
		{
			// Read from the results view's current highlight on each get.
			get { return m_VendorDocSearchResults.GetHighlightedIds(); }
		}

		public DOBaseCollection SelectedObjects
		{
			get { return m_VendorDocSearchResults.GetHighlightedObjects(); }
		}
		#endregion

		#region SearchParams class
		private class SearchParams
		{

		}
		#endregion

	}
}
