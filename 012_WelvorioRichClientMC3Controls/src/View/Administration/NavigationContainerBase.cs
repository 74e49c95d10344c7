/*
 * Supplies the default contract for navigation views: every query and command member is virtual
 * and does nothing or returns string.Empty, false, Guid.Empty or null. A subclass overrides only
 * what its grid supports, and callers must handle null. Setup runs through InitializeView: the
 * string overload asks the environment facade to build a DONavigationView, and the three-argument
 * overload stores the user context, source and view. The parameterless hook then runs with that
 * state in place. All RefreshView overloads pass nulls down to the three-argument one, and
 * subclasses raise the five events through the protected On methods.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using Welvorio.RichClient.MC3Controls.View.Base;

using Welvorio.Utilities.BusinessUtilities.Session;

using GarveRo.Core.Common;
using GarveRo.Core.DataObjects;

using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;

namespace Welvorio.RichClient.MC3Controls.View.Administration
{
	public class NavigationContainerBase : AppViewBase
	{
		/// <summary>
		/// Set by InitializeView before the parameterless hook runs, and read through ViewSource.
		/// </summary>
		protected ViewDefinitionSource _viewSource;

		protected DONavigationView _navigationView;

		public event RowsHighlightedEventHandler RowsHighlighted;

		public event DataGridCellValueChangedHandler DataGridCellValueChanged;

		public event DataGridViewSortedHandler DataGridViewSorted;

		public event DataGridViewContextMenuCreatedHandler DataGridViewContextMenuCreated;

		public event CommandMenuCreatedEventHandler CommandMenuCreated;

		public NavigationContainerBase()
		{
		}

		/// <summary>
		/// Only sets the user context; the view source and navigation view stay null until
		/// InitializeView.
		/// </summary>
		public NavigationContainerBase(ApplicationUserContext userContext)
		{
			CurrentUserContext = userContext;
		}

		public virtual string Title
		{
			get
			{
				return string.Empty;
			}
		}

		public virtual string Status
		{
			get
			{
				return string.Empty;
			}
		}

		/// <summary>
		/// The base ignores assignments and always reports false, so a subclass must override both
		/// accessors to keep a value.
		/// </summary>
		public virtual bool ContextMenuDisabled
		{
			get
			{
				return false;
			}
			set
			{
			}
		}

		public virtual void InitializeView()
		{
		}

        public virtual void InitializeView(ApplicationUserContext userContext, ViewDefinitionSource viewDefinitionSource, DONavigationView navigationView)
        {
            CurrentUserContext = userContext;
            ViewSource = viewDefinitionSource;
            NavigationView = navigationView;
            // Called last so an override sees the stored context, source and view.
            InitializeView();
        }

		public virtual void InitializeView(ApplicationUserContext userContext, ViewDefinitionSource viewDefinitionSource, string target, string parameters)
		{
			// Example: InitializeView(ctx, src, target, params) becomes
			// BuildNavigationDefinition(src, target, params) and then InitializeView(ctx, src,
			// result).
			DONavigationView navigationView = GetBFEnvironment(userContext).BuildNavigationDefinition(viewDefinitionSource, target, parameters);
			InitializeView(userContext, viewDefinitionSource, navigationView);
		}

		public virtual void LoadViewData(string parameters)
		{
		}

		public virtual void ApplyViewData()
		{
		}

		public virtual void RefreshView()
		{
			RefreshView(null, null);
		}

		public virtual void RefreshView(string parameters)
		{
			RefreshView(null, parameters);
		}

		public virtual void RefreshView(CollectionBase list)
		{
			RefreshView(list, null);
		}

        public virtual void RefreshView(CollectionBase list, string parameters)
        {
            RefreshView(list, parameters, null);
        }

		/// <summary>
		/// Every shorter overload ends here with null for each argument it lacks, so overriding
		/// this one alone serves all five.
		/// </summary>
		public virtual void RefreshView(CollectionBase list, string parameters, CollectionBase persistenceList)
		{
		}

		public virtual Guid GetHighlightedId()
		{
			return Guid.Empty;
		}

		/// <summary>
		/// Returns null rather than an empty array, unlike GetHighlightedId, which returns
		/// Guid.Empty.
		/// </summary>
		public virtual Guid[] GetHighlightedIds()
		{
			return null;
		}

		public virtual DOBase GetHighlightedObject()
		{
			return null;
		}

		public virtual DOBase GetHighlightedObjectPersistence()
		{
			return null;
		}

		public virtual DOBaseCollection GetObjectsPersistenceOriginal()
		{
			return null;
		}

		public virtual DOBaseCollection GetHighlightedObjects()
		{
			return null;
		}

		public virtual void SetHighlightedItem(int idx)
		{
		}

		public virtual void SetHighlightedItems(int[] idxs)
		{
		}

		public virtual void SetHighlightedItem(Guid id)
		{
		}

		public virtual void SetHighlightedItems(Guid[] ids)
		{
		}

		public virtual void SetDisabledCheckboxColumnRows(string columnName, int maxEnabledRows)
		{
		}

		public virtual string GetColumnNameByIndex(int columnIndex)
		{
			return null;
		}

		public virtual DOBase GetObject(Guid id)
		{
			return null;
		}

		public virtual DOBaseCollection GetObjects(Guid[] ids)
		{
			return null;
		}

		public virtual DOBaseCollection SearchObjects(string query)
		{
			return null;
		}

		public virtual Guid[] GetIds()
		{
			return null;
		}

		public virtual DOBaseCollection GetObjects()
		{
			return null;
		}

		public virtual DOBaseCollection GetObjectsPersistence()
		{
			return null;
		}

		public virtual bool HasItem(Guid id)
		{
			return false;
		}

		public virtual void ClearSelection()
		{
		}

		public virtual void TakeFocus()
		{
		}

		protected ViewDefinitionSource ViewSource
		{
			get
			{
				return _viewSource;
			}
			set
			{
				_viewSource = value;
			}
		}

		protected DONavigationView NavigationView
		{
			get
			{
				return _navigationView;
			}
			set
			{
				_navigationView = value;
			}
		}

		/// <summary>
		/// Each On method raises its event only when there is at least one subscriber; with none it
		/// does nothing.
		/// </summary>
		protected void OnRowsHighlighted(Guid[] ids)
		{
			if (RowsHighlighted != null)
			{
				RowsHighlighted(ids);
			}
		}

		protected void OnDataGridCellValueChanged(int[] columnIndexes, int rowIndex, object[] values)
		{
			if (DataGridCellValueChanged != null)
			{
				DataGridCellValueChanged(columnIndexes, rowIndex, values);
			}
		}

		protected void OnDataGridViewSorted()
		{
			if (DataGridViewSorted != null)
			{
				DataGridViewSorted();
			}
		}

		protected void OnDataGridViewContextMenuCreated(ContextMenuStrip menuStrip)
		{
			if (DataGridViewContextMenuCreated != null)
			{
				DataGridViewContextMenuCreated(menuStrip);
			}
		}

		/// <summary>
		/// Lets the host add its own entries to a row context menu before the grid's own entries.
		/// </summary>
		protected void OnCommandMenuCreated(ContextMenuStrip menuStrip, Guid[] ids, Guid id)
		{
			// With no subscriber, the menu stays as the caller built it.
			if (CommandMenuCreated != null)
			{
				CommandMenuCreated(menuStrip, ids, id);
			}
		}
	}
}
