/*
 * Binds the accounting settings of a dealership contact extension to a view whose controls are
 * laid out by InitializeComponent. Bind copies the certificate, consumer key and secret, stored
 * tenant and reply-to override from a DOContactExtDealership into the controls, keeps that object,
 * and creates the accounting extension proxy. Fill writes the control values back into a
 * DOContactExtDealership. UpdateUI enables the controls according to the two checkboxes. The
 * button handlers read the object and the proxy that Bind stores, so Bind must run before any of
 * them. UpdateOrganisations loads the organisation list through that proxy and reselects the
 * stored tenant.
 */
namespace Welvorio.RichClient.MC3Controls.View.Contact
{
    using System;
    using System.Diagnostics;
    using System.Windows.Forms;
    using GarveRo.Core.DataObjects;
    using Welvorio.Package.Core.BusinessFacade;
    using Welvorio.Package.Core.BusinessRules.Extensions.AccPackage;
    using Welvorio.Package.Core.DataObjects;
    using Welvorio.RichClient.MC3Controls.View.Base;

    public partial class ContactExtensionDealershipAccConfig : AppViewBase
    {
        /// <summary>
        /// Builds and wires the controls only; they show no data until Bind is called.
        /// </summary>
        public ContactExtensionDealershipAccConfig()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Object given to the last successful Bind. The certificate, disconnect and
        /// organisation-loading code read and change this same instance.
        /// </summary>
        private DOContactExtDealership ContactExtDealership { get; set; }

        /// <summary>
        /// Any object that is not a DOContactExtDealership is ignored, and the controls and stored
        /// state keep their earlier values.
        /// </summary>
        public override void Bind(DOBase doBase)
        {
            if (doBase is DOContactExtDealership)
            {
                DOContactExtDealership contactExtDealership = doBase as DOContactExtDealership;
                this.ContactExtDealership = contactExtDealership;
                // Ticked only when the mode is XeroAPI and the certificate text is not blank. For
                // example, mode XeroAPI with a whitespace certificate gives false.
                this.UseCertCheckBox.Value = (contactExtDealership.AccConfigMode == SegmentAccountingConfigMode.XeroAPI) && !string.IsNullOrWhiteSpace(contactExtDealership.AccPacParamXeroAPICertificate);
                this.certCheckBox.Value = contactExtDealership.AccPacParamXeroAPICertificate;
                this.customerAppCheckBox.Value = contactExtDealership.AccPacParamXeroAPIConsumerKey;
                this.customerSecretAppCheckBox.Value = contactExtDealership.AccPacParamXeroAPIConsumerSecret;
                // Ticked only when the mode is XeroAPI and the stored tenant id is not Guid.Empty.
                this.UseAuthorizationAppCheckBox.Value = (contactExtDealership.AccConfigMode == SegmentAccountingConfigMode.XeroAPI) && (contactExtDealership.AccPacParamXeroAPI2TenantId != Guid.Empty);
                // A stored tenant that has both an id and a name becomes the only item in the
                // drop-down, so it shows without a server call. Refresh is enabled only in this
                // case.
                if ((contactExtDealership.AccPacParamXeroAPI2TenantId != Guid.Empty) && !string.IsNullOrWhiteSpace(contactExtDealership.AccPacParamXeroAPI2TenantName))
                {
                    DOBaseCollection currentDOBaseCollection = new DOBaseCollection();
                    DOLookupExternal currentDo = new DOLookupExternal()
                    {
                        Name = contactExtDealership.AccPacParamXeroAPI2TenantName,
                        Id = contactExtDealership.AccPacParamXeroAPI2TenantId
                    };
                    currentDOBaseCollection.Add(currentDo);
                    this.OrganisationsvDropDownList.SetItems(currentDOBaseCollection);
                    this.OrganisationsvDropDownList.SelectedIndex = 0;
                    this.RefreshvCommandButton.Enabled = true;
                }
                else
                {
                    this.RefreshvCommandButton.Enabled = false;
                }

                // Both start disabled whatever the checkboxes say. UpdateUI below turns the link
                // button back on when authorization is ticked. The drop-down is enabled only by a
                // successful UpdateOrganisations.
                this.OrganisationsvDropDownList.Enabled = false;
                this.UseOAuth20CommandButton.Enabled = false;
                BFInterface currentServerProxyFactory = base.GetBFInterface(base.CurrentUserContext);
                // The cast throws InvalidCastException if CreateExtension returns another type for
                // this key. The proxy is used by UpdateOrganisations and by the link and
                // disconnect handlers.
                this.AccPackageXeroAPI = (AccPackageXeroAPI2)currentServerProxyFactory.CreateExtension(ExtenSpecKey.AccPackageXeroAPI);
                this.ReplyToEmailOverrideTextBox.Value = contactExtDealership.AccPacParamReplyToEmailOverride;
                // Runs last, so the enabled states follow the checkbox values set above.
                this.UpdateUI();
            }
        }

