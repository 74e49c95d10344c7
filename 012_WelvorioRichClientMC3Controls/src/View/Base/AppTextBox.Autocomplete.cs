using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.BusinessUtilities.Events;

namespace Welvorio.RichClient.MC3Controls.View.Base
{
    /// <summary>
    /// Suggestion list under the text box: the caller fills AutocompleteSource and shows it with
    /// AutocompleteVisible; picking a row raises AutocompleteRowsSelected with that row. The
    /// columns of AutocompleteNavigationView (when set) make up each row's text.
    /// </summary>
    public partial class AppTextBox
    {
        private ToolStripDropDown autocompleteDropDown;
        private ListBox autocompleteList;
        private DOBaseCollection autocompleteSource;
        private bool autocompleteWanted;

        /// <summary>Raised when the user picks a suggestion; DataObject is the picked row.</summary>
        public event CommandInvokedEventHandler AutocompleteRowsSelected;

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DONavigationView AutocompleteNavigationView { get; set; }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DOBaseCollection AutocompleteSource
        {
            get { return autocompleteSource; }
            set
            {
                autocompleteSource = value;
                if (autocompleteList == null)
                    return;
                autocompleteList.Items.Clear();
                if (value != null)
                    foreach (DOBase item in value)
                        autocompleteList.Items.Add(new AutocompleteRow(item, GetAutocompleteText(item)));
                if (autocompleteList.Items.Count == 0)
                    autocompleteDropDown.Close();
                else if (autocompleteWanted)
                    ShowAutocomplete();
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool AutocompleteVisible
        {
            get { return autocompleteDropDown != null && autocompleteDropDown.Visible; }
            set
            {
                autocompleteWanted = value;
                if (value)
                {
                    if (autocompleteDropDown == null)
                        CreateAutocomplete();
                    AutocompleteSource = autocompleteSource;
                    if (autocompleteList.Items.Count > 0)
                        ShowAutocomplete();
                }
                else if (autocompleteDropDown != null)
                    autocompleteDropDown.Close();
            }
        }

        private void CreateAutocomplete()
        {
            autocompleteList = new ListBox { IntegralHeight = true, BorderStyle = BorderStyle.None };
            autocompleteList.MouseClick += (sender, e) => SelectAutocompleteRow();
            autocompleteList.KeyDown += (sender, e) =>
            {
                if (e.KeyCode == Keys.Enter)
                    SelectAutocompleteRow();
            };
            autocompleteDropDown = new ToolStripDropDown { AutoClose = true, Padding = Padding.Empty };
            autocompleteDropDown.Items.Add(new ToolStripControlHost(autocompleteList) { Margin = Padding.Empty, Padding = Padding.Empty, AutoSize = false });
        }

        /// <summary>The drop-down is no child of the box, so it goes with the box here.</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && autocompleteDropDown != null)
                autocompleteDropDown.Dispose();
            base.Dispose(disposing);
        }

        private void ShowAutocomplete()
        {
            if (!autocompleteDropDown.Visible)
                autocompleteDropDown.Show(textBox, 0, textBox.Height);
            int rows = Math.Min(autocompleteList.Items.Count, 8);
            autocompleteList.Size = new System.Drawing.Size(textBox.Width, autocompleteList.ItemHeight * rows + 4);
            autocompleteDropDown.Items[0].Size = autocompleteList.Size;
            textBox.Focus();
        }

        private void SelectAutocompleteRow()
        {
            AutocompleteRow row = autocompleteList.SelectedItem as AutocompleteRow;
            if (row == null)
                return;
            autocompleteDropDown.Close();
            AutocompleteRowsSelected?.Invoke(this, new CommandEventArgs(nameof(AutocompleteRowsSelected), row.Item));
        }

        private string GetAutocompleteText(DOBase item)
        {
            string[] columns = AutocompleteNavigationView?.ColumnNamesArray;
            if (columns == null || columns.Length == 0)
                return Convert.ToString(item);
            var parts = new List<string>();
            foreach (string column in columns)
            {
                var property = item.GetType().GetProperty(column.Trim());
                object value = property?.GetValue(item, null);
                if (value != null && value.ToString().Length > 0)
                    parts.Add(value.ToString());
            }

            return parts.Count > 0 ? string.Join(", ", parts) : Convert.ToString(item);
        }

        private sealed class AutocompleteRow
        {
            public AutocompleteRow(DOBase item, string text)
            {
                Item = item;
                Text = text;
            }

            public DOBase Item { get; }

            public string Text { get; }

            public override string ToString() => Text;
        }
    }
}
