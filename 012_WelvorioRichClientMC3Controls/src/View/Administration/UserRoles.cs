/*
 * Edits which contact groups a DOContactBase belongs to, and opens that contact's notification
 * preferences. Bind keeps the contact, loads every external ContactGroups lookup into the checked
 * list, checks the contact's groups and then sets the show-all box from SalesStatusIncludeGroups.
 * Fill writes the checked group ids and the flag back to the contact. Ticking the box checks every
 * group and disables the list; clearing it unchecks them all and enables the list again. The
 * Preferences button works on the contact kept by Bind, creating its extended user record first
 * when none exists.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.View.Contact;

namespace Welvorio.RichClient.MC3Controls.View.Administration
{
    /// <summary>
    /// Summary description for UserRoles.
    /// </summary>
    public class UserRoles : AppViewBase
    {
        //  Constructor ***************************************************************************
        //****************************************************************************************//
        public UserRoles()
        {
            InitializeComponent();
        }

        //  Private Members ***********************************************************************
        //****************************************************************************************//
        AppCheckBox cbxShowAll;
        /// <summary>
        /// Disabled as a whole while the show-all box is ticked, so the role selection is frozen
        /// with every group checked.
        /// </summary>
        Panel pnlRoles;
        AppLabel lblRoles;
        AppCheckedListBox mileGroup;
        AppLabel mileDescription;
        AppButton btnUserNotification;
        Panel pnlUserNotification;
        AppLabel lblUserNotificationGroup;
        private System.ComponentModel.IContainer components = null;

        //  Dispose Method ************************************************************************
        //****************************************************************************************//
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        //  Private Methods ***********************************************************************
        //****************************************************************************************//
		#region Component Designer generated code
		private void InitializeComponent()
        {
            this.cbxShowAll = new AppCheckBox();
            this.pnlRoles = new Panel();
            this.lblRoles = new AppLabel();
            this.mileGroup = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckedListBox();
            this.mileDescription = new AppLabel();
            this.btnUserNotification = new AppButton();
            this.pnlUserNotification = new Panel();
            this.lblUserNotificationGroup = new AppLabel();
            this.pnlRoles.SuspendLayout();
            this.pnlUserNotification.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbxShowAll
            // 
            this.cbxShowAll.Caption = "Include \"CRM-Sales Status\" Groups Users Are Not In?";
            this.cbxShowAll.Location = new System.Drawing.Point(1, 3);
            this.cbxShowAll.Name = "cbxShowAll";
            this.cbxShowAll.Size = new System.Drawing.Size(340, 17);
            this.cbxShowAll.TabIndex = 0;
            this.cbxShowAll.ValueChanged += new System.EventHandler(this.cbxShowAll_ValueChanged);
            // 
            // pnlRoles
            // 
            this.pnlRoles.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) 
                        | AnchorStyles.Left);
            this.pnlRoles.Controls.Add(this.lblRoles);
            this.pnlRoles.Controls.Add(this.mileGroup);
            this.pnlRoles.Location = new System.Drawing.Point(3, 26);
            this.pnlRoles.Name = "pnlRole";
            this.pnlRoles.Size = new System.Drawing.Size(340, 246);
            this.pnlRoles.TabIndex = 1;
            // 
            // lblRoles
            // 
            this.lblRoles.Caption = "Roles";
            this.lblRoles.Location = new System.Drawing.Point(0, 0);
            this.lblRoles.Name = "lblRoles";
            this.lblRoles.Padding = new Padding(0, 3, 0, 0);
            this.lblRoles.Size = new System.Drawing.Size(340, 22);
            this.lblRoles.TabIndex = 0;
            this.lblRoles.TabStop = false;
            // 
            // mileGroup
            // 
            this.mileGroup.Anchor = (((AnchorStyles.Top | AnchorStyles.Bottom) 
                        | AnchorStyles.Left) 
                        | AnchorStyles.Right);
            this.mileGroup.Location = new System.Drawing.Point(0, 22);
            this.mileGroup.Name = "mileGroup";
            this.mileGroup.Size = new System.Drawing.Size(340, 224);
            this.mileGroup.SuppressExceptions = true;
            this.mileGroup.TabIndex = 1;
            this.mileGroup.ValueChanged += new System.EventHandler(this.mileGroup_ValueChanged);
            // 
            // mileDescription
            // 
            this.mileDescription.Caption = "Comments";
            this.mileDescription.Location = new System.Drawing.Point(3, 0);
            this.mileDescription.Name = "mileDescription";
            this.mileDescription.Padding = new Padding(0, 3, 0, 0);
            this.mileDescription.Size = new System.Drawing.Size(132, 22);
            this.mileDescription.TabIndex = 0;
            this.mileDescription.TabStop = false;
            // 
            // btnUserNotification
            // 
            this.btnUserNotification.Caption = " Preferences";
            this.btnUserNotification.Location = new System.Drawing.Point(141, 0);
            this.btnUserNotification.Name = "btnUserNotification";
            this.btnUserNotification.Size = new System.Drawing.Size(110, 22);
            this.btnUserNotification.TabIndex = 1;
            this.btnUserNotification.Click += new System.EventHandler(this.btnUserNotification_MouseDown);
            // 
            // pnlUserNotification
            // 
            this.pnlUserNotification.Controls.Add(this.mileDescription);
            this.pnlUserNotification.Controls.Add(this.btnUserNotification);
            this.pnlUserNotification.Dock = DockStyle.Bottom;
            this.pnlUserNotification.Location = new System.Drawing.Point(0, 278);
            this.pnlUserNotification.Name = "pnlUserNotification";
            this.pnlUserNotification.Size = new System.Drawing.Size(560, 22);
            this.pnlUserNotification.TabIndex = 2;
            // 
            // lblUserNotificationGroup
            // 
            this.lblUserNotificationGroup.Anchor = (((AnchorStyles.Top | AnchorStyles.Bottom) 
                        | AnchorStyles.Left));
            this.lblUserNotificationGroup.Location = new System.Drawing.Point(349, 48);
            this.lblUserNotificationGroup.Name = "lblUserNotificationGroup";
            this.lblUserNotificationGroup.Padding = new Padding(0, 2, 0, 0);
            this.lblUserNotificationGroup.Size = new System.Drawing.Size(180, 224);
            this.lblUserNotificationGroup.TabIndex = 5;
            this.lblUserNotificationGroup.TabStop = false;
            // 
            // UserRoles
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.lblUserNotificationGroup);
            this.Controls.Add(this.pnlUserNotification);
            this.Controls.Add(this.pnlRoles);
            this.Controls.Add(this.cbxShowAll);
            this.Name = "UserRoles";
            this.Size = new System.Drawing.Size(560, 300);
            this.pnlRoles.ResumeLayout(false);
            this.pnlUserNotification.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// The contact from the most recent successful Bind; the Preferences button reads and may
        /// update it, so Bind must have run with a DOContactBase before that button is used.
        /// </summary>
        DOContactBase contactBase;

        private DOContactBase ContactBase
        {
            get { return this.contactBase; }
            set { this.contactBase = value; }
        }

        public override void Bind(DOBase doBase)
        {
            DOContactBase contactBase = doBase as DOContactBase;

            if (contactBase != null)
            {
                this.ContactBase = contactBase;
                BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);

                // The items must be loaded before SelectedGuids is assigned, because selection is
                // made by the ids of items already in the list.
                this.mileGroup.SetItems(bfEnvironment.SelectLookupExternalCollection(VehicleClass.None,
                    LookupExternalCollection.ContactGroups, Guid.Empty, false));

                this.mileGroup.SelectedGuids = contactBase.ContactGroupIds;

                // This is set after the selection. Its ValueChanged handler selects or clears every
                // group, so when the flag is true the checked groups saved on the contact are
                // replaced by all of them; when false the saved groups are applied again.
                this.cbxShowAll.Value = contactBase.SalesStatusIncludeGroups;

                if (!contactBase.SalesStatusIncludeGroups)
                    this.mileGroup.SelectedGuids = contactBase.ContactGroupIds;
            }
        }

        public override void Fill(DOBase doBase)
        {
            DOContactBase contactBase = doBase as DOContactBase;

            if (contactBase != null)
            {
                // When the show-all handler has run, every group is checked, so every group id is
                // written along with the flag.
                contactBase.ContactGroupIds = this.mileGroup.SelectedGuids;
                contactBase.SalesStatusIncludeGroups = this.cbxShowAll.Value;
            }
        }

        private void cbxShowAll_ValueChanged(object sender, EventArgs e)
        {
            if (this.cbxShowAll.Value)
            {
                this.mileGroup.SelectAll();
                this.pnlRoles.Enabled = false;
            }
            else
            {
                this.mileGroup.DeselectAll();
                this.pnlRoles.Enabled = true;
            }
        }

        private void mileGroup_ValueChanged(object sender, EventArgs e)
        {
            DOBaseCollection lookupCollection = this.mileGroup.HighlightedValues;

            if ((lookupCollection != null) && (lookupCollection.Count > 0))
            {
                // Carriage returns become line feeds, as in "A\r\nB" turning into "A\n\nB"; only
                // the first highlighted group is shown, and an empty highlight leaves the old
                // text.
                this.lblUserNotificationGroup.Caption =
                    lookupCollection[0].Description.Replace(Convert.ToChar(13), Convert.ToChar(10));
            }
        }

        /// <summary>
        /// Wired to the button's Click event in InitializeComponent, despite the name.
        /// </summary>
        private void btnUserNotification_MouseDown(object sender, EventArgs e)
        {
            // A contact without an extended user gets one from BFCompany, and it is stored on the
            // contact so the dialog has a record to edit and later clicks reuse it.
            if (this.ContactBase.ContactExtUser == null)
            {
                BFCompany bfCompany = GetBFCompany(CurrentUserContext);
                this.ContactBase.ContactExtUser = bfCompany.CreateContactExtUser(this.ContactBase);
            }

            // The using block disposes the preferences form once its modal dialog closes.
            using (ContactExtensionNotificationPreferencesForm contactExtensionNotificationPreferencesForm =
                new ContactExtensionNotificationPreferencesForm(CurrentUserContext, ContactBase.ContactExtUser))
            {
                contactExtensionNotificationPreferencesForm.ShowDialog(this);
            }
        }
    }
}
