using System;
using System.Collections;
using System.Windows.Forms;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Package.Core.DataObjects;
using GarveRo.Core.DataObjects;
using System.IO;
using System.Data;
using System.Collections.Generic;
using Welvorio.Utilities.Common.Constants;
using Welvorio.Utilities.Common.Resources;
using Welvorio.Utilities.Common.Text;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Package.Core.BusinessFacade;
using System.Reflection;
using GarveRo.Core.Common.Text;

namespace Welvorio.RichClient.MC3Controls.View.Administration
{
   /// <summary>
   /// Render of a administration search folder.
   /// </summary>
   public class ViewContainer : NavigationContainerBase
   {
      /// <summary>
      /// Create a view for an administration search folder.
      /// </summary>
      public ViewContainer()
      {
         this.InitializeComponent();
      }

      #region Fields

      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.Container components = null;

      /// <summary>
      /// Panel on the right.
      /// </summary>
      protected System.Windows.Forms.Panel pnlRight;
      /// <summary>
      /// Panel on the left.
      /// </summary>
      protected System.Windows.Forms.Panel pnlLeft;
      /// <summary>
      /// Panel on the top.
      /// </summary>
      protected System.Windows.Forms.Panel pnlTop;
      /// <summary>
      /// Panel on the bottom.
      /// </summary>
      protected System.Windows.Forms.Panel pnlBottom;

      /// <summary>
      /// Main grid to render objetcts
      /// </summary>
      protected AppDataView grdView;
      #endregion

      #region Properties

      private CollectionBase Objects { get; set; }

      private CollectionBase Persistence { get; set; }

      private CollectionBase PersistenceOriginal { get; set; }

      private int SearchCount { get; set; }

      #endregion

      #region Dispose

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
         // Only managed components are released when called from Dispose; the base class handles
         // the rest in both cases.
         if( disposing )
         {
            if( components != null )
            {
               components.Dispose();
            }
         }

         base.Dispose( disposing );
      }

      #endregion

