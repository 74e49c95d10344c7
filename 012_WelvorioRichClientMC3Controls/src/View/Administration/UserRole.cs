/*
 * Edits a DOLookupExternal as a user role: its name, its comments and which contact groups get its
 * notifications. Bind copies the name and description into the text boxes, loads the contact-group
 * internal lookups sorted by caption into the checked list, and then either ticks All and checks
 * every group or checks the groups already saved. Fill writes the values back, saving AllGroups
 * when All is ticked and the checked lookups otherwise. While All is ticked, the All box's handler
 * checks every group and disables the group panel. The list's handler shows the description of the
 * highlighted group in the label beside it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;

namespace Welvorio.RichClient.MC3Controls.View.Administration
{
    /// <summary>
    /// Summary description for UserRole.
    /// </summary>
    public class UserRole : AppViewBase
    {
        //  Constructor ***************************************************************************
        //****************************************************************************************//
        public UserRole()
        {
            InitializeComponent();
        }

        //  Private Members ***********************************************************************
        //****************************************************************************************//
        AppTextBox mileName;
        /// <summary>
        /// Holds the group list and its caption label; the whole panel is disabled while All is
        /// ticked, so single groups cannot be changed then.
        /// </summary>
        Panel pnlNotificationGroup;
        AppLabel lblNotificationGroup;
        AppCheckedListBox mileNotificationGroup;
        AppCheckBox cbxAll;
        AppLabel lblAll;
        /// <summary>
        /// Label to the right of the panel that shows the description of the group highlighted in
        /// the list.
        /// </summary>
        AppLabel mileDescription;
        AppTextBox mileNotes;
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
            this.mileName = new AppTextBox();
            this.pnlNotificationGroup = new Panel();
            this.mileNotificationGroup = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckedListBox();
            this.lblNotificationGroup = new AppLabel();
            this.cbxAll = new AppCheckBox();
            this.lblAll = new AppLabel();
            this.mileDescription = new AppLabel();
            this.mileNotes = new AppTextBox();
            this.pnlNotificationGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // mileName
            // 
            this.mileName.Caption = "Role";
            this.mileName.Location = new System.Drawing.Point(3, 3);
            this.mileName.Name = "mileName";
            this.mileName.Size = new System.Drawing.Size(420, 22);
            this.mileName.TabIndex = 0;
            // 
            // pnlNotificationGroup
            // 
            this.pnlNotificationGroup.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) 
                        | AnchorStyles.Left);
            this.pnlNotificationGroup.Controls.Add(this.mileNotificationGroup);
            this.pnlNotificationGroup.Controls.Add(this.lblNotificationGroup);
            this.pnlNotificationGroup.Location = new System.Drawing.Point(142, 110);
            this.pnlNotificationGroup.Name = "pnlNotificationGroup";
            this.pnlNotificationGroup.Size = new System.Drawing.Size(280, 123);
            this.pnlNotificationGroup.TabIndex = 3;
            // 
            // mileNotificationGroup
            // 
            this.mileNotificationGroup.Location = new System.Drawing.Point(0, 22);
            this.mileNotificationGroup.Name = "mileNotificationGroup";
            this.mileNotificationGroup.Size = new System.Drawing.Size(280, 101);
            this.mileNotificationGroup.SuppressExceptions = true;
            this.mileNotificationGroup.TabIndex = 1;
            this.mileNotificationGroup.ValueChanged += new System.EventHandler(this.mileNotificationGroup_ValueChanged);
            // 
            // lblNotificationGroup
            // 
            this.lblNotificationGroup.Caption = "User Notification Group";
            this.lblNotificationGroup.Dock = DockStyle.Top;
            this.lblNotificationGroup.Location = new System.Drawing.Point(0, 0);
            this.lblNotificationGroup.Name = "lblNotificationGroup";
            this.lblNotificationGroup.Padding = new Padding(0, 2, 0, 0);
            this.lblNotificationGroup.Size = new System.Drawing.Size(280, 22);
            this.lblNotificationGroup.TabIndex = 0;
            this.lblNotificationGroup.TabStop = false;
            // 
            // cbxAll
            // 
            this.cbxAll.Caption = "All";
            this.cbxAll.Location = new System.Drawing.Point(141, 87);
            this.cbxAll.Name = "cbxAll";
            this.cbxAll.Size = new System.Drawing.Size(281, 17);
            this.cbxAll.TabIndex = 3;
            this.cbxAll.ValueChanged += new System.EventHandler(this.cbxAll_ValueChanged);
            // 
            // lblAll
            // 
            this.lblAll.Caption = "All User Notification Groups";
            this.lblAll.Location = new System.Drawing.Point(3, 87);
            this.lblAll.Name = "lblAll";
            this.lblAll.Padding = new Padding(0, 2, 0, 0);
            this.lblAll.Size = new System.Drawing.Size(140, 22);
            this.lblAll.TabIndex = 2;
            this.lblAll.TabStop = false;
            // 
            // mileDescription
            // 
            this.mileDescription.Anchor = (((AnchorStyles.Top | AnchorStyles.Bottom) 
                        | AnchorStyles.Left));
            this.mileDescription.Location = new System.Drawing.Point(428, 132);
            this.mileDescription.Name = "mileDescription";
            this.mileDescription.Padding = new Padding(0, 2, 0, 0);
            this.mileDescription.Size = new System.Drawing.Size(180, 101);
            this.mileDescription.TabIndex = 4;
            this.mileDescription.TabStop = false;
            // 
            // mileNotes
            // 
            this.mileNotes.Caption = "Comments";
            this.mileNotes.Location = new System.Drawing.Point(3, 31);
            this.mileNotes.Multiline = true;
            this.mileNotes.Name = "mileNotes";
            this.mileNotes.Size = new System.Drawing.Size(420, 50);
            this.mileNotes.TabIndex = 1;
            this.mileNotes.TextBoxHeight = 48;
            // 
            // UserRole
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.mileNotes);
            this.Controls.Add(this.mileDescription);
            this.Controls.Add(this.pnlNotificationGroup);
            this.Controls.Add(this.lblAll);
            this.Controls.Add(this.cbxAll);
            this.Controls.Add(this.mileName);
            this.Name = "UserRole";
            this.Size = new System.Drawing.Size(800, 280);
            this.pnlNotificationGroup.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        public override void Bind(DOBase doBase)
        {
            DOLookupExternal lookupExternal = doBase as DOLookupExternal;

            if (lookupExternal != null)
            {
                this.mileName.Value = lookupExternal.Name;
                this.mileNotes.Value = lookupExternal.Description;

                // The list is filled and sorted before the saved choice is applied, because
                // SelectAll and SelectedGuids act on the items already loaded.
                DOBaseCollection lookupInternalCollection =
                        GetBFEnvironment(CurrentUserContext).SelectLookupInternalCollection(LookupInternalCollection.ContactGroup, Guid.Empty, false);

                lookupInternalCollection.Sort(new CaptionComparer());
                this.mileNotificationGroup.SetItems(lookupInternalCollection);

                if (lookupExternal.GetNotificationGroup() == NotificationGroup.AllGroups)
                {
                    this.cbxAll.Value = true;
                    this.mileNotificationGroup.SelectAll();
                }
                else
                {
                    // If setting the box raises ValueChanged, its handler clears every group; the
                    // saved ids are assigned afterwards so that they stay checked.
                    this.cbxAll.Value = false;
                    this.mileNotificationGroup.SelectedGuids =
                        lookupExternal.GetNotificationGroupCollection(lookupInternalCollection).Ids;
                }
            }
        }

        public override void Fill(DOBase doBase)
        {
            DOLookupExternal lookupExternal = doBase as DOLookupExternal;

            if (lookupExternal != null)
            {
                lookupExternal.Name = this.mileName.Value;
                lookupExternal.Description = this.mileNotes.Value;

                // A ticked All box is saved as AllGroups whatever items are checked; only when it
                // is clear are the checked lookups stored.
                if (this.cbxAll.Value)
                    lookupExternal.SetNotificationGroup(NotificationGroup.AllGroups);
                else
                    lookupExternal.SetNotificationGroup(this.mileNotificationGroup.SelectedValues);
            }
        }

        private void cbxAll_ValueChanged(object sender, EventArgs e)
        {
            if (this.cbxAll.Value)
            {
                this.mileNotificationGroup.SelectAll();
                this.pnlNotificationGroup.Enabled = false;
            }
            else
            {
                this.mileNotificationGroup.DeselectAll();
                this.pnlNotificationGroup.Enabled = true;
            }
        }

        private void mileNotificationGroup_ValueChanged(object sender, EventArgs e)
        {
            DOBaseCollection lookupCollection = this.mileNotificationGroup.HighlightedValues;

            if ((lookupCollection != null) && (lookupCollection.Count > 0))
            {
                // Each carriage return becomes a line feed, so "A\r\nB" shows as "A\n\nB"; only
                // the first highlighted item is shown, and an empty highlight leaves the previous
                // text in place.
                this.mileDescription.Caption =
                    lookupCollection[0].Description.Replace(Convert.ToChar(13), Convert.ToChar(10));
            }
        }
    }
}
