/*
 * Shows a data-object collection in a grid, with a right-hand column of Add, Edit, Delete and
 * Activate buttons and a Show Inactive checkbox. The buttons raise public events, and Edit, Delete
 * and Activate pass the highlighted object to their handlers. Delete and Activate then raise
 * LoadList so that subscribers can reload the data. RefreshView stores the collection, filters it
 * by the checkbox and sets the button states. Call RefreshView before anything reads
 * SelectedObject, SelectedObjects or the button handlers, because they all work on the stored
 * collection.
 */
using GarveRo.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Events;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#nullable disable
namespace Welvorio.RichClient.MC3Controls.Wizard;

public class ListAction : AppViewBase
{
  private IContainer components;
  /// <summary>
  /// Backing delegates for the custom event accessors. Each one stays null until a handler
  /// subscribes, and every raising method checks for null first.
  /// </summary>
  private EventHandler _eventClickedAddHandler;
  private DataObjectEventHandler _eventClickedEditHandler;
  private DataObjectEventHandler _eventClickedDeleteHandler;
  private DataObjectEventHandler _eventClickedActivateHandler;
  private DataObjectEventHandler _eventClickedCustom1Handler;
  private DataObjectEventHandler _eventLoadListHandler;
  /// <summary>
  /// panel1 holds the column of rows: panel5 holds Add, panel6 Edit, panel3 Delete and panel2
  /// Activate, and panel4 holds the checkbox docked at the bottom. The Show properties hide a whole
  /// row.
  /// </summary>
  private Panel panel1;
  private AppButton btnEdit;
  private AppButton btnDelete;
  private AppButton btnActivate;
  private ViewContainer grid;
  private AppButton btnAdd;
  private Panel panel2;
  private Panel panel3;
  private Panel panel4;
  private Panel panel5;
  private Panel panel6;
  private AppCheckBox chkShowInactive;
  /// <summary>
  /// The full, unfiltered list last given to RefreshView, which the checkbox handler reuses to
  /// filter again.
  /// </summary>
  private DOBaseCollection _businessObject;

  public event EventHandler ClickAdd
  {
    add => this._eventClickedAddHandler += value;
    remove => this._eventClickedAddHandler -= value;
  }

  public event DataObjectEventHandler ClickEdit
  {
    add => this._eventClickedEditHandler += value;
    remove => this._eventClickedEditHandler -= value;
  }

  public event DataObjectEventHandler ClickDelete
  {
    add => this._eventClickedDeleteHandler += value;
    remove => this._eventClickedDeleteHandler -= value;
  }

  public event DataObjectEventHandler ClickActivate
  {
    add => this._eventClickedActivateHandler += value;
    remove => this._eventClickedActivateHandler -= value;
  }

  public event DataObjectEventHandler ClickCustom1
  {
    add => this._eventClickedCustom1Handler += value;
    remove => this._eventClickedCustom1Handler -= value;
  }

  public event DataObjectEventHandler LoadList
  {
    add => this._eventLoadListHandler += value;
    remove => this._eventLoadListHandler -= value;
  }

  public ListAction() => this.InitializeComponent();

  protected override void Dispose(bool disposing)
  {
    if (disposing && this.components != null)
      this.components.Dispose();
    base.Dispose(disposing);
  }

