using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using GarveRo.Core.DataObjects;

namespace Welvorio.RichClient.MC3Controls.View.Base
{
    /// <summary>
    /// Combo box whose items each carry a check box; picking an item from the list toggles its
    /// check. Collection holds the checked items, in the order they were checked.
    /// </summary>
    public class AppCheckBoxList : ComboBox
    {
        private DOBaseCollection collection = new DOBaseCollection();

        public event ItemCheckEventHandler ItemCheck;

        /// <summary>The checked items; setting it checks exactly the listed items.</summary>
        public DOBaseCollection Collection
        {
            get { return collection; }
            set
            {
                collection = value ?? new DOBaseCollection();
                Invalidate();
            }
        }

        /// <summary>Checks or unchecks the item at index, raising ItemCheck when its state changes.</summary>
        public void SetSelected(int index, bool value)
        {
            var item = (DOBase)Items[index];
            bool isChecked = collection.Contains(item);
            if (isChecked == value)
                return;
            ItemCheck?.Invoke(this, new ItemCheckEventArgs(index, value ? CheckState.Checked : CheckState.Unchecked,
                isChecked ? CheckState.Checked : CheckState.Unchecked));
            if (value)
                collection.Add(item);
            else
                collection.Remove(item);
            Invalidate();
        }

        /// <summary>Indexes of the checked items.</summary>
        public int[] GetSelectedItems()
        {
            var indexes = new List<int>();
            for (int i = 0; i < Items.Count; i++)
            {
                if (collection.Contains((DOBase)Items[i]))
                    indexes.Add(i);
            }
            return indexes.ToArray();
        }

        /// <summary>Checks the items at the given indexes and unchecks the rest.</summary>
        public void SetSelectedItems(int[] indexes)
        {
            var wanted = new HashSet<int>(indexes ?? new int[0]);
            for (int i = 0; i < Items.Count; i++)
                SetSelected(i, wanted.Contains(i));
        }

        protected override void OnSelectionChangeCommitted(System.EventArgs e)
        {
            if (SelectedIndex >= 0)
                SetSelected(SelectedIndex, !collection.Contains((DOBase)Items[SelectedIndex]));
            base.OnSelectionChangeCommitted(e);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
            {
                object item = Items[e.Index];
                var state = collection.Contains((DOBase)item) ? CheckBoxState.CheckedNormal : CheckBoxState.UncheckedNormal;
                var glyph = CheckBoxRenderer.GetGlyphSize(e.Graphics, state);
                CheckBoxRenderer.DrawCheckBox(e.Graphics, new System.Drawing.Point(e.Bounds.Left + 1, e.Bounds.Top + (e.Bounds.Height - glyph.Height) / 2), state);
                var textBounds = new System.Drawing.Rectangle(e.Bounds.Left + glyph.Width + 3, e.Bounds.Top, e.Bounds.Width - glyph.Width - 3, e.Bounds.Height);
                TextRenderer.DrawText(e.Graphics, GetItemText(item), e.Font, textBounds, e.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }
}
