/*
 * Lists vehicle advert texts in a ViewContainer and exposes the rows the user has highlighted.
 * Initialize sets up the container from the SearchAdvertText view definition. Loading then runs
 * through the base class hooks: BuildLoadingParams makes a marker object, BuildLoadingResults
 * turns that marker into the advert text lookup collection from the environment facade, and
 * RenderLoadingResults pushes that collection into the container. Commands raised by the container
 * are passed on with this view as their sender. Bind does nothing, so rows appear only through
 * loading.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;

using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities;
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using GarveRo.Core.Common;
using GarveRo.Core.DataObjects;

namespace Welvorio.RichClient.MC3Controls.View.Sale
{
	///	<summary>
	/// VehicleAdvertTextSearch
	///	</summary>
	public class VehicleAdvertTextSearch : AppViewBase
	{
		private System.ComponentModel.IContainer components;
		private Welvorio.RichClient.MC3Controls.View.Base.AppPanel appPanel1;
		private System.Windows.Forms.Panel panelViewContainer;
		/// <summary>
		/// This grid displays the loaded rows and supplies SelectedIds and SelectedObjects; its
		/// CommandInvoked event is wired to OnCommandInvoked.
		/// </summary>
		private Welvorio.RichClient.MC3Controls.View.Administration.ViewContainer CategoryContainer;

		public VehicleAdvertTextSearch()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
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
			this.appPanel1 = new Welvorio.RichClient.MC3Controls.View.Base.AppPanel();
			this.panelViewContainer = new System.Windows.Forms.Panel();
			this.CategoryContainer = new Welvorio.RichClient.MC3Controls.View.Administration.ViewContainer();
			this.appPanel1.SuspendLayout();
			this.panelViewContainer.SuspendLayout();
			this.SuspendLayout();
			//
			// appPanel1
			//
			this.appPanel1.BackColor = System.Drawing.Color.White;
			this.appPanel1.BorderColor = System.Drawing.Color.DimGray;
			this.appPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.appPanel1.Controls.Add(this.panelViewContainer);
			this.appPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.appPanel1.Location = new System.Drawing.Point(0, 0);
			this.appPanel1.Margin = new System.Windows.Forms.Padding(3, 323, 3, 3);
			this.appPanel1.Name = "appPanel1";
			this.appPanel1.Padding = new System.Windows.Forms.Padding(6, 3, 6, 6);
			this.appPanel1.Size = new System.Drawing.Size(800, 431);
			this.appPanel1.TabIndex = 2;
			//
			// panelViewContainer
			//
			this.panelViewContainer.BackColor = System.Drawing.Color.White;
			this.panelViewContainer.Controls.Add(this.CategoryContainer);
			this.panelViewContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelViewContainer.Location = new System.Drawing.Point(6, 3);
			this.panelViewContainer.Name = "panelViewContainer";
			this.panelViewContainer.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this.panelViewContainer.Size = new System.Drawing.Size(788, 422);
			this.panelViewContainer.TabIndex = 4;
			//
			// CategoryContainer
			//
			this.CategoryContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.CategoryContainer.Location = new System.Drawing.Point(0, 3);
			this.CategoryContainer.Name = "CategoryContainer";
			this.CategoryContainer.Size = new System.Drawing.Size(788, 419);
			this.CategoryContainer.TabIndex = 0;
			this.CategoryContainer.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.OnCommandInvoked);
			//
			// VehicleAdvertTextSearch
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.appPanel1);
			this.Name = "VehicleAdvertTextSearch";
			this.Size = new System.Drawing.Size(800, 431);
			this.Controls.SetChildIndex(this.appPanel1, 0);
			this.appPanel1.ResumeLayout(false);
			this.panelViewContainer.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion


		public override void Initialize(ApplicationUserContext userContext)
		{
			base.Initialize(userContext);


			// The view definition passed here decides how the container lays out the rows; the
			// export text search uses the same call with SearchExportText.
			CategoryContainer.InitializeView(userContext, ViewDefinitionSource.ClassCode, Welvorio.Utilities.Common.Constants.ViewDefinitions.SearchAdvertText, null);
		}


		/// <summary>
		/// The bound object is ignored; the list is filled only by the loading hooks.
		/// </summary>
		public override void Bind(DOBase doBase)
		{
  
		}


		protected override object BuildLoadingParams()
		{
		  // The marker type is the only request BuildLoadingResults answers, so these two hooks
		  // must keep using the same class.
		  return new SearchStartingParam();
		}


		protected override object BuildLoadingResults(object sender, Welvorio.Utilities.BusinessUtilities.Events.ObjectEventArgs args)
		{
  
		  if (args.Obj is SearchStartingParam)
		  {
		    // Only a SearchStartingParam request is answered, by loading the advert text lookup with
		    // an empty Guid and false; any other request yields null and so renders nothing.
		    return GetBFEnvironment(CurrentUserContext).SelectLookupExternalCollection(VehicleClass.None, LookupExternalCollection.VehicleAdvertText, Guid.Empty, false);
		  }
  
		  return null;

		}


		protected override void RenderLoadingResults(object sender, Welvorio.Utilities.BusinessUtilities.Events.ObjectEventArgs args)
		{
			// Any result that is not a collection, such as the null returned for an unknown
			// request, leaves the rows already shown in place.
			DOBaseCollection categoryCol = args.Obj as DOBaseCollection;
			if (categoryCol != null)
			{
			  CategoryContainer.RefreshView(categoryCol);

			}

		}

		protected override string DisplayLoadingMessage()
		{
			// The loading message is whatever status text the container currently reports.
			return CategoryContainer.Status;
		}

		protected override void SetNavigationMessage(object sender, Welvorio.Utilities.Common.Events.BooleanEventArgs e)
		{
			base.SetNavigationMessage(sender,e);
		}


		private void OnSearchGroupItemClick(object sender, EventArgs e)
		{
			try
			{
				// IsBinding holds true only while StartLoading runs; the finally block resets it
				// even if StartLoading throws.
				IsBinding = true;
				this.StartLoading();
			}
			finally
			{
				IsBinding = false;
			}
		}

		private void OnCommandInvoked(object sender, CommandEventArgs e)
		{
			// The event is raised again with this view as the sender, so listeners see the search
			// view and not the inner container.
			base.OnCommandInvoked(this, e);
		}



		// Properties

		public System.Guid[] SelectedIds
		{
			// The ids are read from the container on each call, so they follow the current
			// highlight and are not cached.
			get { return CategoryContainer.GetHighlightedIds(); }
			}

		public DOBaseCollection SelectedObjects
		{
			get { return CategoryContainer.GetHighlightedObjects(); }
		}


		/// <summary>
		/// Has no members, and serves only as the marker passed between BuildLoadingParams and
		/// BuildLoadingResults.
		/// </summary>
		private class SearchStartingParam
		{

		  public SearchStartingParam()
		  {
		    
		  }

		}


	}



}
