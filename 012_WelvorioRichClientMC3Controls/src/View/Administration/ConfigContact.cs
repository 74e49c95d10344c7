/*
 * Edits the contact email validation mode of a DOConfigContainer through one combo box. Bind fills
 * the combo with the entries of the ContactEmailValidationMode internal lookup collection and
 * selects the entry whose member matches the container's current enum value. Fill maps the
 * selected entry's Guid back to a lookup and casts its Member to the enum. Both methods ignore
 * objects of any other type.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Welvorio.RichClient.MC3Controls.View.Base;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;

namespace Welvorio.RichClient.MC3Controls.View.Administration
{
    /// <summary>
    /// Config form for contacts.
    /// </summary>
    public class ConfigContact : AppViewBase
    {
        private AppComboBox _cbEmailValidationMode;
        private IContainer components = null;

        /// <summary>
        /// Creates a new instance of ConfigContact.
        /// </summary>
        public ConfigContact()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">Flag set to true to dispose of all managed resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Forms Designer Generated Code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._cbEmailValidationMode = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this.SuspendLayout();
            // 
            // _cbEmailValidationMode
            // 
            this._cbEmailValidationMode.Caption = "Email Validation";
            this._cbEmailValidationMode.Location = new System.Drawing.Point(3, 3);
            this._cbEmailValidationMode.Name = "_cbEmailValidationMode";
            this._cbEmailValidationMode.Size = new System.Drawing.Size(360, 24);
            this._cbEmailValidationMode.TabIndex = 0;
            // 
            // ConfigContact
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this._cbEmailValidationMode);
            this.Name = "ConfigContact";
            this.Size = new System.Drawing.Size(577, 339);
            this.ResumeLayout(false);

        }

        #endregion

        /// <inheritdoc/>
        public override void Bind(DOBase doBase)
        {
            if (doBase is DOConfigContainer doConfigs)
            {
                BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);

                // The items are loaded first so that the SelectedGuid set below has an entry to
                // match.
                _cbEmailValidationMode.SetItems(bfEnvironment.SelectLookupInternalCollection(LookupInternalCollection.ContactEmailValidationMode, Guid.Empty, false));

                // The enum is cast to int to find the lookup entry by member, so a mode whose int
                // value is 2 fetches the entry with member 2.
                DOLookupInternal emailValidationModeLookup = bfEnvironment.SelectLookupInternal(LookupInternalCollection.ContactEmailValidationMode, (int)doConfigs.ContactEmailValidationMode);

                // No selection is set when no entry matches the stored mode.
                if (emailValidationModeLookup != null)
                {
                    _cbEmailValidationMode.SelectedGuid = emailValidationModeLookup.LookupInternalId;
                }
            }
        }

        /// <inheritdoc />
        public override void Fill(DOBase doBase)
        {
            if (doBase is DOConfigContainer doConfigs)
            {
                DOLookupInternal emailValidationModeLookup = GetBFEnvironment(CurrentUserContext).SelectLookupInternal(_cbEmailValidationMode.SelectedGuid);

                // When the selected Guid resolves to no lookup, the container's mode is left as it
                // was.
                if (emailValidationModeLookup != null)
                {
                    // Member is the same int that Bind matched on, so a Bind followed by a Fill
                    // with no user edit writes back the original mode.
                    doConfigs.ContactEmailValidationMode = (ContactEmailValidationMode) emailValidationModeLookup.Member;
                }
            }
        }
    }
}