  /// <summary>
  /// The grid fills the space and the 128-pixel button column docks to the right. The grid goes to
  /// child index 0 last, so it docks after the panel and takes the remaining width, 400 - 128 =
  /// 272.
  /// </summary>
  private void InitializeComponent()
  {
    this.grid = new ViewContainer();
    this.panel1 = new Panel();
    this.panel4 = new Panel();
    this.chkShowInactive = new AppCheckBox();
    this.panel2 = new Panel();
    this.btnActivate = new AppButton();
    this.panel3 = new Panel();
    this.btnDelete = new AppButton();
    this.panel6 = new Panel();
    this.btnEdit = new AppButton();
    this.panel5 = new Panel();
    this.btnAdd = new AppButton();
    this.panel1.SuspendLayout();
    this.panel4.SuspendLayout();
    this.panel2.SuspendLayout();
    this.panel3.SuspendLayout();
    this.panel6.SuspendLayout();
    this.panel5.SuspendLayout();
    this.SuspendLayout();
    this.grid.Dock = DockStyle.Fill;
    this.grid.Location = new System.Drawing.Point(0, 0);
    this.grid.Name = "grid";
    this.grid.Size = new Size(272, 224);
    this.grid.TabIndex = 0;
    this.grid.CommandInvoked += new CommandInvokedEventHandler(this.grid_CommandInvoked);
    this.grid.RowsHighlighted += new RowsHighlightedEventHandler(this.SetSelectedButtons);
    this.panel1.Controls.Add((Control) this.panel4);
    this.panel1.Controls.Add((Control) this.panel2);
    this.panel1.Controls.Add((Control) this.panel3);
    this.panel1.Controls.Add((Control) this.panel6);
    this.panel1.Controls.Add((Control) this.panel5);
    this.panel1.Dock = DockStyle.Right;
    this.panel1.Location = new System.Drawing.Point(272, 0);
    this.panel1.Name = "panelButtons";
    this.panel1.Size = new Size(128, 224);
    this.panel1.TabIndex = 1;
    this.panel4.Controls.Add((Control) this.chkShowInactive);
    this.panel4.Dock = DockStyle.Bottom;
    this.panel4.Location = new System.Drawing.Point(0, 194);
    this.panel4.Name = nameof (panel4);
    this.panel4.Size = new Size(128, 30);
    this.panel4.TabIndex = 4;
    this.chkShowInactive.Caption = "Show Inactive";
    this.chkShowInactive.Location = new System.Drawing.Point(16, 3);
    this.chkShowInactive.Name = nameof (chkShowInactive);
    this.chkShowInactive.Size = new Size(100, 18);
    this.chkShowInactive.TabIndex = 0;
    this.chkShowInactive.ValueChanged += new EventHandler(this.chkShowInactive_ValueChanged);
    this.panel2.Controls.Add((Control) this.btnActivate);
    this.panel2.Dock = DockStyle.Top;
    this.panel2.Location = new System.Drawing.Point(0, 90);
    this.panel2.Name = nameof (panel2);
    this.panel2.Size = new Size(128, 30);
    this.panel2.TabIndex = 3;
    this.btnActivate.Caption = "Activate";
    this.btnActivate.Location = new System.Drawing.Point(16, 3);
    this.btnActivate.Name = "btnActivate";
    this.btnActivate.Size = new Size(100, 24);
    this.btnActivate.TabIndex = 0;
    this.btnActivate.Click += new EventHandler(this.btnActivate_Click);
    this.panel3.Controls.Add((Control) this.btnDelete);
    this.panel3.Dock = DockStyle.Top;
    this.panel3.Location = new System.Drawing.Point(0, 60);
    this.panel3.Name = nameof (panel3);
    this.panel3.Size = new Size(128, 30);
    this.panel3.TabIndex = 2;
    this.btnDelete.Caption = "Delete";
    this.btnDelete.Location = new System.Drawing.Point(16, 3);
    this.btnDelete.Name = "btnDelete";
    this.btnDelete.Size = new Size(100, 24);
    this.btnDelete.TabIndex = 0;
    this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
    this.panel6.Controls.Add((Control) this.btnEdit);
    this.panel6.Dock = DockStyle.Top;
    this.panel6.Location = new System.Drawing.Point(0, 30);
    this.panel6.Name = nameof (panel6);
    this.panel6.Size = new Size(128, 30);
    this.panel6.TabIndex = 1;
    this.btnEdit.Caption = "Edit";
    this.btnEdit.Location = new System.Drawing.Point(16, 3);
    this.btnEdit.Name = "btnEdit";
    this.btnEdit.Size = new Size(100, 24);
    this.btnEdit.TabIndex = 0;
    this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
    this.panel5.Controls.Add((Control) this.btnAdd);
    this.panel5.Dock = DockStyle.Top;
    this.panel5.Location = new System.Drawing.Point(0, 0);
    this.panel5.Name = nameof (panel5);
    this.panel5.Size = new Size(128, 30);
    this.panel5.TabIndex = 0;
    this.btnAdd.Caption = "Add";
    this.btnAdd.Location = new System.Drawing.Point(16, 3);
    this.btnAdd.Name = "btnAdd";
    this.btnAdd.Size = new Size(100, 24);
    this.btnAdd.TabIndex = 0;
    this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
    this.AutoScaleDimensions = new SizeF(6f, 14f);
    this.Controls.Add((Control) this.grid);
    this.Controls.Add((Control) this.panel1);
    this.Name = nameof (ListAction);
    this.Size = new Size(400, 224);
    this.Controls.SetChildIndex((Control) this.panel1, 0);
    this.Controls.SetChildIndex((Control) this.grid, 0);
    this.panel1.ResumeLayout(false);
    this.panel4.ResumeLayout(false);
    this.panel2.ResumeLayout(false);
    this.panel3.ResumeLayout(false);
    this.panel6.ResumeLayout(false);
    this.panel5.ResumeLayout(false);
    this.ResumeLayout(false);
  }