      #region Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         this.grdView = new Welvorio.RichClient.MC3Controls.View.Base.AppDataView();
         this.pnlRight = new System.Windows.Forms.Panel();
         this.pnlLeft = new System.Windows.Forms.Panel();
         this.pnlTop = new System.Windows.Forms.Panel();
         this.pnlBottom = new System.Windows.Forms.Panel();
         this.SuspendLayout();
         // 
         // grdView
         // 
         this.grdView.Dock = System.Windows.Forms.DockStyle.Fill;
         this.grdView.Location = new System.Drawing.Point(100, 50);
         this.grdView.Name = "grdView";
         this.grdView.Size = new System.Drawing.Size(300, 200);
         this.grdView.TabIndex = 0;
         this.grdView.RowsHighlighted += new Welvorio.RichClient.MC3Controls.View.Base.RowsHighlightedEventHandler(this.OnGridRowsHighlighted);
         this.grdView.RowsDeleted += new Welvorio.RichClient.MC3Controls.View.Base.RowsSelectedEventHandler(this.OnRowsDeleted);
         this.grdView.RowsSelected += new Welvorio.RichClient.MC3Controls.View.Base.RowsSelectedEventHandler(this.OnRowsSelected);
         this.grdView.MenuItemSelected += new Welvorio.RichClient.MC3Controls.View.Base.MenuItemSelectedEventHandler(this.OnMenuItemSelected);
         this.grdView.DataGridMenuCreated += new Welvorio.RichClient.MC3Controls.View.Base.DataGridMenuCreatedEventHandler(this.OnDataGridMenuCreated);
         this.grdView.DataGridCellValueChanged += new Welvorio.RichClient.MC3Controls.View.Base.DataGridCellValueChangedHandler(this.OnGridCellValueChanged);
         this.grdView.DataGridViewSorted += new Welvorio.RichClient.MC3Controls.View.Base.DataGridViewSortedHandler(this.OnGridViewSorted);
         // 
         // pnlRight
         // 
         this.pnlRight.Dock = System.Windows.Forms.DockStyle.Right;
         this.pnlRight.Location = new System.Drawing.Point(400, 50);
         this.pnlRight.Name = "pnlRight";
         this.pnlRight.Size = new System.Drawing.Size(100, 200);
         this.pnlRight.TabIndex = 1;
         this.pnlRight.Visible = false;
         // 
         // pnlLeft
         // 
         this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
         this.pnlLeft.Location = new System.Drawing.Point(0, 50);
         this.pnlLeft.Name = "pnlLeft";
         this.pnlLeft.Size = new System.Drawing.Size(100, 200);
         this.pnlLeft.TabIndex = 2;
         this.pnlLeft.Visible = false;
         // 
         // pnlTop
         // 
         this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
         this.pnlTop.Location = new System.Drawing.Point(0, 0);
         this.pnlTop.Name = "pnlTop";
         this.pnlTop.Size = new System.Drawing.Size(500, 50);
         this.pnlTop.TabIndex = 3;
         this.pnlTop.Visible = false;
         // 
         // pnlBottom
         // 
         this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
         this.pnlBottom.Location = new System.Drawing.Point(0, 250);
         this.pnlBottom.Name = "pnlBottom";
         this.pnlBottom.Size = new System.Drawing.Size(500, 50);
         this.pnlBottom.TabIndex = 4;
         this.pnlBottom.Visible = false;
         // 
         // ViewContainer
         // 
         this.Controls.Add(this.grdView);
         this.Controls.Add(this.pnlRight);
         this.Controls.Add(this.pnlLeft);
         this.Controls.Add(this.pnlTop);
         this.Controls.Add(this.pnlBottom);
         this.Name = "ViewContainer";
         this.Size = new System.Drawing.Size(500, 300);
         this.ResumeLayout(false);
      }
      #endregion

      #region Overriden members

      /// <summary>
      /// Get the title of current view.
      /// </summary>
      [System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
      [System.ComponentModel.Browsable( false )]
      public override string Title
      {
         get
         {
            return NavigationView.Title;
         }
      }

      /// <summary>
      /// Get the status line for the current view.
      /// </summary>
      [System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
      [System.ComponentModel.Browsable( false )]
      public override string Status
      {
         get
         {
            // Zero and one get their own wording; any other count, including a negative one, uses
            // the plural form.
            if( this.SearchCount == 0 )
            {
               return string.Format( "No items found" );
            }
            else if( this.SearchCount == 1 )
            {
               return string.Format( "1 item found" );
            }
            else
            {
               return string.Format( "{0} items found", SearchCount );
            }
         }
      }

      /// <summary>
      /// Control whether context menu is disabled.
      /// </summary>
      [System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
      [System.ComponentModel.Browsable( false )]
      public override bool ContextMenuDisabled
      {
         get
         {
            return this.grdView.ContextMenuDisabled;
         }
         set
         {
            this.grdView.ContextMenuDisabled = value;
         }
      }

      /// <summary>
      /// Control whether multiple rows can be selected at a time.
      /// </summary>
      [System.ComponentModel.Browsable( true )]
      [System.ComponentModel.DefaultValue( false )]
      [System.ComponentModel.Category( "Application" )]
      public bool MultiSelect
      {
         get
         {
            return this.grdView.MultiSelect;
         }
         set
         {
            this.grdView.MultiSelect = value;
         }
      }

      /// <summary>
      /// Control the sorting mode of the datagrid.
      /// </summary>
      [System.ComponentModel.Browsable( true )]
      [System.ComponentModel.DefaultValue( System.Windows.Forms.DataGridViewColumnSortMode.Automatic )]
      [System.ComponentModel.Category( "Application" )]
      public System.Windows.Forms.DataGridViewColumnSortMode SortMode
      {
         get
         {
            return this.grdView.SortMode;
         }
         set
         {
            this.grdView.SortMode = value;
         }
      }

      /// <summary>
      /// Initialize the view.
      /// </summary>
      public override void InitializeView()
      {
         this.grdView.NavigationView = this.NavigationView;
         this.grdView.CurrentUserContext = this.CurrentUserContext;
      }

      /// <summary>
      /// Refresh the view.
      /// </summary>
      public override void RefreshView( CollectionBase list, string parameters )
      {
         this.RefreshView( list, parameters, null );
      }

      /// <summary>
      /// Refresh the view.
      /// </summary>
      public override void RefreshView( CollectionBase list, string parameters, CollectionBase persistenceList )
      {
         // A view defined in the database loads its own data from the parameters and ignores the
         // passed lists; a view defined in program code (class code, or a layout that
         // ViewDefinitions names) shows the list it is given. A constant source leaves the view as it was.
         if( this.ViewSource == ViewDefinitionSource.Database )
         {
            // Its rows have no listed objects, so their commands carry the ids alone.
            this.Objects = new DOBaseCollection();
            this.LoadViewData( parameters );
            this.ApplyViewData();
         }
         else if( this.ViewSource != ViewDefinitionSource.Constant )
         {
            this.Objects = list;
            // Persistence is null whenever the persistence list is not a DOBaseCollection, and
            // then edits are applied only to the listed objects.
            this.Persistence = persistenceList as DOBaseCollection;

            // We need to make a copy of the collection as this will include the original values
            // and the comparable class will not work because we have two collections with the same object id, but with
            // "different" properties.
            DOBaseCollection persistence = persistenceList as DOBaseCollection;
            // The copy keeps the values as loaded, so edits made through the grid reach only
            // Persistence and the two can later be compared; without it both would point at the
            // same objects and no change could be detected.
            this.PersistenceOriginal = persistence != null ? persistence.Copy() : null;

            this.grdView.SourceList = list;
            // The count is taken from the list as given, so a null list throws here; the Status
            // line reads this value.
            this.SearchCount = list.Count;
         }
      }

      #endregion

      #region Methods

      /// <summary>
      /// Retrieve the object id of the highlighted grid row.
      /// </summary>
      public override Guid GetHighlightedId()
      {
         Guid[] ids = this.GetHighlightedIds();
         // Returns Guid.Empty when nothing is highlighted, so callers must check for it.
         if( ids == null || ids.Length == 0 )
            return Guid.Empty;

         return ids[ 0 ];
      }

      /// <summary>
      /// Retrieve the object ids of the highlighted grid rows.
      /// </summary>
      public override Guid[] GetHighlightedIds()
      {
         return this.grdView.GetHighlightedRows();
      }

      /// <summary>
      /// Retrieve the highlighted data object.
      /// </summary>
      public override DOBase GetHighlightedObject()
      {
         DOBase dataObject = null;

         DOBaseCollection objects = this.GetHighlightedObjects();
         // Only the first highlighted object is returned when several rows are highlighted.
         if( objects != null && objects.Count > 0 )
         {
            dataObject = objects[ 0 ];
         }

         return dataObject;
      }

      /// <summary>
      /// Retrieve the persistence of highlighted data object.
      /// </summary>
      public override DOBase GetHighlightedObjectPersistence()
      {
         DOBase dataObject = null;

         DOBaseCollection objects = this.GetHighlightedObjects();
         if( objects != null && objects.Count > 0 )
         {
            dataObject = objects[ 0 ];

            DOBaseCollection persistence = this.Persistence as DOBaseCollection;
            if( dataObject != null && persistence != null )
            {
               // Returns the persistence object with the same id, or whatever GetFirstItem yields
               // when none matches, instead of the listed object.
               dataObject = persistence.GetFirstItem( o => o.Id == dataObject.Id );
            }
         }

         return dataObject;
      }

      /// <summary>
      /// Retrieve the highlighted data objects.
      /// </summary>
      public override DOBaseCollection GetHighlightedObjects()
      {
         DOBaseCollection objects = null;

         DOBaseCollection list = this.Objects as DOBaseCollection;
         if( list != null )
         {
            objects = list.Get( this.grdView.GetHighlightedRows() );
         }

         return objects;
      }

      /// <summary>
      /// Set a column as check box type and specified number of rows editable.
      /// </summary>
      public override void SetDisabledCheckboxColumnRows( string columnName, int maxEnabledRows )
      {
         this.grdView.SetDisabledCheckboxColumnRows( columnName, maxEnabledRows );
      }

      /// <summary>
      /// Get the name of a column by its index.
      /// </summary>
      public override string GetColumnNameByIndex( int columnIndex )
      {
         return this.grdView.GetColumnNameByIndex( columnIndex );
      }


      /// <summary>
      /// Highlight a item in the grid.
      /// </summary>
      /// <param name="idx"></param>
      public override void SetHighlightedItem( int idx )
      {
         this.SetHighlightedItems( new int[] { idx } );
      }

      /// <summary>
      /// Highlight a set of items in the grid.
      /// </summary>
      public override void SetHighlightedItems( int[] idxs )
      {
         // The selection is cleared first so that only the given rows end up highlighted.
         this.grdView.ClearSelection();
         this.grdView.SetHighlightedRows( idxs );
      }

      /// <summary>
      /// Highlight a item in the grid.
      /// </summary>
      public override void SetHighlightedItem( Guid id )
      {
         this.SetHighlightedItems( new Guid[] { id } );
      }

      /// <summary>
      /// Highlight a set of items in the grid.
      /// </summary>
      public override void SetHighlightedItems( Guid[] ids )
      {
         this.grdView.ClearSelection();
         this.grdView.SetHighlightedRows( ids );
      }

      /// <summary>
      /// Get a data object from the list the current view represents.
      /// </summary>
      public override DOBase GetObject( Guid id )
      {
         DOBaseCollection objects = this.GetObjects();
         if( objects == null )
            return null;

         return objects.Get( id );
      }

      /// <summary>
      /// Get data objects from the list the current view represents.
      /// </summary>
      public override DOBaseCollection GetObjects( Guid[] ids )
      {
         DOBaseCollection objects = this.GetObjects();
         if( objects == null )
            return null;

         return objects.Get( ids );
      }

      /// <summary>
      /// Search for objects in the grid and return list.
      /// </summary>
      public override DOBaseCollection SearchObjects( string query )
      {
         DOBaseCollection objects = new DOBaseCollection();

         Guid[] rowIds = this.grdView.SearchRows( query );
         // With no matches an empty collection is returned, never null.
         if( rowIds != null && rowIds.Length > 0 )
         {
            objects.Add( this.GetObjects( rowIds ) );
         }

         return objects;
      }

      /// <summary>
      /// Get object ids from the current view.
      /// </summary>
      public override Guid[] GetIds()
      {
         return this.grdView.GetRows();
      }

      /// <summary>
      /// Get objects from the current view.
      /// </summary>
      public override DOBaseCollection GetObjects()
      {
         return this.Objects as DOBaseCollection;
      }

      /// <summary>
      /// Get the persistence objects from the current view.
      /// </summary>
      public override DOBaseCollection GetObjectsPersistence()
      {
         return this.Persistence as DOBaseCollection;
      }

      /// <summary>
      /// Get the original persistence objects from the current view.
      /// </summary>
      public override DOBaseCollection GetObjectsPersistenceOriginal()
      {
         return this.PersistenceOriginal as DOBaseCollection;
      }

      /// <summary>
      /// Determine if a object id exists in the current grid of the view.
      /// </summary>
      public override bool HasItem( Guid id )
      {
         DOBaseCollection objects = this.GetObjects();
         // Without a list no id is reported as present.
         if( objects == null )
            return false;

         return objects.Contains( id );
      }

      /// <summary>
      /// Clear selection of any items in the view.
      /// </summary>
      public override void ClearSelection()
      {
         this.grdView.ClearSelection();
      }

      /// <summary>
      /// Take focus of this component and its view.
      /// </summary>
      public override void TakeFocus()
      {
         this.grdView.TakeFocus();
      }

      #endregion

      #region Event handlers

      /// <summary>
      /// Invoke command event handler if any rows are highlighted.
      /// </summary>
      private void OnGridRowsHighlighted( Guid[] ids )
      {
         this.OnRowsHighlighted( ids );
      }

      /// <summary>
      /// Invoke command event handler if any rows are selected.
      /// </summary>
      private void OnRowsSelected( Guid[] ids )
      {
         string commandName = ViewCommandHelper.TargetObjectRowSelectCommand( this.NavigationView.TargetObject, this.NavigationView.TargetObjectContext );
         // A null command name means the target object has no row-select command, so the selection
         // is not passed on.
         if( commandName != null )
         {
            CommandEventArgs eventArgs = new CommandEventArgs( commandName, ids );
            // GetObjects returns null when Objects is not a DOBaseCollection, in which case this
            // line throws.
            eventArgs.DataObjects.Set( this.GetObjects().Get( ids ) );

            this.OnCommandInvoked( this, eventArgs );
         }
      }

      /// <summary>
      /// Invoke command event handler if any rows are deleted.
      /// </summary>
      private void OnRowsDeleted( Guid[] ids )
      {
         string commandName = ViewCommandHelper.TargetObjectRowDeleteCommand( this.NavigationView.TargetObject, this.NavigationView.TargetObjectContext );
         // A null command name means the target object has no row-delete command, so the deletion
         // is not passed on.
         if( commandName != null )
         {
            CommandEventArgs eventArgs = new CommandEventArgs( commandName, ids );
            eventArgs.DataObjects.Set( this.GetObjects().Get( ids ) );

            this.OnCommandInvoked( this, eventArgs );
         }
      }

      /// <summary>
      /// Invoke command event handler if an element in the context menu has been selected.
      /// </summary>
      private void OnMenuItemSelected( Guid[] ids, string commandName )
      {
         // The four list commands are handled inside this control; any other command name is
         // passed to the application with the chosen rows and their objects.
         if( commandName.Equals( AppMenuItem.ListMenuCommand_ConfigureFont ) )
         {
            this.DoConfigureFont();
         }
         else if( commandName.Equals( AppMenuItem.ListMenuCommand_ExportCSVAll ) )
         {
            this.DoExportCSV( DataExportMode.All );
         }
         else if( commandName.Equals( AppMenuItem.ListMenuCommand_ExportCSVView ) )
         {
            this.DoExportCSV( DataExportMode.View );
         }
         else if( commandName.Equals( AppMenuItem.ListMenuCommand_PrintListAll ) )
         {
            this.DoPrintList( DataExportMode.All );
         }
         else
         {
            CommandEventArgs eventArgs = new CommandEventArgs( commandName, ids );
            eventArgs.DataObjects.Set( this.GetObjects().Get( ids ) );
            this.OnCommandInvoked( this, eventArgs );
         }
      }

      /// <summary>
      /// Invoke the data grid context menu creation and add any components to export csv and print.
      /// </summary>
      private void OnDataGridMenuCreated( Guid[] ids, ContextMenuStrip contextMenu )
      {
         // The first id may be used to call a menu creation and to add specific entries one object rows
         Guid id = ids != null && ids.Length != 0 ? ids[ 0 ] : Guid.Empty;

         // if there are specific custom entries then perform the call to include them if so
         // This method will add specific entries before the base grid options
         this.OnCommandMenuCreated( contextMenu, ids, id );

         // Adds a separator and a "Menu..." submenu holding CSV export, print and font settings.
         this.LoadMenu( contextMenu );
         
         // Call base to add grid based context menu system wide
         this.OnDataGridViewContextMenuCreated( contextMenu );
      }

      /// <summary>
      /// Invoke command event handler if any rows have had a cell value change and saved.
      /// </summary>
      private void OnGridCellValueChanged( int[] columnIndex, int rowIndex, object[] values )
      {
         if( values != null )
         {
            // Find highlighted object
            DOBase dataObject = this.GetHighlightedObject();
            // Edits are applied to the highlighted object rather than to rowIndex, so the edited
            // row is expected to be the highlighted one.
            if( dataObject != null )
            {
               // Update the properties of object
               for( int i = 0; i < columnIndex.Length; i++ )
               {
                  int columnIdx = columnIndex[ i ];

                  // The column index is mapped to a property name through the view's column names,
                  // so the grid columns must stay in the same order as ColumnNamesArray or the
                  // value lands on the wrong property or the index runs out of range.
                  string columnName = NavigationView.ColumnNamesArray[ columnIdx ];
                  // The column name must match a public property of the data object; if it does
                  // not, the loop stops with an exception and later columns are not updated.
                  PropertyInfo dataColumn = dataObject.GetType().GetProperty( columnName );
                  if( dataColumn != null )
                  {
                     object value = values[ i ];
                     dataColumn.SetValue( dataObject, value, null );

                     // The same value is written to the matching persistence object, found by id,
                     // so that the saved copy follows the edit while PersistenceOriginal keeps the
                     // old value.
                     DOBase dataObjectPersistent = this.GetHighlightedObjectPersistence();
                     if( dataObjectPersistent != null )
                     {
                        dataColumn.SetValue( dataObjectPersistent, value, null );
                     }
                  }
                  else
                  {
                     throw new ArgumentNullException( "Attribute is not a valid object type" );
                  }
               }

               // Listeners are told of the change only after every property has been set, so they
               // see the updated objects.
               this.OnDataGridCellValueChanged( columnIndex, rowIndex, values );
            }
         }
      }

      /// <summary>
      /// Invoke command event handler if the grid has been sorted.
      /// </summary>
      private void OnGridViewSorted()
      {
         this.OnDataGridViewSorted();
      }
      #endregion

      #region Menu control

      /// <summary>
      /// Generate the menu on the view for this navigation.
      /// </summary>
      private void LoadMenu( ContextMenuStrip menu )
      {
         menu.Items.Add( new AppMenuSeparator() );

         AppMenuItem itemMenu = new AppMenuItem( "Menu...", ClientImages.IconList );
         menu.Items.Add( itemMenu );

         AppMenuItem itemMenuCsv = new AppMenuItem( "Save As CSV File...", AppMenuItem.ListMenuCommand_ExportCSVAll, ClientImages.IconSaveAs );
         itemMenu.DropDownItems.Add( itemMenuCsv );

         AppMenuItem itemPrint = new AppMenuItem( "Print List...", AppMenuItem.ListMenuCommand_PrintListAll, ClientImages.IconPrint );
         itemMenu.DropDownItems.Add( itemPrint );

         itemMenu.DropDownItems.Add( new AppMenuSeparator() );

         AppMenuItem itemMenuState = new AppMenuItem( "Configure Font...", AppMenuItem.ListMenuCommand_ConfigureFont, ClientImages.IconFont );
         itemMenu.DropDownItems.Add( itemMenuState );
      }

      /// <summary>
      /// Allow dialog for user to configure their own font.
      /// </summary>
      private void DoConfigureFont()
      {
         FontDialog dialog = new FontDialog();
         dialog.Font = this.grdView.Font;
         if( dialog.ShowDialog( this ) == DialogResult.OK )
         {
            // The font is saved as a user variable before it is applied, so the choice is kept for
            // later sessions as well as shown now.
            string fontStateInfo = WinViewStateHelper.Encode( dialog.Font );

            BFEnvironment bf = new BFEnvironment( CurrentUserContext );
            bf.SaveUserVariable( UserVariableCategory.UserInterface, UserVariableSubCategory.Font, "Font", fontStateInfo );

            this.grdView.Font = dialog.Font;
         }
      }

      /// <summary>
      /// Allow the exporting of the grid to a csv file - firstly allow user to choose filename for csv file and
      /// then complete the export.
      /// </summary>
      private void DoExportCSV( DataExportMode exportMode )
      {
         SaveFileDialog ofd = new SaveFileDialog();
         ofd.Filter = "Csv files|*.csv";

         // Nothing happens if the user cancels the dialog.
         if( ofd.ShowDialog( this ) == DialogResult.OK )
         {
            try
            {
               Cursor.Current = Cursors.WaitCursor;

               DataTable dataTable = null;
               // Only the All mode builds a table; for View the table stays null and nothing is
               // written, even after the user picked a file.
               if( exportMode == DataExportMode.All )
               {
                  dataTable = this.grdView.GetDataTable();
               }

               if( dataTable != null )
               {
                  new PathHelper().SaveFileCSV( ofd.FileName, dataTable );
               }
            }
            finally
            {
               // The default cursor is restored even if writing the file throws.
               Cursor.Current = Cursors.Default;
            }
         }
      }

      /// <summary>
      /// Print the grid as a list report through the hosting form.
      /// </summary>
      private void DoPrintList( DataExportMode exportMode )
      {
         try
         {
            DataTable dataTable = null;
            DataGridView dataView = null;
            // As with export, only the All mode produces data, so printing in View mode does
            // nothing.
            if( exportMode == DataExportMode.All )
            {
               dataTable = this.grdView.GetDataTable();
               dataView = this.grdView.GetViewState();
            }

            if( dataTable != null )
            {
               AppFormBase form = this.FindForm() as AppFormBase;
               // Printing needs a hosting form of type AppFormBase; in any other form the request
               // is dropped without notice.
               if( form != null )
               {
                  DOReportSpec reportDataListPrint = GetBFEnvironment( CurrentUserContext ).SelectReportSpec( ExternalConstants.ReportSpecId_ListPrint );
                  form.CommandReportLaunch( reportDataListPrint, dataTable, dataView );
               }
            }
         }
         finally
         {
            // The cursor is reset here although this method never sets the wait cursor.
            Cursor.Current = Cursors.Default;
         }
      }
      #endregion

      /// <summary>
      /// Range of the grid data to export or print.
      /// </summary>
      private enum DataExportMode : int
      {
         All = 0,
         View = 1,
      }
   } // ViewContainer
}
