/*
 * Edits one advert and routes every user action through a single command dispatcher. Toolbar and
 * menu items, the bottom buttons, the advert items view and the advert text dialogs all raise
 * commands that reach MainView_CommandInvoked and then ProcessCommand. Saving goes through
 * Persist, which hands the original and current adverts to the business facade. The text search
 * dialog records the target view, item and caret position in three fields. The custom text dialog,
 * when opened while that search dialog is showing, reads those fields to insert its new text at
 * the same place.
 */
using System;
using System.Windows.Forms;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.Dialog;
using Welvorio.RichClient.MC3Controls.Dialog.AdvertText;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.Common.Resources;
using MC3C = Welvorio.RichClient.MC3Controls;

namespace Welvorio.RichClient.MC3Desktop.Tools
{
	public partial class AdvertForm : AppEditibleFormBase
	{
		#region - Ctor

		/// <summary>
		/// Builds only the designer controls; no toolbar or menu items are added and
		/// InitializeComponentApp is not called.
		/// </summary>
		public AdvertForm()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Designer controls must exist before AddToolBarItems and InitializeComponentApp run,
		/// since both work on controls created by InitializeComponent.
		/// </summary>
		public AdvertForm(ApplicationUserContext userContext, DOAdvert advert) : base(userContext, advert)
		{
			InitializeComponent();
			AddToolBarItems();

            InitializeComponentApp();
		}

		#endregion

		#region - Overrides

		/// <summary>
		/// Toolbar and File menu get the same commands keyed by the same APP strings. Print, export
		/// and email are enabled only with the AdvertPrintExport right; this method never disables
		/// save.
		/// </summary>
		private void AddToolBarItems()
		{
			AddToolItem(mainTool.Items, ClientImages.IconSave, null, APP.MenuSave(), APP.WindowSave());
			mainTool.Items.Add(new ToolStripSeparator());
			AddToolItem(mainTool.Items, ClientImages.IconPrint, null, APP.MenuPrint(), APP.WindowPrintCurrent());
			AddToolItem(mainTool.Items, ClientImages.IconExport, null, APP.MenuExport(), APP.WindowExportCurrent());
			AddToolItem(mainTool.Items, ClientImages.IconEmail, null, APP.MenuEmail(), APP.WindowEmailCurrent());
			SetMenuItemEnabled(mainTool.Items, APP.WindowPrintCurrent(), HasSecurityRight(SecurityRight.AdvertPrintExport));
			SetMenuItemEnabled(mainTool.Items, APP.WindowExportCurrent(), HasSecurityRight(SecurityRight.AdvertPrintExport));
			SetMenuItemEnabled(mainTool.Items, APP.WindowEmailCurrent(), HasSecurityRight(SecurityRight.AdvertPrintExport));
			ReviewToolStrip(mainTool);

			ToolStripMenuItem fileMenu = AddMenuItem(mainMenu.Items, APP.MenuFile());
			AddMenuItem(fileMenu.DropDownItems, ClientImages.IconSave, APP.MenuSave(), Keys.Control | Keys.S, APP.WindowSave());
			fileMenu.DropDownItems.Add(new ToolStripSeparator());
			AddMenuItem(fileMenu.DropDownItems, ClientImages.IconPrint, APP.MenuPrint(), Keys.Control | Keys.P, APP.WindowPrintCurrent());
			// Export is bound to Ctrl+X here.
			AddMenuItem(fileMenu.DropDownItems, ClientImages.IconExport, APP.MenuExport(), Keys.Control | Keys.X, APP.WindowExportCurrent());
			AddMenuItem(fileMenu.DropDownItems, ClientImages.IconEmail, APP.MenuEmail(), Keys.Control | Keys.E, APP.WindowEmailCurrent());
			SetMenuItemEnabled(mainMenu.Items, APP.WindowPrintCurrent(), HasSecurityRight(SecurityRight.AdvertPrintExport));
			SetMenuItemEnabled(mainMenu.Items, APP.WindowExportCurrent(), HasSecurityRight(SecurityRight.AdvertPrintExport));
			SetMenuItemEnabled(mainMenu.Items, APP.WindowEmailCurrent(), HasSecurityRight(SecurityRight.AdvertPrintExport));
			ReviewToolStrip(mainMenu);
		}

		/// <summary>
		/// The parameters are not read; the adverts come from the OriginalDataObject and
		/// CurrentDataObject properties instead.
		/// </summary>
		protected override void Persist(DOBase originalDataObject, DOBase currentDataObject)
		{
			Cursor cursor = Cursor.Current;
			try
			{
				Cursor.Current = Cursors.WaitCursor;

				DOAdvert original = (DOAdvert)OriginalDataObject;
				DOAdvert current = (DOAdvert)CurrentDataObject;

				this.GetBFInterface(CurrentUserContext).SaveAdvert(original, current);

				SetStatusSummary(APP.StatusSavedSummary());
			}
			catch
			{
				// Resetting DialogResult keeps the form open after a failed save, and the
				// exception is rethrown to the caller.
				DialogResult = DialogResult.None;
				throw;
			}
			finally
			{
				// Puts back the cursor captured before the save, whether or not it succeeded.
				Cursor.Current = cursor;
			}
		}

        private void AdvertForm_CommandInvoked(object launchedFrom, CommandEventArgs e)
        {
            this.MainView_CommandInvoked(launchedFrom, e);
        }

		private void advertItems_CommandInvoked(object launchedFrom, CommandEventArgs e)
		{
            this.MainView_CommandInvoked(launchedFrom, e);
		}