  private void OnClickAdd(object sender, EventArgs e)
  {
    if (this._eventClickedAddHandler == null)
      return;
    this._eventClickedAddHandler(sender, e);
  }

  /// <summary>
  /// Add passes the button itself as sender. The finally block restores the cursor even if a
  /// handler throws.
  /// </summary>
  private void btnAdd_Click(object sender, EventArgs e)
  {
    try
    {
      Cursor.Current = Cursors.WaitCursor;
      this.OnClickAdd(sender, e);
    }
    finally
    {
      Cursor.Current = Cursors.Default;
    }
  }

  private void OnClickEdit(GarveRo.Core.DataObjects.DOBase dataObject)
  {
    if (this._eventClickedEditHandler == null)
      return;
    DataObjectEventArgs e = new DataObjectEventArgs(dataObject);
    this._eventClickedEditHandler(this, e);
  }

  private void btnEdit_Click(object sender, EventArgs e)
  {
    try
    {
      Cursor.Current = Cursors.WaitCursor;
      this.OnClickEdit(this.SelectedObject);
    }
    finally
    {
      Cursor.Current = Cursors.Default;
    }
  }

  private void OnClickDelete(GarveRo.Core.DataObjects.DOBase dataObject)
  {
    if (this._eventClickedDeleteHandler == null)
      return;
    DataObjectEventArgs e = new DataObjectEventArgs(dataObject);
    this._eventClickedDeleteHandler(this, e);
  }

  private void btnDelete_Click(object sender, EventArgs e)
  {
    try
    {
      Cursor.Current = Cursors.WaitCursor;
      this.OnClickDelete(this.SelectedObject);
      // The list is reloaded only after the delete handler has returned.
      this.InvokeLoadList();
    }
    finally
    {
      Cursor.Current = Cursors.Default;
    }
  }

  private void OnClickActivate(GarveRo.Core.DataObjects.DOBase dataObject)
  {
    if (this._eventClickedActivateHandler == null)
      return;
    DataObjectEventArgs e = new DataObjectEventArgs(dataObject);
    this._eventClickedActivateHandler(this, e);
  }

  private void btnActivate_Click(object sender, EventArgs e)
  {
    try
    {
      Cursor.Current = Cursors.WaitCursor;
      // The selection is captured before LoadList, because a reload can replace the grid contents.
      // It is restored afterwards, and if the object is gone the setter highlights item 0.
      GarveRo.Core.DataObjects.DOBase selectedObject = this.SelectedObject;
      this.OnClickActivate(selectedObject);
      this.InvokeLoadList();
      this.SelectedObject = selectedObject;
    }
    finally
    {
      Cursor.Current = Cursors.Default;
    }
  }

  private void OnClickCustom1(GarveRo.Core.DataObjects.DOBase dataObject)
  {
    if (this._eventClickedCustom1Handler == null)
      return;
    DataObjectEventArgs e = new DataObjectEventArgs(dataObject);
    this._eventClickedCustom1Handler(this, e);
  }

  private void btnDetails_Click(object sender, EventArgs e)
  {
    try
    {
      Cursor.Current = Cursors.WaitCursor;
      this.OnClickCustom1(this.SelectedObject);
    }
    finally
    {
      Cursor.Current = Cursors.Default;
    }
  }

