/*
 * Builds a fixed dialog with a category drop-down and two text boxes, exposed as FileCategory,
 * FileDescription and FileCreatedBy. The caller sets these before showing the dialog and reads
 * them after it closes. OK and Cancel close it through their DialogResult, with no check of the
 * values. Each property reads its control live, so a value read later reflects what the control
 * holds at that moment.
 */
using System;
using System.Windows.Forms;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Controls.Dialog
{
    /// <summary>
    /// Asks for the details stored with cloud documents (the document list's upload, drop and edit):
    /// the category, a description and who created them (the signed-in user unless changed).
    /// </summary>
    public class CloudDocumentMetaDataDialog : Form
    {
        private readonly ComboBox categoryBox;
        private readonly TextBox descriptionBox;
        private readonly TextBox createdByBox;

        public CloudDocumentMetaDataDialog(ApplicationUserContext userContext)
        {
            this.Text = "Document Details";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.ClientSize = new System.Drawing.Size(420, 170);

            this.categoryBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Left = 120, Top = 12, Width = 285 };
            // Enum.GetValues lists a value once per member, so members that share a value would
            // repeat. The Contains check keeps each value only once in the list.
            foreach (DocumentCategory category in Enum.GetValues(typeof(DocumentCategory)))
            {
                if (!this.categoryBox.Items.Contains(category))
                {
                    this.categoryBox.Items.Add(category);
                }
            }
            this.descriptionBox = new TextBox { Left = 120, Top = 44, Width = 285 };
            // Both null-conditional steps fall back to an empty text when there is no context, no
            // owner contact or no caption.
            this.createdByBox = new TextBox { Left = 120, Top = 76, Width = 285, Text = userContext?.OwnerContact?.Caption ?? string.Empty };
            AppButton okButton = new AppButton { Caption = "OK", DialogResult = DialogResult.OK, Left = 220, Top = 126, Width = 90, Height = 28 };
            AppButton cancelButton = new AppButton { Caption = "CANCEL", DialogResult = DialogResult.Cancel, Left = 315, Top = 126, Width = 90, Height = 28 };
            this.Controls.AddRange(new Control[]
            {
                new Label { Text = "Category", Left = 12, Top = 15, Width = 100 }, this.categoryBox,
                new Label { Text = "Description", Left = 12, Top = 47, Width = 100 }, this.descriptionBox,
                new Label { Text = "Created By", Left = 12, Top = 79, Width = 100 }, this.createdByBox,
                okButton, cancelButton
            });
            this.AcceptButton = okButton;
            this.CancelButton = cancelButton;
            // None is one of the enum values added above, so this selects it as the starting
            // category.
            this.FileCategory = DocumentCategory.None;
        }

        public DocumentCategory FileCategory
        {
            // An empty selection also yields None, so callers can't tell "None picked" from
            // "nothing picked".
            get { return this.categoryBox.SelectedItem is DocumentCategory category ? category : DocumentCategory.None; }
            set { this.categoryBox.SelectedItem = value; }
        }

        public string FileDescription
        {
            get { return this.descriptionBox.Text; }
            // A null passed in reads back as an empty string.
            set { this.descriptionBox.Text = value ?? string.Empty; }
        }

        public string FileCreatedBy
        {
            get { return this.createdByBox.Text; }
            set { this.createdByBox.Text = value ?? string.Empty; }
        }
    }
}
