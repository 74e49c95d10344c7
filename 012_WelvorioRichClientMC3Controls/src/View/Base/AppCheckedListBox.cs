/*
 * Keeps a checked list of DOBase items whose check states callers read and write by object id or
 * by object. SelectedGuids and DeselectedGuids share GetGuids and SetGuids, which differ only in
 * which check state the listed ids receive. SelectedValues turns its objects into ids and goes
 * through SelectedGuids. ValueChanged is raised both when the highlight moves and when a check
 * changes. Every item must be a DOBase, because each reader casts it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;

namespace Welvorio.RichClient.MC3Controls.View.Base
{
    /// <summary>
    /// Checked list of DOBase items; the checked items are read and set by their ids
    /// (SelectedGuids), by the ids left unchecked (DeselectedGuids) or as objects (SelectedValues).
    /// </summary>
    public class AppCheckedListBox : CheckedListBox
    {
        public AppCheckedListBox()
        {
            // A single click toggles an item's check, rather than the first click only
            // highlighting it.
            CheckOnClick = true;
        }

        /// <summary>Raised when the highlighted item changes or an item is checked or unchecked.</summary>
        public event EventHandler ValueChanged;

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            ValueChanged?.Invoke(this, e);
        }

        protected override void OnItemCheck(ItemCheckEventArgs ice)
        {
            base.OnItemCheck(ice);
            // WinForms stores the new check state only after ItemCheck returns, so a ValueChanged
            // handler that reads SelectedGuids here still sees the old state.
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>The highlighted (selected, not checked) items.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DOBaseCollection HighlightedValues
        {
            get
            {
                var values = new DOBaseCollection();
                // A new collection is built on each read, so changing it leaves the list
                // untouched.
                foreach (object item in SelectedItems)
                    values.Add((DOBase)item);
                return values;
            }
        }

        [Browsable(true)]
        [Category("Application")]
        [DefaultValue(null)]
        public string Key { get; set; }

        /// <summary>When set, ids given to SelectedGuids that are not in the list are ignored instead of throwing.</summary>
        [DefaultValue(false)]
        public bool SuppressExceptions { get; set; }

        public void SetItems(DOBaseCollection dataObjectCollection)
        {
            // Clearing first makes SetItems replace the list, and a null collection leaves it
            // empty.
            Items.Clear();
            if (dataObjectCollection == null)
                return;
            foreach (DOBase dataObject in dataObjectCollection)
                Items.Add(dataObject);
        }

        public void SetDisabled()
        {
            Enabled = false;
        }

        public void SelectAll()
        {
            SetAll(true);
        }

        public void DeselectAll()
        {
            SetAll(false);
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Guid[] SelectedGuids
        {
            get { return GetGuids(true); }
            set { SetGuids(value, true); }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Guid[] DeselectedGuids
        {
            get { return GetGuids(false); }
            set { SetGuids(value, false); }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DOBaseCollection SelectedValues
        {
            get
            {
                var values = new DOBaseCollection();
                foreach (object item in CheckedItems)
                    values.Add((DOBase)item);
                return values;
            }
            set
            {
                var ids = new List<Guid>();
                if (value != null)
                {
                    foreach (DOBase dataObject in value)
                        ids.Add(dataObject.Id);
                }
                // Routing through SelectedGuids means any object whose id is not in the list
                // throws, unless SuppressExceptions is set.
                SelectedGuids = ids.ToArray();
            }
        }

        private void SetAll(bool isChecked)
        {
            for (int i = 0; i < Items.Count; i++)
                SetItemChecked(i, isChecked);
        }

        private Guid[] GetGuids(bool isChecked)
        {
            var ids = new List<Guid>();
            for (int i = 0; i < Items.Count; i++)
            {
                if (GetItemChecked(i) == isChecked)
                    ids.Add(((DOBase)Items[i]).Id);
            }
            return ids.ToArray();
        }

        /// <summary>Gives the listed items the state isChecked and all others the opposite state.</summary>
        private void SetGuids(Guid[] ids, bool isChecked)
        {
            // The set drops duplicate ids, and null counts as empty: SelectedGuids then unchecks
            // everything and DeselectedGuids checks everything.
            var wanted = new HashSet<Guid>(ids ?? new Guid[0]);
            for (int i = 0; i < Items.Count; i++)
            {
                Guid id = ((DOBase)Items[i]).Id;
                // Remove returns true only for a listed id that is still in the set. With
                // isChecked false, a listed item gets true == false, so it is unchecked, and an
                // unlisted one is checked. If two items share an id, the second finds it already
                // removed and takes the opposite state.
                SetItemChecked(i, wanted.Remove(id) == isChecked);
            }
            // Ids left in the set matched no item. The check states are already applied by the
            // time the exception is thrown.
            if (wanted.Count > 0 && !SuppressExceptions)
                throw new ArgumentException("Id not in the list: " + string.Join(", ", wanted));
        }
    }
}
