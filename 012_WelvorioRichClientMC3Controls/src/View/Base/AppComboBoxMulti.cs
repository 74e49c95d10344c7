using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using GarveRo.Core.Common.Exceptions;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;

namespace Welvorio.RichClient.MC3Controls.View.Base
{
	/// <summary>
	/// This component is an editable check list combo box that can be filled at runtime. It allows the user to select multiple items.
	/// </summary>
	public partial class AppComboBoxMulti : AppEditibleControlBase
	{
		#region Members
		private AppCheckBoxList _checkList;
		private CheckBox _dropHandle;
		private ImageList imageList1;
		private AppSplitContainer _appSplitContainer;
		private AppLabel _appLabelCaption;
		private Panel _panelDescription;
		private Panel _panelCombobox;
		#endregion

		#region Components
		private System.ComponentModel.IContainer components;
		#endregion

		#region Initialization

		/// <summary>
		/// Initializes a new instance of the <see cref="AppComboBoxMulti"/> class.
		/// </summary>
		public AppComboBoxMulti()
		{
			InitializeComponent();
		}
		#endregion
		#region Events

		/// <summary>
		/// Event called when user elected to add a new item from drop down.
		/// </summary>
		public event EventHandler AddNewSelected;

		/// <summary>
		/// Called when [add new selected].
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="T:EventArgs"/> instance containing the event data.</param>
		protected virtual void OnAddNewSelected(object sender, EventArgs e)
		{
			if (AddNewSelected != null)
			{
				AddNewSelected(sender, e);
			}
		}

		/// <summary>
		/// Event called when user elected to search from drop down.
		/// </summary>
		public event EventHandler SearchSelected;

