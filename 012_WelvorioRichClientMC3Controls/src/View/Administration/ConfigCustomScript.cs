/*
 * Edits a DOLookupExternal record as a script through a script-type combo, a file name box and a
 * multiline script box. Initialize loads the script types from the ExternalLookupType internal
 * lookup collection. It also disables both text boxes unless the login is internal support. Bind
 * copies the record's Code (parsed as an int member), Reference and Comment into the controls, and
 * Fill writes them back with the same mapping.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.RichClient.MC3Controls.View.Base;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;

namespace Welvorio.RichClient.MC3Controls.View.Administration
{
    /// <summary>
    /// Config form for external lookups.
    /// </summary>
    public class ConfigCustomScript : AppViewBase
    {
        private AppTextBox _tbReference1;
        private AppTextBox _tbScript;
        private AppComboBox _cbScriptType;
        private IContainer components = null;

        /// <summary>
        /// Creates a new instance of ConfigCustomScript.
        /// </summary>
        public ConfigCustomScript()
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
            this._tbReference1 = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
            this._tbScript = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
            this._cbScriptType = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this.SuspendLayout();
            // 
            // _tbReference1
            // 
            this._tbReference1.Caption = "File Name";
            this._tbReference1.Location = new System.Drawing.Point(3, 31);
            this._tbReference1.Name = "_tbReference1";
            this._tbReference1.Size = new System.Drawing.Size(420, 22);
            this._tbReference1.TabIndex = 1;
            // 
            // _tbScript
            // 
            this._tbScript.Caption = "Script Contents";
            this._tbScript.CaptionHeight = 24;
            this._tbScript.CaptionWidth = 420;
            this._tbScript.DockCaption = System.Windows.Forms.DockStyle.Top;
            this._tbScript.Location = new System.Drawing.Point(3, 59);
            this._tbScript.Multiline = true;
            this._tbScript.Name = "_tbScript";
            this._tbScript.Size = new System.Drawing.Size(420, 162);
            this._tbScript.TabIndex = 2;
            this._tbScript.TextBoxHeight = 137;
            // 
            // _cbScriptType
            // 
            this._cbScriptType.Caption = "Script Type";
            this._cbScriptType.Location = new System.Drawing.Point(3, 3);
            this._cbScriptType.Name = "_cbScriptType";
            this._cbScriptType.Size = new System.Drawing.Size(420, 22);
            this._cbScriptType.TabIndex = 0;
            // 
            // ConfigCustomScript
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this._cbScriptType);
            this.Controls.Add(this._tbScript);
            this.Controls.Add(this._tbReference1);
            this.Name = "ConfigCustomScript";
            this.Size = new System.Drawing.Size(560, 291);
            this.ResumeLayout(false);

        }

        #endregion

        /// <inheritdoc/>
        public override void Initialize(ApplicationUserContext userContext)
        {

            // The type combo is filled here rather than in Bind, and Bind selects its member from
            // these items.
            _cbScriptType.SetItems(GetBFEnvironment(userContext).SelectLookupInternalCollection(LookupInternalCollection.ExternalLookupType, Guid.Empty, true));

            BFCompany bfCompany = GetBFCompany(userContext);

            // Only the two text boxes are locked for other logins, and the script type stays
            // editable.
            if (!bfCompany.IsInternalSupportLogin())
            {
                _tbScript.Enabled = false;
                _tbReference1.Enabled = false;
            }
        }

        /// <inheritdoc/>
        public override void Bind(DOBase doBase)
        {
            if (doBase is DOLookupExternal lookupExternal)
            {
                int typeInt = 0;
                // TryParse sets typeInt to 0 when Code is null or not numeric, so a code of "abc"
                // selects member 0.
                Int32.TryParse(lookupExternal.Code, out typeInt);

                _cbScriptType.SelectedMember = typeInt;
                _tbReference1.Value = lookupExternal.Reference;
                _tbScript.Value = lookupExternal.Comment;
            }
        }

        /// <inheritdoc />
        public override void Fill(DOBase doBase)
        {
            if (doBase is DOLookupExternal lookupExternal)
            {
                // The member is stored back as its decimal string, so member 3 becomes Code "3",
                // the format that Bind parses.
                lookupExternal.Code = _cbScriptType.SelectedMember.ToString();
                lookupExternal.Reference = _tbReference1.Value;
                // Comment carries the script contents and Reference the file name, matching Bind.
                lookupExternal.Comment = _tbScript.Value;
            }
        }
    }
}
