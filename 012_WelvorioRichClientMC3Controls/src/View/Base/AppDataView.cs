using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using GarveRo.Core.Common.Constants;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Controls.View.Base
{
    /// <summary>
    /// Grid of a list view (ViewContainer): one row per data object of SourceList and one column
    /// per name of the navigation view, each read from the object's property of that name. The
    /// row's object id is kept in a hidden last column, so a grid column index is the index of
    /// its name in NavigationView.ColumnNamesArray. The layout's key field and the object's display
    /// state (DisplayColor, DisplayOptions) are the row's, not columns: they stay hidden, and a row
    /// whose DisplayColor names a colour is drawn in it.
    /// </summary>
    public class AppDataView : UserControl
    {
        private const string IdColumn = "__Id";
        private const string TipColumn = "__ToolTip:";
        private const string ColorColumn = nameof(DOBase.DisplayColor);
        private List<string> hiddenColumns = new List<string>();
        private List<string> iconColumns = new List<string>();

        private readonly DataGridView grid;
        private DataTable table;
        private CollectionBase sourceList;
        private DataGridViewColumnSortMode sortMode = DataGridViewColumnSortMode.Automatic;

        public event RowsHighlightedEventHandler RowsHighlighted;
        public event RowsSelectedEventHandler RowsSelected;
        public event RowsSelectedEventHandler RowsDeleted;
        public event MenuItemSelectedEventHandler MenuItemSelected;
        public event DataGridMenuCreatedEventHandler DataGridMenuCreated;
        public event DataGridCellValueChangedHandler DataGridCellValueChanged;
        public event DataGridViewSortedHandler DataGridViewSorted;

        public AppDataView()
        {
            grid = new DataGridView();
            grid.Dock = DockStyle.Fill;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.RowHeadersVisible = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.MultiSelect = false;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
            grid.SelectionChanged += (s, e) => RowsHighlighted?.Invoke(GetHighlightedRows());
            grid.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) RowsSelected?.Invoke(GetHighlightedRows()); };
            grid.KeyDown += OnGridKeyDown;
            grid.MouseUp += OnGridMouseUp;
            grid.CellValueChanged += OnGridCellValueChanged;
            grid.CurrentCellDirtyStateChanged += (s, e) => { if (grid.IsCurrentCellDirty && grid.CurrentCell is DataGridViewCheckBoxCell) grid.CommitEdit(DataGridViewDataErrorContexts.Commit); };
            grid.Sorted += (s, e) => { ColorRows(); DataGridViewSorted?.Invoke(); };
            grid.DataError += (s, e) => e.ThrowException = false;
            grid.CellToolTipTextNeeded += OnCellToolTipTextNeeded;
            grid.DataBindingComplete += (s, e) => ApplyColumns();
            // A date at the data layer's bounds is no date (not sold, not completed): blank, as AppDateTimeBox shows it.
            grid.CellFormatting += (s, e) => { if (e.Value is DateTime && ((DateTime)e.Value == GeneralConstants.MinimumDate || (DateTime)e.Value == GeneralConstants.MaximumDate)) { e.Value = string.Empty; e.FormattingApplied = true; } };
            // A contact's type (kept by the table as its number) reads as the type lists (the Contacts tab's filter) name it, not as whichever of its aliases Mono's enum text picks.
            grid.CellFormatting += (s, e) => { if (e.ColumnIndex >= 0 && e.Value is int && grid.Columns[e.ColumnIndex].ValueType == typeof(ContactType)) { e.Value = ContactTypeCaption((ContactType)e.Value); e.FormattingApplied = true; } };
            // The cells and headers take the list's font (Configure Font), as under Windows; Mono's grid keeps the one it was made with.
            FontChanged += (s, e) => grid.DefaultCellStyle.Font = grid.ColumnHeadersDefaultCellStyle.Font = Font;
            Controls.Add(grid);
        }

        public bool ContextMenuDisabled { get; set; }

        public bool MultiSelect
        {
            get { return grid.MultiSelect; }
            set { grid.MultiSelect = value; }
        }

        public DataGridViewColumnSortMode SortMode
        {
            get { return sortMode; }
            set
            {
                sortMode = value;
                foreach (DataGridViewColumn column in grid.Columns)
                    column.SortMode = value;
            }
        }

        public DONavigationView NavigationView { get; set; }

        public ApplicationUserContext CurrentUserContext { get; set; }

        /// <summary>The objects shown; setting it rebuilds the rows from their properties.</summary>
        public CollectionBase SourceList
        {
            get { return sourceList; }
            set
            {
                sourceList = value;
                Rebuild();
            }
        }

        private string[] ColumnNames
        {
            get { return NavigationView != null && NavigationView.ColumnNamesArray != null ? NavigationView.ColumnNamesArray : new string[0]; }
        }

        /// <summary>
        /// A caption as 014's ViewDefinitions write it: Hidden::Field keeps the column out of view,
        /// Mask:Field:Heading[:ToolTip:TipField] shows Field's text under Heading (with TipField's
        /// text as the cell's tip), Icon:Default:Heading shows the row's icon under Heading; any
        /// other caption is the heading itself.
        /// </summary>
        private static string ParseCaption(string caption, ref string source, out string tip, out bool hidden, out bool icon)
        {
            string[] parts = caption.Split(':');
            tip = null;
            hidden = parts.Length >= 3 && parts[0] == "Hidden";
            icon = parts.Length >= 3 && parts[0] == "Icon";
            if (parts.Length >= 3 && parts[0] == "Mask")
            {
                source = parts[1];
                if (parts.Length >= 5 && parts[3] == "ToolTip")
                    tip = parts[4];
            }
            return hidden || icon || parts.Length >= 3 && parts[0] == "Mask" ? parts[2] : caption;
        }

        private static PropertyInfo FindProperty(List<object> items, string name)
        {
            foreach (object item in items)
            {
                PropertyInfo property = item.GetType().GetProperty(name);
                if (property != null)
                    return property;
            }
            return null;
        }

        /// <summary>
        /// The name of a contact type's row in the ContactType lookup; a combination without a row of its own (a
        /// Customer that is also Private) reads the names of its types' rows: "Customer, Person".
        /// </summary>
        private string ContactTypeCaption(ContactType type)
        {
            BFEnvironment env = new BFEnvironment(CurrentUserContext);
            DOLookupInternal row = env.SelectLookupInternal(LookupInternalCollection.ContactType, (int)type);
            if (row != null || ((int)type & ((int)type - 1)) == 0)
                return row != null ? row.Caption : type.ToString();
            List<string> names = new List<string>();
            for (int bit = 1; bit > 0; bit <<= 1)
                if (((int)type & bit) != 0)
                    names.Add(ContactTypeCaption((ContactType)bit));
            return string.Join(", ", names);
        }

        private static object ReadProperty(object item, string name)
        {
            PropertyInfo property = name != null ? item.GetType().GetProperty(name) : null;
            return property != null ? property.GetValue(item, null) : null;
        }

        private void Rebuild()
        {
            string[] names = ColumnNames;
            string[] captions = NavigationView != null ? NavigationView.ColumnCaptionsArray : null;
            string keyField = NavigationView != null ? NavigationView.TargetObjectId : null;
            List<object> items = new List<object>();
            if (sourceList != null)
                foreach (object item in sourceList)
                    if (item != null)
                        items.Add(item);

            DataTable newTable = new DataTable();
            string[] sources = new string[names.Length];
            string[] tips = new string[names.Length];
            List<string> hiddenColumns = new List<string>();
            List<string> iconColumns = new List<string>();
            for (int i = 0; i < names.Length; i++)
            {
                bool hidden, icon;
                sources[i] = names[i];
                string caption = ParseCaption(captions != null && i < captions.Length ? captions[i] : names[i], ref sources[i], out tips[i], out hidden, out icon);
                PropertyInfo property = FindProperty(items, sources[i]);
                Type type = icon ? typeof(System.Drawing.Image) : property != null ? (Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType) : typeof(string);
                DataColumn column = newTable.Columns.Add(names[i], type);
                column.Caption = caption;
                if (hidden || names[i] == keyField || names[i] == ColorColumn || names[i] == nameof(DOBase.DisplayOptions))
                    hiddenColumns.Add(names[i]);
                if (icon)
                    iconColumns.Add(names[i]);
            }
            newTable.Columns.Add(IdColumn, typeof(Guid));
            for (int i = 0; i < names.Length; i++)
                if (tips[i] != null)
                    newTable.Columns.Add(TipColumn + names[i], typeof(string));

            foreach (object item in items)
            {
                DataRow row = newTable.NewRow();
                for (int i = 0; i < names.Length; i++)
                {
                    object value = ReadProperty(item, sources[i]);
                    row[i] = value != null && newTable.Columns[i].DataType.IsInstanceOfType(value) ? value : DBNull.Value;
                    if (tips[i] != null)
                        row[TipColumn + names[i]] = Convert.ToString(ReadProperty(item, tips[i]));
                }
                DOBase dataObject = item as DOBase;
                row[IdColumn] = dataObject != null ? dataObject.Id : Guid.Empty;
                newTable.Rows.Add(row);
            }

            table = newTable;
            this.hiddenColumns = hiddenColumns;
            this.iconColumns = iconColumns;
            grid.DataSource = table;
            ApplyColumns();
        }

        /// <summary>
        /// Headings, sorting, editing and visibility of the bound columns; run again when the
        /// binding completes (the grid may make its columns only once it is shown).
        /// </summary>
        private void ApplyColumns()
        {
            if (table == null)
                return;
            string[] editable = NavigationView != null ? NavigationView.ColumnNamesArrayEditable : null;
            foreach (DataGridViewColumn column in grid.Columns)
            {
                if (!table.Columns.Contains(column.DataPropertyName))
                    continue;
                column.SortMode = sortMode;
                column.HeaderText = table.Columns[column.DataPropertyName].Caption;
                column.ReadOnly = editable == null || Array.IndexOf(editable, column.DataPropertyName) < 0;
                column.Visible = column.DataPropertyName != IdColumn && !hiddenColumns.Contains(column.DataPropertyName) && !column.DataPropertyName.StartsWith(TipColumn, StringComparison.Ordinal);
                // An icon without art of its own stays blank (not the grid's missing-image cross).
                if (iconColumns.Contains(column.DataPropertyName))
                    column.DefaultCellStyle.NullValue = null;
            }
            ColorRows();
        }

        /// <summary>
        /// Draws each row in the colour its object is listed in (DisplayColor: a colour name, #RRGGBB
        /// or a colour lookup's eight hex digits AARRGGBB, a task's); none when empty or unknown. Run
        /// again once a sort has remade the rows.
        /// </summary>
        private void ColorRows()
        {
            if (table == null || !table.Columns.Contains(ColorColumn))
                return;
            foreach (DataGridViewRow row in grid.Rows)
            {
                DataRowView item = row.DataBoundItem as DataRowView;
                string color = item != null ? Convert.ToString(item[ColorColumn]) : null;
                int argb;
                try
                {
                    row.DefaultCellStyle.BackColor = string.IsNullOrEmpty(color) ? Color.Empty : color.Length == 8 && int.TryParse(color, System.Globalization.NumberStyles.HexNumber, null, out argb) ? Color.FromArgb(argb) : ColorTranslator.FromHtml(color);
                }
                catch (Exception)
                {
                    row.DefaultCellStyle.BackColor = Color.Empty;
                }
            }
        }

        private void OnCellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e)
        {
            if (table == null || e.RowIndex < 0 || e.ColumnIndex < 0)
                return;
            string tipColumn = TipColumn + grid.Columns[e.ColumnIndex].DataPropertyName;
            DataRowView row = grid.Rows[e.RowIndex].DataBoundItem as DataRowView;
            if (row != null && table.Columns.Contains(tipColumn))
                e.ToolTipText = Convert.ToString(row[tipColumn]);
        }

        private Guid RowId(DataGridViewRow row)
        {
            object value = row.Cells[IdColumn].Value;
            return value is Guid ? (Guid)value : Guid.Empty;
        }

        public Guid[] GetHighlightedRows()
        {
            if (table == null)
                return new Guid[0];
            List<Guid> ids = new List<Guid>();
            foreach (DataGridViewRow row in grid.SelectedRows)
                ids.Insert(0, RowId(row));
            return ids.ToArray();
        }

        public void SetHighlightedRows(int[] indexes)
        {
            if (indexes == null)
                return;
            foreach (int index in indexes)
                if (index >= 0 && index < grid.Rows.Count)
                    grid.Rows[index].Selected = true;
        }

        public void SetHighlightedRows(Guid[] ids)
        {
            if (ids == null || table == null)
                return;
            foreach (DataGridViewRow row in grid.Rows)
                if (Array.IndexOf(ids, RowId(row)) >= 0)
                    row.Selected = true;
        }

        public new void ClearSelection()
        {
            grid.ClearSelection();
        }

        public Guid[] GetRows()
        {
            List<Guid> ids = new List<Guid>();
            if (table != null)
                foreach (DataGridViewRow row in grid.Rows)
                    ids.Add(RowId(row));
            return ids.ToArray();
        }

        /// <summary>Ids of the rows with a shown cell whose text contains the query (any case).</summary>
        public Guid[] SearchRows(string query)
        {
            List<Guid> ids = new List<Guid>();
            if (table == null || string.IsNullOrEmpty(query))
                return ids.ToArray();
            foreach (DataGridViewRow row in grid.Rows)
            {
                foreach (DataGridViewCell cell in row.Cells)
                {
                    if (cell.Visible && cell.FormattedValue != null && cell.FormattedValue.ToString().IndexOf(query, StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        ids.Add(RowId(row));
                        break;
                    }
                }
            }
            return ids.ToArray();
        }

        public string GetColumnNameByIndex(int columnIndex)
        {
            string[] names = ColumnNames;
            return columnIndex >= 0 && columnIndex < names.Length ? names[columnIndex] : null;
        }

        /// <summary>Makes the column editable for the first maxEnabledRows rows only.</summary>
        public void SetDisabledCheckboxColumnRows(string columnName, int maxEnabledRows)
        {
            if (table == null || !grid.Columns.Contains(columnName))
                return;
            DataGridViewColumn column = grid.Columns[columnName];
            column.ReadOnly = false;
            foreach (DataGridViewRow row in grid.Rows)
                row.Cells[column.Index].ReadOnly = row.Index >= maxEnabledRows;
        }

        public void TakeFocus()
        {
            grid.Focus();
        }

        /// <summary>The rows in their shown order with the shown columns, captions as column names.</summary>
        public DataTable GetDataTable()
        {
            if (table == null)
                return null;
            DataTable result = new DataTable();
            List<DataGridViewColumn> columns = new List<DataGridViewColumn>();
            foreach (DataGridViewColumn column in grid.Columns)
                if (column.Visible)
                    columns.Add(column);
            columns.Sort((a, b) => a.DisplayIndex.CompareTo(b.DisplayIndex));
            foreach (DataGridViewColumn column in columns)
                result.Columns.Add(column.HeaderText, typeof(string));
            foreach (DataGridViewRow row in grid.Rows)
            {
                DataRow dataRow = result.NewRow();
                for (int i = 0; i < columns.Count; i++)
                {
                    object value = row.Cells[columns[i].Index].FormattedValue;
                    dataRow[i] = value != null ? value.ToString() : string.Empty;
                }
                result.Rows.Add(dataRow);
            }
            return result;
        }

        public DataGridView GetViewState()
        {
            return grid;
        }

        private void OnGridKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && RowsSelected != null)
            {
                RowsSelected(GetHighlightedRows());
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Delete && !grid.IsCurrentCellInEditMode && RowsDeleted != null)
            {
                RowsDeleted(GetHighlightedRows());
                e.Handled = true;
            }
        }

        private void OnGridMouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right || ContextMenuDisabled)
                return;
            DataGridView.HitTestInfo hit = grid.HitTest(e.X, e.Y);
            if (hit.RowIndex >= 0 && !grid.Rows[hit.RowIndex].Selected)
            {
                grid.ClearSelection();
                grid.Rows[hit.RowIndex].Selected = true;
            }
            Guid[] ids = GetHighlightedRows();
            ContextMenuStrip menu = new ContextMenuStrip();
            DataGridMenuCreated?.Invoke(ids, menu);
            HookMenuItems(menu.Items, ids);
            if (menu.Items.Count > 0)
                menu.Show(grid, e.Location);
        }

        private void HookMenuItems(ToolStripItemCollection items, Guid[] ids)
        {
            foreach (ToolStripItem item in items)
            {
                AppMenuItem menuItem = item as AppMenuItem;
                if (menuItem == null)
                    continue;
                if (!string.IsNullOrEmpty(menuItem.Command))
                    menuItem.Click += (s, e) => MenuItemSelected?.Invoke(ids, menuItem.Command);
                HookMenuItems(menuItem.DropDownItems, ids);
            }
        }

        private void OnGridCellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || grid.Columns[e.ColumnIndex].Name == IdColumn)
                return;
            object value = grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
            DataGridCellValueChanged?.Invoke(new int[] { e.ColumnIndex }, e.RowIndex, new object[] { value is DBNull ? null : value });
        }
    }
}
