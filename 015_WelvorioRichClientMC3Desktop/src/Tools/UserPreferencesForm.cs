/*
 * Lets the user choose title and body fonts and whether section names show on login, storing each
 * choice as an Application user variable through BFEnvironment. BindFormData decodes the stored
 * fonts, or falls back to the current font, keeps each Font in the Tag of its display label and
 * writes a readable description into that label's caption. The edit buttons open a FontDialog
 * seeded from the Tag, save the encoded choice at once and rebind. The reset buttons delete stored
 * variables after a yes/no prompt and rebind. The check box is read from storage only on the first
 * bind and is saved when the form closes without being cancelled.
 */
namespace Welvorio.RichClient.MC3Desktop.Tools
{
    using System;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;
    using GarveRo.Core.DataObjects;
    using Welvorio.Package.Core.BusinessFacade;
    using Welvorio.Package.Core.DataObjects;
    using Welvorio.RichClient.MC3Controls;
    using Welvorio.RichClient.MC3Controls.View.Base;
    using Welvorio.Utilities.BusinessUtilities.Session;

    public class UserPreferencesForm : AppFormBase
    {
        #region Form Designer

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel ButtonPanel;
        private AppButton CancelButton;
        private System.Windows.Forms.Panel FormPanel;
        private AppGroupBox FormGroup;
        private AppGroupBox SectionsGroup;
        private AppLabel TitleTitleLabel;
        private AppLabel BodyTitleLabel;
        private AppLabel SectionFontTitleLabel;
        private AppLabel FormNameLabel;
        private AppButton ResetSectionsButton;
        private AppButton BodyEditButton;
        private AppButton TitleEditButton;
        private AppButton ResetButton;
        private AppLabel SectionsDescriptionLabel;
        private AppLabel SectionNamesOnLoginLabel;
        private AppCheckBox SectionNamesOnLoginCheckBox;
        /// <summary>
        /// Set by the first BindFormData call so later rebinds leave the check box value alone.
        /// </summary>
        private bool sectionNamesOnLoginBound;

        public UserPreferencesForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Constructor for the form when used in the application
        /// </summary>
        public UserPreferencesForm(ApplicationUserContext userContext, DOContactBase contact)
            : base(userContext, contact)
        {
            InitializeComponent();
            InitializeComponentApp();
        }

        /// <summary>
        /// The base handler runs first so e.Cancel reflects its decision. Nothing is saved when
        /// closing is cancelled.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (!e.Cancel)
            { 
                // The stored text is the check box value's ToString, for a bool "True" or "False",
                // which Boolean.TryParse in BindFormData reads back.
                GetBFEnvironment(CurrentUserContext).SaveUserVariable(UserVariableCategory.Application, UserVariableSubCategory.ShowSectionNamesOnLogin, SectionNamesOnLoginCheckBox.Value.ToString());
            }
        }

        protected override string GetFormCaption(
            DOBase dataObject)
        {
            return CommonText.UserPreferencesFormCaption;
        }

        protected override void BindFormData(
            DOBase dataObject)
        {
            BFEnvironment environment = GetBFEnvironment(CurrentUserContext);

            // A stored title font is decoded from its text. With no stored variable, the label
            // falls back to the user's current application font.
            DOUserVariable titleFont = environment.SelectUserVariable(UserVariableCategory.Application, UserVariableSubCategory.Font, CommonText.TitleFontName);
            if (titleFont != null)
            {
                TitleTitleLabel.Tag = WinViewStateHelper.DecodeFont(titleFont.Variable);
            }
            else
            {
                TitleTitleLabel.Tag = AppFormBase.GetCurrentFont(CurrentUserContext);
            }

            DOUserVariable bodyFont = environment.SelectUserVariable(UserVariableCategory.Application, UserVariableSubCategory.Font, CommonText.BodyFontName);
            if (bodyFont != null)
            {
                BodyTitleLabel.Tag = WinViewStateHelper.DecodeFont(bodyFont.Variable);
            }
            else
            {
                BodyTitleLabel.Tag = AppFormBase.GetCurrentFont(CurrentUserContext);
            }

            // The as-casts keep the caption unchanged if a Tag does not hold a Font.
            Font titleEditFont = TitleTitleLabel.Tag as Font;
            if (titleEditFont != null)
            {
                TitleTitleLabel.Caption = GetFontDisplay(titleEditFont);
            }

            Font bodyEditFont = BodyTitleLabel.Tag as Font;
            if (bodyEditFont != null)
            {
                BodyTitleLabel.Caption = GetFontDisplay(bodyEditFont);
            }

            // A rebind after a font edit or a reset keeps the box as the user left it; closing saves it.
            if (sectionNamesOnLoginBound)
                return;
            // The flag is set before the lookup, so even an unreadable stored value is read only
            // once per form.
            sectionNamesOnLoginBound = true;
            DOUserVariable sectionNamesOnLogin = environment.SelectUserVariable(UserVariableCategory.Application, UserVariableSubCategory.ShowSectionNamesOnLogin);
            if (sectionNamesOnLogin != null)
            {
                Boolean sectionNamesOnLoginBool;
                // TryParse leaves false on text that is not a boolean, so such a stored value
                // unchecks the box. When no variable exists at all, the box defaults to checked.
                Boolean.TryParse(sectionNamesOnLogin.Variable, out sectionNamesOnLoginBool);
                SectionNamesOnLoginCheckBox.Value = sectionNamesOnLoginBool;
            }
            else
            {
                SectionNamesOnLoginCheckBox.Value = true;
            }
        }