        private AccPackageXeroAPI2 AccPackageXeroAPI { get; set; }

        public override void Fill(DOBase dataObject)
        {
            if (dataObject is DOContactExtDealership)
            {
                DOContactExtDealership contactExtDealership = dataObject as DOContactExtDealership;
                // The mode is XeroAPI if either checkbox is ticked, otherwise None. The
                // certificate, key and secret are copied even when the key checkbox is clear.
                contactExtDealership.AccConfigMode = (this.UseCertCheckBox.Value || this.UseAuthorizationAppCheckBox.Value) ? SegmentAccountingConfigMode.XeroAPI : SegmentAccountingConfigMode.None;
                contactExtDealership.AccPacParamXeroAPICertificate = this.certCheckBox.Value;
                contactExtDealership.AccPacParamXeroAPIConsumerKey = this.customerAppCheckBox.Value;
                contactExtDealership.AccPacParamXeroAPIConsumerSecret = this.customerSecretAppCheckBox.Value;
                // The tenant is kept only while authorization is ticked, and the name is empty
                // when nothing is selected. With authorization clear, the id and name are reset to
                // Guid.Empty and an empty string.
                if (this.UseAuthorizationAppCheckBox.Value)
                {
                    contactExtDealership.AccPacParamXeroAPI2TenantId = this.OrganisationsvDropDownList.SelectedGuid;
                    contactExtDealership.AccPacParamXeroAPI2TenantName = (this.OrganisationsvDropDownList.SelectedValue == null) ? string.Empty : this.OrganisationsvDropDownList.SelectedValue.Name;
                }
                else
                {
                    contactExtDealership.AccPacParamXeroAPI2TenantId = Guid.Empty;
                    contactExtDealership.AccPacParamXeroAPI2TenantName = string.Empty;
                }

                contactExtDealership.AccPacParamReplyToEmailOverride = this.ReplyToEmailOverrideTextBox.Value;
            }
        }

        /// <summary>
        /// Both checkboxes share this handler, so either change recomputes all enabled states.
        /// </summary>
        private void rdbtnCustomSettings_ValueChanged(object sender, EventArgs e)
        {
            this.UpdateUI();
        }

