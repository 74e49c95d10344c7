/*
 * Lets the user choose which contact e-mail notification types a contact user may receive, and
 * keeps that choice as a list of excluded IDs on the contact user record. Bind loads every
 * notification type from the external lookup collection into a checked list, then applies the
 * record's exclusion list as the deselected IDs. Fill copies the list's deselected IDs back into
 * that same exclusion property, so the stored data is the set of types left out.
 */
#region Imports

using System;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;

#endregion

namespace Welvorio.RichClient.MC3Controls.View.Contact
{
	/// <summary>
	/// A view for displaying and editing notification preferences for a contact user.
	/// </summary>
	public class ContactExtensionNotificationPreferences : AppViewBase
	{
        #region Class Data Members

        #region Constants

        #endregion

        #region Private Variables

        private System.Windows.Forms.Panel _panel;
        private AppGroupBox _groupBoxContactNotificationPreferences;
        private AppLabel _labelIntro;
        private AppCheckedListBox _contactNotificationsList;
        /// <summary>
        /// Component container that Dispose releases when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;

		#endregion

		#endregion

		#region Constructors

		/// <summary>
		/// Constructor
		/// </summary>
        public ContactExtensionNotificationPreferences() : base()
		{
			// This call is required by the Windows.Forms Designer.
            InitializeComponent();
		}

		#endregion

		#region IDisposable methods

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
            // Owned components are released only on an explicit dispose, not during finalization.
            if (disposing && (components != null))
			{
                components.Dispose();
			}
            base.Dispose(disposing);
		}

		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this._panel = new System.Windows.Forms.Panel();
            this._groupBoxContactNotificationPreferences = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
            this._labelIntro = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this._contactNotificationsList = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckedListBox();
            this._panel.SuspendLayout();
            this._groupBoxContactNotificationPreferences.SuspendLayout();
            this.SuspendLayout();
            // 
            // _panel
            // 
            this._panel.Controls.Add(this._groupBoxContactNotificationPreferences);
            this._panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._panel.Location = new System.Drawing.Point(0, 0);
            this._panel.Name = "_panel";
            this._panel.Size = new System.Drawing.Size(648, 371);
            this._panel.TabIndex = 0;
            // 
            // _groupBoxContactNotificationPreferences
            // 
            this._groupBoxContactNotificationPreferences.Controls.Add(this._labelIntro);
            this._groupBoxContactNotificationPreferences.Controls.Add(this._contactNotificationsList);
            this._groupBoxContactNotificationPreferences.Dock = System.Windows.Forms.DockStyle.Fill;
            this._groupBoxContactNotificationPreferences.Location = new System.Drawing.Point(0, 0);
            this._groupBoxContactNotificationPreferences.Name = "_groupBoxContactNotificationPreferences";
            this._groupBoxContactNotificationPreferences.Size = new System.Drawing.Size(648, 371);
            this._groupBoxContactNotificationPreferences.TabIndex = 0;
            this._groupBoxContactNotificationPreferences.TabStop = false;
            this._groupBoxContactNotificationPreferences.Text = "Contact Notification Preferences";
            // 
            // _labelIntro
            // 
            this._labelIntro.Caption = "Select the notification types the user may receive:";
            this._labelIntro.Location = new System.Drawing.Point(20, 28);
            this._labelIntro.Name = "_labelIntro";
            this._labelIntro.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this._labelIntro.Size = new System.Drawing.Size(340, 22);
            this._labelIntro.TabIndex = 0;
            this._labelIntro.TabStop = false;
            // 
            // _contactNotificationsList
            // 
            this._contactNotificationsList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._contactNotificationsList.Location = new System.Drawing.Point(20, 50);
            this._contactNotificationsList.Name = "_contactNotificationsList";
            this._contactNotificationsList.Size = new System.Drawing.Size(340, 224);
            this._contactNotificationsList.SuppressExceptions = true;
            this._contactNotificationsList.TabIndex = 1;
            // 
            // ContactExtensionNotificationPreferences
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this._panel);
            this.Name = "ContactExtensionNotificationPreferences";
            this.Size = new System.Drawing.Size(648, 371);
            this._panel.ResumeLayout(false);
            this._groupBoxContactNotificationPreferences.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#endregion

		#region Methods

		#region Base class overrides

		/// <summary>
		/// Binds the specified <see cref="DOBase"/> object to the contained bindable
		/// controls.
		/// </summary>
		/// <param name="doBase">The <see cref="DOBase"/> object to bind to this instance.</param>
        public override void Bind(DOBase doBase)
        {
            // Any other data object type, or null, is ignored and leaves the list as it was.
            if (doBase is DOContactExtUser doContactExtUser)
            {
                BFEnvironment environment = this.GetBFEnvironment(this.CurrentUserContext);
                // The list is loaded first, with no filtering, and the stored exclusions are
                // applied to it afterwards on the next line.
                this._contactNotificationsList.SetItems(environment.SelectLookupExternalCollection(VehicleClass.Unknown, LookupExternalCollection.ContactEmailNotification, Guid.Empty, false));
                this._contactNotificationsList.DeselectedGuids = doContactExtUser.ExclNotificationIds;
            }
        }

		/// <summary>
		/// Fills the specified <see cref="DOBase"/> object from the contained bindable 
		/// controls.
		/// </summary>
		/// <param name="doBase">The <see cref="DOBase"/> object to fill from this instance.</param>
		public override void Fill(DOBase doBase)
		{
			// Only a DOContactExtUser is written; other types or null leave nothing changed.
			DOContactExtUser doContactExtUser = doBase as DOContactExtUser;
			if (doContactExtUser != null)
			{
                // The deselected IDs replace the stored exclusion list as a whole rather than
                // being merged into it.
                doContactExtUser.ExclNotificationIds = this._contactNotificationsList.DeselectedGuids;
			}
		}

		#endregion

		#endregion
	}
}
