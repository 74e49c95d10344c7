/*
 * Two composite WinForms controls built on AppEditibleControlBase that report edits through its
 * OnValueChanged. AppComboBox wraps an owner-drawn combo box of DOBase items, with a caption label
 * to one side and a description label, and lets callers select by Id, by object, by index, by
 * Member or by display text. Each change of the selected value goes through one handler. That
 * handler reports keyboard and wheel changes through a debouncer and mouse or programmatic changes
 * at once. A pick of one of the two built-in placeholder items is turned into an AddNewSelected or
 * SearchSelected event instead of a value change. AppCheckBox wraps a check box, exposes its state
 * as Value and forwards each change to the same base notification.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using GarveRo.Core.DataObjects;
using GarveRo.Core.Common.Exceptions;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.Common.Text;
using Welvorio.Utilities.Common.Cryptography;
using Welvorio.Package.Core.BusinessRules;
using System.Drawing;

namespace Welvorio.RichClient.MC3Controls.View.Base
{
    /// <summary>
    /// Combo box with a caption, a description and optional Add New and Search placeholder rows,
    /// whose selection changes reach listeners as OnValueChanged, AddNewSelected or SearchSelected.
    /// </summary>
    public class AppComboBox : AppEditibleControlBase
    {
        #region [ Members ]

        #region [ Event Handlers ]
        /// <summary>
        /// Raised instead of OnValueChanged when the Add New placeholder is picked; by then the
        /// selection has already been moved back to the first row.
        /// </summary>
        public event System.EventHandler AddNewSelected;

        /// <summary>
        /// Copies the delegate to a local before the null check, so a handler removed between the
        /// check and the call cannot cause a null invocation.
        /// </summary>
        protected virtual void OnAddNewSelected(object sender, System.EventArgs e)
        {
            System.EventHandler handler = AddNewSelected;

            if ((object)handler != null)
                handler(sender, e);
        }

        /// <summary>
        /// Raised instead of OnValueChanged when the Search placeholder is picked, after the
        /// selection has been moved back to the first row.
        /// </summary>
        public event System.EventHandler SearchSelected;

        protected virtual void OnSearchSelected(object sender, System.EventArgs e)
        {
            System.EventHandler handler = SearchSelected;

            if ((object)handler != null)
                handler(sender, e);
        }
        #endregion

        // Fields

        private System.Windows.Forms.Panel contentPanel;
        private System.Windows.Forms.Panel controlPanel;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Inner combo box; its Items are expected to all be DOBase, since every lookup below casts
        /// each item to DOBase.
        /// </summary>
        private AppComboBoxControl m_comboBox;
        private ControlButton m_controlButton;
        private System.Windows.Forms.ImageList m_imageList;

        private bool m_IncludeAddNew;
        private bool m_IncludeSearch;
        private AppLabel m_label;
        /// <summary>
        /// Remembered separately from m_label.Dock, because for Top and Bottom the label itself is
        /// docked Fill and only the content panel moves.
        /// </summary>
        private DockStyle m_labelDockStyle = DockStyle.Bottom;
        private CaptionLabel captionLabel;

        // Debouncing thread
        private Welvorio.Utilities.Common.Thread.DebounceDispatcher m_debouncer;

        /// <summary>
        /// Records which user action came just before a selection change, so the change handler can
        /// choose between a debounced and an immediate report.
        /// </summary>
        private enum SelectionState
        {
            None,
            MouseDownWheel,
            FromMouseDown,
            FromKeyDown,
        }

        /// <summary>
        /// Set by the click, wheel and key-down handlers and reset to None after each reported
        /// change; None means the change was programmatic.
        /// </summary>
        private SelectionState m_selectionState;
        #endregion [ Events ]

        #region [ Constructors]

        public AppComboBox()
        {
            InitializeComponent();
        }

        #endregion

        #region [ Designer ]

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout relies on WinForms docking order: the Fill-docked controls are added first, so
        /// they are frontmost and take whatever space the Left-, Right- or Top-docked siblings
        /// leave over.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_comboBox = new AppComboBoxControl();
            this.m_controlButton = new ControlButton();
            this.m_imageList = new System.Windows.Forms.ImageList(this.components);
            this.captionLabel = new CaptionLabel();
            this.m_label = new AppLabel();
            this.contentPanel = new System.Windows.Forms.Panel();
            this.controlPanel = new System.Windows.Forms.Panel();
            this.contentPanel.SuspendLayout();
            this.controlPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_comboBox
            // 
            this.m_comboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.m_comboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.m_comboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.m_comboBox.Location = new System.Drawing.Point(0, 0);
            this.m_comboBox.Name = "m_comboBox";
            this.m_comboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_comboBox.Size = new System.Drawing.Size(291, 21);
            this.m_comboBox.TabIndex = 0;
            this.m_comboBox.SelectedValueChanged += new System.EventHandler(this.m_comboBox_SelectedValueChanged);
            this.m_comboBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_comboBox_KeyPress);
            this.m_comboBox.Click += new System.EventHandler(this.m_comboBox_Click);
            this.m_comboBox.MouseWheelFirst += new System.Windows.Forms.MouseEventHandler(this.m_comboBox_MouseWheel);
            this.m_comboBox.KeyDownFirst += new System.Windows.Forms.KeyEventHandler(this.m_comboBox_KeyDown);
            // 
            // m_controlButton
            // 
            this.m_controlButton.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_controlButton.ImageList = this.m_imageList;
            this.m_controlButton.Location = new System.Drawing.Point(291, 0);
            this.m_controlButton.Name = "m_controlButton";
            this.m_controlButton.Size = new System.Drawing.Size(25, 23);
            this.m_controlButton.TabIndex = 1;
            this.m_controlButton.UseVisualStyleBackColor = false;
            this.m_controlButton.Visible = false;
            // 
            // m_imageList
            // 
            this.m_imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.m_imageList.ImageSize = new System.Drawing.Size(16, 16);
            this.m_imageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // captionLabel
            // 
            this.captionLabel.Dock = System.Windows.Forms.DockStyle.Left;
            this.captionLabel.Location = new System.Drawing.Point(0, 0);
            this.captionLabel.Name = "captionLabel";
            this.captionLabel.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.captionLabel.Size = new System.Drawing.Size(140, 199);
            this.captionLabel.TabIndex = 0;
            this.captionLabel.Text = "Caption";
            // 
            // m_label
            // 
            this.m_label.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_label.ForeColor = System.Drawing.Color.Gray;
            this.m_label.Location = new System.Drawing.Point(0, 23);
            this.m_label.Name = "m_label";
            this.m_label.Size = new System.Drawing.Size(316, 176);
            this.m_label.TabIndex = 0;
            this.m_label.TabStop = false;
            this.m_label.Visible = false;
            // 
            // contentPanel
            // 
            this.contentPanel.Controls.Add(this.m_comboBox);
            this.contentPanel.Controls.Add(this.m_controlButton);
            this.contentPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.contentPanel.Location = new System.Drawing.Point(0, 0);
            this.contentPanel.Name = "contentPanel";
            this.contentPanel.Size = new System.Drawing.Size(316, 23);
            this.contentPanel.TabIndex = 1;
            // 
            // controlPanel
            // 
            this.controlPanel.Controls.Add(this.m_label);
            this.controlPanel.Controls.Add(this.contentPanel);
            this.controlPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlPanel.Location = new System.Drawing.Point(140, 0);
            this.controlPanel.Name = "controlPanel";
            this.controlPanel.Size = new System.Drawing.Size(316, 199);
            this.controlPanel.TabIndex = 1;
            // 
            // AppComboBox
            // 
            this.Controls.Add(this.controlPanel);
            this.Controls.Add(this.captionLabel);
            this.Name = "AppComboBox";
            this.Size = new System.Drawing.Size(456, 199);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.AppComboBox_Paint);
            this.contentPanel.ResumeLayout(false);
            this.controlPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #region [ Properties ]

        /// <summary>
        /// Casts the raw selected item, so a selected item that is not a DOBase makes the getter
        /// throw an InvalidCastException.
        /// </summary>
        private DOBase SelectedDataObject
        {
            get
            {
                return (DOBase)this.m_comboBox.SelectedItem;
            }
            set
            {
                this.m_comboBox.SelectedItem = value;
            }
        }

        /// <summary>
        /// Creates the debouncer on first use, so a combo box that never sees a keyboard or wheel
        /// change never allocates one.
        /// </summary>
        private Welvorio.Utilities.Common.Thread.DebounceDispatcher Debouncer
        {
            get
            {
                if (m_debouncer == null)
                    m_debouncer = new Welvorio.Utilities.Common.Thread.DebounceDispatcher();
                return m_debouncer;
            }
        }

        [Browsable(true)]
        [DefaultValue(ComboBoxStyle.DropDown)]
        [Category("Application")]
        [Description("Gets or sets the value specifying the style of the combo box.")]
        public ComboBoxStyle DropDownStyle
        {
            get
            {
                return m_comboBox.DropDownStyle;
            }
            set
            {
                m_comboBox.DropDownStyle = value;
            }
        }

        [Browsable(true)]
        [DefaultValue(false)]
        [Category("Application")]
        [Description("Gets or sets the value specifying whether to display an Add New item to the dropdown.")]
        public bool IncludeAddNew
        {
            get
            {
                return m_IncludeAddNew;
            }
            set
            {
                m_IncludeAddNew = value;
            }
        }

        [Browsable(true)]
        [DefaultValue(false)]
        [Category("Application")]
        [Description("Gets or sets the value specifying whether to display an Add New item to the dropdown.")]
        public bool IncludeSearch
        {
            get
            {
                return m_IncludeSearch;
            }
            set
            {
                m_IncludeSearch = value;
            }
        }

        /// <summary>
        /// Hiding the caption removes its left-docked space, so the control panel fills the whole
        /// width.
        /// </summary>
        [Browsable(true)]
        [DefaultValue(true)]
        [Category("Application")]
        [Description("Gets or sets the visibility of the caption.")]
        public bool ShowCaption
        {
            get
            {
                return this.captionLabel.Visible;
            }
            set
            {
                this.captionLabel.Visible = value;
            }
        }

        [Browsable(true)]
        [DefaultValue(DockStyle.Left)]
        [Category("Application")]
        [Description("Gets or sets the caption docking.")]
        public virtual DockStyle DockCaption
        {
            get
            {
                return this.captionLabel.Dock;
            }
            set
            {
                this.captionLabel.Dock = value;
            }
        }

        [Browsable(true)]
        [DefaultValue(DockStyle.Fill)]
        [Category("Application")]
        [Description("Gets or sets the drop down docking.")]
        public virtual DockStyle DockDropDown
        {
            get
            {
                return this.m_comboBox.Dock;
            }
            set
            {
                this.m_comboBox.Dock = value;
            }
        }

        /// <summary>
        /// While DockDropDown is Fill, the layout engine sets the combo box width, so a value set
        /// here only lasts under another dock style.
        /// </summary>
        [Browsable(true)]
        [DefaultValue(140)]
        [Category("Application")]
        [Description("Gets or sets the width of the drop down.")]
        public int DropDownWidth
        {
            get
            {
                return m_comboBox.Width;
            }
            set
            {
                m_comboBox.Width = value;
            }
        }

        [Browsable(true)]
        [DefaultValue(typeof(Point), "0,0")]
        [Category("Application")]
        [Description("Gets or sets the location of the drop down.")]
        public Point DropDownLocation
        {
            get
            {
                return m_comboBox.Location;
            }
            set
            {
                m_comboBox.Location = value;
            }
        }

        [Browsable(true)]
        [DefaultValue(140)]
        [Category("Application")]
        [Description("Gets or sets the width of the caption.")]
        public int CaptionWidth
        {
            get
            {
                return captionLabel.Width;
            }
            set
            {
                captionLabel.Width = value;
            }
        }

        /// <summary>
        /// Has no DefaultValue; ShouldSerializeCaptionHeight below decides whether the designer
        /// stores it.
        /// </summary>
        [Browsable(true)]
        [Category("Application")]
        [Description("Gets or sets the height of the caption.")]
        public int CaptionHeight
        {
            get
            {
                return captionLabel.Height;
            }
            set
            {
                captionLabel.Height = value;
            }
        }

        /// <summary>
        /// Designer convention: the height is written out only when the caption is docked Top or
        /// Bottom, the only cases where it is not stretched by docking.
        /// </summary>
        public bool ShouldSerializeCaptionHeight()
        {
            return this.DockCaption == DockStyle.Top || this.DockCaption == DockStyle.Bottom;
        }

        [Browsable(true)]
        [Category("Application")]
        [Description("Gets or sets caption of the control.")]
        public string Caption
        {
            get
            {
                return captionLabel.Text;
            }
            set
            {
                captionLabel.Text = value;
            }
        }

        [Browsable(true)]
        [DefaultValue(false)]
        [Category("Application")]
        [Description("Gets or sets the visibility of the description.")]
        public bool ShowDescription
        {
            get
            {
                return this.m_label.Visible;
            }
            set
            {
                this.m_label.Visible = value;
            }
        }

        /// <summary>
        /// Rearranges both the description label and the panel that holds the combo box, so the two
        /// never overlap.
        /// </summary>
        [Browsable(true)]
        [DefaultValue(DockStyle.Bottom)]
        [Category("Application")]
        [Description("Gets or sets the description docking.")]
        public virtual DockStyle DockDescription
        {
            get
            {
                return this.m_labelDockStyle;
            }
            set
            {
                this.m_labelDockStyle = value;
                switch (value)
                {
                    // Side placement: the label takes the chosen side and the combo panel fills
                    // the rest; BringToFront on the panel makes it dock last, so it gets the
                    // leftover space.
                    case DockStyle.Left:
                    case DockStyle.Right:
                        this.m_label.Dock = value;
                        this.contentPanel.Dock = DockStyle.Fill;
                        this.contentPanel.BringToFront();
                        this.m_label.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
                        break;
                    // Default layout: combo panel on top, label filling the area below; the label
                    // is brought to the front so it docks last and fills.
                    case DockStyle.Bottom:
                        this.contentPanel.Dock = DockStyle.Top;
                        this.m_label.Dock = DockStyle.Fill;
                        this.m_label.BringToFront();
                        this.m_label.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
                        break;
                    // Mirror of Bottom: combo panel at the bottom, label filling the area above.
                    case DockStyle.Top:
                        this.contentPanel.Dock = DockStyle.Bottom;
                        this.m_label.Dock = DockStyle.Fill;
                        this.m_label.BringToFront();
                        this.m_label.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
                        break;
                    // Fill and None: only the label changes; the content panel keeps its current
                    // dock, and padding is cleared.
                    default:
                        this.m_label.Dock = value;
                        this.m_label.BringToFront();
                        this.m_label.Padding = new System.Windows.Forms.Padding(0);
                        break;
                }
            }
        }

        [Browsable(true)]
        [Category("Application")]
        [Description("Gets or sets the width of the description.")]
        public int DescriptionWidth
        {
            get
            {
                return this.m_label.Width;
            }
            set
            {
                this.m_label.Width = value;
            }
        }

        /// <summary>
        /// The width is saved by the designer only for Left and Right description docking; in the
        /// other layouts docking sets it.
        /// </summary>
        public bool ShouldSerializeDescriptionWidth()
        {
            return this.DockDescription == DockStyle.Left || this.DockDescription == DockStyle.Right;
        }

        [Browsable(true)]
        [DefaultValue("")]
        [Category("Application")]
        [Description("Gets or sets the text description.")]
        public string Description
        {
            get
            {
                return this.m_label.Caption;
            }
            set
            {
                this.m_label.Caption = value;
            }
        }

        [Browsable(true)]
        [DefaultValue("")]
        [Category("Application")]
        [Description("Gets or sets the text description.")]
        public string DescriptionLinkTarget
        {
            get
            {
                return this.m_label.LinkTarget;
            }
            set
            {
                this.m_label.LinkTarget = value;
            }
        }

        /// <summary>
        /// Returns Guid.Empty when nothing is selected, so an empty Id on an item and no selection
        /// read the same way here and in UpdateDisplay.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public System.Guid SelectedGuid
        {
            get
            {
                if (this.m_comboBox.SelectedItem != null)
                    return ((DOBase)this.m_comboBox.SelectedItem).Id;
                return System.Guid.Empty;
            }
            set
            {
                // Linear scan that selects the first item whose Id matches; the loop stops as soon
                // as one is found.
                bool wasDOFound = false;

                for (int i = 0; i < this.m_comboBox.Items.Count && !wasDOFound; i++)
                {
                    DOBase oDataObject = (DOBase)this.m_comboBox.Items[i];
                    if (oDataObject.Id.Equals(value))
                    {
                        this.m_comboBox.SelectedItem = oDataObject;
                        wasDOFound = true;
                    }
                }

                // A missing Guid.Empty is accepted and leaves the selection as it was, as is any
                // missing value when ArgsHelper.HasArg reports KeepOldValueOnUpdate; any other
                // missing Id throws before the display is updated.
                if (!wasDOFound && value != System.Guid.Empty && !ArgsHelper.HasArg("KeepOldValueOnUpdate"))
                    throw new UserInterfaceException(string.Format("Could not set selected value of \"{0}\", value {1} was not found. Use IncludeAllItem.", Name, value));

                // Recolours the combo box for the new selection; see UpdateDisplay.
                UpdateDisplay();
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public DOBase SelectedValue
        {
            get
            {
                if (this.m_comboBox.SelectedItem != null)
                    return (DOBase)this.m_comboBox.SelectedItem;
                return null;
            }
            set
            {
                // A null value leaves the current selection untouched and only refreshes the
                // colour; it does not clear the selection.
                if (value != null)
                {
                    bool wasDOFound = false;

                    for (int i = 0; i < this.m_comboBox.Items.Count && !wasDOFound; i++)
                    {
                        DOBase oDataObject = (DOBase)this.m_comboBox.Items[i];
                        // Matches with DOBase.Equals rather than by Id, so the result depends on
                        // how that type defines equality.
                        if (oDataObject.Equals(value))
                        {
                            this.m_comboBox.SelectedItem = oDataObject;
                            wasDOFound = true;
                        }
                    }

                    if (!wasDOFound)
                        throw new UserInterfaceException(string.Format("Could not set selected value of \"{0}\", value {1} was not found. Use IncludeAllItem.", Name, value));
                }
                UpdateDisplay();
            }
        }

        /// <summary>
        /// The index is handed straight to the inner combo box, whose own range checks apply; the
        /// colour is refreshed afterwards.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public int SelectedIndex
        {
            get
            {
                return this.m_comboBox.SelectedIndex;
            }
            set
            {
                this.m_comboBox.SelectedIndex = value;
                UpdateDisplay();
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public int SelectedMember
        {
            get
            {
                // Returns 0 when nothing is selected; a selected item that is not a
                // DOLookupInternal throws, because it has no Member.
                if (this.m_comboBox.SelectedItem == null)
                    return 0;
                else if (this.m_comboBox.SelectedItem is DOLookupInternal)
                    return ((DOLookupInternal)this.m_comboBox.SelectedItem).Member;
                else
                    throw new UserInterfaceException(string.Format("Control {0} cannot select a value of member. Items are of type {1}", Name, this.m_comboBox.SelectedItem.GetType()));
            }
            set
            {
                bool wasDOFound = false;

                for (int i = 0; i < this.m_comboBox.Items.Count && !wasDOFound; i++)
                {
                    // Items that are not DOLookupInternal are skipped, so a list of mixed types
                    // can still be searched by Member.
                    if (this.m_comboBox.Items[i] is DOLookupInternal oDataObject)
                    {
                        if (oDataObject.Member.Equals(value))
                        {
                            this.m_comboBox.SelectedItem = oDataObject;
                            wasDOFound = true;
                        }
                    }
                }

                // A Member of 0 that is not found is accepted without change, matching the
                // getter's 0 for no selection.
                if (!wasDOFound && value != 0)
                    throw new UserInterfaceException(string.Format("Could not set selected value of \"{0}\", value {1} was not found. Use IncludeAllItem.", Name, value));

                UpdateDisplay();
            }
        }

        #endregion

        #region [ Methods ]

        /// <summary>
        /// Clearing the text as well keeps typed text from remaining visible in an editable
        /// drop-down after its items are gone.
        /// </summary>
        public void ClearItems()
        {
            this.m_comboBox.Items.Clear();
            this.m_comboBox.Text = string.Empty;
        }

        public int CountItems()
        {
            return this.m_comboBox.Items.Count;
        }

        public void AddItems(DOBaseCollection dataObjectCollection)
        {
            AddItems(dataObjectCollection, DisplayOptions.None);
        }

        /// <summary>
        /// Each object's DisplayOptions is overwritten with the given value before it is added.
        /// After a non-empty collection the first row is selected through the SelectedIndex
        /// property, which also refreshes the colour.
        /// </summary>
        public void AddItems(DOBaseCollection dataObjectCollection, DisplayOptions displayOptions)
        {
            foreach (DOBase oDataObject in dataObjectCollection)
            {
                AddItem(oDataObject, displayOptions);
            }

            // Select the first item if it ends up in the collection.
            if (dataObjectCollection.Count > 0)
                ((AppComboBox)this).SelectedIndex = 0;
        }

        public void AddItem(DOBase dataObject)
        {
            AddItem(dataObject, DisplayOptions.None);
        }

        /// <summary>
        /// Changes the passed object's DisplayOptions in place, so the same object shared with
        /// other lists shows the new options there too.
        /// </summary>
        public void AddItem(DOBase dataObject, DisplayOptions displayOptions)
        {
            dataObject.DisplayOptions = displayOptions;
            this.m_comboBox.Items.Add(dataObject);
        }

        public void InsertItem(int index, DOBase dataObject)
        {
            // Read before the insert so that it can be compared with the insertion point; -1 (no
            // selection) never triggers the text refresh.
            int selectedIndex = this.m_comboBox.SelectedIndex;
            this.m_comboBox.Items.Insert(index, dataObject);
            // Mono keeps the selected index, so the item now there is selected but the old text stays.
            if (index <= selectedIndex)
                this.m_comboBox.Text = this.m_comboBox.GetItemText(this.m_comboBox.SelectedItem);
        }

        public void RemoveItemAt(int index)
        {
            // Read before removal. Example: with row 4 selected, removing row 1 refreshes the
            // text; removing row 4 itself, or a later row, does not.
            int selectedIndex = this.m_comboBox.SelectedIndex;
            this.m_comboBox.Items.RemoveAt(index);
            // Mono keeps the selected item but shows the one above it (and picks that one again when the
            // list closes); Windows shows the selected item.
            if (index < selectedIndex)
                this.m_comboBox.Text = this.m_comboBox.GetItemText(this.m_comboBox.SelectedItem);
        }

        /// <summary>
        /// Removes by the list's own equality; nothing happens if the object is not present, and
        /// neither the text nor the colour is refreshed.
        /// </summary>
        public void RemoveItem(DOBase dataObject)
        {
            this.m_comboBox.Items.Remove(dataObject);
        }

        /// <summary>
        /// Order matters: after the clear and the reload, the placeholder rows are added last, so
        /// AddNewItems can see whether the first real row has an empty Id.
        /// </summary>
        public void SetItems(DOBaseCollection dataObjectCollection)
        {
            ClearItems();
            AddItems(dataObjectCollection);
            BuildInProgramItems();
        }

        public DOBase GetItem(int index)
        {
            return (DOBase)this.m_comboBox.Items[index];
        }

        /// <summary>
        /// Case-insensitive comparison under the invariant culture against each item's ToString;
        /// returns the first match, or null when there is none.
        /// </summary>
        public DOBase GetItem(string text)
        {
            foreach (DOBase oContent in this.m_comboBox.Items)
            {
                if (oContent.ToString().Equals(text, StringComparison.InvariantCultureIgnoreCase))
                    return oContent;
            }
            return null;
        }

        /// <summary>
        /// True when any item, placeholders included, has this Id; the Add New and Search builders
        /// use it to avoid adding a second copy.
        /// </summary>
        public bool Contains(System.Guid Id)
        {
            foreach (DOBase oContent in this.m_comboBox.Items)
            {
                if (oContent.Id.Equals(Id))
                    return true;
            }
            return false;
        }

        public bool Contains(string text)
        {
            foreach (DOBase oContent in this.m_comboBox.Items)
            {
                if (oContent.ToString().Equals(text, StringComparison.InvariantCultureIgnoreCase))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Same case-insensitive text match as GetItem, but it selects the item and throws when
        /// nothing matches. Unlike the Selected* setters it does not call UpdateDisplay.
        /// </summary>
        public void SelectItem(string text)
        {
            bool itemSelected = false;

            for (int i = 0; i < this.m_comboBox.Items.Count && !itemSelected; i++)
            {
                DOBase data = (DOBase)this.m_comboBox.Items[i];
                if (data.ToString().Equals(text, StringComparison.InvariantCultureIgnoreCase))
                {
                    this.m_comboBox.SelectedItem = data;
                    itemSelected = true;
                }
            }

            if (!itemSelected)
                throw new UserInterfaceException(string.Format("Could not set selected value of \"{0}\", value {1} was not found. Use IncludeAllItem.", Name, text));
        }

        /// <summary>
        /// Makes sure the object is listed and selected. The Id comparison avoids re-running the
        /// SelectedGuid setter, and its colour refresh, when the object is already selected.
        /// </summary>
        public void BindItem(DOBase dataObject)
        {
            if (!this.Contains(dataObject.Id))
                AddItem(dataObject);

            if (this.SelectedGuid != dataObject.Id)
                this.SelectedGuid = dataObject.Id;
        }

        /// <summary>
        /// Add New is placed before Search is appended, so when both are enabled and Add New goes
        /// at the end, Search still follows it.
        /// </summary>
        private void BuildInProgramItems()
        {
            if (this.m_IncludeAddNew)
                AddNewItems();

            if (this.m_IncludeSearch)
                SearchItems();
        }

        private void AddNewItems()
        {
            // This is an exception where we wish to add a dummy data item to our
            // drop down list to provide the requested new item functionality.
            DummyItemAddNew oDataObject = new DummyItemAddNew();

            if (Contains(oDataObject.Id))
                return;

            // With an empty list no Add New row is added. If the first row has Guid.Empty it stays
            // first and Add New becomes row 1; otherwise Add New goes after the last row.
            if (this.m_comboBox.Items.Count > 0 && ((DOBase)this.m_comboBox.Items[0]).Id == System.Guid.Empty)
                this.m_comboBox.Items.Insert(1, oDataObject);
            else if (this.m_comboBox.Items.Count > 0)
                this.m_comboBox.Items.Insert(this.m_comboBox.Items.Count, oDataObject);
        }

        /// <summary>
        /// Unlike Add New, Search is appended even when the list is empty.
        /// </summary>
        private void SearchItems()
        {
            // This is an exception where we wish to add a dummy data item to our
            // drop down list to provide the requested search functionality.

            DummyItemSearch oDataObject = new DummyItemSearch();

            if (Contains(oDataObject.Id))
                return;

            this.m_comboBox.Items.Add(oDataObject);
        }

        /// <summary>
        /// Key and wheel changes are passed to Debouncer.Debounce with 600 and ApplicationIdle
        /// priority; click and programmatic changes are reported at once. The lambda uses the outer
        /// sender and e and ignores its own argument.
        /// </summary>
        private void m_comboBox_SelectedValueChanged(object sender, EventArgs e)
        {
            if (m_selectionState == SelectionState.FromKeyDown || m_selectionState == SelectionState.MouseDownWheel)
                this.Debouncer.Debounce(600, _sender =>
                {
                    this.ValueChangedInternal(sender, e);
                }, null, System.Windows.Threading.DispatcherPriority.ApplicationIdle, null);
            else
                this.ValueChangedInternal(sender, e);
        }

        /// <summary>
        /// Runs one selection change through to the right event; it is the only place the selection
        /// state is reset.
        /// </summary>
        private void ValueChangedInternal(object sender, EventArgs e)
        {
            // Detached so that moving the selection back to row 0 below does not re-enter this
            // handler and report a second change.
            this.m_comboBox.SelectedValueChanged -= m_comboBox_SelectedValueChanged;

            try
            {
                // A picked placeholder never stays selected: the selection is moved back to row 0
                // and only the matching event is raised, not OnValueChanged.
                if (SelectedGuid == DummyItemAddNew.ID)
                {
                    if (this.m_comboBox.Items.Count > 0)
                        SelectedIndex = 0;
                    this.OnAddNewSelected(sender, e);
                }
                else if (SelectedGuid == DummyItemSearch.ID)
                {
                    if (this.m_comboBox.Items.Count > 0)
                        SelectedIndex = 0;
                    this.OnSearchSelected(sender, e);
                }
                else
                    OnValueChanged(sender, e);
            }
            finally
            {
                // Reset to None so a later programmatic change is reported without delay. The reset
                // and the re-attach run even if an event handler above throws.
                this.m_selectionState = SelectionState.None;

                this.m_comboBox.SelectedValueChanged += m_comboBox_SelectedValueChanged;
            }
        }

        /// <summary>
        /// Works out the text that would result from this keystroke and rejects the key unless some
        /// item's text starts with it, so typing can only narrow towards existing entries.
        /// </summary>
        private void m_comboBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Check incoming keypress event controls to ensure value being entered is valid.
            if (!Char.IsControl(e.KeyChar))
            {
                string sExpression = null;

                // With nothing highlighted the character is appended to the end of the current
                // text.
                if (this.m_comboBox.SelectionLength == 0)
                {
                    sExpression = this.m_comboBox.Text + e.KeyChar.ToString();
                }
                else
                {
                    // With a highlighted range, that range is replaced. Example: text "Apple",
                    // SelectionStart 1, SelectionLength 3, key 'x' gives "A" + "x" + "e" = "Axe".
                    sExpression = "";
                    if (this.m_comboBox.SelectionStart > 0)
                        sExpression = this.m_comboBox.Text.Substring(0, this.m_comboBox.SelectionStart);
                    sExpression += e.KeyChar.ToString();
                    if (this.m_comboBox.SelectionStart + this.m_comboBox.SelectionLength < this.m_comboBox.Text.Length)
                        sExpression += this.m_comboBox.Text.Substring(this.m_comboBox.SelectionStart + this.m_comboBox.SelectionLength);
                }

                // Prefix match is case-insensitive under the invariant culture; a single match is
                // enough to let the key through.
                foreach (DOBase oContent in this.m_comboBox.Items)
                {
                    if (oContent.ToString().StartsWith(sExpression, StringComparison.InvariantCultureIgnoreCase))
                        return;
                }

                // Marking the event handled drops the character; with an empty list every
                // printable key is dropped, while control keys such as Backspace always pass.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Clears the highlighted text while the inner combo box is unfocused; any exception from
        /// that is swallowed so painting carries on.
        /// </summary>
        private void AppComboBox_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // Remove selection if combo box does not have focus.
            try
            {
                if (this.m_comboBox.Focused == false)
                    this.m_comboBox.SelectionLength = 0;
            }
            catch { }
        }

        /// <summary>
        /// Mouse-driven changes are reported without the debounce delay.
        /// </summary>
        private void m_comboBox_Click(object sender, System.EventArgs e)
        {
            this.m_selectionState = SelectionState.FromMouseDown;
        }

        /// <summary>
        /// Marks the next change as wheel-driven so it goes through the debouncer.
        /// </summary>
        private void m_comboBox_MouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.m_selectionState = SelectionState.MouseDownWheel;
        }

        /// <summary>
        /// Subscribed to KeyDownFirst, so the state is set before the key changes the selection.
        /// </summary>
        private void m_comboBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            this.m_selectionState = SelectionState.FromKeyDown;
        }

        /// <summary>
        /// Colours the combo box by whether a selection exists, using the base GetColor; an item
        /// whose Id is Guid.Empty counts as empty.
        /// </summary>
        protected override void UpdateDisplay()
        {
            bool isEmpty = SelectedGuid == System.Guid.Empty;
            this.m_comboBox.BackColor = GetColor(isEmpty);
        }

        #endregion

        #region [ Types ]

        /// <summary>
        /// Placeholder row shown in italics; picking it raises AddNewSelected.
        /// </summary>
        private class DummyItemAddNew : DummyItem
        {
            public DummyItemAddNew() : base(ID, "<Add New...>")
            {
                DisplayOptions = DisplayOptions.Italic;
            }

            /// <summary>
            /// Fixed Id by which ValueChangedInternal recognises this placeholder.
            /// </summary>
            public static System.Guid ID = new System.Guid("00000000-0000-0000-0000-000000000001");
        }

        /// <summary>
        /// Placeholder row shown in italics; picking it raises SearchSelected.
        /// </summary>
        private class DummyItemSearch : DummyItem
        {
            public DummyItemSearch() : base(ID, "<Search...>")
            {
                DisplayOptions = DisplayOptions.Italic;
            }

            public static System.Guid ID = new System.Guid("00000000-0000-0000-0000-000000000002");
        }

        /// <summary>
        /// Minimal DOBase for the placeholder rows: it stores its Id in its own field and shows its
        /// Name as the caption.
        /// </summary>
        private class DummyItem : DOBase
        {
            private System.Guid m_id;

            public DummyItem(System.Guid id, string name) : base(true)
            {
                Id = id;
                base.Name = name;
            }

            /// <summary>
            /// Backed by a private field so the fixed placeholder Id is stored on this object
            /// itself.
            /// </summary>
            public override System.Guid Id
            {
                get
                {
                    return this.m_id;
                }
                set
                {
                    this.m_id = value;
                }
            }

            public override string Caption
            {
                get
                {
                    return base.Name;
                }
            }
        }

        #endregion
    }

    /// <summary>
    /// Check box wrapper whose checked state is exposed as Value and reported through the base
    /// OnValueChanged.
    /// </summary>
    public class AppCheckBox : AppEditibleControlBase
    {
        #region [ Members ]

        // Fields
        private AppCheckBoxControl m_checkBox;
        private System.ComponentModel.Container components;

        #endregion

        #region [ Constructors]

        public AppCheckBox()
        {
            InitializeComponent();
        }

        #endregion

        #region[ Methods ]

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.m_checkBox = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckBoxControl();
            this.SuspendLayout();
            // 
            // m_checkBox
            // 
            this.m_checkBox.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.m_checkBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_checkBox.Location = new System.Drawing.Point(0, 0);
            this.m_checkBox.Name = "m_checkBox";
            this.m_checkBox.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.m_checkBox.Size = new System.Drawing.Size(266, 20);
            this.m_checkBox.TabIndex = 0;
            this.m_checkBox.CheckedChanged += new System.EventHandler(this.m_checkBox_CheckedChanged);
            // 
            // AppCheckBox
            // 
            this.Controls.Add(this.m_checkBox);
            this.Name = "AppCheckBox";
            this.Size = new System.Drawing.Size(266, 20);
            this.Enter += new System.EventHandler(this.AppCheckBox_Enter);
            this.ResumeLayout(false);

        }

        #endregion

        #region [ Properties ]
        /// <summary>
        /// Not serialized by the designer; setting it changes the inner check box, which raises
        /// CheckedChanged when the state actually changes.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool Value
        {
            get
            {
                return this.m_checkBox.Checked;
            }
            set
            {
                this.m_checkBox.Checked = value;
            }
        }

        /// <summary>
        /// Text of the check box, shown next to the box.
        /// </summary>
        [Browsable(true)]
        [Category("Application")]
        [Description("The key of the caption of the control.")]
        public string Caption
        {
            get
            {
                return this.m_checkBox.Text;
            }
            set
            {
                this.m_checkBox.Text = value;
            }
        }

        #endregion

        /// <summary>
        /// Every checked-state change, whether from the user or from the Value setter, goes to the
        /// base OnValueChanged.
        /// </summary>
        private void m_checkBox_CheckedChanged(object sender, EventArgs e)
        {
            OnValueChanged(sender, e);
        }

        /// <summary>
        /// Re-entry guard for the Enter handler below; true only while the inner Select call is
        /// running.
        /// </summary>
        private bool m_entering;

        /// <summary>
        /// The try/finally clears the guard even if Select throws, so later Enter events are still
        /// handled.
        /// </summary>
        private void AppCheckBox_Enter(object sender, System.EventArgs e)
        {
            // Entering the wrapper passes focus to the inner check box, so tabbing lands on the
            // box itself. Mono raises Enter again from within Select, before the focus has moved:
            // that inner Enter is passed over, or it recurses until the stack overflows.
            if (m_entering)
                return;
            m_entering = true;
            try { this.m_checkBox.Select(); }
            finally { m_entering = false; }
        }
    }
}