		/// <summary>
		/// Raises the print command, so ProcessCommand saves the advert and then prints it.
		/// </summary>
		void btnPrint_Click(object sender, System.EventArgs e)
		{
            CommandEventArgs args = new CommandEventArgs(APP.WindowPrintCurrent());
            this.MainView_CommandInvoked(sender, args);
		}

		void btnExport_Click(object sender, System.EventArgs e)
		{
            CommandEventArgs args = new CommandEventArgs(APP.WindowExportCurrent());
            this.MainView_CommandInvoked(sender, args);
		}

		void btnEmail_Click(object sender, System.EventArgs e)
		{
            CommandEventArgs args = new CommandEventArgs(APP.WindowEmailCurrent());
            this.MainView_CommandInvoked(sender, args);
		}

        /// <summary>
        /// Set by LaunchAdvertTextDialog and read by LaunchCustomAdvertTextDialog; they keep the
        /// values from the most recent text search.
        /// </summary>
        private MC3C.View.Base.AppViewBase _activeViewControl;
        private DOAdvertItem _activeAdvertItem;
        private int _activeAdvertSelectionStart;

        /// <summary>
        /// Resets to the default cursor, not the previous one, even when ProcessCommand throws.
        /// </summary>
        private void MainView_CommandInvoked(object launchedFrom, CommandEventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                ProcessCommand(launchedFrom, e);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Does nothing when the current data object is not a DOAdvert or the command is not
        /// recognised. Print, export and email save first, so the advert is stored before it is
        /// output.
        /// </summary>
        private void ProcessCommand(object launchedFrom, CommandEventArgs e)
        {
            DOAdvert advert = CurrentDataObject as DOAdvert;
            if (advert != null)
            {
                if (e.Command == APP.WindowSave())
                {
                    Save();
                }
                else if (e.Command == APP.WindowPrintCurrent())
                {
                    Save();
                    PrintAdvert(advert);
                }
                else if (e.Command == APP.WindowExportCurrent())
                {
                    Save();
                    ExportAdvert(advert);
                }
                else if (e.Command == APP.WindowEmailCurrent())
                {
                    Save();
                    EmailAdvert(advert);
                }
                else if (e.Command == APP.AdvertTextSearch())
                {
                    LaunchAdvertTextDialog(launchedFrom, e);
                }
                else if (e.Command == APP.AdvertTextCustom())
                {
                    LaunchCustomAdvertTextDialog(launchedFrom, e);
                }
            }
        }

        /// <summary>
        /// Acts only when the sender is an AppViewBase and the command carries a DOAdvertItem.
        /// </summary>
        private void LaunchAdvertTextDialog(Object launchedFrom, CommandEventArgs e)
        {
            AppViewBase activeView = launchedFrom as AppViewBase;
            DOAdvertItem item = e.DataObject as DOAdvertItem;

            if ((activeView != null) && (item != null))
            {
                this._activeViewControl = activeView;
                this._activeAdvertItem = item;

                string description = item.Description;

                // CustomField1 carries the caret position; if it is not an integer, text goes at
                // the end. For "Low miles" with CustomField1 "abc", selectionStart becomes 9. A
                // parsed value must lie between 0 and the description length, as string.Insert
                // throws otherwise.
                int selectionStart = 0;
                if (!int.TryParse(e.CustomField1, out selectionStart))
                {
                    selectionStart = description.Length;
                }
                this._activeAdvertSelectionStart = selectionStart;

                using (VehicleAdvertTextSearchDialog dialog = new VehicleAdvertTextSearchDialog(this.CurrentUserContext, null))
                {
                    // Commands from inside the dialog re-enter the dispatcher, which is how the
                    // custom text command reaches LaunchCustomAdvertTextDialog while this dialog
                    // is still open.
                    dialog.CommandInvoked += MainView_CommandInvoked;
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                    {
                        // Custom text may have been added while the dialog was open.
                        description = item.Description;
                        // Selections are inserted in order, each one after the previous. Starting
                        // at 4 with "A" then "BC", "A" goes at 4 and "BC" at 5.
                        foreach (DOLookupExternal lookupExternal in dialog.SelectedObjects)
                        {
                            description = description.Insert(selectionStart, lookupExternal.Description);
                            selectionStart += lookupExternal.Description.Length;
                        }

                        // Rebinds the view only when the text actually changed.
                        if (item.Description != description)
                        {
                            item.Description = description;
                            activeView.Bind(item);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Creates a new advert text lookup for all vehicle classes; it is saved only if the dialog
        /// returns OK.
        /// </summary>
        private void LaunchCustomAdvertTextDialog(Object launchedFrom, CommandEventArgs e)
		{
			BFEnvironment bf = this.GetBFEnvironment(this.CurrentUserContext);

			DOLookupExternal lookupExternal = bf.CreateLookupExternal(VehicleClass.All, LookupExternalCollection.AdvertText);

			using (EditAdvertTextDialog dialog = new EditAdvertTextDialog(this.CurrentUserContext, lookupExternal))
			{
				if (dialog.ShowDialog(this) == DialogResult.OK)
				{
					bf.SaveLookupExternal(null, lookupExternal);

                    // If no text search has run, these fields are null and only the lookup is
                    // saved.
                    MC3C.View.Base.AppViewBase activeView = this._activeViewControl;
                    DOAdvertItem item = this._activeAdvertItem;
                    if ((activeView != null) && (item != null))
                    {
                        string description = item.Description;
                        int selectionStart = this._activeAdvertSelectionStart;

                        // add this to the description
                        description = description.Insert(selectionStart, lookupExternal.Description);
                        if (item.Description != description)
                        {
                            item.Description = description;
                            activeView.Bind(item);
                        }
                    }
				}
			}
		}
		#endregion
	}
}