        private String GetFontDisplay(Font font)
        {
            // The name, size and unit fill the display format, and the italic and bold markers are
            // appended in that order. For example, a bold italic font gets ItalicFontDisplay and
            // then BoldFontDisplay.
            String caption = String.Format(CommonText.FontDisplayFormat, font.Name, font.Size, font.Unit);
            if (font.Italic)
            {
                caption += CommonText.ItalicFontDisplay;
            }

            if (font.Bold)
            {
                caption += CommonText.BoldFontDisplay;
            }

            return caption;
        }

        private void TitleEditButtonClick(Object sender, EventArgs e)
        {
            Font font = TitleTitleLabel.Tag as Font;
            // SelectFont returns null on cancel, so nothing is saved or rebound. The encoded font
            // is saved before rebinding, so a binding pass that rereads the stored variable shows
            // the new font.
            Font changeFont = SelectFont(font);

            if (changeFont != null)
            {
                String encodedFont = WinViewStateHelper.Encode(changeFont);
                BFEnvironment environment = new BFEnvironment(CurrentUserContext);
                environment.SaveUserVariable(UserVariableCategory.Application, UserVariableSubCategory.Font, CommonText.TitleFontName, encodedFont);

                // store the font in the tag, will used in the Edit button
                TitleTitleLabel.Tag = changeFont;

                Rebind(CurrentDataObject);
            }
        }

        private void BodyEditButtonClick(Object sender, EventArgs e)
        {
            Font font = BodyTitleLabel.Tag as Font;
            // Same steps as the title edit, but under the body font name. Only the body label's
            // Tag and caption change.
            Font changeFont = SelectFont(font);

            if (changeFont != null)
            {
                String encodedFont = WinViewStateHelper.Encode(changeFont);
                BFEnvironment environment = new BFEnvironment(CurrentUserContext);
                environment.SaveUserVariable(UserVariableCategory.Application, UserVariableSubCategory.Font, CommonText.BodyFontName, encodedFont);

                // store the font in the tag, will used in the Edit button
                BodyTitleLabel.Tag = changeFont;

                Rebind(CurrentDataObject);
            }
        }