  private void chkShowInactive_ValueChanged(object sender, EventArgs e)
  {
    // Filters the stored list again without raising LoadList, and does nothing before the first
    // RefreshView.
    if (this.GetCollection() == null)
      return;
    this.RefreshView(this.GetCollection());
  }

  /// <summary>
  /// Edit and Delete are enabled for any highlight. Activate is enabled only when exactly one
  /// object resolves, and its caption reads Inactivate when that object is active; with two rows
  /// highlighted it is disabled.
  /// </summary>
  private void SetSelectedButtons(Guid[] selectedObject)
  {
    this.btnEdit.Enabled = true;
    this.btnDelete.Enabled = true;
    DOBaseCollection objects = this.GetCollection().Get(selectedObject);
    if (objects != null && objects.Count == 1)
    {
      this.btnActivate.Enabled = true;
      this.btnActivate.Caption = objects[0].Active ? "Inactivate" : "Activate";
    }
    else
      this.btnActivate.Enabled = false;
  }

  private void grid_CommandInvoked(object sender, CommandEventArgs e)
  {
    this.OnCommandInvoked(sender, e);
  }

  private void InvokeLoadList()
  {
    if (this._eventLoadListHandler == null)
      return;
    // Raised with DataObjectEventArgs that carry no object.
    DataObjectEventArgs e = new DataObjectEventArgs();
    this._eventLoadListHandler(this, e);
  }

  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  [Browsable(false)]
  public GarveRo.Core.DataObjects.DOBase SelectedObject
  {
    // Resolves the grid's highlighted id against the stored collection.
    get => this.GetCollection().Get(this.grid.GetHighlightedId());
    set
    {
      // A null value leaves the current highlight unchanged.
      if (value == null)
        return;
      if (this.grid.HasItem(value.Id))
        this.grid.SetHighlightedItem(value.Id);
      else
        this.grid.SetHighlightedItem(0);
    }
  }

  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  [Browsable(false)]
  public DOBaseCollection SelectedObjects
  {
    // Resolves every highlighted id against the stored collection.
    get => this.GetCollection().Get(this.grid.GetHighlightedIds());
    set
    {
      if (value == null)
        return;
      this.grid.SetHighlightedItems(value.Ids);
    }
  }

  [Browsable(true)]
  [Category("Application")]
  [Description("Sets the visibility of the add button.")]
  public bool ShowAdd
  {
    get => this.panel5.Visible;
    set => this.panel5.Visible = value;
  }

  [Browsable(true)]
  [Category("Application")]
  [Description("Sets the visibility of the delete button.")]
  public bool ShowDelete
  {
    get => this.panel3.Visible;
    set => this.panel3.Visible = value;
  }

  [Browsable(true)]
  [Category("Application")]
  [Description("Sets the visibility of the activate button.")]
  public bool ShowActivate
  {
    get => this.panel2.Visible;
    set => this.panel2.Visible = value;
  }

  private DOBaseCollection GetCollection() => this._businessObject;

  private void SetCollection(DOBaseCollection value)
  {
    this._businessObject = value;
  }

  public void InitializeView(
    Welvorio.Utilities.BusinessUtilities.Session.ApplicationUserContext userContext,
    Welvorio.Package.Core.DataObjects.ViewDefinitionSource viewDefinitionSource,
    string target,
    string parameters)
  {
    this.grid.InitializeView(userContext, viewDefinitionSource, target, parameters);
  }

  public void RefreshView(DOBaseCollection list)
  {
    // Buttons are disabled first so that a stale enabled state cannot survive a refresh that
    // leaves nothing highlighted.
    this.btnEdit.Enabled = false;
    this.btnDelete.Enabled = false;
    this.btnActivate.Enabled = false;
    this.SetCollection(list);
    // The unfiltered list is stored in either case, so unchecking the box hides inactive items and
    // checking it brings them back without a reload.
    if (this.chkShowInactive.Value)
      this.grid.RefreshView((System.Collections.CollectionBase) list);
    else
      this.grid.RefreshView((System.Collections.CollectionBase) list.GetActiveItems());
    // If the grid still has highlighted rows after the refresh, the buttons are enabled again to
    // match them.
    if (this.SelectedObjects == null || this.SelectedObjects.Count <= 0)
      return;
    this.SetSelectedButtons(this.SelectedObjects.Ids);
  }
}