		/// <summary>
		/// Called when [search selected].
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="T:System.EventArgs"/> instance containing the event data.</param>
		protected virtual void OnSearchSelected(object sender, EventArgs e)
		{
			if (SearchSelected != null)
			{
				SearchSelected(sender, e);
			}
		}
		#endregion
		#region Disposal
		/// <summary>
		/// Releases unmanaged and - optionally - managed resources
		/// </summary>
		/// <param name="disposing">
		/// <c>true</c> to release both managed and unmanaged resources; <c>false</c> to
		/// release only unmanaged resources
		/// </param>
		protected override void Dispose(bool disposing)
		{
			// Child controls are disposed by the base class. Only the designer container is
			// released here.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this._checkList = new AppCheckBoxList();
			this._dropHandle = new CheckBox();
			this.imageList1 = new ImageList(this.components);
			this._appSplitContainer = new AppSplitContainer();
			this._appLabelCaption = new AppLabel();
			this._panelCombobox = new Panel();
			this._panelDescription = new Panel();
			this._panelCombobox.SuspendLayout();
			this._panelDescription.SuspendLayout();
			this.SuspendLayout();
			// 
			// _checkList
			// 
			this._checkList.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this._checkList.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this._checkList.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this._checkList.Location = new System.Drawing.Point(0, 0);
			this._checkList.Dock = DockStyle.Fill;
			this._checkList.Name = "_checkList";
			this._checkList.Size = new System.Drawing.Size(291, 21);
			this._checkList.TabIndex = 0;
			this._checkList.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this._checkList_ItemCheck);
			this._checkList.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this._checkList_KeyPress);
			// 
			// _dropHandle
			// 
			this._dropHandle.Dock = System.Windows.Forms.DockStyle.Right;
			this._dropHandle.ImageList = this.imageList1;
			this._dropHandle.Location = new System.Drawing.Point(291, 0);
			this._dropHandle.Name = "_dropHandle";
			this._dropHandle.Size = new System.Drawing.Size(25, 23);
			this._dropHandle.TabIndex = 1;
			this._dropHandle.UseVisualStyleBackColor = false;
			this._dropHandle.Visible = false;
			// 
			// imageList1
			// 
			this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// _appSplitContainer
			// 
			this._appSplitContainer.Dock = System.Windows.Forms.DockStyle.Left;
			this._appSplitContainer.Location = new System.Drawing.Point(0, 0);
			this._appSplitContainer.Name = "_appSplitContainer";
			this._appSplitContainer.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
			this._appSplitContainer.Size = new System.Drawing.Size(140, 199);
			this._appSplitContainer.TabIndex = 0;
			this._appSplitContainer.Text = "appSplitContainer1";
			// 
			// _appLabelCaption
			// 
			this._appLabelCaption.Dock = System.Windows.Forms.DockStyle.Fill;
			this._appLabelCaption.ForeColor = System.Drawing.Color.Gray;
			this._appLabelCaption.Location = new System.Drawing.Point(0, 23);
			this._appLabelCaption.Name = "_appLabelCaption";
			this._appLabelCaption.Size = new System.Drawing.Size(316, 176);
			this._appLabelCaption.TabIndex = 0;
			this._appLabelCaption.TabStop = false;
			this._appLabelCaption.Visible = false;
			// 
			// _panelCombobox
			// 
			this._panelCombobox.Controls.Add(this._checkList);
			this._panelCombobox.Controls.Add(this._dropHandle);
			this._panelCombobox.Dock = DockStyle.Top;
			this._panelCombobox.Location = new Point(0, 0);
			this._panelCombobox.Name = "_panelCombobox";
			this._panelCombobox.Size = new System.Drawing.Size(316, 23);
			this._panelCombobox.TabIndex = 1;
			// 
			// _panelDescription
			// 
			this._panelDescription.Controls.Add(this._appLabelCaption);
			this._panelDescription.Controls.Add(this._panelCombobox);
			this._panelDescription.Dock = DockStyle.Fill;
			this._panelDescription.Location = new Point(140, 0);
			this._panelDescription.Name = "_panelDescription";
			this._panelDescription.Size = new System.Drawing.Size(316, 199);
			this._panelDescription.TabIndex = 1;
			// 
			// AppComboBoxMulti
			// 
			this.Controls.Add(this._panelDescription);
			this.Controls.Add(this._appSplitContainer);
			this.Name = "AppComboBoxMulti";
			this.Size = new System.Drawing.Size(456, 199);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.AppComboBoxMulti_Paint);
			this._panelCombobox.ResumeLayout(false);
			this._panelDescription.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		#region Properties

		#region Hidden
		/// <summary>
		/// This is the check list's own collection. The selection getters return it as it is.
		/// </summary>
		private DOBaseCollection Items
		{
			get
			{
				return _checkList.Collection;
			}
			set
			{
				_checkList.Collection = value;
			}
		}

		#endregion

		#region Behavior
		/// <summary>
		/// Gets or sets the value specifying the style of the combo box.
		/// </summary>
		/// <value>The DOS tyle.</value>
		[Browsable(true)]
		[DefaultValue(ComboBoxStyle.DropDown)]
		[Category("Application")]
		[Description("Gets or sets the value specifying the style of the combo box.")]
		public ComboBoxStyle DropDownStyle
		{
			get { return _checkList.DropDownStyle;  }
			set { _checkList.DropDownStyle = value; }
		}

		private bool _addNew;
		/// <summary>
		/// Gets or sets the value specifying whether to display an Add New item to the dropdown.
		/// </summary>
		/// <value>The DOS style.</value>
		[Browsable(true)]
		[DefaultValue(false)]
		[Category("Application")]
		[Description("Gets or sets the value specifying whether to display an Add New item to the dropdown.")]
		public bool IncludeAddNew
		{
			get { return _addNew; }
			set { _addNew = value; }
		}
		
		private bool _search;
		/// <summary>
		/// Gets or sets the value specifying whether to display a Search item to the dropdown.
		/// </summary>
		/// <value>The DOS style.</value>
		[Browsable(true)]
		[DefaultValue(false)]
		[Category("Application")]
		[Description("Gets or sets the value specifying whether to display an Add New item to the dropdown.")]
		public bool IncludeSearch
		{
			get { return _search; }
			set { _search = value; }
		}
		#endregion

		#region UI Configuration

		/// <summary>
		/// Gets or sets the visibility of the caption.
		/// </summary>
		/// <value>The show caption.</value>
		[Browsable(true)]
		[DefaultValue(true)]
		[Category("Application")]
		[Description("Gets or sets the visibility of the caption.")]
		public bool ShowCaption
		{
			get { return _appSplitContainer.Visible; }
			set { _appSplitContainer.Visible = value; }
		}

		/// <summary>
		/// Gets or sets the caption docking.
		/// </summary>
		/// <value>The dock style.</value>
		[Browsable(true)]
		[DefaultValue(DockStyle.Left)]
		[Category("Application")]
		[Description("Gets or sets the caption docking.")]
		public virtual DockStyle DockCaption
		{
			get { return _appSplitContainer.Dock; }
			set { _appSplitContainer.Dock = value; }
		}

		/// <summary>
		/// Gets or sets the drop down docking.
		/// </summary>
		/// <value>The dock style.</value>
		[Browsable(true)]
		[DefaultValue(DockStyle.Fill)]
		[Category("Application")]
		[Description("Gets or sets the drop down docking.")]
		public virtual DockStyle DockDropDown
		{
			get { return _checkList.Dock; }
			set { _checkList.Dock = value; }
		}

		/// <summary>
		/// Gets or sets the width of the drop down.
		/// </summary>
		/// <value>The width.</value>
		[Browsable(true)]
		[DefaultValue(140)]
		[Category("Application")]
		[Description("Gets or sets the width of the drop down.")]
		public int DropDownWidth
		{
			get { return _checkList.Width; }
			set { _checkList.Width = value; }
		}

		/// <summary>
		/// Gets or sets the location of the drop down.
		/// </summary>
		/// <value>The location.</value>
		[Browsable(true)]
		[DefaultValue(typeof(Point), "0,0")]
		[Category("Application")]
		[Description("Gets or sets the location of the drop down.")]
		public Point DropDownLocation
		{
			get { return _checkList.Location; }
			set { _checkList.Location = value; }
		}

		#endregion
		#region UI Configuration: Caption

		/// <summary>
		/// Gets or sets the width of the caption.
		/// </summary>
		/// <value>The width.</value>
		[Browsable(true)]
		[DefaultValue(140)]
		[Category("Application")]
		[Description("Gets or sets the width of the caption.")]
		public int CaptionWidth
		{
			get { return _appSplitContainer.Width; }
			set { _appSplitContainer.Width = value; }
		}
		/// <summary>
		/// Gets or sets the height of the caption.
		/// </summary>
		/// <value>The height.</value>
		[Browsable(true)]
		[Category("Application")]
		[Description("Gets or sets the height of the caption.")]
		public int CaptionHeight
		{
			get { return _appSplitContainer.Height; }
			set { _appSplitContainer.Height = value; }
		}
		/// <summary>
		/// Serializes the caption height.
		/// </summary>
		/// <returns></returns>
		public bool ShouldSerializeCaptionHeight()
		{
			// The caption height is saved only when the caption docks top or bottom. In other dock
			// styles it follows the control size.
			return (DockCaption == DockStyle.Top || DockCaption == DockStyle.Bottom);
		}
		/// <summary>
		/// Gets or sets caption of the control.
		/// </summary>
		/// <value></value>
		[Browsable(true)]
		[Category("Application")]
		[Description("Gets or sets caption of the control.")]
		public string Caption
		{
			get { return _appSplitContainer.Text; }
			set { _appSplitContainer.Text = value; }
		}
		#endregion
		#region UI Configuration: Description

		/// <summary>
		/// Gets or sets the visibility of the description.
		/// </summary>
		/// <value>The show caption.</value>
		[Browsable(true)]
		[DefaultValue(false)]
		[Category("Application")]
		[Description("Gets or sets the visibility of the description.")]
		public bool ShowDescription
		{
			get { return _appLabelCaption.Visible; }
			set { _appLabelCaption.Visible = value; }
		}

		private DockStyle _dockDescription = DockStyle.Bottom;
		/// <summary>
		/// Gets or sets the description docking.
		/// </summary>
		/// <value>The dock style.</value>
		[Browsable(true)]
		[DefaultValue(DockStyle.Bottom)]
		[Category("Application")]
		[Description("Gets or sets the description docking.")]
		public virtual DockStyle DockDescription
		{
			get { return _dockDescription; }
			set 
			{ 
				_dockDescription = value;

				// Docked controls lay out in reverse z-order, so the one set to Fill is brought to
				// the front to take whatever space is left after its sibling docks.
				switch(value)
				{
					case DockStyle.Left:
					case DockStyle.Right:
						_appLabelCaption.Dock = value;
						_panelCombobox.Dock = DockStyle.Fill;
						_panelCombobox.BringToFront();

						// A side description gets a wider left gap than one placed above or below
						// the list.
						_appLabelCaption.Padding = new Padding(20,0,0,0);
						break;
					case DockStyle.Bottom:
						_panelCombobox.Dock = DockStyle.Top;
						_appLabelCaption.Dock = DockStyle.Fill;
						_appLabelCaption.BringToFront();

						_appLabelCaption.Padding = new Padding(2,0,0,0);
						break;
					case DockStyle.Top:
						_panelCombobox.Dock = DockStyle.Bottom;
						_appLabelCaption.Dock = DockStyle.Fill;
						_appLabelCaption.BringToFront();
						_appLabelCaption.Padding = new Padding(2, 0, 0, 0);
						break;
					// Any other dock value goes straight to the description label. The combobox
					// panel keeps the dock it had before.
					default:
						_appLabelCaption.Dock = value;
						_appLabelCaption.BringToFront();
						_appLabelCaption.Padding = new Padding(0);
						break;
				}
			}
		}

		/// <summary>
		/// Gets or sets the width of the description.
		/// </summary>
		/// <value>The width.</value>
		[Browsable(true)]
		[Category("Application")]
		[Description("Gets or sets the width of the description.")]
		public int DescriptionWidth
		{
			get { return _appLabelCaption.Width; }
			set { _appLabelCaption.Width = value; }
		}
		/// <summary>
		/// Serializes the description width.
		/// </summary>
		/// <returns></returns>
		public bool ShouldSerializeDescriptionWidth()
		{
			// The description width is saved only for side docking. For top or bottom the label
			// fills the space.
			return (DockDescription == DockStyle.Left || DockDescription == DockStyle.Right);
		}

		/// <summary>
		/// Gets or sets the text description.
		/// </summary>
		/// <value></value>
		[Browsable(true)]
		[DefaultValue("")]
		[Category("Application")]
		[Description("Gets or sets the text description.")]
		public string Description
		{
			get { return _appLabelCaption.Caption; }
			set { _appLabelCaption.Caption = value; }
		}
		/// <summary>
		/// Gets or sets the link target of the description.
		/// </summary>
		/// <value></value>
		[Browsable(true)]
		[DefaultValue("")]
		[Category("Application")]
		[Description("Gets or sets the text description.")]
		public string DescriptionLinkTarget
		{
			get { return _appLabelCaption.LinkTarget; }
			set {_appLabelCaption.LinkTarget = value; }
		}

		#endregion
		#endregion
		#region Public Methods

		/// <summary>
		/// Gets or sets the selected guids.
		/// </summary>
		/// <value>The selected guids.</value>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Guid[] SelectedGuids
		{
			get
			{
				if (Items != null)
				{
					return Items.Ids;
				}
				// With no collection this returns Guid.Empty, which UpdateDisplay takes as a
				// required selection still missing.
				return new[] { Guid.Empty };
			}
			// A null value leaves the selection as it is and only refreshes the highlight.
			set
			{
				if (value != null)
				{
					StringBuilder message = null;
					// Clearing first means the ids passed in become the whole selection, not an
					// addition to it.
					foreach (DOBase dOBase in Items)
					{
						if (!value.Any(g => g == dOBase.Id))
						{
							_checkList.SetSelected(_checkList.Items.IndexOf(dOBase), false);
						}
					}

					foreach (Guid i in value)
					{
						var wasFound = false;
						// The loop stops at the first item with the id, so only the first of any
						// duplicate ids gets checked.
						for (var j = 0; j < _checkList.Items.Count && !wasFound; j++)
						{
							if (((DOBase)_checkList.Items[j]).Id.Equals(i))
							{
								_checkList.SetSelected(j, true);
								wasFound = true;
							}
						}
						if (!wasFound)
						{
							if (message == null)
							{
								message = new StringBuilder();
							}

							message.AppendLine(string.Format("Could not locate {0} with the Guid {1}.", Name, i));
						}
					}
					// All missing ids go into one exception, one line each.
					if (message != null && message.Length > 0)
					{
						throw new UserInterfaceException(message.ToString());
					}
				}
				UpdateDisplay();
			}
		}
		/// <summary>
		/// Gets or sets the selected values.
		/// </summary>
		/// <value>The selected values.</value>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public DOBaseCollection SelectedValues
		{
			get
			{
				if (Items != null)
				{
					// This returns the check list's live collection, not a copy.
					return Items;
				}
				return null;
			}
			set
			{
				if (value != null)
				{
					// Items are matched with Equals, so what counts as the same object is decided
					// by the data object type, not by its id.
					StringBuilder message = null;
					foreach (DOBase dOBase in Items)
					{
						if (!value.Any(c => c == dOBase))
						{
							_checkList.SetSelected(_checkList.Items.IndexOf(dOBase), false);
						}
					}

					foreach (DOBase dataObject in value)
					{
						var wasFound = false;
						for (var i = 0; i < _checkList.Items.Count && !wasFound; i++)
						{
							if (((DOBase)_checkList.Items[i]).Equals(dataObject))
							{
								_checkList.SetSelected(i, true);
								wasFound = true;
							}
						}
						if (!wasFound)
						{
							if (message == null)
							{
								message = new StringBuilder();
							}
							// The message is built from three resource fragments around the
							// control name and the caption of the missing object.
							message.AppendLine(ResourceManager.GetString("AppComboBoxMultiErrorWasntFound1") + Name + ResourceManager.GetString("AppComboBoxMultiErrorWasntFound2") + dataObject.Caption + ResourceManager.GetString("AppComboBoxMultiErrorWasntFound3"));
						}
					}
					if (message != null && message.Length > 0)
					{
						throw new UserInterfaceException(message.ToString());
					}
				}
				UpdateDisplay();
			}
		}
		/// <summary>
		/// Gets or sets the selected indexes.
		/// </summary>
		/// <value>The selected indexes.</value>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public int[] SelectedIndexes
		{
			get
			{
				// Index reads and writes pass straight to the check list with no checks against
				// the list length.
				return _checkList.GetSelectedItems();
			}
			set
			{
				_checkList.SetSelectedItems(value);
				UpdateDisplay();
			}
		}
		/// <summary>
		/// Gets or sets the selected members.
		/// </summary>
		/// <value>The selected members.</value>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public int[] SelectedMembers
		{
			get
			{
				if (Items == null)
				{
					// new int[1] is { 0 }, so with no collection or an empty one this returns
					// member 0, not an empty array.
					return new int[1];
				}
				var firstDoBase = Items?.FirstOrDefault();
				if (firstDoBase != null)
				{
					// Only the first item's type is checked. The cast in the Select assumes every
					// item is a DOLookupInternal.
					if (firstDoBase is DOLookupInternal)
					{
						return Items.Select(d => (DOLookupInternal) d).Select(d => d.Member).ToArray();
					}
					// A list holding other data object types has no members, so reading this
					// throws instead of returning values.
					throw new UserInterfaceException(string.Format(ResourceManager.GetString("AppComboBoxMultiErrorSelectedMembers"), Name, firstDoBase.GetType()));
				}
				return new int[1];
			}
			set
			{
				if (value != null)
				{
					StringBuilder message = null;
					foreach (DOBase dOBase in Items)
					{
						// Every item is cast to DOLookupInternal, so this setter only suits lists
						// made entirely of lookup items.
						if (!value.Any(c => c == ((DOLookupInternal)dOBase).Member))
						{
							_checkList.SetSelected(_checkList.Items.IndexOf(dOBase), false);
						}
					}

					foreach (var i in value)
					{
						var wasFound = false;
						for (var j = 0; j < _checkList.Items.Count && !wasFound; j++)
						{
							var doLookup = _checkList.Items[j] as DOLookupInternal;
							if (doLookup != null)
							{
								if (doLookup.Member.Equals(i))
								{
									_checkList.SetSelected(j, true);
									wasFound = true;
								}
							}
						}
						if (!wasFound)
						{
							if (message == null)
							{
								message = new StringBuilder();
							}

							message.AppendLine(string.Format(ResourceManager.GetString("AppComboBoxMultiErrorUndefindedMember"), Name, i));
						}
					}
					if (message != null && message.Length > 0)
					{
						throw new UserInterfaceException(message.ToString());
					}
				}
				UpdateDisplay();
			}
		}
		#region Interface

		/// <summary>
		/// Clears the items from the drop down list.
		/// </summary>
		public void ClearItems()
		{
			_checkList.Items.Clear();
			// Clearing the text as well stops a stale caption from staying after the items are
			// gone.
			_checkList.Text = string.Empty;
		}
		/// <summary>
		/// Gets the number of items currently held within the drop down.
		/// </summary>
		public int CountItems()
		{
			return _checkList.Items.Count;
		}


		/// <summary>
		/// Adds a list of data objects.
		/// </summary>
		/// <param name="dataObjectCollection">The data object collection.</param>
		public void AddItems(DOBaseCollection dataObjectCollection)
		{
			AddItems(dataObjectCollection, 0);
		}
		/// <summary>
		/// Adds a list of data objects.
		/// </summary>
		/// <param name="dataObjectCollection">The data object collection.</param>
		/// <param name="displayOptions">The display options to be sent with these data objects.</param>
		public void AddItems(DOBaseCollection dataObjectCollection, DisplayOptions displayOptions)
		{
			foreach (DOBase dataObject in dataObjectCollection)
			{
				AddItem(dataObject, displayOptions);
			}
			// new int[1] is { 0 }, so a non-empty add always selects the first item. An empty
			// collection leaves the selection alone.
			if (dataObjectCollection.Count > 0)
			{
				SelectedIndexes = new int[1];
			}
		}

		/// <summary>
		/// Adds the specified data object to the drop down list.
		/// </summary>
		/// <param name="dataObject">The data object.</param>
		public void AddItem(DOBase dataObject)
		{
			AddItem(dataObject, 0);
		}
		/// <summary>
		/// Adds the specified data object to the drop down list.
		/// </summary>
		/// <param name="dataObject">The data object to be added.</param>
		/// <param name="displayOptions">The display options to be sent with this data objects.</param>
		public void AddItem(DOBase dataObject, DisplayOptions displayOptions)
		{
			// The display options are written onto the data object itself, so they change that
			// object wherever else it is shown.
			dataObject.DisplayOptions = displayOptions;
			_checkList.Items.Add(dataObject);
		}
		/// <summary>
		/// Inserts the specified data object into the drop down list at the specified index.
		/// </summary>
		/// <param name="index">The index to insert into.</param>
		/// <param name="dataObject">The data object.</param>
		public void InsertItem(int index, DOBase dataObject)
		{
			_checkList.Items.Insert(index, dataObject);
		}

		/// <summary>
		/// Removes the item at the specified index.
		/// </summary>
		/// <param name="index">The index to remove.</param>
		public void RemoveItemAt(int index)
		{
			_checkList.Items.RemoveAt(index);
		}
		/// <summary>
		/// Removes the specified data object from the combo box.
		/// </summary>
		/// <param name="dataObject">The data object to be removed.</param>
		public void RemoveItem(DOBase dataObject)
		{
			_checkList.Items.Remove(dataObject);
		}
		/// <summary>
		/// Clears the check list items and adds the items passed in.
		/// </summary>
		/// <param name="dataObjectCollection">The data object collection.</param>
		public void SetItems(DOBaseCollection dataObjectCollection)
		{
			// The order matters: data objects come first so that the AddItems default selects
			// index 0 as a data item, and the Add New and Search entries are placed after them.
			ClearItems();
			AddItems(dataObjectCollection);
			AddAdditionalOptions();
		}
		/// <summary>
		/// Gets the item.
		/// </summary>
		/// <param name="index">The index.</param>
		/// <returns></returns>
		public DOBase GetItem(int index)
		{
			return (DOBase)_checkList.Items[index];
		}
		/// <summary>
		/// Gets the item.
		/// </summary>
		/// <param name="text">The text.</param>
		/// <returns></returns>
		public DOBase GetItem(string text)
		{
			foreach (DOBase dOBase in _checkList.Items)
			{
				// Items are compared by ToString, ignoring case and culture. The first match wins,
				// and null means no match.
				if (dOBase.ToString().Equals(text, StringComparison.InvariantCultureIgnoreCase))
				{
					return (dOBase);
				}
			}
			return (null);
		}
		/// <summary>
		/// Determines whether the combo box contains the specified id.
		/// </summary>
		/// <param name="Id">The id.</param>
		/// <returns>
		/// 	<c>true</c> if the specified id contains id; otherwise, <c>false</c>.
		/// </returns>
		public bool Contains(Guid Id)
		{
			foreach (var item in _checkList.Items)
			{
				if (((DOBase)item).Id.Equals(Id))
				{
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Determines whether the combo box contains the specified text.
		/// </summary>
		/// <param name="text">The text.</param>
		/// <returns>
		/// 	<c>true</c> if the specified combo box contains text; otherwise, <c>false</c>.
		/// </returns>
		public bool Contains(string text)
		{
			foreach (var item in _checkList.Items)
			{
				if (((DOBase) item).ToString().Equals(text, StringComparison.InvariantCultureIgnoreCase))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Selects the item by caption.
		/// </summary>
		/// <param name="text">The text.</param>
		public void SelectItem(string text)
		{
			var wasFound = false;
			for (var i = 0; i < _checkList.Items.Count && !wasFound; i++)
			{
				var dOBase = (DOBase)_checkList.Items[i];
				if (dOBase.ToString().Equals(text, StringComparison.InvariantCultureIgnoreCase))
				{
					// Only the first case-insensitive match is selected. No match throws.
					_checkList.SelectedItem = dOBase;
					wasFound = true;
				}
			}

			if (!wasFound)
			{
				throw new UserInterfaceException(string.Format("Could not locate {0} with the Guid {1}.", Name, text));
			}
		}

		/// <summary>
		/// Binds the item, replacing the contents of the entire dropdown.
		/// </summary>
		/// <param name="dataObject">The data object.</param>
		public void BindItem(DOBase dataObject)
		{
			// If this lookup objects does not contain this object, add it.
			if (!Contains(dataObject.Id))
			{
				AddItem(dataObject);
			}

			// If the selected item for this combobox is not this item set the selected caption equal to it.
			if (!SelectedGuids.Contains(dataObject.Id))
			{
				SelectedGuids = new[] {dataObject.Id};
			}
		}
		#endregion
		#endregion
		#region Add New

		private void AddAdditionalOptions()
		{
			if (IncludeAddNew)
			{
				AddAddNewItem();
			}
			if (IncludeSearch)
			{
				AddSearchItem();
			}
		}

		private class AddNewObject : AdditionalOptionsObject
		{
			public AddNewObject()
				: base(ItemId, ResourceManager.GetString("AppComboBoxMultiAddNew"))
			{
				DisplayOptions = DisplayOptions.Expense;
			}

			/// <summary>
			/// The id comes from a resource string. If that string is not a valid Guid, the type
			/// initializer throws on first use.
			/// </summary>
			public static Guid ItemId = new Guid(ResourceManager.GetString("AppComboBoxMultiGuid"));
		}
		/// <summary>
		/// Adds the add new item
		/// </summary>
		private void AddAddNewItem()
		{
			var addNew = new AddNewObject();
			// The option ids are fixed values read from resources, so Contains stops a second
			// SetItems from adding the same entry twice.
			if (!Contains(addNew.Id))
			{
				// When the first entry has an empty id it is a placeholder, so Add New goes right
				// after it at index 1. Otherwise Add New is appended.
				if (_checkList.Items.Count > 0 && ((DOBase)_checkList.Items[0]).Id == Guid.Empty)
				{
					_checkList.Items.Insert(1, addNew);
				}
				else
				{
					// On an empty list Add New is never added.
					if (_checkList.Items.Count > 0)
					{
						_checkList.Items.Insert(_checkList.Items.Count, addNew);
					}
				}
			}
		}

		private class SearchObject : AdditionalOptionsObject
		{
			public SearchObject()
				: base(ItemId, ResourceManager.GetString("AppComboBoxMultiSearch"))
			{
				DisplayOptions = GarveRo.Core.DataObjects.DisplayOptions.Expense;
			}

			public static Guid ItemId = new Guid(ResourceManager.GetString("AppComboBoxMultiGuid1"));
		}
		/// <summary>
		/// Adds the search item
		/// </summary>
		private void AddSearchItem()
		{
			var addSearch = new SearchObject();
			// Search always goes at the end, after Add New.
			if (!Contains(addSearch.Id))
			{
				_checkList.Items.Add(addSearch);
			}
		}

		private class AdditionalOptionsObject : DOBase
		{
			private Guid _id;

			/// <summary>
			/// Both option entries use base(true) and keep their own id field, so the id passed in
			/// is the one Contains compares against.
			/// </summary>
			public AdditionalOptionsObject(Guid id, string name)
				: base(true)
			{
				Id = id;
				base.Name = name;
			}

			public override Guid Id
			{
				get { return _id; }
				set { _id = value; }
			}

			public override string Caption
			{
				get { return base.Name; }
			}
		}
		#endregion

		#region Events
		/// <summary>
		/// Every check change is reported as a value change of the whole control.
		/// </summary>
		private void _checkList_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			OnValueChanged(sender, e);
		}

		/// <summary>
		/// This limits typing to text that starts one of the items. Control keys such as backspace
		/// always pass through.
		/// </summary>
		private void _checkList_KeyPress(object sender, KeyPressEventArgs e)
		{
			//As an expediency (to not have to have all the things the base lookup has that's little used) we will do some autocomplete
			//here. Basically we will check to see if the key was not a control (does this normally mean "printable")
			//if so then we will build a string from text before the caret (absent any selection), the key pressed, text after the selection
			//and see if that string appears as the beginning of any of the list items. If not we set the handled flag in the event args
			//so that we don't have to deal with non autocomplete keystrokes.
			if (!Char.IsControl(e.KeyChar))
			{
				string textToComplete = null;
				// The candidate is the current text with the selected part replaced by the typed
				// key. For example, text "abc" with selection start 1 and length 1, typing 'x',
				// gives "axc".
				if (_checkList.SelectionLength == 0)
				    textToComplete = _checkList.Text.Insert(_checkList.SelectionStart, e.KeyChar.ToString());
				else
				{
				    textToComplete = String.Empty;
				    if (_checkList.SelectionStart > 0)
				        textToComplete += _checkList.Text.Substring(0, _checkList.SelectionStart);

				    textToComplete += e.KeyChar;

				    if ((_checkList.SelectionStart + _checkList.SelectionLength) < _checkList.Text.Length)
				        textToComplete += _checkList.Text.Substring(_checkList.SelectionStart +
				                                                      _checkList.SelectionLength);
				}
				foreach (DOBase TestItem in _checkList.Items)
				{
				    // The prefix match ignores case and culture. Any one match lets the key
				    // through.
				    if (TestItem.ToString().StartsWith(textToComplete, StringComparison.InvariantCultureIgnoreCase))
				        return;
				}
				// Marking the key handled throws away keystrokes that no item could complete.
				e.Handled = true;
			}
		}

		private void AppComboBoxMulti_Paint(object sender, PaintEventArgs e)
		{
			try
			{
				// When the list does not have focus, its selection length is cleared on each paint
				// so no selected text shows while focus is elsewhere.
				if (!_checkList.Focused)
					_checkList.SelectionLength = 0;
			}
			catch
			{
				//just swallow it - if it won't let us clear the selection length we'll deal with it next paint... Mostly this is just to avoid a "In the middle of something error"
			}
		}
		#endregion
		#region Overrides
		/// <summary>
		/// Called to update the display.
		/// </summary>
		protected override void UpdateDisplay()
		{
			//If the selected result is the the default Guid then we want to indicate in the UI that this is a required field for the parent panels,
			//so we need to set the background color to indicate to the user they need to select something.
			bool isSelectedGuidDefault = SelectedGuids.Contains(Guid.Empty);
			_checkList.BackColor = GetColor(isSelectedGuidDefault);
		}
		#endregion
	}
}
