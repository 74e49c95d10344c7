using GarveRo.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Events;
using System;
using System.ComponentModel;
using System.Windows.Forms;

#nullable disable
namespace Welvorio.RichClient.MC3Controls.Wizard;

/// <summary>
/// Tree panel of the list steps whose records nest (the model wizard: manufacturer, model,
/// sub-model): a tree filling the left side and a column of buttons on the right, as in
/// ListAction. It loads no data itself: the host supplies the top level through BuildTree, each
/// record's children are its Branches, and the buttons raise events with the selected record.
/// After a delete or an activate the host is asked through LoadTree to build the tree again.
/// </summary>
public class TreeAction : AppViewBase
{
  private readonly TreeView tree;
  private readonly Panel panelButtons;

  public event DataObjectEventHandler ClickAdd;
  public event DataObjectEventHandler ClickEdit;
  public event DataObjectEventHandler ClickDelete;
  public event DataObjectEventHandler ClickActivate;
  public event DataObjectEventHandler LoadTree;
  public event DataObjectEventHandler DataObjectCommandInvoked;
  public event DataObjectEventHandler ValueChanged;

  public TreeAction()
  {
    this.tree = new TreeView { Dock = DockStyle.Fill, HideSelection = false, Name = "tree" };
    this.tree.AfterSelect += (sender, e) => this.OnValueChanged();
    this.panelButtons = new Panel { Dock = DockStyle.Right, Width = 100, Name = "panelButtons" };
    this.ActivateButton = this.AddActionButton("Activate", (s, e) => this.RaiseAndReload(this.ClickActivate));
    this.DeleteButton = this.AddActionButton("Delete", (s, e) => this.RaiseAndReload(this.ClickDelete));
    this.EditButton = this.AddActionButton("Edit", (s, e) => this.Raise(this.ClickEdit));
    this.AddButton = this.AddActionButton("Add", (s, e) => this.Raise(this.ClickAdd));
    this.Controls.Add(this.tree);
    this.Controls.Add(this.panelButtons);
  }

  [Browsable(false)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  public AppButton AddButton { get; }

  [Browsable(false)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  public AppButton EditButton { get; }

  [Browsable(false)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  public AppButton DeleteButton { get; }

  [Browsable(false)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  public AppButton ActivateButton { get; }

  /// <summary>The record of the selected node; setting it selects the node of the record with that id, if shown.</summary>
  [Browsable(false)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  public DOBase SelectedObject
  {
    get => this.tree.SelectedNode?.Tag as DOBase;
    set
    {
      if (value == null)
        return;
      TreeNode node = this.FindNode(this.tree.Nodes, value.Id);
      if (node != null)
        this.tree.SelectedNode = node;
    }
  }

  /// <summary>Shows the records as the top level of the tree, each with its Branches below it.</summary>
  public void BuildTree(DOBaseCollection dataObjects)
  {
    Guid selectedId = this.SelectedObject?.Id ?? Guid.Empty;
    this.tree.BeginUpdate();
    try
    {
      this.tree.Nodes.Clear();
      this.AddNodes(this.tree.Nodes, dataObjects);
    }
    finally
    {
      this.tree.EndUpdate();
    }
    if (selectedId != Guid.Empty)
      this.tree.SelectedNode = this.FindNode(this.tree.Nodes, selectedId);
  }

  /// <summary>Passes a command on a record up to the host.</summary>
  public void InvokeDataObjectCommand(DOBase dataObject, string command)
  {
    this.DataObjectCommandInvoked?.Invoke(this, new DataObjectEventArgs(dataObject, command));
  }

  private AppButton AddActionButton(string caption, EventHandler click)
  {
    AppButton button = new AppButton { Caption = caption, Dock = DockStyle.Top, Height = 26, Enabled = false };
    button.Click += click;
    this.panelButtons.Controls.Add(button);
    return button;
  }

  private void AddNodes(TreeNodeCollection nodes, DOBaseCollection dataObjects)
  {
    if (dataObjects == null)
      return;
    foreach (DOBase dataObject in dataObjects)
    {
      TreeNode node = new TreeNode(dataObject.Caption) { Tag = dataObject };
      if (!dataObject.Active)
        node.ForeColor = System.Drawing.SystemColors.GrayText;
      nodes.Add(node);
      if (dataObject is IDOTree branches)
        this.AddNodes(node.Nodes, branches.Branches);
    }
  }

  private TreeNode FindNode(TreeNodeCollection nodes, Guid id)
  {
    foreach (TreeNode node in nodes)
    {
      if (node.Tag is DOBase dataObject && dataObject.Id == id)
        return node;
      TreeNode child = this.FindNode(node.Nodes, id);
      if (child != null)
        return child;
    }
    return null;
  }

  private void Raise(DataObjectEventHandler handler)
  {
    DOBase selected = this.SelectedObject;
    if (selected == null || handler == null)
      return;
    try
    {
      Cursor.Current = Cursors.WaitCursor;
      handler(this, new DataObjectEventArgs(selected));
    }
    finally
    {
      Cursor.Current = Cursors.Default;
    }
  }

  private void RaiseAndReload(DataObjectEventHandler handler)
  {
    this.Raise(handler);
    this.LoadTree?.Invoke(this, new DataObjectEventArgs());
  }

  private void OnValueChanged()
  {
    bool selected = this.SelectedObject != null;
    this.AddButton.Enabled = selected;
    this.EditButton.Enabled = selected;
    this.DeleteButton.Enabled = selected;
    this.ActivateButton.Enabled = selected;
    this.ValueChanged?.Invoke(this, new DataObjectEventArgs(this.SelectedObject));
  }
}
