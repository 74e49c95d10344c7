/*
 * Lists email report specifications in a ViewContainer whose layout comes from an embedded XML
 * definition loaded in Initialize. When the viewer raises a command, the control calls
 * StartLoading with IsBinding set. BuildLoadingParams returns a marker object, BuildLoadingResults
 * fetches email report specs only when it receives that marker, and RenderLoadingResults passes a
 * resulting collection to the viewer. SelectedIds and SelectedObjects expose the rows highlighted
 * in the viewer.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.RichClient.MC3Controls.View.Base;

using GarveRo.Core.DataObjects;

using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.BusinessRules;
using Welvorio.Package.Core.BusinessFacade;

using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.Common.Events;

namespace Welvorio.RichClient.MC3Controls.View.Sale
{
  /// <summary>
  /// Summary description for VehicleEmailTextSearch.
  /// </summary>
  public partial class VehicleEmailTextSearch : AppViewBase
  {
    /// <summary>
    /// Default constructor used by visual studio.
    /// </summary>
    // a default constructor is required for the designer
    public VehicleEmailTextSearch()
    {
      // This call is required by the Windows.Forms Designer.
      InitializeComponent();
    }

    /// <summary>
    /// The resource name must match an embedded XML resource, because the viewer builds its columns
    /// and search definition from it.
    /// </summary>
    public override void Initialize(ApplicationUserContext userContext)
    {
      // Base view setup
      base.Initialize(userContext);

      // Customize the view container
      this.Viewer.InitializeView(userContext, ViewDefinitionSource.EmbeddedResource, "Welvorio.RichClient.MC3Controls.View.Search.VehicleEmailTextSearch.xml", null);
    }

    /// <summary>
    /// Nothing is bound and no filter is added, so the list always shows every email spec returned.
    /// </summary>
    public override void Bind(DOBase doBase)
    {
      // If we allow a vehicle to be bound to this control, then we would just call this.Viewer.SearchParameters.AddWhereHas(vehicle);
    }

    protected override object BuildLoadingParams()
    {
      // The marker carries no data; BuildLoadingResults checks only its type.
      return new VehicleEmailTextParams();
    }

    protected override object BuildLoadingResults(object sender, ObjectEventArgs args)
    {
      object paramsObj = args.Obj;
      if (paramsObj is VehicleEmailTextParams)
      {
        BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);
        return bfEnvironment.SelectReportSpecs(ReportSpecType.Email, Guid.Empty, false);
      }
      // Any other params object yields null, which RenderLoadingResults ignores.
      return null;
    }

    protected override void RenderLoadingResults(object sender, ObjectEventArgs args)
    {
      DOBaseCollection db = args.Obj as DOBaseCollection;
      // Null results, or results that are not a collection, leave the viewer's rows unchanged.
      if (db != null)
      {
        this.Viewer.RefreshView(db);
      }
    }

    protected override string DisplayLoadingMessage()
    {
      return this.Viewer.Status;
    }

    protected override void SetNavigationMessage(object sender, BooleanEventArgs e)
    {
      base.SetNavigationMessage(sender, e);
    }

    #region Widget Event handlers

    private void Viewer_CommandInvoked(object sender, EventArgs e)
    {
      try
      {
        // IsBinding stays true while loading starts, and the finally block resets it even if
        // StartLoading throws.
        IsBinding = true;
        StartLoading();
      }
      finally
      {
        IsBinding = false;
      }
    }

    private void Viewer_CommandInvoked(object sender, CommandEventArgs e)
    {
      // Re-raises the viewer's command with this control as the sender, so listeners see the
      // search view rather than its inner viewer.
      this.OnCommandInvoked(this, e);
    }

    #endregion Widget Event handlers

    #region Public Methods

    public Guid[] SelectedIds
    {
      get
      {
        return this.Viewer.GetHighlightedIds();
      }
    }

    public DOBaseCollection SelectedObjects
    {
      get
      {
        return this.Viewer.GetHighlightedObjects();
      }
    }

    #endregion
  }

  /// <summary>
  /// Marker type whose only job is to let BuildLoadingResults recognize its own request.
  /// </summary>
  internal class VehicleEmailTextParams
  {
    public VehicleEmailTextParams()
    {
    }
  }
}
