/*
 * Lists one vehicle class's entries of one lookup collection. The ListAction's commands are
 * handled by lambdas: Add and Edit go through Edit, which opens the subclass's dialog and saves on
 * OK. Delete asks for confirmation, and Activate flips the entry's active flag through the
 * environment facade. The list is loaded at the end of construction and again whenever the view
 * raises LoadList.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.Wizard;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Desktop.Administration
{
    /// <summary>
    /// A vehicle class's entries of one lookup collection, listed in the collection's
    /// administration layout (014 ViewDefinitions), which the vehicle lookups form opens for the
    /// lists that have a quick-add dialog of their own (transmissions, colours, offer texts): Add
    /// and Edit open that dialog and save the entry on OK; Delete and Activate act as in the
    /// lookup wizards' lists.
    /// </summary>
    public class LookupListDialog : AppFormBase
    {
        /// <summary>
        /// Created at field initialisation, so the constructor can attach handlers to it.
        /// </summary>
        private readonly ListAction listAction = new ListAction { Dock = DockStyle.Fill, Name = "listAction" };
        private readonly VehicleClass vehicleClass;
        private readonly LookupExternalCollection collection;
        /// <summary>
        /// Supplied by the subclass; it receives the entry to edit and returns the dialog to show,
        /// as in WizardLookupColor's lambda that builds an EditLookupColorDialog.
        /// </summary>
        private readonly Func<DOLookupExternal, LookupEditDialog> editor;

        /// <summary>
        /// Builds no list, buttons or fields; only the protected constructor sets the dialog up.
        /// </summary>
        public LookupListDialog()
        {
        }

        protected LookupListDialog(ApplicationUserContext userContext, VehicleClass vehicleClass, LookupExternalCollection collection, string layout, string caption, Func<DOLookupExternal, LookupEditDialog> editor)
            : base(userContext, null)
        {
            // Stored first, because RefreshList reads these fields.
            this.vehicleClass = vehicleClass;
            this.collection = collection;
            this.editor = editor;
            var bottomPanel = new Panel { Dock = DockStyle.Bottom, Size = new Size(624, 35) };
            var closeButton = new AppButton { Caption = "Close", DialogResult = DialogResult.Cancel, Anchor = AnchorStyles.Top | AnchorStyles.Right, Location = new Point(518, 3), Size = new Size(93, 28) };
            bottomPanel.Controls.Add(closeButton);
            CancelButton = closeButton;
            // The new entry is created for this class and collection but is saved only if its
            // dialog returns OK.
            listAction.ClickAdd += (sender, e) => Edit(GetBFEnvironment(CurrentUserContext).CreateLookupExternal(vehicleClass, collection));
            listAction.ClickEdit += (sender, e) => Edit(e.DataObject as DOLookupExternal);
            listAction.ClickDelete += (sender, e) =>
            {
                var lookup = e.DataObject as DOLookupExternal;
                // The confirmation uses the entry's name and the dialog title; only Yes deletes.
                if (lookup != null && MessageBox.Show(this, "Delete " + lookup.Name + "?", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    GetBFEnvironment(CurrentUserContext).DeleteLookupExternal(lookup);
                }
            };
            listAction.ClickActivate += (sender, e) =>
            {
                var lookup = e.DataObject as DOLookupExternal;
                if (lookup != null)
                {
                    // The facade receives the negated current flag, so each click switches between
                    // active and inactive.
                    GetBFEnvironment(CurrentUserContext).SetActiveLookupExternal(lookup, !lookup.Active);
                }
            };
            listAction.LoadList += (sender, e) => RefreshList();
            // The view is initialised with the layout before the first RefreshList.
            listAction.InitializeView(userContext, ViewDefinitionSource.ClassCode, layout, null);
            Controls.Add(listAction);
            Controls.Add(bottomPanel);
            ClientSize = new Size(624, 400);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = caption;
            InitializeComponentApp();
            // Filled during construction, so the dialog opens with its entries shown.
            RefreshList();
        }

        private void RefreshList()
        {
            listAction.RefreshView(GetBFEnvironment(CurrentUserContext).SelectLookupExternalCollectionAdmin(vehicleClass, collection));
        }

        private void Edit(DOLookupExternal lookup)
        {
            // A null entry (a row that is not a lookup) is skipped. The dialog edits the entry
            // object itself, so on OK that same object is saved with a null original and the list
            // is reloaded.
            if (lookup != null && editor(lookup).ShowDialog(this) == DialogResult.OK)
            {
                GetBFEnvironment(CurrentUserContext).SaveLookupExternal(null, lookup);
                RefreshList();
            }
        }
    }
}
