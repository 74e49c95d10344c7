using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Controls.View.Base
{
    /// <summary>
    /// Base of the application's forms and dialogs. A form edits CurrentDataObject, the record it
    /// was opened with (OriginalDataObject is a copy of it as it came in): on load BindFormData
    /// shows it; Save fills it
    /// back with FillFormData and hands both to Persist. The accept button runs OnFormAccept
    /// (save, then close with OK); closing any other way runs OnFormCancel.
    /// </summary>
    public partial class AppFormBase : Form
    {
        private AppButton saveButton;
        private bool accepted;
        private bool appInitialized;

        /// <summary>Raised after the form saved or changed its record.</summary>
        public event DataObjectEventHandler ObjectChanged;

        /// <summary>Commands the form passes up to its host.</summary>
        public event CommandInvokedEventHandler CommandInvoked;

        public AppFormBase()
        {
            StartPosition = FormStartPosition.CenterParent;
        }

        public AppFormBase(ApplicationUserContext userContext, DOBase dataObject) : this()
        {
            CurrentUserContext = userContext;
            // The form edits the record it is handed (its callers read the edits from it after OK);
            // the original is a copy of it as it came in.
            OriginalDataObject = dataObject != null ? dataObject.Copy() : null;
            CurrentDataObject = dataObject;
        }

        #region Properties

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ApplicationUserContext CurrentUserContext { get; set; }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DOBase OriginalDataObject { get; protected set; }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DOBase CurrentDataObject { get; protected set; }

        /// <summary>True while BindFormData runs, so change handlers can ignore the values it sets.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsBinding { get; protected set; }

        /// <summary>Button that saves without closing the form.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AppButton SaveButton
        {
            get { return saveButton; }
            set
            {
                if (saveButton != null)
                    saveButton.Click -= SaveButton_Click;
                saveButton = value;
                if (saveButton != null)
                    saveButton.Click += SaveButton_Click;
            }
        }

        #endregion

        #region Overridables

        protected virtual string GetFormCaption(DOBase dataObject)
        {
            return Text;
        }

        protected virtual Icon GetFormIcon(DOBase dataObject)
        {
            return null;
        }

        /// <summary>
        /// Run by Rebind before BindFormData; nothing here. Forms that edit a record show it in
        /// their views here (AppEditibleFormBase), so their BindFormData binds only what is theirs.
        /// </summary>
        protected virtual void BindHostedViews(DOBase dataObject)
        {
        }

        /// <summary>Shows the record in each view the form hosts.</summary>
        protected virtual void BindFormData(DOBase dataObject)
        {
            foreach (AppViewBase view in GetHostedViews(this))
                view.Bind(dataObject);
        }

        protected virtual void FillFormData(DOBase dataObject)
        {
            Fill(dataObject);
        }

        /// <summary>Writes each hosted view's edits into the record.</summary>
        protected void Fill(DOBase dataObject)
        {
            foreach (AppViewBase view in GetHostedViews(this))
                view.Fill(dataObject);
        }

        /// <summary>The views on the form, outside other views (a view looks after its own).</summary>
        private static System.Collections.Generic.IEnumerable<AppViewBase> GetHostedViews(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                if (control is AppViewBase view)
                    yield return view;
                else
                    foreach (AppViewBase inner in GetHostedViews(control))
                        yield return inner;
            }
        }

        protected virtual void Persist(DOBase originalDataObject, DOBase currentDataObject)
        {
        }

        /// <summary>Hides nothing here; forms that edit records hide their save commands.</summary>
        protected virtual void SetReadOnly()
        {
        }

        /// <summary>Saves, then closes the form with OK, unless its closing is cancelled (a modal
        /// form's close then gives the result back as None).</summary>
        protected virtual void OnFormAccept()
        {
            Save();
            accepted = true;
            DialogResult = DialogResult.OK;
            if (DialogResult == DialogResult.OK)
                Close();
        }

        protected virtual void OnFormCancel()
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Application set-up, run after InitializeComponent: shows the record, with its caption
        /// and icon, on the controls the designer created.
        /// </summary>
        protected void InitializeComponentApp()
        {
            appInitialized = true;
            foreach (AppViewBase view in GetHostedViews(this))
                view.Initialize(CurrentUserContext);
            Initialize(CurrentUserContext);
            Rebind();
        }

        protected Font GetFontWizardTitle()
        {
            return new Font(Font.FontFamily, Font.Size * 1.4f, FontStyle.Bold);
        }

        protected void OnObjectChanged()
        {
            ObjectChanged?.Invoke(this, new DataObjectEventArgs(CurrentDataObject));
        }

        protected void OnCommandInvoked(object sender, CommandEventArgs e)
        {
            CommandInvoked?.Invoke(sender, e);
        }

        /// <summary>Shows the record again, with the form caption and icon it asks for.</summary>
        public void Rebind()
        {
            IsBinding = true;
            try
            {
                BindHostedViews(CurrentDataObject);
                BindFormData(CurrentDataObject);
            }
            finally
            {
                IsBinding = false;
            }
            Text = GetFormCaption(CurrentDataObject);
            Icon icon = GetFormIcon(CurrentDataObject);
            if (icon != null)
                Icon = icon;
        }

        /// <summary>
        /// Writes the form into the record and persists it; a copy of the saved record becomes the
        /// new original. The form (and the views, which hold it) go on editing the same record.
        /// </summary>
        public void Save()
        {
            FillFormData(CurrentDataObject);
            Persist(OriginalDataObject, CurrentDataObject);
            if (CurrentDataObject != null)
                OriginalDataObject = CurrentDataObject.Copy();
            OnObjectChanged();
        }

        public DialogResult ShowMessage(string title, string text, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(this, text, title, buttons, icon);
        }

        /// <summary>Hidden UI text number id; none is decoded, each is empty.</summary>
        protected string GetUiText(int id)
        {
            return string.Empty;
        }

        /// <summary>Asks the user to confirm deleting item (a record or a list of them).</summary>
        public DialogResult ShowMessageDeleteConfirm(object item)
        {
            return ShowMessage(Text, "Delete " + DescribeItem(item) + "?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        /// <summary>Asks the user to confirm removing item (a record or a list of them).</summary>
        public DialogResult ShowMessageRemoveConfirm(object item)
        {
            return ShowMessage(Text, "Remove " + DescribeItem(item) + "?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        private static string DescribeItem(object item)
        {
            var items = item as System.Collections.ICollection;
            if (items != null)
                return items.Count == 1 ? "the selected item" : items.Count + " selected items";
            return item != null && !string.IsNullOrEmpty(item.ToString()) ? "'" + item + "'" : "the selected item";
        }

        /// <summary>Adds a menu heading with no command of its own.</summary>
        protected ToolStripMenuItem AddMenuItem(ToolStripItemCollection items, string text)
        {
            var item = new ToolStripMenuItem(text);
            items.Add(item);
            return item;
        }

        /// <summary>Adds a menu item that raises CommandInvoked with command when clicked.</summary>
        protected ToolStripMenuItem AddMenuItem(ToolStripItemCollection items, Image image, string text, Keys shortcutKeys, string command)
        {
            var item = new ToolStripMenuItem(text, image) { Name = command, ShortcutKeys = shortcutKeys };
            item.Click += (sender, e) => OnCommandInvoked(this, new CommandEventArgs(command));
            items.Add(item);
            return item;
        }

        /// <summary>Adds a tool button (image, with text when given) that raises CommandInvoked with command.</summary>
        protected ToolStripButton AddToolItem(ToolStripItemCollection items, Image image, string text, string toolTip, string command)
        {
            var item = new ToolStripButton(text, image) { Name = command, ToolTipText = toolTip };
            item.DisplayStyle = string.IsNullOrEmpty(text) ? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.ImageAndText;
            item.Click += (sender, e) => OnCommandInvoked(this, new CommandEventArgs(command));
            items.Add(item);
            return item;
        }

        /// <summary>Adds a tool drop-down button (image and text) whose items the caller adds.</summary>
        protected ToolStripDropDownButton AddToolDropDown(ToolStripItemCollection items, Image image, string text)
        {
            var item = new ToolStripDropDownButton(text, image);
            item.DisplayStyle = string.IsNullOrEmpty(text) ? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.ImageAndText;
            items.Add(item);
            return item;
        }

        protected void SetMenuItemVisible(ToolStripItem item, bool visible)
        {
            if (item != null)
                item.Available = visible;
        }

        protected void SetMenuItemVisible(ToolStripItemCollection items, string command, bool visible)
        {
            SetMenuItemVisible(MenuItems.Find(items, command), visible);
        }

        /// <summary>Enables or disables the item added for command; does nothing when there is none.</summary>
        protected void SetMenuItemEnabled(ToolStripItemCollection items, string command, bool enabled)
        {
            ToolStripItem item = MenuItems.Find(items, command);
            if (item != null)
                item.Enabled = enabled;
        }

        /// <summary>Enables the item added for command when the user holds the right.</summary>
        protected void SetMenuItemEnabled(ToolStripItemCollection items, string command, Welvorio.Package.Core.DataObjects.SecurityRight securityRight)
        {
            SetMenuItemEnabled(items, command, HasSecurityRight(securityRight));
        }

        /// <summary>Enables the item added for command when the user holds the right (or report access) with that id.</summary>
        protected void SetMenuItemEnabled(ToolStripItemCollection items, string command, Guid securityRightId)
        {
            SetMenuItemEnabled(items, command, HasSecurityRight(securityRightId));
        }

        protected ToolStripItem FindMenuItem(ToolStripItemCollection items, string command)
        {
            return MenuItems.Find(items, command);
        }

        protected ToolStripDropDownItem FindMenuItemByText(ToolStripItemCollection items, string text)
        {
            return MenuItems.FindByText(items, text);
        }

        /// <summary>Run after the items' visibility is set: shows separators only between shown items.</summary>
        protected void ReviewToolStrip(ToolStrip toolStrip)
        {
            MenuItems.Review(toolStrip.Items);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!DesignMode && !appInitialized)
                Rebind();
            Button accept = AcceptButton as Button;
            if (accept != null)
            {
                accept.DialogResult = DialogResult.None;
                accept.Click += AcceptButton_Click;
            }
            Button cancel = CancelButton as Button;
            if (cancel != null)
                cancel.Click += CancelButton_Click;
        }

        /// <summary>
        /// The forms this one launched (owns) close with it, as WinForms closes owned forms with
        /// their owner (Mono leaves them open).
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            foreach (Form owned in OwnedForms)
                owned.Close();
            base.OnFormClosed(e);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (!e.Cancel && !accepted)
                OnFormCancel();
        }

        private void AcceptButton_Click(object sender, EventArgs e)
        {
            OnFormAccept();
        }

        /// <summary>
        /// The Cancel button closes the form; a form shown without ShowDialog (LaunchForm) doesn't
        /// close by the button's DialogResult alone. The close runs OnFormCancel.
        /// </summary>
        private void CancelButton_Click(object sender, EventArgs e)
        {
            if (!Modal && !IsDisposed)
                Close();
        }

        private void SaveButton_Click(object sender, EventArgs e)
        {
            Save();
        }

        #endregion
    }
}
