/*
 * Declares shared view-layer types: enums for validation state, casing, images, tab headers,
 * gradient direction and link kind, plus delegates that pass forms, data objects, grid rows and
 * Guid id arrays between views and their callers, with no logic of its own.
 */
using System;
using System.Security;
using System.Windows.Forms;

using Welvorio.RichClient.MC3Controls.Wizard;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.Common.Events;

using GarveRo.Core.DataObjects;

namespace Welvorio.RichClient.MC3Controls.View.Base
{
	/// <summary>
	/// None is the first member and so the zero value, which a field of this type holds until
	/// assigned.
	/// </summary>
	public enum ControlValidationStatus
	{
		None,
		Highlighted,
		Required,
	}

	public enum InputTransform
	{
		None,
		Lowercase,
		Uppercase,
	}

	public enum AppImage
	{
		None,
		Help,
		Warning,
		Information,
	}

	/// <summary>
	/// Members number from zero in declaration order, so DorsaFen is 10; inserting a member shifts
	/// every later value wherever these are stored as numbers.
	/// </summary>
	public enum TabHeaderEnum
	{
		None,
		Home,
		Vehicles,
		Contacts,
		Sales,
		Opportunities,
		Export,
		Reports,
		Dealerzone,
        TelvaRex,
		DorsaFen
	}

    public delegate AppFormBase FindFormDelegate(Type formType, DOBase dataObject);
    public delegate void LaunchFormDelegate(AppFormBase form, DOBase dataObject);
    public delegate AppFormBase CreateFormDelegate(Type formType, params object[] args);

    public delegate void TabChangedEventHandler(object sender, TabChangedEventArgs e);
    public delegate void TabChangingEventHandler(object sender, TabChangingEventArgs e);

    public delegate void DataGridCellValueChangedHandler(int[] columnIndexes, int rowIndex, object[] values);
    public delegate void DataGridViewSortedHandler();
    /// <summary>
    /// Because handlers return a form, a multicast invocation yields only the last handler's return
    /// value.
    /// </summary>
    public delegate AppFormBase CreateFormCommandInvokedEventHandler(object sender, CommandEventArgs e);
    public delegate void RowsDragDropEventHandler(Guid[] dragIds, Guid dropId);
    public delegate void CommandMenuCreatedEventHandler(ContextMenuStrip menuStrip, Guid[] ids, Guid id);
    public delegate void MenuItemSelectedEventHandler(Guid[] ids, string key);
    public delegate void DataGridMenuCreatedEventHandler(Guid[] ids, ContextMenuStrip menuStrip);
    public delegate void RowsHighlightedEventHandler(Guid[] ids);
    public delegate void DataGridViewContextMenuCreatedHandler(ContextMenuStrip menuStrip);
    public delegate void RowCountEventHandler(object sender, Integer16EventArgs e);
    public delegate void RowsSelectedEventHandler(Guid[] ids);

    public delegate void DataGridRightClickEventHandler(DataGridViewHitTestType hitTestType, MouseEventArgs e);

	public interface IAppToolBarButton
	{
		IAppToolBarButton Copy();
	}

	public interface IAppMenuItem
	{
		IAppMenuItem Copy();
		void RegisterClickEventHandler(EventHandler clickEventHandler);

		string Command { get; set; }
		bool DefaultItem { get; set; }
		bool DeleteItem { get; set; }
	}

	/// <summary>
	/// Unlike the other enums here, None is last with value 4, so an unassigned field reads as
	/// Horizontal.
	/// </summary>
	public enum LinearGradientMode
	{
		Horizontal,
		Vertical,
		ForwardDiagonal,
		BackwardDiagonal,
		None
	}

	public enum LinkType
	{
		None,
		Email,
		SMS,
	}
}
