/*
 * Provides a contacts tab that searches contacts by free text, contact type, active status and a
 * saved filter, shows the results in a view container, and turns toolbar and row-menu clicks into
 * commands raised through OnCommandInvoked. Initialize fills the type and status combos and sets
 * up the view container. Bind applies security rights, restores the user's saved fields and last
 * filter, then calls StartLoading. In the loading overrides, BuildLoadingParams captures the
 * controls into a ContactSearchLoadingParams, BuildLoadingResults receives that object through the
 * event args and runs SearchContacts, and RenderLoadingResults refreshes the grid and
 * re-highlights the bound object. IsBinding keeps the view-by handler quiet while the search
 * button edits that combo, and _initCount decides where focus lands after a navigation message.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using GarveRo.Core.Common;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.Base;
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.Common;
using Welvorio.Utilities.Common.Events;

namespace Welvorio.RichClient.MC3Controls.View.Base
{
    public class TabContacts : AppViewBase, ITabInbox
    {
        #region Constructor

        /// <summary>
        /// Only builds the controls and wires their events; lookups, the view definition and
        /// security are applied later by Initialize and Bind.
        /// </summary>
        public TabContacts()
        {
            InitializeComponent();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Must run before Bind and before any load, because BuildLoadingParams casts the selected
        /// values of the type and status combos that are filled here.
        /// </summary>
        public override void Initialize(ApplicationUserContext userContext)
        {
            base.Initialize(userContext);
            _lblFunctionality.Font = GetFont(FontStyle.Bold, 1.4f);
            // FindForm returns null when the tab is not yet placed on a form, so this line needs
            // the control to be parented first. Once it is, pressing Enter anywhere on the form
            // clicks Search.
            FindForm().AcceptButton = _btnSearch;

            // Load COMBO controls
            var env = GetBFEnvironment(CurrentUserContext);
            _cboType.SetItems(env.SelectLookupInternalCollection(LookupInternalCollection.ContactType, Guid.Empty, false));
            _cboActiveStatus.SetItems(env.SelectLookupInternalCollection(LookupInternalCollection.ActiveStatus, Guid.Empty, false));
            _viewContainer.InitializeView(userContext, ViewDefinitionSource.ClassCode, Welvorio.Utilities.Common.Constants.ViewDefinitions.MainContact, null);
            // Unsubscribing before subscribing keeps a single handler even when Initialize is
            // called more than once on the same instance.
            _viewContainer.CommandMenuCreated -= viewContainer_ContextMenuOpening;
            _viewContainer.CommandMenuCreated += viewContainer_ContextMenuOpening;

            // Emptying the view-by combo makes Bind repopulate it from the saved filters, because
            // Bind refills only when CountItems() is 0. With search text present, the current
            // filter list, including any blank row inserted by a search, is kept.
            if (string.IsNullOrWhiteSpace(_txtSearch.Value))
                _cboViewBy.ClearItems();

            // Starting from 0 makes the next true navigation message put focus in the search box
            // rather than the grid.
            _initCount = 0;
        }

        public override void Bind(DOBase doBase)
        {
            // Kept so that RenderLoadingResults can highlight this object's row once results
            // arrive.
            DO = doBase;

            // Enable/Disable Menu Items based on Security Roles
            SetMenuItemEnabled(_mnuNew, SecurityRight.ContactAdd);
            // Edit, Delete and Print are gated by the same ContactAdd right as New, the same
            // mapping the row menu applies to its matching items.
            SetMenuItemEnabled(_mnuEdit, SecurityRight.ContactAdd);
            SetMenuItemEnabled(_mnuDelete, SecurityRight.ContactAdd);
            SetMenuItemEnabled(_mnuPrint, SecurityRight.ContactAdd);
            SetMenuItemEnabled(_mnuMessageAdd, SecurityRight.ContactMessage);
            SetMenuItemEnabled(_mnuMessageEdit, SecurityRight.ContactMessageEdit);
            SetMenuItemEnabled(_mnuMessageRemove, SecurityRight.ContactChange);
            SetMenuItemEnabled(_mnuPhoneAdd, SecurityRight.ContactPhone);
            SetMenuItemEnabled(_mnuPhoneEdit, SecurityRight.ContactPhoneEdit);
            SetMenuItemEnabled(_mnuCreateOppLead, SecurityRight.ContactChange);
            SetMenuItemEnabled(_mnuCreateOppQuote, SecurityRight.ContactChange);
            SetMenuItemEnabled(_mnuCreateOppProspect, SecurityRight.ContactChange);
            SetMenuItemEnabled(_mnuCreateOppSold, SecurityRight.ContactChange);
            SetMenuItemEnabled(_mnuCreateOppDelivery, SecurityRight.ContactChange);
            SetMenuItemEnabled(_mnuCreateOppFollowUp, SecurityRight.ContactChange);
            SetMenuItemEnabled(_mnuCreateOppLost, SecurityRight.ContactChange);
            SetMenuItemEnabled(_mnuCreateOppService, SecurityRight.ContactChange);
            SetMenuItemEnabled(_mnuCreateOppCustom, SecurityRight.ContactChange);

            // When the cached license edition, cast to int, equals 3000, the whole Action dropdown
            // is hidden. The row menu applies the same check to a narrower set of items.
            if ((int)CachedLicense.ElbelioEdition == 3000)
            {
                SetMenuItemVisible(_mnuAction, false);
            }

            ReviewToolStrip(_toolStrip);

            // Apply user's saved queries and saved variables
            var userVariableField = SelectUserVariableFields(Resources.Control__tab);
            // Restores the values saved under this tab's name; btnSearch_Click saves under the
            // same Resources.Control__tab key after each search.
            ApplyUserVariableField(userVariableField, this);

            // Filters are reloaded only when the combo is empty, as Initialize leaves it when the
            // search box is blank, so a rebind does not discard a blank row or a selection made
            // during a search.
            if (_cboViewBy.CountItems() == 0)
            {
                // Populate saved filters (i.e., saved searches)
                var bfEnv = GetBFEnvironment(CurrentUserContext);
                var lookups = bfEnv.SelectLookupInternalCollection(LookupInternalCollection.ContactView, Guid.Empty, false);
                _cboViewBy.SetItems(lookups);

                // Overwrite with lastly used combination
                var userVariable = bfEnv.SelectUserVariable(UserVariableCategory.Search, UserVariableSubCategory.Contacts);
                if (userVariable != null)
                {
                    var guid = userVariable.GetGuidVariable();
                    // The stored filter is reselected only if its Guid is still in the freshly
                    // loaded list; a deleted filter leaves the combo on its default selection.
                    if (lookups.Get(guid) != null)
                        _cboViewBy.SelectedGuid = guid;
                }
            }

            // Refresh the view container
            StartLoading();
        }

        /// <summary>
        /// Runs when the user leaves the tab. With no stored setting, the criteria are kept.
        /// Otherwise bool.TryParse leaves leave false for any text it cannot parse, so "True" keeps
        /// the criteria while "yes" or an empty value clears them.
        /// </summary>
        public void TabDeactivating()
        {
            // Clear the "find" section if it is turned off
            var userVar = GetBFEnvironment(CurrentUserContext).SelectUserVariable(UserVariableCategory.ContactSearch,
                                                                                  UserVariableSubCategory.LeaveCriteriaOnTabSwitch);
            if (userVar != null)
            {
                bool leave;
                bool.TryParse(userVar.Variable, out leave);
                if (!leave)
                    ClearSearch();
            }
        }

        #endregion

        #region Protected Members

        protected override object BuildLoadingParams()
        {
            // These direct casts expect each combo to hold a selected DOLookupInternal; a null
            // selection throws on .Member below. The blank row that btnSearch_Click inserts is
            // itself a DOLookupInternal, so it passes the cast.
            var viewBy = (DOLookupInternal)_cboViewBy.SelectedValue;
            var type = (DOLookupInternal)_cboType.SelectedValue;
            var activeStatus = (DOLookupInternal)_cboActiveStatus.SelectedValue;

            // Control values are copied into a plain object here so the results step works only
            // from this snapshot.
            var tp = new ContactSearchLoadingParams(
                (ContactView)viewBy.Member,
                _txtSearch.Value,
                (ContactType)type.Member,
                (ActiveStatus)activeStatus.Member);

            return tp;
        }

        protected override object BuildLoadingResults(object sender, ObjectEventArgs args)
        {
            // Any other argument type falls through to return null, which RenderLoadingResults
            // then ignores.
            var tp = args.Obj as ContactSearchLoadingParams;
            if (tp != null)
            {
                var bf = GetBFCompany(CurrentUserContext);
                var type = tp.SelectedType;
                // An undefined type selection is searched as OrphanedContact, and that one value
                // is passed for both type arguments of SearchContacts.
                if (type == ContactType.Undefined)
                    type = ContactType.OrphanedContact;

                // Each phone placeholder is swapped for the mask character, then all leading '0'
                // characters are stripped; for example "0012" becomes "12". The cleaned text is
                // written back into the parameter object before the search.
                tp.SearchValue = tp.SearchValue.Replace(InputMaskConstants.PhonePlaceholder, InputMaskConstants.MaskCharacter).TrimStart('0');

                return bf.SearchContacts(tp.ViewBy, tp.SearchValue, type, type, tp.ActiveStatus);
            }
            return null;
        }

        protected override void RenderLoadingResults(object sender, ObjectEventArgs args)
        {
            var cc = args.Obj as DOBaseCollection;
            // Only a DOBaseCollection refreshes the grid, so a null or other result leaves the
            // previous rows in place.
            if (cc != null)
            {
                _viewContainer.RefreshView(cc);
                // Highlight if this is a hyperlink
                if (DO != null && _viewContainer.HasItem(DO.Id) && _viewContainer.GetHighlightedId() != DO.Id)
                    _viewContainer.SetHighlightedItem(DO.Id);
            }
        }

        protected override string DisplayLoadingMessage()
        {
            // Uses the view container's own status text as the message shown while loading.
            return _viewContainer.Status;
        }

        protected override void SetNavigationMessage(object sender, BooleanEventArgs e)
        {
            base.SetNavigationMessage(sender, e);

            // Only true navigation messages move focus or advance the counter; false ones do
            // nothing beyond the base behaviour.
            if (e.BooleanValue)
            {
                // Set focus to this view container
                if (Form.ActiveForm == FindForm())
                {
                    // Focus goes to the search box on the first message after Initialize or when
                    // the grid is empty; otherwise it goes to the grid. For example, the first
                    // message goes to the box, and a later one with 5 rows goes to the grid.
                    if (_initCount == 0 || _viewContainer.GetObjects().Count == 0)
                        _txtSearch.Focus();
                    else
                        _viewContainer.TakeFocus();
                }

                // The counter advances even when another form is active, so a message missed that
                // way still counts as the first.
                _initCount++;
            }
        }

        #endregion

        #region Private Members

        /// <summary>
        /// Raises a command for the highlighted contact. The contact base is loaded by Id and
        /// attached as DataObject; if that load returns null, no command is raised at all. With no
        /// contact row highlighted, the command goes out without a data object.
        /// </summary>
        private void InvokeSubscribers(string command)
        {
            var contactView = _viewContainer.GetHighlightedObject() as DOContactResult;
            if (contactView != null)
            {
                var doContact = GetBFCompany(CurrentUserContext).SelectContactBase(contactView.Id, false);
                if (doContact != null)
                {
                    var args = new CommandEventArgs(command);
                    args.DataObject = doContact;
                    OnCommandInvoked(this, args);
                }
            }
            else
            {
                var args = new CommandEventArgs(command);
                OnCommandInvoked(this, args);
            }
        }

        #endregion

        #region Event Handlers

        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // Set for the whole click so the ValueChanged raised by inserting and selecting
                // the blank row is ignored by cboViewBy_SelectedIndexChanged; the finally block
                // resets it even if a step throws.
                IsBinding = true;

                // A blank row is inserted only when a saved filter is selected. A second search
                // with the blank row still selected finds Guid.Empty and loads directly, so no
                // duplicate blank row is added.
                if (_cboViewBy.SelectedGuid == Guid.Empty)
                    StartLoading();
                else
                {
                    // Insert an empty saved filter row at the top and select it before searching.
                    var emptyLookup = new DOLookupInternal();
                    emptyLookup.Id = Guid.Empty;
                    emptyLookup.Name = string.Empty;

                    // The blank row at index 0 lets the combo show no saved filter during a
                    // free-text search; choosing a real filter later removes it again.
                    _cboViewBy.InsertItem(0, emptyLookup);
                    _cboViewBy.SelectedIndex = 0;
                    StartLoading();
                }

                // Saves the current field values under the tab's name, which Bind reapplies on the
                // next bind.
                SaveUserVariableFields(this, Resources.Control__tab);
            }
            finally
            {
                IsBinding = false;
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            ClearSearch();
        }

        /// <summary>
        /// Resets the text and sets both type and status combos to their first item. It leaves the
        /// view-by filter alone and does not reload the grid.
        /// </summary>
        private void ClearSearch()
        {
            _txtSearch.Value = string.Empty;
            _cboType.SelectedIndex = 0;
            _cboActiveStatus.SelectedIndex = 0;

            _txtSearch.Focus();
        }

        private void cboViewBy_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Returns early during btnSearch_Click, which manages the combo and the reload itself.
            if (IsBinding)
            {
                return;
            }

            if (_cboViewBy.SelectedGuid != Guid.Empty)
            {
                /* remove any empty saved filter row, if that is present as first filter row */
                if (_cboViewBy.GetItem(0).Id == Guid.Empty)
                {
                    _cboViewBy.RemoveItemAt(0);
                    _txtSearch.Value = string.Empty;
                }

                var bf = GetBFEnvironment(CurrentUserContext);
                // Stores the chosen filter as the last used one, which Bind restores when it
                // repopulates the combo.
                bf.SaveUserVariable(UserVariableCategory.Search, UserVariableSubCategory.Contacts, _cboViewBy.SelectedGuid.ToString());
            }

            // Reloads for every selection change that is not suppressed, including a change back
            // to a blank row.
            StartLoading();
        }

        private void viewContainer_CommandInvoked(object sender, CommandEventArgs args)
        {
            // Submit commands without an Id are dropped; every other command is re-raised with
            // this tab as the sender.
            if (args.Command == Resources.CommandSubmit && args.Id == Guid.Empty)
                return;

            OnCommandInvoked(this, args);
        }

        private void viewContainer_ContextMenuOpening(ContextMenuStrip cms, Guid[] selectedIds, Guid lookupKey)
        {
            // The row menu holds the items read below, each named by its command.
            AddMenuItems(cms.Items, Resources.Menu_Action_Add, Resources.CommandAddContact, Resources.Menu_Action_Edit, Resources.CommandEditContact,
                Resources.Menu_Action_Delete, Resources.CommandDeleteContact, Resources.Menu_Action_Deactivate, Resources.CommandDeactivate,
                Resources.Menu_Action_Print, Resources.CommandPrintContact, Resources.Menu_Action_Merge, Resources.CommandMergeContacts);
            // Separators split the row menu into the contact, phone and message, and opportunity
            // groups.
            cms.Items.Add(new AppMenuSeparator());
            AddMenuItems(cms.Items, Resources.Menu_Action_AddPhone, Resources.CommandAddPhone, Resources.Menu_Action_EditPhone, Resources.CommandEditPhone,
                Resources.Menu_Action_AddMessage, Resources.CommandAddMessage, Resources.Menu_Action_EditMessage, Resources.CommandEditMessage,
                Resources.Menu_Action_RemoveMessage, Resources.CommandRemoveMessage);
            cms.Items.Add(new AppMenuSeparator());
            AddMenuItems(cms.Items, Resources.Menu_Action__CreateOppLead, Resources.CommandCreateOppLead, Resources.Menu_Action__CreateOppQuote, Resources.CommandCreateOppQuote,
                Resources.Menu_Action__CreateOppProspect, Resources.CommandCreateOppProspect, Resources.Menu_Action__CreateOppSold, Resources.CommandCreateOppSold,
                Resources.Menu_Action__CreateOppDelivery, Resources.CommandCreateOppDeliveryToday, Resources.Menu_Action__CreateOppFollowUp, Resources.CommandCreateOppFollowUp,
                Resources.Menu_Action__CreateOppLost, Resources.CommandCreateOppLost, Resources.Menu_Action__CreateOppService, Resources.CommandCreateOppService,
                Resources.Menu_Action__CreateOppCustom, Resources.CommandCreateOppCustom);

            // Only with rows selected does the menu depend on the row. The highlighted object is
            // cast to DOContactResult and its Active flag read, which expects the highlighted row
            // to be a contact result.
            if (selectedIds != null && selectedIds.Length > 0)
            {
                var view = _viewContainer.GetHighlightedObject() as DOContactResult;

                // Display whether to Activate or Deactivate the Contact
                if (!view.Active)
                {
                    // ReSharper disable once PossibleNullReferenceException
                    // Find the Deactivate menu item
                    var deactivate = FindMenuItem(cms.Items, Resources.CommandDeactivate);
                    // The Activate item takes the Deactivate item's index, so the menu order is
                    // unchanged for an inactive contact.
                    if (deactivate != null)
                    {
                        // Replace the Deactivate menu item with the Activate menu item
                        var index = cms.Items.IndexOf(deactivate);
                        cms.Items.RemoveAt(index);
                        var activate = new AppMenuItem(Resources.CommandActivate, Resources.CommandActivateHelpText);
                        cms.Items.Insert(index, activate);
                    }
                }
            }

            // Apply Security Rights to Action Menu Items
            SetMenuItemEnabled(cms.Items, Resources.CommandAddContact, SecurityRight.ContactAdd);
            SetMenuItemEnabled(cms.Items, Resources.CommandEditContact, SecurityRight.ContactAdd);
            SetMenuItemEnabled(cms.Items, Resources.CommandDeleteContact, SecurityRight.ContactAdd);
            SetMenuItemEnabled(cms.Items, Resources.CommandPrintContact, SecurityRight.ContactAdd);
            // Merge and Deactivate need ContactDelete, a stricter right than the ContactAdd used
            // for add, edit, delete and print.
            SetMenuItemEnabled(cms.Items, Resources.CommandMergeContacts, SecurityRight.ContactDelete);
            SetMenuItemEnabled(cms.Items, Resources.CommandDeactivate, SecurityRight.ContactDelete);
            SetMenuItemEnabled(cms.Items, Resources.CommandAddPhone, SecurityRight.ContactPhone);
            SetMenuItemEnabled(cms.Items, Resources.CommandEditPhone, SecurityRight.ContactPhoneEdit);
            SetMenuItemEnabled(cms.Items, Resources.CommandAddMessage, SecurityRight.ContactMessage);
            SetMenuItemEnabled(cms.Items, Resources.CommandEditMessage, SecurityRight.ContactMessageEdit);
            SetMenuItemEnabled(cms.Items, Resources.CommandRemoveMessage, SecurityRight.ContactChange);
            SetMenuItemEnabled(cms.Items, Resources.CommandCreateOppLead, SecurityRight.ContactChange);
            SetMenuItemEnabled(cms.Items, Resources.CommandCreateOppQuote, SecurityRight.ContactChange);
            SetMenuItemEnabled(cms.Items, Resources.CommandCreateOppProspect, SecurityRight.ContactChange);
            SetMenuItemEnabled(cms.Items, Resources.CommandCreateOppSold, SecurityRight.ContactChange);
            SetMenuItemEnabled(cms.Items, Resources.CommandCreateOppDeliveryToday, SecurityRight.ContactChange);
            SetMenuItemEnabled(cms.Items, Resources.CommandCreateOppFollowUp, SecurityRight.ContactChange);
            SetMenuItemEnabled(cms.Items, Resources.CommandCreateOppLost, SecurityRight.ContactChange);
            SetMenuItemEnabled(cms.Items, Resources.CommandCreateOppService, SecurityRight.ContactChange);
            SetMenuItemEnabled(cms.Items, Resources.CommandCreateOppCustom, SecurityRight.ContactChange);

            // Applied to the row menu the same way Bind applies it to the toolbar.
            ReviewToolStrip(cms);

            // Same edition check as in Bind, but here only two items and the lookup block are
            // hidden, not a whole dropdown.
            if ((int)CachedLicense.ElbelioEdition == 3000)
            {
                SetMenuItemVisible(cms.Items, Resources.CommandEditMessage, false);
                SetMenuItemVisible(cms.Items, Resources.CommandCreateOppProspect, false);

                // Lookup
                var mnuLookup = FindMenuItemByText(cms.Items, Resources.CommandLookup);
                if (mnuLookup != null)
                {
                    var index = cms.Items.IndexOf(mnuLookup);
                    cms.Items[index].Visible = false; // Header
                    cms.Items[index + 1].Visible = false; // Separator
                }
            }
        }

        /// <summary>Adds an item per caption and command pair, named by its command.</summary>
        private static void AddMenuItems(ToolStripItemCollection items, params string[] captionsAndCommands)
        {
            // Reads the array in caption, command pairs, so 12 strings give 6 items. An odd-length
            // array would index past its end on the last caption.
            for (int i = 0; i < captionsAndCommands.Length; i += 2)
                items.Add(new AppMenuItem(captionsAndCommands[i], captionsAndCommands[i + 1]) { Name = captionsAndCommands[i + 1] });
        }

        /// <summary>
        /// Neither add handler carries an Id or data object, since a new contact has neither.
        /// </summary>
        private void mnuNew_Click(object sender, EventArgs e)
        {
            var args = new CommandEventArgs(Resources.CommandAddContact);
            OnCommandInvoked(this, args);
        }

        private void btnData_ButtonClick(object sender, EventArgs e)
        {
            var args = new CommandEventArgs(Resources.CommandAddContact);
            OnCommandInvoked(this, args);
        }

        private void mnuEdit_Click(object sender, EventArgs e)
        {
            // Edit, delete and print pass only the highlighted Id; the contact itself is not
            // loaded here.
            var args = new CommandEventArgs(Resources.CommandEditContact, _viewContainer.GetHighlightedId());
            OnCommandInvoked(this, args);
        }

        private void mnuDelete_Click(object sender, EventArgs e)
        {
            var args = new CommandEventArgs(Resources.CommandDeleteContact, _viewContainer.GetHighlightedId());
            OnCommandInvoked(this, args);
        }

        private void mnuPrint_Click(object sender, EventArgs e)
        {
            var args = new CommandEventArgs(Resources.CommandPrintContact, _viewContainer.GetHighlightedId());
            OnCommandInvoked(this, args);
        }

        private void mnuPhoneAdd_Click(object sender, EventArgs e)
        {
            // Phone and message commands go through InvokeSubscribers, so handlers receive the
            // loaded contact rather than just an Id.
            InvokeSubscribers(Resources.CommandAddPhone);
        }

        private void mnuPhoneEdit_Click(object sender, EventArgs e)
        {
            InvokeSubscribers(Resources.CommandEditPhone);
        }

        private void mnuMessageAdd_Click(object sender, EventArgs e)
        {
            InvokeSubscribers(Resources.CommandAddMessage);
        }

        private void mnuMessageEdit_Click(object sender, EventArgs e)
        {
            InvokeSubscribers(Resources.CommandEditMessage);
        }

        private void mnuMessageRemove_Click(object sender, EventArgs e)
        {
            InvokeSubscribers(Resources.CommandRemoveMessage);
        }

        private void mnuDataCreateOppLead_Click(object sender, EventArgs e)
        {
            // Each opportunity handler also goes through InvokeSubscribers and differs only in the
            // command it sends.
            InvokeSubscribers(Resources.CommandCreateOppLead);
        }

        private void mnuCreateOppProspect_Click(object sender, EventArgs e)
        {
            InvokeSubscribers(Resources.CommandCreateOppProspect);
        }

        private void mnuCreateOppQuote_Click(object sender, EventArgs e)
        {
            InvokeSubscribers(Resources.CommandCreateOppQuote);
        }

        private void mnuOppCreateOppSold_Click(object sender, EventArgs e)
        {
            InvokeSubscribers(Resources.CommandCreateOppSold);
        }

        private void mnuCreateOppDeliveryToday_Click(object sender, EventArgs e)
        {
            InvokeSubscribers(Resources.CommandCreateOppDeliveryToday);
        }

        private void mnuCreateOppFollowUp_Click(object sender, EventArgs e)
        {
            InvokeSubscribers(Resources.CommandCreateOppFollowUp);
        }

        private void mnuCreateOppLost_Click(object sender, EventArgs e)
        {
            InvokeSubscribers(Resources.CommandCreateOppLost);
        }

        private void mnuCreateOppService_Click(object sender, EventArgs e)
        {
            InvokeSubscribers(Resources.CommandCreateOppService);
        }

        private void mnuCreateOppCustom_Click(object sender, EventArgs e)
        {
            InvokeSubscribers(Resources.CommandCreateOppCustom);
        }

        #endregion

        #region Destructor & Windows Component Designer Code

        protected override void ScaleControl(System.Drawing.SizeF factor, BoundsSpecified specified)
        {
            base.ScaleControl(factor, specified);

            // Returns early when the tool strip has not been created yet, so the font is not read
            // or set on a null strip.
            if (_toolStrip == null)
                return;

            // Use the control's font instead of scaling the tool strip font.
            _toolStrip.Font = Font;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the component container only on an explicit dispose and only when one has
            // been assigned.
            if (disposing && (_components != null))
            {
                _components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            _lblFunctionality = new AppLabel();
            _pnlHeader = new AppPanel();
            _pnlGrid = new AppPanel();
            _pnlGridChild = new System.Windows.Forms.Panel();
            _viewContainer = new ViewContainer();
            _pnlGridFooter = new System.Windows.Forms.Panel();
            _pnlToolStrip = new System.Windows.Forms.Panel();
            _toolStrip = new System.Windows.Forms.ToolStrip();
            _btnData = new System.Windows.Forms.ToolStripSplitButton();
            _mnuNew = new System.Windows.Forms.ToolStripMenuItem();
            _mnuEdit = new System.Windows.Forms.ToolStripMenuItem();
            _mnuDelete = new System.Windows.Forms.ToolStripMenuItem();
            _mnuPrint = new System.Windows.Forms.ToolStripMenuItem();
            _mnuAction = new System.Windows.Forms.ToolStripDropDownButton();
            _mnuPhoneAdd = new System.Windows.Forms.ToolStripMenuItem();
            _mnuMessageAdd = new System.Windows.Forms.ToolStripMenuItem();
            _mnuPhoneEdit = new System.Windows.Forms.ToolStripMenuItem();
            _mnuMessageEdit = new System.Windows.Forms.ToolStripMenuItem();
            _mnuMessageRemove = new System.Windows.Forms.ToolStripMenuItem();
            _mnuCreateOppLead = new System.Windows.Forms.ToolStripMenuItem();
            _mnuCreateOppQuote = new System.Windows.Forms.ToolStripMenuItem();
            _mnuCreateOppProspect = new System.Windows.Forms.ToolStripMenuItem();
            _mnuCreateOppSold = new System.Windows.Forms.ToolStripMenuItem();
            _mnuCreateOppDelivery = new System.Windows.Forms.ToolStripMenuItem();
            _mnuCreateOppFollowUp = new System.Windows.Forms.ToolStripMenuItem();
            _mnuCreateOppLost = new System.Windows.Forms.ToolStripMenuItem();
            _mnuCreateOppService = new System.Windows.Forms.ToolStripMenuItem();
            _mnuCreateOppCustom = new System.Windows.Forms.ToolStripMenuItem();
            _pnlGridHeaderDivider = new System.Windows.Forms.Panel();
            _pnlInputRow = new System.Windows.Forms.Panel();
            _cboType = new AppComboBox();
            _btnSearch = new AppButton();
            _cboViewBy = new AppComboBox();
            _btnClear = new AppButton();
            _txtSearch = new AppTextBox();
            _pnlHeaderDivider = new System.Windows.Forms.Panel();
            _cboActiveStatus = new AppComboBox();
            _pnlHeader.SuspendLayout();
            _pnlGrid.SuspendLayout();
            _pnlGridChild.SuspendLayout();
            _pnlToolStrip.SuspendLayout();
            _toolStrip.SuspendLayout();
            _pnlInputRow.SuspendLayout();
            SuspendLayout();
            // 
            // _lblFunctionality
            // 
            _lblFunctionality.AutoSize = true;
            _lblFunctionality.BackColor = System.Drawing.Color.Transparent;
            _lblFunctionality.Caption = Resources.Tab_Functionality_Contacts;
            _lblFunctionality.ForeColor = System.Drawing.Color.White;
            _lblFunctionality.Location = new System.Drawing.Point(4, 6);
            _lblFunctionality.Name = Resources.Control__lblFunctionality;
            _lblFunctionality.Size = new System.Drawing.Size(136, 24);
            _lblFunctionality.TabIndex = 0;
            _lblFunctionality.TabStop = false;
            // 
            // _pnlHeader
            // 
            _pnlHeader.BackColor = System.Drawing.Color.DimGray;
            _pnlHeader.BorderColor = System.Drawing.Color.DimGray;
            _pnlHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            _pnlHeader.Controls.Add(_lblFunctionality);
            _pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            _pnlHeader.Location = new System.Drawing.Point(0, 0);
            _pnlHeader.Name = Resources.Control__pnlHeader;
            _pnlHeader.Size = new System.Drawing.Size(800, 32);
            _pnlHeader.TabIndex = 0;
            // 
            // _pnlGrid
            // 
            _pnlGrid.BackColor = System.Drawing.Color.White;
            _pnlGrid.BorderColor = System.Drawing.Color.DimGray;
            _pnlGrid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            _pnlGrid.Controls.Add(_pnlGridChild);
            _pnlGrid.Controls.Add(_pnlGridFooter);
            _pnlGrid.Controls.Add(_pnlToolStrip);
            _pnlGrid.Controls.Add(_pnlGridHeaderDivider);
            _pnlGrid.Controls.Add(_pnlInputRow);
            _pnlGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            _pnlGrid.Location = new System.Drawing.Point(0, 35);
            _pnlGrid.Margin = new System.Windows.Forms.Padding(3, 300, 3, 3);
            _pnlGrid.Name = Resources.Control__pnlGrid;
            _pnlGrid.Padding = new System.Windows.Forms.Padding(6, 3, 6, 6);
            _pnlGrid.Size = new System.Drawing.Size(800, 365);
            _pnlGrid.TabIndex = 2;
            // 
            // _pnlGridChild
            // 
            _pnlGridChild.BackColor = System.Drawing.Color.White;
            _pnlGridChild.Controls.Add(_viewContainer);
            _pnlGridChild.Dock = System.Windows.Forms.DockStyle.Fill;
            _pnlGridChild.Location = new System.Drawing.Point(6, 65);
            _pnlGridChild.Name = Resources.Control__pnlGridChild;
            _pnlGridChild.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            _pnlGridChild.Size = new System.Drawing.Size(788, 294);
            _pnlGridChild.TabIndex = 2;
            // 
            // _viewContainer
            // 
            _viewContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            _viewContainer.Location = new System.Drawing.Point(0, 3);
            _viewContainer.Name = Resources.Control__viewContainer;
            _viewContainer.Size = new System.Drawing.Size(788, 291);
            _viewContainer.TabIndex = 0;
            _viewContainer.CommandInvoked += viewContainer_CommandInvoked;
            // 
            // _pnlGridFooter
            // 
            _pnlGridFooter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            _pnlGridFooter.Dock = System.Windows.Forms.DockStyle.Top;
            _pnlGridFooter.ForeColor = System.Drawing.Color.Black;
            _pnlGridFooter.Location = new System.Drawing.Point(6, 64);
            _pnlGridFooter.Name = Resources.Control__pnlGridFooter;
            _pnlGridFooter.Size = new System.Drawing.Size(788, 1);
            _pnlGridFooter.TabIndex = 3;
            // 
            // _pnlToolStrip
            // 
            _pnlToolStrip.BackColor = System.Drawing.Color.White;
            _pnlToolStrip.Controls.Add(_toolStrip);
            _pnlToolStrip.Dock = System.Windows.Forms.DockStyle.Top;
            _pnlToolStrip.Location = new System.Drawing.Point(6, 34);
            _pnlToolStrip.Name = Resources.Control__pnlToolStrip;
            _pnlToolStrip.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            _pnlToolStrip.Size = new System.Drawing.Size(788, 30);
            _pnlToolStrip.TabIndex = 1;
            // 
            // _toolStrip
            // 
            _toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            _toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { _btnData, _mnuAction });
            _toolStrip.Location = new System.Drawing.Point(0, 3);
            _toolStrip.Name = Resources.Control__toolStrip;
            _toolStrip.Size = new System.Drawing.Size(788, 25);
            _toolStrip.TabIndex = 0;
            // 
            // _btnData
            // 
            _btnData.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { _mnuNew, _mnuEdit, _mnuDelete, _mnuPrint });
            _btnData.Image = Resources.Add_16px;
            _btnData.ImageTransparentColor = System.Drawing.Color.Magenta;
            _btnData.Name = Resources.Control__btnData;
            _btnData.Size = new System.Drawing.Size(63, 22);
            _btnData.Text = Resources.Menu_Action_Add;
            _btnData.ButtonClick += btnData_ButtonClick;
            // 
            // _mnuNew
            // 
            _mnuNew.Name = Resources.Control__mnuNew;
            _mnuNew.Size = new System.Drawing.Size(189, 22);
            _mnuNew.Text = Resources.Menu_Action_Add;
            _mnuNew.Click += mnuNew_Click;
            // 
            // _mnuEdit
            // 
            _mnuEdit.Name = Resources.Control__mnuEdit;
            _mnuEdit.Size = new System.Drawing.Size(189, 22);
            _mnuEdit.Text = Resources.Menu_Action_Edit;
            _mnuEdit.Click += mnuEdit_Click;
            // 
            // _mnuDelete
            // 
            _mnuDelete.Name = Resources.Control__mnuDelete;
            _mnuDelete.Size = new System.Drawing.Size(189, 22);
            _mnuDelete.Text = Resources.Menu_Action_Delete;
            _mnuDelete.Click += mnuDelete_Click;
            // 
            // _mnuPrint
            // 
            _mnuPrint.Name = Resources.Control__mnuPrint;
            _mnuPrint.Size = new System.Drawing.Size(189, 22);
            _mnuPrint.Text = Resources.Menu_Action_Print;
            _mnuPrint.Click += mnuPrint_Click;
            // 
            // _mnuAction
            // 
            _mnuAction.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { _mnuCreateOppLead, _mnuPhoneAdd, _mnuPhoneEdit, _mnuCreateOppQuote, _mnuMessageRemove, _mnuMessageAdd, _mnuMessageEdit, _mnuCreateOppProspect, _mnuCreateOppSold, _mnuCreateOppDelivery, _mnuCreateOppFollowUp, _mnuCreateOppLost, _mnuCreateOppService, _mnuCreateOppCustom });
            _mnuAction.Image = Resources.Action_16px;
            _mnuAction.Name = Resources.Control__mnuAction;
            _mnuAction.Size = new System.Drawing.Size(103, 22);
            _mnuAction.Text = Resources.Menu_Action;
            // 
            // _mnuPhoneAdd
            // 
            _mnuPhoneAdd.Image = Resources.AddPhone_16px;
            _mnuPhoneAdd.Name = Resources.Control__mnuPhoneAdd;
            _mnuPhoneAdd.Size = new System.Drawing.Size(188, 22);
            _mnuPhoneAdd.Text = Resources.Menu_Action_AddPhone;
            _mnuPhoneAdd.Click += mnuPhoneAdd_Click;
            // 
            // _mnuMessageAdd
            // 
            _mnuMessageAdd.Image = Resources.AddMessage_16px;
            _mnuMessageAdd.Name = Resources.Control__mnuMessageAdd;
            _mnuMessageAdd.Size = new System.Drawing.Size(188, 22);
            _mnuMessageAdd.Text = Resources.Menu_Action_AddMessage;
            _mnuMessageAdd.Click += mnuMessageAdd_Click;
            // 
            // _mnuPhoneEdit
            // 
            _mnuPhoneEdit.Image = Resources.EditPhone_16px;
            _mnuPhoneEdit.Name = Resources.Control__mnuPhoneEdit;
            _mnuPhoneEdit.Size = new System.Drawing.Size(188, 22);
            _mnuPhoneEdit.Text = Resources.Menu_Action_EditPhone;
            _mnuPhoneEdit.Click += mnuPhoneEdit_Click;
            // 
            // _mnuMessageEdit
            // 
            _mnuMessageEdit.Image = Resources.EditMessage_16px;
            _mnuMessageEdit.Name = Resources.Control__mnuMessageEdit;
            _mnuMessageEdit.Size = new System.Drawing.Size(188, 22);
            _mnuMessageEdit.Text = Resources.Menu_Action_EditMessage;
            _mnuMessageEdit.Click += mnuMessageEdit_Click;
            // 
            // _mnuMessageRemove
            // 
            _mnuMessageRemove.Image = Resources.RemoveMessage_16px;
            _mnuMessageRemove.Name = Resources.Control__mnuMessageRemove;
            _mnuMessageRemove.Size = new System.Drawing.Size(188, 22);
            _mnuMessageRemove.Text = Resources.Menu_Action_RemoveMessage;
            _mnuMessageRemove.Click += mnuMessageRemove_Click;
            // 
            // _mnuCreateOppLead
            // 
            _mnuCreateOppLead.Image = Resources.CreateOppLead_16px;
            _mnuCreateOppLead.Name = Resources.Control__mnuCreateOppLead;
            _mnuCreateOppLead.Size = new System.Drawing.Size(188, 22);
            _mnuCreateOppLead.Text = Resources.Menu_Action__CreateOppLead;
            _mnuCreateOppLead.Click += mnuDataCreateOppLead_Click;
            // 
            // _mnuCreateOppQuote
            // 
            _mnuCreateOppQuote.Image = Resources.CreateOppQuote_16px;
            _mnuCreateOppQuote.Name = Resources.Control__mnuCreateOppQuote;
            _mnuCreateOppQuote.Size = new System.Drawing.Size(188, 22);
            _mnuCreateOppQuote.Text = Resources.Menu_Action__CreateOppQuote;
            _mnuCreateOppQuote.Click += mnuCreateOppQuote_Click;
            // 
            // _mnuCreateOppProspect
            // 
            _mnuCreateOppProspect.Image = Resources.CreateOppProspect_16px;
            _mnuCreateOppProspect.Name = Resources.Control__mnuCreateOppProspect;
            _mnuCreateOppProspect.Size = new System.Drawing.Size(188, 22);
            _mnuCreateOppProspect.Text = Resources.Menu_Action__CreateOppProspect;
            _mnuCreateOppProspect.Click += mnuCreateOppProspect_Click;
            // 
            // _mnuCreateOppSold
            // 
            _mnuCreateOppSold.Image = Resources.CreateOppSold_16px;
            _mnuCreateOppSold.Name = Resources.Control__mnuCreateOppSold;
            _mnuCreateOppSold.Size = new System.Drawing.Size(188, 22);
            _mnuCreateOppSold.Text = Resources.Menu_Action__CreateOppSold;
            _mnuCreateOppSold.Click += mnuOppCreateOppSold_Click;
            // 
            // _mnuCreateOppDelivery
            // 
            _mnuCreateOppDelivery.Image = Resources.CreateOppDelivery_16px;
            _mnuCreateOppDelivery.Name = Resources.Control__mnuCreateOppDelivery;
            _mnuCreateOppDelivery.Size = new System.Drawing.Size(188, 22);
            _mnuCreateOppDelivery.Text = Resources.Menu_Action__CreateOppDelivery;
            _mnuCreateOppDelivery.Click += mnuCreateOppDeliveryToday_Click;
            // 
            // _mnuCreateOppFollowUp
            // 
            _mnuCreateOppFollowUp.Image = Resources.CreateOppFollowUp_16px;
            _mnuCreateOppFollowUp.Name = Resources.Control__mnuCreateOppFollowUp;
            _mnuCreateOppFollowUp.Size = new System.Drawing.Size(188, 22);
            _mnuCreateOppFollowUp.Text = Resources.Menu_Action__CreateOppFollowUp;
            _mnuCreateOppFollowUp.Click += mnuCreateOppFollowUp_Click;
            // 
            // _mnuCreateOppLost
            // 
            _mnuCreateOppLost.Image = Resources.CreateOppLost_16px;
            _mnuCreateOppLost.Name = Resources.Control__mnuCreateOppLost;
            _mnuCreateOppLost.Size = new System.Drawing.Size(188, 22);
            _mnuCreateOppLost.Text = Resources.Menu_Action__CreateOppLost;
            _mnuCreateOppLost.Click += mnuCreateOppLost_Click;
            // 
            // _mnuCreateOppService
            // 
            _mnuCreateOppService.Image = Resources.CreateOppLost_16px;
            _mnuCreateOppService.Name = Resources.Control__mnuCreateOppService;
            _mnuCreateOppService.Size = new System.Drawing.Size(188, 22);
            _mnuCreateOppService.Text = Resources.Menu_Action__CreateOppService;
            _mnuCreateOppService.Click += mnuCreateOppService_Click;
            // 
            // _mnuCreateOppCustom
            // 
            _mnuCreateOppCustom.Image = Resources.CreateOppCustom_16px;
            _mnuCreateOppCustom.Name = Resources.Control__mnuCreateOppCustom;
            _mnuCreateOppCustom.Size = new System.Drawing.Size(188, 22);
            _mnuCreateOppCustom.Text = Resources.Menu_Action__CreateOppCustom;
            _mnuCreateOppCustom.Click += mnuCreateOppCustom_Click;
            // 
            // _pnlGridHeaderDivider
            // 
            _pnlGridHeaderDivider.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            _pnlGridHeaderDivider.Dock = System.Windows.Forms.DockStyle.Top;
            _pnlGridHeaderDivider.ForeColor = System.Drawing.Color.Black;
            _pnlGridHeaderDivider.Location = new System.Drawing.Point(6, 33);
            _pnlGridHeaderDivider.Name = Resources.Control__pnlGridHeaderDivider;
            _pnlGridHeaderDivider.Size = new System.Drawing.Size(788, 1);
            _pnlGridHeaderDivider.TabIndex = 1;
            // 
            // _pnlInputRow
            // 
            _pnlInputRow.BackColor = System.Drawing.Color.White;
            _pnlInputRow.Controls.Add(_cboActiveStatus);
            _pnlInputRow.Controls.Add(_cboType);
            _pnlInputRow.Controls.Add(_btnClear);
            _pnlInputRow.Controls.Add(_cboViewBy);
            _pnlInputRow.Controls.Add(_btnSearch);
            _pnlInputRow.Controls.Add(_txtSearch);
            _pnlInputRow.Dock = System.Windows.Forms.DockStyle.Top;
            _pnlInputRow.Location = new System.Drawing.Point(6, 3);
            _pnlInputRow.Name = Resources.Control__pnlInputRow;
            _pnlInputRow.Size = new System.Drawing.Size(788, 30);
            _pnlInputRow.TabIndex = 0;
            // 
            // _cboType
            // 
            _cboType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            _cboType.Caption = Resources.TabContacts__cboType_Caption;
            _cboType.CaptionWidth = 36;
            _cboType.Key = Resources.Control__cboType;
            _cboType.Location = new System.Drawing.Point(268, 3);
            _cboType.Name = Resources.Control__cboType;
            _cboType.ShowCaption = false;
            _cboType.Size = new System.Drawing.Size(80, 22);
            _cboType.TabIndex = 1;
            // 
            // _btnSearch
            // 
            _btnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            _btnSearch.Caption = Resources.TabContacts__btnSearch_Caption;
            _btnSearch.Location = new System.Drawing.Point(440, 3);
            _btnSearch.Name = Resources.Control__btnSearch;
            _btnSearch.Size = new System.Drawing.Size(34, 22);
            _btnSearch.TabIndex = 3;
            _btnSearch.Click += btnSearch_Click;
            // 
            // _cboViewBy
            // 
            _cboViewBy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            _cboViewBy.Caption = Resources.TabContacts__cboViewBy_Caption;
            _cboViewBy.CaptionWidth = 36;
            _cboViewBy.Location = new System.Drawing.Point(545, 3);
            _cboViewBy.Name = Resources.Control__cboViewBy;
            _cboViewBy.Size = new System.Drawing.Size(240, 22);
            _cboViewBy.TabIndex = 5;
            _cboViewBy.ValueChanged += cboViewBy_SelectedIndexChanged;
            // 
            // _btnClear
            // 
            _btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            _btnClear.Caption = Resources.TabContacts__btnClear_Caption;
            _btnClear.Location = new System.Drawing.Point(480, 3);
            _btnClear.Name = Resources.Control__btnClear;
            _btnClear.Size = new System.Drawing.Size(44, 22);
            _btnClear.TabIndex = 4;
            _btnClear.Click += btnClear_Click;
            // 
            // _txtSearch
            // 
            _txtSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            _txtSearch.Caption = Resources.TabContacts__txtSearch_Caption;
            _txtSearch.CaptionWidth = 0;
            _txtSearch.Location = new System.Drawing.Point(3, 3);
            _txtSearch.Name = Resources.Control__txtSearch;
            _txtSearch.Size = new System.Drawing.Size(259, 22);
            _txtSearch.TabIndex = 0;
            // 
            // _pnlHeaderDivider
            // 
            _pnlHeaderDivider.Dock = System.Windows.Forms.DockStyle.Top;
            _pnlHeaderDivider.Location = new System.Drawing.Point(0, 32);
            _pnlHeaderDivider.Name = Resources.Control__pnlHeaderDivider;
            _pnlHeaderDivider.Size = new System.Drawing.Size(800, 3);
            _pnlHeaderDivider.TabIndex = 1;
            // 
            // _cboActiveStatus
            // 
            _cboActiveStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            _cboActiveStatus.Caption = Resources.TabContacts__cboActiveStatus_Caption;
            _cboActiveStatus.CaptionWidth = 36;
            _cboActiveStatus.Key = Resources.Control__cboActiveStatus;
            _cboActiveStatus.Location = new System.Drawing.Point(354, 3);
            _cboActiveStatus.Name = Resources.Control__cboActiveStatus;
            _cboActiveStatus.ShowCaption = false;
            _cboActiveStatus.Size = new System.Drawing.Size(80, 22);
            _cboActiveStatus.TabIndex = 2;
            // 
            // TabContacts
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(_pnlGrid);
            Controls.Add(_pnlHeaderDivider);
            Controls.Add(_pnlHeader);
            Name = Resources.Control__tab;
            Size = new System.Drawing.Size(800, 400);
            _pnlHeader.ResumeLayout(false);
            _pnlHeader.PerformLayout();
            _pnlGrid.ResumeLayout(false);
            _pnlGridChild.ResumeLayout(false);
            _pnlToolStrip.ResumeLayout(false);
            _pnlToolStrip.PerformLayout();
            _toolStrip.ResumeLayout(false);
            _toolStrip.PerformLayout();
            _pnlInputRow.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion Component Designer generated code

        #endregion Destructor & Windows Component Designer Code

        #region Structures

        /// <summary>
        /// Carries the control values captured by BuildLoadingParams into BuildLoadingResults.
        /// SearchValue is settable because BuildLoadingResults rewrites it in place before
        /// searching.
        /// </summary>
        private class ContactSearchLoadingParams
        {
            public ContactView ViewBy { get; set; }

            public string SearchValue { get; set; }

            public ContactType SelectedType { get; set; }

            public ActiveStatus ActiveStatus { get; set; }

            public ContactSearchLoadingParams(ContactView viewBy, string searchValue, ContactType selectedType, ActiveStatus activeStatus)
            {
                ViewBy = viewBy;
                SearchValue = searchValue;
                SelectedType = selectedType;
                ActiveStatus = activeStatus;
            }
        }

        #endregion

        #region Data Members

        /// <summary>
        /// Set by Bind and read by RenderLoadingResults; while null, no row is highlighted after a
        /// load.
        /// </summary>
        private DOBase DO;
        /// <summary>
        /// Reset to 0 by Initialize and incremented by each true navigation message; 0 means focus
        /// goes to the search box.
        /// </summary>
        private int _initCount;

        private System.ComponentModel.IContainer _components = null;
        private AppLabel _lblFunctionality;
        private AppPanel _pnlHeader, _pnlGrid;
        private System.Windows.Forms.Panel _pnlGridHeaderDivider, _pnlGridFooter, _pnlToolStrip, _pnlGridChild, _pnlHeaderDivider;
        private System.Windows.Forms.ToolStrip _toolStrip;
        private System.Windows.Forms.ToolStripMenuItem _mnuNew;
        private System.Windows.Forms.ToolStripMenuItem _mnuPrint;
        private System.Windows.Forms.ToolStripSplitButton _btnData;
        private System.Windows.Forms.ToolStripMenuItem _mnuEdit;
        private System.Windows.Forms.ToolStripMenuItem _mnuDelete;
        private AppTextBox _txtSearch;
        private AppButton _btnSearch;
        private System.Windows.Forms.Panel _pnlInputRow;
        private ViewContainer _viewContainer;
        private System.Windows.Forms.ToolStripMenuItem _mnuMessageRemove;
        /// <summary>
        /// Holds the saved filters, sometimes with a blank row at index 0 that btnSearch_Click
        /// inserts and cboViewBy_SelectedIndexChanged removes.
        /// </summary>
        private AppComboBox _cboViewBy;
        private AppButton _btnClear;
        private AppComboBox _cboType;
        private System.Windows.Forms.ToolStripDropDownButton _mnuAction;
        private System.Windows.Forms.ToolStripMenuItem _mnuPhoneAdd;
        private System.Windows.Forms.ToolStripMenuItem _mnuMessageAdd;
        private System.Windows.Forms.ToolStripMenuItem _mnuPhoneEdit;
        private System.Windows.Forms.ToolStripMenuItem _mnuMessageEdit;
        private System.Windows.Forms.ToolStripMenuItem _mnuCreateOppLead;
        private System.Windows.Forms.ToolStripMenuItem _mnuCreateOppQuote;
        private System.Windows.Forms.ToolStripMenuItem _mnuCreateOppProspect;
        private System.Windows.Forms.ToolStripMenuItem _mnuCreateOppSold;
        private System.Windows.Forms.ToolStripMenuItem _mnuCreateOppDelivery;
        private System.Windows.Forms.ToolStripMenuItem _mnuCreateOppFollowUp;
        private System.Windows.Forms.ToolStripMenuItem _mnuCreateOppLost;
        private System.Windows.Forms.ToolStripMenuItem _mnuCreateOppService;
        private System.Windows.Forms.ToolStripMenuItem _mnuCreateOppCustom;
        private AppComboBox _cboActiveStatus;
        #endregion
    }
}
