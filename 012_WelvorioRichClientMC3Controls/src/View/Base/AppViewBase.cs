using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.Common.Events;

namespace Welvorio.RichClient.MC3Controls.View.Base
{
    /// <summary>
    /// Base of the views (tabs, form pages, wizard steps). The host calls Initialize with the user
    /// session, then Bind to show a record and Fill to write the edits back into it. Commands go
    /// up through CommandInvoked, status text through StatusChanged. StartLoading runs a search
    /// off the UI thread: BuildLoadingParams (UI thread), BuildLoadingResults (worker), then
    /// RenderLoadingResults (UI thread).
    /// </summary>
    public partial class AppViewBase : UserControl
    {
        private BackgroundWorker loadingWorker;
        private bool loadingPending;

        public event CommandInvokedEventHandler CommandInvoked;
        public event TextEventHandler StatusChanged;
        public event CreateFormCommandInvokedEventHandler CreateFormCommandInvoked;

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ApplicationUserContext CurrentUserContext { get; set; }

        /// <summary>True while the host or the view binds, so change handlers can ignore the values set.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsBinding { get; set; }

        #region Overridables

        public virtual void Initialize(ApplicationUserContext userContext)
        {
            CurrentUserContext = userContext;
        }

        public virtual void Bind(DOBase doBase)
        {
        }

        /// <summary>command names what the host opened the view for; by default it is ignored.</summary>
        public virtual void Bind(DOBase doBase, string command)
        {
            Bind(doBase);
        }

        public virtual Task BindAsync(DOBase doBase)
        {
            Bind(doBase);
            return Task.CompletedTask;
        }

        public virtual Task BindAsync(DOBase doBase, string command)
        {
            Bind(doBase, command);
            return Task.CompletedTask;
        }

        public virtual void Fill(DOBase doBase)
        {
        }

        protected virtual object BuildLoadingParams()
        {
            return null;
        }

        protected virtual object BuildLoadingResults(object sender, ObjectEventArgs args)
        {
            return null;
        }

        protected virtual void RenderLoadingResults(object sender, ObjectEventArgs args)
        {
        }

        protected virtual string DisplayLoadingMessage()
        {
            return string.Empty;
        }

        /// <summary>False when a load starts, true when its results are shown; shows the matching status text.</summary>
        protected virtual void SetNavigationMessage(object sender, BooleanEventArgs e)
        {
            Cursor = e.BooleanValue ? Cursors.Default : Cursors.WaitCursor;
            OnStatusChanged(this, new TextEventArgs(e.BooleanValue ? DisplayLoadingMessage() : "Loading..."));
        }

        #endregion

        #region Methods

        protected void OnCommandInvoked(object sender, CommandEventArgs e)
        {
            CommandInvoked?.Invoke(sender, e);
        }

        protected void OnStatusChanged(object sender, TextEventArgs e)
        {
            StatusChanged?.Invoke(sender, e);
        }

        /// <summary>Asks the host to create the form the command names; null when no host listens.</summary>
        protected AppFormBase OnCreateFormCommandInvoked(object sender, CommandEventArgs e)
        {
            return CreateFormCommandInvoked?.Invoke(sender, e);
        }

        /// <summary>The view's font in the given style, scaled by sizeFactor.</summary>
        protected Font GetFont(FontStyle style, float sizeFactor)
        {
            return new Font(Font.FontFamily, Font.Size * sizeFactor, style);
        }

        /// <summary>
        /// Starts a load; a load asked for while one runs starts again, with fresh parameters, once
        /// the running one is shown.
        /// </summary>
        public void StartLoading()
        {
            if (loadingWorker == null)
            {
                loadingWorker = new BackgroundWorker();
                loadingWorker.DoWork += (s, e) => e.Result = BuildLoadingResults(this, new ObjectEventArgs(e.Argument));
                loadingWorker.RunWorkerCompleted += LoadingWorker_RunWorkerCompleted;
            }
            if (loadingWorker.IsBusy)
            {
                loadingPending = true;
                return;
            }
            SetNavigationMessage(this, new BooleanEventArgs(false));
            loadingWorker.RunWorkerAsync(BuildLoadingParams());
        }

        private void LoadingWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (IsDisposed)
                return;
            if (loadingPending)
            {
                loadingPending = false;
                StartLoading();
                return;
            }
            if (e.Error != null)
            {
                SetNavigationMessage(this, new BooleanEventArgs(true));
                MessageBox.Show(this, e.Error.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            RenderLoadingResults(this, new ObjectEventArgs(e.Result));
            SetNavigationMessage(this, new BooleanEventArgs(true));
        }

        /// <summary>Hidden UI text number id; none is decoded, each is empty.</summary>
        protected string GetUiText(int id)
        {
            return string.Empty;
        }

        public DialogResult ShowMessage(string title, string text, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(this, text, title, buttons, icon);
        }

        protected void SetMenuItemVisible(ToolStripItem item, bool visible)
        {
            if (item != null)
                item.Available = visible;
        }

        /// <summary>Shows or hides the item added for command; does nothing when there is none.</summary>
        protected void SetMenuItemVisible(ToolStripItemCollection items, string command, bool visible)
        {
            SetMenuItemVisible(MenuItems.Find(items, command), visible);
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

        /// <summary>Stops the view repainting until ResumeDraw, while many rows change.</summary>
        protected void SuspendDraw()
        {
            SendMessage(Handle, WM_SETREDRAW, IntPtr.Zero, IntPtr.Zero);
        }

        protected void ResumeDraw()
        {
            SendMessage(Handle, WM_SETREDRAW, new IntPtr(1), IntPtr.Zero);
            Refresh();
        }

        private const int WM_SETREDRAW = 0x000B;

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Restores saved inputs: each control under control (itself included) whose Name (or Key,
        /// see UserVariableFieldName) is a key of fieldDictionary gets that value.
        /// </summary>
        protected void ApplyUserVariableField(DODictionary fieldDictionary, Control control)
        {
            if (fieldDictionary == null || control == null)
                return;
            string value = fieldDictionary.GetString(UserVariableFieldName(control), null);
            if (value != null)
            {
                if (control is AppTextBox)
                    ((AppTextBox)control).Value = value;
                else if (control is AppCheckBox)
                    ((AppCheckBox)control).Value = bool.Parse(value);
                else if (control is AppComboBox)
                    ((AppComboBox)control).SelectedGuid = new Guid(value);
                else if (control is AppDateTimeBox)
                    ((AppDateTimeBox)control).Value = new DateTime(long.Parse(value));
                return;
            }
            foreach (Control child in control.Controls)
                ApplyUserVariableField(fieldDictionary, child);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && loadingWorker != null)
                loadingWorker.Dispose();
            base.Dispose(disposing);
        }

        #endregion
    }
}