        private void ResetClick(Object sender, EventArgs e)
        {
            // Only the title and body font variables are deleted. After rebinding, both labels
            // fall back to the current application font, and the check box stays as the user left
            // it.
            if (ShowMessage(CommonText.UserPreferencesFormCaption, CommonText.RevertUserSettingsMessage, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                BFEnvironment environment = new BFEnvironment(CurrentUserContext);
                environment.DeleteUserVariables(UserVariableCategory.Application, UserVariableSubCategory.Font, CommonText.TitleFontName);
                environment.DeleteUserVariables(UserVariableCategory.Application, UserVariableSubCategory.Font, CommonText.BodyFontName);

                Rebind(CurrentDataObject);
            }
        }

        private void ResetSectionsClick(Object sender, EventArgs e)
        {
            // Deletes the ResetSections variables and leaves the stored fonts and the login check
            // box untouched.
            if (ShowMessage(CommonText.UserPreferencesFormCaption, CommonText.ResetSectionsMessage, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                BFEnvironment environment = new BFEnvironment(CurrentUserContext);
                environment.DeleteUserVariables(UserVariableCategory.Application, UserVariableSubCategory.ResetSections);

                Rebind(CurrentDataObject);
            }
        }

        private Font SelectFont(Font font)
        {
            // The dialog starts on the given font. It returns the chosen font only on OK and null
            // on any other result, which both edit handlers treat as no change.
            FontDialog dialog = new FontDialog();
            dialog.Font = font;
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                return dialog.Font;
            }

            return null;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only when disposing is true; the base form's
            // Dispose always runs afterwards.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ButtonPanel = new System.Windows.Forms.Panel();
            CancelButton = new AppButton();
            FormPanel = new System.Windows.Forms.Panel();
            SectionsGroup = new AppGroupBox();
            SectionNamesOnLoginLabel = new AppLabel();
            SectionNamesOnLoginCheckBox = new AppCheckBox();
            BodyTitleLabel = new AppLabel();
            ResetSectionsButton = new AppButton();
            FormGroup = new AppGroupBox();
            SectionsDescriptionLabel = new AppLabel();
            ResetButton = new AppButton();
            BodyEditButton = new AppButton();
            TitleEditButton = new AppButton();
            FormNameLabel = new AppLabel();
            SectionFontTitleLabel = new AppLabel();
            TitleTitleLabel = new AppLabel();
            ButtonPanel.SuspendLayout();
            FormPanel.SuspendLayout();
            SectionsGroup.SuspendLayout();
            FormGroup.SuspendLayout();
            SuspendLayout();

            ButtonPanel.Controls.Add(CancelButton);
            ButtonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            ButtonPanel.Location = new System.Drawing.Point(3, 383);
            ButtonPanel.Name = System.Convert.ToString(CommonText.ButtonPanelModule, CultureInfo.InvariantCulture);
            ButtonPanel.Size = new System.Drawing.Size(398, 35);
            ButtonPanel.TabIndex = 0;

            CancelButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            CancelButton.Caption = CommonText.CloseButtonCaption;
            CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            CancelButton.Location = new System.Drawing.Point(290, 3);
            CancelButton.Name = System.Convert.ToString(CommonText.CancelButtonModule, CultureInfo.InvariantCulture);
            CancelButton.Size = new System.Drawing.Size(93, 28);
            CancelButton.TabIndex = 0;

            FormPanel.Controls.Add(FormGroup);
            FormPanel.Controls.Add(SectionsGroup);
            FormPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            FormPanel.Location = new System.Drawing.Point(3, 3);
            FormPanel.Name = CommonText.FormPanelModule;
            FormPanel.Size = new System.Drawing.Size(398, 380);
            FormPanel.TabIndex = 0;

            FormGroup.Controls.Add(SectionNamesOnLoginCheckBox);
            FormGroup.Controls.Add(SectionNamesOnLoginLabel);
            FormGroup.Controls.Add(ResetButton);
            FormGroup.Controls.Add(SectionsDescriptionLabel);
            FormGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            FormGroup.Location = new System.Drawing.Point(0, 150);
            FormGroup.Name = System.Convert.ToString(CommonText.AppGroupBoxName, CultureInfo.InvariantCulture);
            FormGroup.Size = new System.Drawing.Size(398, 230);
            FormGroup.TabIndex = 0;
            FormGroup.TabStop = false;
            FormGroup.Text = System.Convert.ToString(CommonText.AppGroupBoxText, CultureInfo.InvariantCulture);

            SectionNamesOnLoginCheckBox.Caption = CommonText.ShowSectionNamesOnLoginText;
            SectionNamesOnLoginCheckBox.Location = new System.Drawing.Point(20, 132);
            SectionNamesOnLoginCheckBox.Name = CommonText.ShowSectionNamesOnLoginName;
            SectionNamesOnLoginCheckBox.Size = new System.Drawing.Size(266, 20);
            SectionNamesOnLoginCheckBox.TabIndex = 3;

            SectionNamesOnLoginLabel.Caption = CommonText.ShowSectionNamesOnLoginDescription;
            SectionNamesOnLoginLabel.Image = AppImage.Information;
            SectionNamesOnLoginLabel.Location = new System.Drawing.Point(20, 188);
            SectionNamesOnLoginLabel.Name = CommonText.SectionNamesOnLoginDescriptionModule;
            SectionNamesOnLoginLabel.Size = new System.Drawing.Size(358, 36);
            SectionNamesOnLoginLabel.TabIndex = 2;
            SectionNamesOnLoginLabel.TabStop = false;

            ResetButton.Caption = CommonText.ResetButtonCaption;
            ResetButton.Location = new System.Drawing.Point(20, 80);
            ResetButton.Name = CommonText.ResetButtonName;
            ResetButton.Size = new System.Drawing.Size(93, 26);
            ResetButton.TabIndex = 1;
            ResetButton.Click += new EventHandler(ResetSectionsClick);

            SectionsDescriptionLabel.Caption = CommonText.LogoutButtonCaption;
            SectionsDescriptionLabel.Location = new System.Drawing.Point(20, 30);
            SectionsDescriptionLabel.Name = CommonText.LogoutButtonName;
            SectionsDescriptionLabel.Size = new System.Drawing.Size(358, 44);
            SectionsDescriptionLabel.TabIndex = 0;
            SectionsDescriptionLabel.TabStop = false;

            SectionsGroup.Controls.Add(ResetSectionsButton);
            SectionsGroup.Controls.Add(BodyEditButton);
            SectionsGroup.Controls.Add(TitleEditButton);
            SectionsGroup.Controls.Add(BodyTitleLabel);
            SectionsGroup.Controls.Add(FormNameLabel);
            SectionsGroup.Controls.Add(TitleTitleLabel);
            SectionsGroup.Controls.Add(SectionFontTitleLabel);
            SectionsGroup.Dock = System.Windows.Forms.DockStyle.Top;
            SectionsGroup.Location = new System.Drawing.Point(0, 0);
            SectionsGroup.Name = System.Convert.ToString(CommonText.FormGroupModule, CultureInfo.InvariantCulture);
            SectionsGroup.Size = new System.Drawing.Size(398, 150);
            SectionsGroup.TabIndex = 1;
            SectionsGroup.TabStop = false;
            SectionsGroup.Text = System.Convert.ToString(CommonText.FormGroupText, CultureInfo.InvariantCulture);

            ResetSectionsButton.Caption = CommonText.ResetButtonCaption;
            ResetSectionsButton.Location = new System.Drawing.Point(20, 94);
            ResetSectionsButton.Name = CommonText.ResetSectionsButtonName;
            ResetSectionsButton.Size = new System.Drawing.Size(93, 26);
            ResetSectionsButton.TabIndex = 6;
            ResetSectionsButton.Click += new EventHandler(ResetClick);

            BodyEditButton.Caption = CommonText.EditButtonCaption;
            BodyEditButton.Location = new System.Drawing.Point(352, 62);
            BodyEditButton.Name = System.Convert.ToString(CommonText.BodyEditButtonModule, CultureInfo.InvariantCulture);
            BodyEditButton.Size = new System.Drawing.Size(26, 26);
            BodyEditButton.TabIndex = 5;
            BodyEditButton.Click += new EventHandler(BodyEditButtonClick);

            TitleEditButton.Caption = CommonText.EditButtonCaption;
            TitleEditButton.Location = new System.Drawing.Point(352, 30);
            TitleEditButton.Name = System.Convert.ToString(CommonText.TitleEditButtonModule, CultureInfo.InvariantCulture);
            TitleEditButton.Size = new System.Drawing.Size(26, 26);
            TitleEditButton.TabIndex = 2;
            TitleEditButton.Click += new EventHandler(TitleEditButtonClick);

            BodyTitleLabel.Location = new System.Drawing.Point(166, 62);
            BodyTitleLabel.Name = CommonText.SectionNamesLabel;
            BodyTitleLabel.Size = new System.Drawing.Size(180, 26);
            BodyTitleLabel.TabIndex = 4;
            BodyTitleLabel.TabStop = false;

            FormNameLabel.Caption = CommonText.SectionNamesText;
            FormNameLabel.Location = new System.Drawing.Point(20, 62);
            FormNameLabel.Name = CommonText.SectionModule;
            FormNameLabel.Size = new System.Drawing.Size(140, 26);
            FormNameLabel.TabIndex = 3;
            FormNameLabel.TabStop = false;

            TitleTitleLabel.Location = new System.Drawing.Point(166, 30);
            TitleTitleLabel.Name = CommonText.BodyTitleLabel;
            TitleTitleLabel.Size = new System.Drawing.Size(180, 26);
            TitleTitleLabel.TabIndex = 1;
            TitleTitleLabel.TabStop = false;

            SectionFontTitleLabel.Caption = CommonText.SectionFontsText;
            SectionFontTitleLabel.Location = new System.Drawing.Point(20, 30);
            SectionFontTitleLabel.Name = CommonText.SectionFontsModule;
            SectionFontTitleLabel.Size = new System.Drawing.Size(140, 26);
            SectionFontTitleLabel.TabIndex = 0;
            SectionFontTitleLabel.TabStop = false;

            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.CancelButton = CancelButton;
            ClientSize = new System.Drawing.Size(404, 421);
            Controls.Add(FormPanel);
            Controls.Add(ButtonPanel);
            MaximizeBox = false;
            MinimizeBox = false;
            MaximumSize = new System.Drawing.Size(420, 460);
            MinimumSize = new System.Drawing.Size(420, 460);
            Name = CommonText.FormName;
            Padding = new System.Windows.Forms.Padding(3);
            Text = CommonText.UserPreferencesFormCaption;
            ButtonPanel.ResumeLayout(false);
            FormPanel.ResumeLayout(false);
            SectionsGroup.ResumeLayout(false);
            FormGroup.ResumeLayout(false);
            ResumeLayout(false);

        }
        #endregion
    }
}
