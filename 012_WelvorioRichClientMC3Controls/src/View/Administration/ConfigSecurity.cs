/*
 * Edits two account-wide MFA flags in a DOConfigContainer's general config: one requires MFA for
 * all users and the other offers it. Bind sets both checkboxes from the flags and records the
 * starting required state in _mfaEditStatus. Bind also enables the boxes only for holders of the
 * ManageMfaSecurity right and caches whether this is an internal support login. A change to the
 * required box runs _cbMFA_ValueChanged, which can veto the change through warnings, confirmations
 * and an MFA check of the current user in CheckUser2FaStatus, reverting the box when a step fails.
 * Fill then adds or removes each flag where its box differs from the stored flag and logs a
 * security system event for each change.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Linq;
using Welvorio.RichClient.MC3Controls.View.Base;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.Common.Constants;
using Welvorio.Utilities.Common.Extensions;

namespace Welvorio.RichClient.MC3Controls.View.Administration
{
    /// <summary>
    /// Security config form.
    /// </summary>
    public class ConfigSecurity : AppViewBase
    {
        /// <summary>
        /// Bound to the MfaOnlyAll flag, and its edits pass through _cbMFA_ValueChanged.
        /// </summary>
        private AppCheckBox _cbMFA;
        /// <summary>
        /// Bound to the MfaAdvertiseAll flag; it has no change handler, so Fill saves it without
        /// any checks.
        /// </summary>
        private AppCheckBox _cbMFAvialable;
        private IContainer components = null;
        /// <summary>
        /// Becomes true once the current user has passed the MFA dialog, or is an internal support
        /// login without MFA set up. Once it is true, CheckUser2FaStatus returns it without asking
        /// again.
        /// </summary>
        private bool _user2FaAllowed = false;
        /// <summary>
        /// Cached by Bind and read by CheckUser2FaStatus, so it stays false until Bind has handled
        /// a DOConfigContainer.
        /// </summary>
        private bool _isInternalSupportLogin = false;
        /// <summary>
        /// Holds the required-MFA value as last bound. The change handler ignores a Value equal to
        /// it, so toggling back to the bound state asks nothing.
        /// </summary>
        private bool _mfaEditStatus;

        /// <summary>
        /// Creates a new instance of ConfigSecurity.
        /// </summary>
        public ConfigSecurity()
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
            this._cbMFA = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox();
            this._cbMFAvialable = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox();
            this.SuspendLayout();
            // 
            // _cbMFA
            // 
            this._cbMFA.Caption = "Require MFA use for all users in this account.";
            this._cbMFA.Location = new System.Drawing.Point(3, 5);
            this._cbMFA.Name = "_cbMFA";
            this._cbMFA.Size = new System.Drawing.Size(360, 17);
            this._cbMFA.TabIndex = 4;
            this._cbMFA.ValueChanged += new System.EventHandler(this._cbMFA_ValueChanged);
            // 
            // _cbMFAvialable
            // 
            this._cbMFAvialable.Caption = "Offer MFA use for all users in this account.";
            this._cbMFAvialable.Location = new System.Drawing.Point(3, 28);
            this._cbMFAvialable.Name = "_cbMFAvialable";
            this._cbMFAvialable.Size = new System.Drawing.Size(360, 17);
            this._cbMFAvialable.TabIndex = 5;
            // 
            // ConfigSecurity
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this._cbMFAvialable);
            this.Controls.Add(this._cbMFA);
            this.Name = "ConfigSecurity";
            this.Size = new System.Drawing.Size(577, 339);
            this.ResumeLayout(false);

        }

        #endregion

        /// <inheritdoc/>
        public override void Bind(DOBase doBase)
        {
            BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);

            if (doBase is DOConfigContainer doContainer)
            {
                // IsBinding is raised while the checkboxes are set so that _cbMFA_ValueChanged
                // returns early and shows no prompts for loaded values.
                IsBinding = true;

                BFCompany bfCompany = GetBFCompany(CurrentUserContext);

                _cbMFA.Value = doContainer.ConfigGeneral.ConfigFlags.HasFlag(ConfigFlags.MfaOnlyAll);
                _cbMFAvialable.Value = doContainer.ConfigGeneral.ConfigFlags.HasFlag(ConfigFlags.MfaAdvertiseAll);
                // Recorded after setting the box so that the handler can tell a real edit from a
                // return to the loaded state.
                _mfaEditStatus = _cbMFA.Value;

                // Without ManageMfaSecurity both boxes are disabled, though their values are still
                // shown.
                bool allowEdit = HasSecurityRight(SecurityRight.ManageMfaSecurity);
                _cbMFA.Enabled = allowEdit;
                _cbMFAvialable.Enabled = allowEdit;

                _isInternalSupportLogin = bfCompany.IsInternalSupportLogin();

                IsBinding = false;
            }
        }

        /// <summary>
        /// Returns whether the current user may change the required-MFA setting. A user with MFA
        /// set up must pass the MfaDialog; closing it any other way shows a message and yields
        /// false. A user without MFA set up passes only on an internal support login. A true result
        /// is kept in _user2FaAllowed, so later calls skip the dialog.
        /// </summary>
        private bool CheckUser2FaStatus()
        {
            if (!_user2FaAllowed)
            {
                BFCompany bfCompany = GetBFCompany(CurrentUserContext);
                if (bfCompany.UserHasMfaSetup())
                {
                    DOContact doContact = bfCompany.GetCurrentUser(false);

                    Dialog.MfaDialog mgMfa2 = new Dialog.MfaDialog(CurrentUserContext, doContact, false);
                    if (mgMfa2.ShowDialog(this) == DialogResult.OK)
                    {
                        _user2FaAllowed = true;
                    }
                    else
                    {
                        ShowMessage(UserMessage.AdministratorMFADisabledSelf, UserMessage.CaptionAdministratorMFADisabledSelf, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        _user2FaAllowed = false;
                    }
                    // The dialog is disposed whichever way it closed.
                    mgMfa2.Dispose();
                }
                else if (_isInternalSupportLogin)
                {
                    _user2FaAllowed = true;
                }
            }
            return _user2FaAllowed;
        }

        /// <inheritdoc />
        public override void Fill(DOBase doBase)
        {
            BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);
            if (doBase is DOConfigContainer doContainer)
            {
                // Each flag changes only when its box disagrees with the stored flag, so saving
                // with no edits changes nothing and logs nothing. For example, checking the box
                // while the flag is clear adds the flag and logs one Information event in the
                // Security category.
                if (_cbMFAvialable.Value && !doContainer.ConfigGeneral.ConfigFlags.HasFlag(ConfigFlags.MfaAdvertiseAll))
                {
                    doContainer.ConfigGeneral.ConfigFlags = doContainer.ConfigGeneral.ConfigFlags.Add(ConfigFlags.MfaAdvertiseAll);
                    bfEnvironment.SaveSystemEvent(SystemEventType.Information, 
                                                  SystemEventCategory.Security, 
                                                  string.Empty, 
                                                  UserMessage.NotificationSecurityConfigMfaAvail, 
                                                  UserMessage.NotificationSecurityConfigMfaAvailShort);
                }
                else if (!_cbMFAvialable.Value && doContainer.ConfigGeneral.ConfigFlags.HasFlag(ConfigFlags.MfaAdvertiseAll))
                {
                    doContainer.ConfigGeneral.ConfigFlags = doContainer.ConfigGeneral.ConfigFlags.Remove(ConfigFlags.MfaAdvertiseAll);
                    bfEnvironment.SaveSystemEvent(SystemEventType.Information,
                                                  SystemEventCategory.Security,
                                                  string.Empty,
                                                  UserMessage.NotificationSecurityConfigMfaNotAvail,
                                                  UserMessage.NotificationSecurityConfigMfaNotAvailShort);
                }

                // The required flag is handled the same way and independently of the offered flag,
                // so both can be set together or either alone.
                if (_cbMFA.Value && !doContainer.ConfigGeneral.ConfigFlags.HasFlag(ConfigFlags.MfaOnlyAll))
                {
                    doContainer.ConfigGeneral.ConfigFlags = doContainer.ConfigGeneral.ConfigFlags.Add(ConfigFlags.MfaOnlyAll);
                    bfEnvironment.SaveSystemEvent(SystemEventType.Information,
                                                    SystemEventCategory.Security,
                                                    string.Empty,
                                                    UserMessage.NotificationSecurityConfigMfaReq,
                                                    UserMessage.NotificationSecurityConfigMfaReqShort);
                }
                else if (!_cbMFA.Value && doContainer.ConfigGeneral.ConfigFlags.HasFlag(ConfigFlags.MfaOnlyAll))
                {
                    doContainer.ConfigGeneral.ConfigFlags = doContainer.ConfigGeneral.ConfigFlags.Remove(ConfigFlags.MfaOnlyAll);
                    bfEnvironment.SaveSystemEvent(SystemEventType.Information,
                                                    SystemEventCategory.Security,
                                                    string.Empty,
                                                    UserMessage.NotificationSecurityConfigMfaNotReq,
                                                    UserMessage.NotificationSecurityConfigMfaNotReqShort);
                }
            }
        }

        /// <summary>
        /// Runs on every change of the required box and reverts the box whenever a check fails or
        /// the user declines. Turning it on needs the current user to have MFA set up, no eligible
        /// user lacking a primary email, a Yes confirmation and a passing CheckUser2FaStatus.
        /// Turning it off needs a Yes and, for a user with MFA set up, a passing
        /// CheckUser2FaStatus.
        /// </summary>
        void _cbMFA_ValueChanged(object sender, EventArgs e)
        {
            // If a revert below raises this event again, the reverted value equals _mfaEditStatus
            // and the handler ends here.
            if (IsBinding || _cbMFA.Value == _mfaEditStatus)
            {
                return;
            }

            BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);
            BFCompany bfCompany = GetBFCompany(CurrentUserContext);
            bool mfaSetup = bfCompany.UserHasMfaSetup();
            if (_cbMFA.Value)
            {
                // An administrator without MFA set up cannot require it, and the box is unchecked
                // again.
                if (!mfaSetup)
                {
                    ShowMessage(UserMessage.AdministratorMFAEnabledWarning, UserMessage.AdministratorMFAEnabledWarningTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    _cbMFA.Value = false;
                    return;
                }

                // Collects active, non-deleted users whose primary email is blank or whitespace,
                // leaving out users flagged WelvorioSystem and the server and support user ids.
                // Each user is shown as "Caption (Username)", or as the username alone when the
                // caption is blank. For example, caption "Sales" with username "s1" appears as
                // "Sales (s1)".
                string[] missingMFAContacts = bfCompany.SelectUsersNoCache(CurrentUserContext.OwnerId, false)
                                                       .Where(c => string.IsNullOrWhiteSpace((c as DOContactBase).PrimaryEmail) && c.Active && !c.Deleted)
                                                       .Cast<DOContact>()
                                                       .ToList()
                                                       .Where(c => !(c.SecurityFlags.HasFlag(SecurityFlags.WelvorioSystem)) && 
                                                                    c.ContactId != GeneralConstants.ServerUserId && 
                                                                    c.ContactId != GeneralConstants.SupportUserId)
                                                       .Select(c => !string.IsNullOrWhiteSpace(c.Caption) ? c.Caption + " (" + c.Username + ")" : c.Username)
                                                       .ToArray();

                // Any such user blocks the change: all of them are listed one per line in a
                // dialog, and the box is reverted.
                if (missingMFAContacts.Length > 0)
                {
                    string allMissing = string.Join(Environment.NewLine, missingMFAContacts);
                    Dialog.CustomMessageBoxMultiline msgBox = new Dialog.CustomMessageBoxMultiline(UserMessage.InformationMfaQuestionReq, 
                                                                                                    UserMessage.InformationMfaQuestionReqLabel, 
                                                                                                    UserMessage.InformationMfaQuestionReqList, 
                                                                                                    allMissing);
                    msgBox.ShowDialog();
                    msgBox.Dispose();
                    _cbMFA.Value = false;
                    return;
                } 

                // The confirmation comes after the checks above, so the user is asked only once
                // requiring MFA is possible.
                if (ShowMessage(UserMessage.ConfirmationYesNo, 
                                UserMessage.AdministratorMFAEnableQuestion, 
                                MessageBoxButtons.YesNo, 
                                MessageBoxIcon.Exclamation) != DialogResult.Yes)
                {
                    _cbMFA.Value = false;
                    return;
                }

                // Even after a Yes, the current user must still pass the MFA check before the box
                // stays checked.
                if (!CheckUser2FaStatus())
                {
                    _cbMFA.Value = false;
                    return;
                }
            }
            else if (!_cbMFA.Value)
            {
                // Turning the requirement off also needs a Yes; any other answer checks the box
                // again.
                if (ShowMessage(UserMessage.ConfirmationYesNo,
                                UserMessage.AdministratorMFADisableQuestion,
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    _cbMFA.Value = true;
                    return;
                }

                // Only a user with MFA set up is checked here, so one without MFA can turn the
                // requirement off after confirming.
                if (mfaSetup && !CheckUser2FaStatus())
                {
                    _cbMFA.Value = true;
                    return;
                }
            }
        }
    }
}
