/*
 * Edits a user's Super User flag, checked security rights and two security scopes. Bind loads the
 * rights tree and both scope lists through the environment and company facades, then applies the
 * contact's values. It disables controls according to the license edition and whether the current
 * user is a system administrator. Fill writes the flag, the checked ids and the two scopes back.
 * Toggling Super User hides the tree and moves the customer scope row.
 */
#pragma warning disable 1591

using System;
using System.Windows.Forms;

using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.Dialog;
using Welvorio.RichClient.MC3Controls.View.Base;

namespace Welvorio.RichClient.MC3Controls.View.Administration
{
    public partial class UserRights : AppViewBase
    {
        public UserRights()
        {
            InitializeComponent();
        }

        public override void Bind(DOBase doBase)
        {
            DOContactBase contact = doBase as DOContactBase;
            if (contact != null)
            {
                BFEnvironment bfe = this.GetBFEnvironment(this.CurrentUserContext);
                BFCompany bfc = this.GetBFCompany(this.CurrentUserContext);

                // Both scope ids are found before the combos are filled; each is passed into its
                // lookup query and later becomes the selection.
                Guid sourceSecurityScopeToUse = bfc.FindSecurityScope(contact, LookupInternalCollection.SecuritySource).Id;
                Guid FISecurityScopeForInsertedRecords = bfc.FindSecurityScope(contact, LookupInternalCollection.SecurityFI).Id;

                // The tree and combos get their items before CheckedObjectIds and SelectedGuid are
                // set below, so the selections refer to items already loaded.
                tree.BuildTree(bfe.SelectSecurityRights());

                cboSecurityScopeDealerDetails.SetItems(bfe.SelectLookupInternalCollection(LookupInternalCollection.SecuritySource, sourceSecurityScopeToUse, false));
                cboSecurityScopeCustomerDetails.SetItems(bfe.SelectLookupInternalCollection(LookupInternalCollection.SecurityFI, FISecurityScopeForInsertedRecords, false));

                ckbAll.Value = contact.IsSysAdmin;
                tree.CheckedObjectIds = contact.SecurityRightIds;

                cboSecurityScopeDealerDetails.SelectedGuid = sourceSecurityScopeToUse;
                cboSecurityScopeCustomerDetails.SelectedGuid = FISecurityScopeForInsertedRecords;

                // Hides the tree for a bound super user in the same way as ckbAll_ValueChanged;
                // the customer panel's dock is not changed here.
                pnlTree.Visible = !ckbAll.Value;

                // For the DL edition the whole view is read-only.
                if (this.CachedLicense.ElbelioEdition == ElbelioEdition.DL)
                    this.Enabled = false;

                // A user who is not a system administrator can still edit the rights tree and the
                // dealer scope, but not the Super User flag or the customer scope.
                if (bfc.CurrentUserIsSysAdmin() == false)
                {
                    ckbAll.Enabled = false;
                    cboSecurityScopeCustomerDetails.Enabled = false;
                }
            }
        }

        public override void Fill(DOBase doBase)
        {
            DOContactBase contact = doBase as DOContactBase;
            if (contact != null)
            {
                contact.IsSysAdmin = ckbAll.Value;
                contact.SecurityRightIds = tree.CheckedObjectIds;
                // Order matters: index 0 holds the dealer scope and index 1 the customer scope.
                contact.SecurityScopeIds = new Guid[] { cboSecurityScopeDealerDetails.SelectedGuid, cboSecurityScopeCustomerDetails.SelectedGuid };
            }
        }

        private void btnCheckAll_Click(object sender, EventArgs e)
        {
            tree.CheckAll();
        }

        private void btnUncheckAll_Click(object sender, EventArgs e)
        {
            tree.UncheckAll();
        }

        private void btnExpand_Click(object sender, EventArgs e)
        {
            tree.ExpandAll();
        }

        private void btnCollapse_Click(object sender, EventArgs e)
        {
            tree.CollapseAll();
        }

        private void btnCopyPermissions_Click(object sender, EventArgs e)
        {
            DOBaseCollection users = this.GetBFCompany(this.CurrentUserContext).SelectUsersAdmin();
            GeneralSearchDialog gsd = new GeneralSearchDialog(this.CurrentUserContext, null, "Select User", users);
            gsd.ShowSelectAll = false;
            // Only the first selected id is used. Cancelling, or confirming with nothing selected,
            // leaves the tree as it is.
            if (gsd.ShowDialog(this) == DialogResult.OK && gsd.SelectedIds.Length > 0)
            {
                DOContact contact = (DOContact)users.Get(gsd.SelectedIds[0]);
                if (contact != null)
                {
                    // Copies the chosen user's rights only; the flag and scopes stay unchanged
                    // until Fill.
                    tree.CheckedObjectIds = contact.SecurityRightIds;
                }
            }
            // Disposed on every path, whether or not a user was chosen.
            gsd.Dispose();
        }

        private void ckbAll_ValueChanged(object sender, EventArgs e)
        {
            // When Super User is checked, the tree is hidden and the customer scope panel is
            // docked to the top, so it sits under the checkbox instead of leaving a gap.
            if (ckbAll.Value)
            {
                pnlTree.Visible = false;

                pnlBottom.Dock = DockStyle.Top;
                pnlBottom.BringToFront();
            }
            else
            {
                pnlTree.Visible = true;

                pnlBottom.Dock = DockStyle.Bottom;
                pnlBottom.SendToBack();
            }
        }
    }
}
