/*
 * Edits a DOLookupExternal as an SMS text: its name, its message text and placeholders inserted
 * from a list of wildcards. Bind fills the boxes and locks the name of system texts, and Fill
 * writes the name and text back. The Wildcards button loads the wildcard internal lookups into a
 * search dialog. Every wildcard the user picks replaces the current selection in the text, in the
 * order they are returned, and the caret is left after the last one.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.Dialog;
using Welvorio.RichClient.MC3Controls.View.Base;

namespace Welvorio.RichClient.MC3Controls.View.Administration
{
    /// <summary>
    /// Summary description for VehicleSmsText.
    /// </summary>
    public class VehicleSmsText : AppViewBase
    {
        //  Constructor ***************************************************************************
        //****************************************************************************************//
        public VehicleSmsText()
        {
            InitializeComponent();
        }


        //  Private Members ***********************************************************************
        //****************************************************************************************//
        AppTextBox mileName;
        AppTextBox mileText;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Opens the wildcard picker; it sits beside the bottom of the text box.
        /// </summary>
        AppButton btnWildcards;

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
            this.mileText = new AppTextBox();
            this.btnWildcards = new AppButton();
            this.SuspendLayout();
            // 
            // mileName
            // 
            this.mileName.Caption = "Name";
            this.mileName.Location = new System.Drawing.Point(3, 3);
            this.mileName.Name = "mileName";
            this.mileName.Size = new System.Drawing.Size(420, 22);
            this.mileName.TabIndex = 0;
            // 
            // mileText
            // 
            this.mileText.Caption = "Text";
            this.mileText.CaptionHeight = 24;
            this.mileText.CaptionWidth = 420;
            this.mileText.DockCaption = DockStyle.Top;
            this.mileText.Location = new System.Drawing.Point(3, 31);
            this.mileText.Multiline = true;
            this.mileText.Name = "mileText";
            this.mileText.Size = new System.Drawing.Size(420, 162);
            this.mileText.TabIndex = 3;
            this.mileText.TextBoxHeight = 137;
            // 
            // btnWildcards
            // 
            this.btnWildcards.Caption = "Wildcards...";
            this.btnWildcards.Location = new System.Drawing.Point(429, 157);
            this.btnWildcards.Name = "btnWildcards";
            this.btnWildcards.Size = new System.Drawing.Size(72, 36);
            this.btnWildcards.TabIndex = 13;
            this.btnWildcards.Click += new System.EventHandler(this.btnWildcards_Click);
            // 
            // VehicleSmsText
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.btnWildcards);
            this.Controls.Add(this.mileText);
            this.Controls.Add(this.mileName);
            this.Name = "VehicleSmsText";
            this.Size = new System.Drawing.Size(560, 291);
            this.ResumeLayout(false);

        }
        #endregion

        public override void Bind(DOBase doBase)
        {
            DOLookupExternal doLookupExternal = doBase as DOLookupExternal;

            if (doLookupExternal != null)
            {
                // System texts keep their name read-only, but their message text can still be
                // edited.
                this.mileName.Enabled = !doLookupExternal.SmsTextIsSystem;

                this.mileName.Value = doLookupExternal.Name;
                this.mileText.Value = doLookupExternal.Description;
            }
        }

        public override void Fill(DOBase doBase)
        {
            DOLookupExternal doLookupExternal = doBase as DOLookupExternal;

            if (doLookupExternal != null)
            {
                doLookupExternal.Name = this.mileName.Value;
                doLookupExternal.Description = this.mileText.Value;
            }
        }

        private void btnWildcards_Click(Object sender, EventArgs e)
        {
            // The text and selection are read before the dialog opens, so the insertion happens at
            // the caret position from the moment of the click.
            string data = this.mileText.Value;
            int start = this.mileText.SelectionStart;
            int length = this.mileText.SelectionLength;

            //  Set the BFEnvironment
            BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);

            //	Get the collection of embed fields...
            DOBaseCollection embedList = bfEnvironment.SelectLookupInternalCollection(
                LookupInternalCollection.Wildcard, Guid.Empty, false);

            GeneralSearchDialog searchDialog = new GeneralSearchDialog(CurrentUserContext, null, "Wildcards", embedList);

            searchDialog.ShowSelectAll = false;

            if ((searchDialog.ShowDialog(this) == DialogResult.OK) && (searchDialog.SelectedObjects.Count > 0))
            {
                // The selected text is removed once and the wildcards go in its place one after
                // another; for example, with "Dear Sir" and a selection starting at 5 with length
                // 3, the text becomes "Dear ", and picks of 4 and 6 characters are inserted at 5
                // and 9, leaving start at 15.
                data = data.Remove(start, length);

                foreach (DOLookupInternal wildcard in searchDialog.SelectedObjects)
                {
                    string insert = wildcard.GetInsertFieldWildcard();
                    data = data.Insert(start, insert);
                    start += insert.Length;
                }

                // The box is only rewritten and refocused when the text has changed, and the caret
                // is placed after the last inserted wildcard with nothing selected.
                if (this.mileText.Value != data)
                {
                    this.mileText.Value = data;
                    this.mileText.Focus();
                    this.mileText.SelectionStart = start;
                    this.mileText.SelectionLength = 0;
                }
            }

            // The dialog is disposed whichever button closed it.
            searchDialog.Dispose();
        }
    }
}