        private void btnNewCert_Click(object sender, EventArgs e)
        {
            // Copies the current control values into the bound object before the confirmation
            // dialog, so edits made so far are kept in it.
            this.Fill(this.ContactExtDealership);
            if (this.ShowMessage("DealershipAccCaptionApp", "DealershipAccCreateCode", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // The environment service returns the new values in TemporaryFieldString1, which
                // goes into the certificate box, and TemporaryFieldString2, which goes to the
                // clipboard.
                DOLookupExternal doLookupExternal = this.GetBFEnvironment(this.CurrentUserContext).CreateCert();
                this.certCheckBox.Value = doLookupExternal.TemporaryFieldString1;
                Clipboard.SetText(doLookupExternal.TemporaryFieldString2);
                this.ShowMessage("DealershipAccCaptionApp", "DealershipAccCreateSuccess", MessageBoxButtons.OK, MessageBoxIcon.Question);
                Process.Start("LinkXeroApp");
            }
        }

        private void ReplyToEmailOverrideTextBox_DisplayUpdated(object sender, Welvorio.Utilities.Common.Events.BooleanEventArgs e)
        {
            // Nothing happens without a user context. A blank address skips the server check and
            // counts as valid.
            if (this.CurrentUserContext != null)
            {
                BFEnvironment currentServerProxyFactory = this.GetBFEnvironment(this.CurrentUserContext);
                string validateMessage = string.Empty;
                if (!string.IsNullOrWhiteSpace(this.ReplyToEmailOverrideTextBox.Value))
                {
                    validateMessage = currentServerProxyFactory.ValidateEmail(this.ReplyToEmailOverrideTextBox.Value);
                }

                // A non-empty message from ValidateEmail means invalid. The handler reports this
                // through e.BooleanValue and highlights the box; otherwise it clears the
                // highlight.
                e.BooleanValue = !string.IsNullOrEmpty(validateMessage);
                if (e.BooleanValue)
                {
                    this.ReplyToEmailOverrideTextBox.ValidationStatus = ControlValidationStatus.Highlighted;
                }
                else
                {
                    this.ReplyToEmailOverrideTextBox.ValidationStatus = ControlValidationStatus.None;
                }
            }
        }

        /// <summary>
        /// The key checkbox controls the certificate, key and secret fields and the generate
        /// button. The authorization checkbox controls the link and update buttons. The drop-down
        /// is only ever disabled here, never enabled.
        /// </summary>
        private void UpdateUI()
        {
            if (this.UseCertCheckBox.Value)
            {
                this.certCheckBox.Enabled = true;
                this.customerAppCheckBox.Enabled = true;
                this.customerSecretAppCheckBox.Enabled = true;
                this.btnNewCert.Enabled = true;
            }
            else
            {
                this.certCheckBox.Enabled = false;
                this.customerAppCheckBox.Enabled = false;
                this.customerSecretAppCheckBox.Enabled = false;
                this.btnNewCert.Enabled = false;
            }

            if (this.UseAuthorizationAppCheckBox.Value)
            {
                this.UseOAuth20CommandButton.Enabled = true;
                this.btnUpdateAuthorization.Enabled = true;
            }
            else
            {
                this.OrganisationsvDropDownList.Enabled = false;
                this.UseOAuth20CommandButton.Enabled = false;
                this.btnUpdateAuthorization.Enabled = false;
            }
        }

        private void btnUpdateAuthorization_Click(object sender, EventArgs e)
        {
            this.GetBFInterface(this.CurrentUserContext);
            // The placeholder item is shown only while the list loads. UpdateOrganisations then
            // replaces it with either the fetched list or an error item.
            this.OrganisationsvDropDownList.SetItems(new DOBaseCollection() { new DOLookupExternal() { Name = "Please Choose", Id = Guid.Empty } });
            this.OrganisationsvDropDownList.SelectedIndex = 0;
            this.UpdateOrganisations();
        }

        private void UpdateOrganisations()
        {
            try
            {
                // Reselects the bound object's tenant only when the fetched list contains its id.
                DOBaseCollection currentOrgsDOBaseCollection = this.AccPackageXeroAPI.GetOrganisationList();
                this.OrganisationsvDropDownList.Enabled = true;
                this.OrganisationsvDropDownList.SetItems(currentOrgsDOBaseCollection);
                if (currentOrgsDOBaseCollection.Contains(this.ContactExtDealership.AccPacParamXeroAPI2TenantId))
                {
                    this.OrganisationsvDropDownList.SelectedGuid = this.ContactExtDealership.AccPacParamXeroAPI2TenantId;
                }

                this.RefreshvCommandButton.Enabled = true;
            }
            catch (System.Exception ex)
            {
                // Only ArgumentException and ValidationException show a message, using the inner
                // exception's text when there is one. Every failure still reaches the reset below.
                if ((ex is ArgumentException) || (ex is GarveRo.Core.Common.Exceptions.ValidationException))
                {
                    MessageBox.Show(ex.InnerException != null ? ex.InnerException.ToString() : ex.Message.ToString(), "tsSaveError");
                }

                // On any failure the drop-down holds one "Authorization Required" item with
                // Guid.Empty, and both the drop-down and refresh are disabled.
                this.OrganisationsvDropDownList.SetItems(new DOBaseCollection() { new DOLookupExternal() { Name = "Authorization Required", Id = Guid.Empty } });
                this.OrganisationsvDropDownList.SelectedIndex = 0;
                this.OrganisationsvDropDownList.Enabled = false;
                this.RefreshvCommandButton.Enabled = false;
            }
        }

        private void libtnConnectToXero_Click(object sender, EventArgs e)
        {
            // The connect URL from the proxy opens only after the user answers OK.
            if (this.ShowMessage("DealershipAccCaptionApp", "DealershipAccWarning", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                this.UseOAuth20CommandButton.Enabled = true;
                Process.Start(this.AccPackageXeroAPI.GetXeroConnectUrl());
            }
        }

        /// <summary>
        /// Wired to the refresh button. After Yes, it removes the selected tenant from the
        /// extension spec (saved only if the spec holds that same id), from the bound object and
        /// through the proxy, and then reloads the list.
        /// </summary>
        private void libtnXeroOrganisationChangeDelete_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(string.Format("DealershipXeroDisconnect", this.OrganisationsvDropDownList.SelectedValue), "ApplicationCaption", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                BFInterface bfInterface = this.GetBFInterface(this.CurrentUserContext);
                DOExtenSpec spec = bfInterface.SelectExtensionSpec(ExtenSpecKey.AccPackageXeroAPI);
                // The id is captured before Fill and the reload, because UpdateOrganisations
                // replaces the drop-down items.
                Guid deletedTenantId = this.OrganisationsvDropDownList.SelectedGuid;
                if (spec.AccPacParamXeroTenantId == deletedTenantId)
                {
                    spec.AccPacParamXeroTenantId = Guid.Empty;
                    spec.AccPacParamXeroTenantName = string.Empty;
                    bfInterface.SaveExtensionSpec(null, spec);
                }

                this.ContactExtDealership.AccPacParamXeroAPI2TenantId = Guid.Empty;
                this.ContactExtDealership.AccPacParamXeroAPI2TenantName = string.Empty;
                this.Fill(this.ContactExtDealership);
                this.AccPackageXeroAPI.DeleteTenant(deletedTenantId);
                this.UpdateOrganisations();
            }
        }
    }
}
