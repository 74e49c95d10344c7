using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Controls.Dialog
{
    /// <summary>
    /// Lets the user pick one or more objects of a list by their captions, narrowed by a search
    /// text. OK returns the picked objects in SelectedObjects and their ids in SelectedIds.
    /// </summary>
    public class GeneralSearchDialog : Form
    {
        private DOBaseCollection objects;
        private readonly List<DOBase> shown = new List<DOBase>();
        private readonly TextBox searchTextBox = new TextBox();
        private readonly ListBox listBox = new ListBox();
        private readonly Button selectAllButton = new Button();

        public GeneralSearchDialog(ApplicationUserContext userContext, DOBase parent, string caption, DOBaseCollection objects)
        {
            CurrentUserContext = userContext;
            this.objects = objects ?? new DOBaseCollection();
            SelectedObjects = new DOBaseCollection();
            Text = caption;
            Size = new Size(420, 480);
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;

            searchTextBox.Dock = DockStyle.Top;
            searchTextBox.TextChanged += (s, e) => Fill();
            listBox.Dock = DockStyle.Fill;
            listBox.SelectionMode = SelectionMode.MultiExtended;
            listBox.IntegralHeight = false;
            listBox.DoubleClick += (s, e) => { if (listBox.SelectedIndex >= 0) Accept(); };

            Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 36, Width = ClientSize.Width };
            Button okButton = new Button { Text = "OK", Anchor = AnchorStyles.Top | AnchorStyles.Right, Location = new Point(232, 6) };
            Button cancelButton = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Anchor = AnchorStyles.Top | AnchorStyles.Right, Location = new Point(316, 6) };
            selectAllButton.Text = "Select All";
            selectAllButton.Location = new Point(6, 6);
            okButton.Click += (s, e) => Accept();
            selectAllButton.Click += (s, e) => { for (int i = 0; i < listBox.Items.Count; i++) listBox.SetSelected(i, true); };
            buttons.Controls.AddRange(new Control[] { selectAllButton, okButton, cancelButton });
            AcceptButton = okButton;
            CancelButton = cancelButton;

            Controls.Add(listBox);
            Controls.Add(searchTextBox);
            Controls.Add(buttons);
            Fill();
        }

        public ApplicationUserContext CurrentUserContext { get; private set; }

        /// <summary>Whether the Select All button is offered (true by default).</summary>
        public bool ShowSelectAll
        {
            get { return selectAllButton.Visible; }
            set { selectAllButton.Visible = value; }
        }

        public DOBaseCollection SelectedObjects { get; private set; }

        /// <summary>Replaces the listed objects (for dialogs that load them when shown).</summary>
        protected void SetObjects(DOBaseCollection value)
        {
            objects = value ?? new DOBaseCollection();
            Fill();
        }

        public Guid[] SelectedIds
        {
            get
            {
                List<Guid> ids = new List<Guid>();
                foreach (DOBase selected in SelectedObjects)
                    ids.Add(selected.Id);
                return ids.ToArray();
            }
        }

        private void Fill()
        {
            string search = searchTextBox.Text.Trim();
            shown.Clear();
            listBox.BeginUpdate();
            listBox.Items.Clear();
            foreach (DOBase item in objects)
            {
                string text = ItemText(item);
                if (search.Length == 0 || text.IndexOf(search, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    shown.Add(item);
                    listBox.Items.Add(text);
                }
            }
            listBox.EndUpdate();
        }

        /// <summary>The text a row shows and the search matches: the object's caption.</summary>
        protected virtual string ItemText(DOBase item)
        {
            return item.Caption ?? string.Empty;
        }

        private void Accept()
        {
            SelectedObjects = new DOBaseCollection();
            foreach (int index in listBox.SelectedIndices)
                SelectedObjects.Add(shown[index]);
            DialogResult = DialogResult.OK;
        }
    }
}
