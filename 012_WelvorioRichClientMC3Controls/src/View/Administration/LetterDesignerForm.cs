/*
 * A modal dialog that shows a letter template as rich text in one RichTextBox filling the form,
 * and returns the box's current RTF through Rtf. The constructor loads the given text, sets
 * read-only and enables OK from allowEdit, and builds the OK/Cancel strip. The caller reads Rtf
 * after ShowDialog returns.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Controls.View.Administration
{
    /// <summary>
    /// Edits the rich text body of a letter template. OK returns it in Rtf; when editing is not
    /// allowed the letter is shown read-only.
    /// </summary>
    public class LetterDesignerForm : Form
    {
        private readonly RichTextBox letterTextBox = new RichTextBox();

        public LetterDesignerForm(ApplicationUserContext userContext, string rtf, bool allowEdit)
        {
            CurrentUserContext = userContext;
            Text = "Letter Designer";
            Size = new Size(760, 640);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;

            letterTextBox.Dock = DockStyle.Fill;
            letterTextBox.AcceptsTab = true;
            // Null or empty input leaves the box blank, so Rtf then returns the RTF of an empty
            // document rather than an empty string.
            if (!string.IsNullOrEmpty(rtf))
            {
                // A body saved as plain text (not RTF) is shown as text.
                try
                {
                    letterTextBox.Rtf = rtf;
                }
                catch (ArgumentException)
                {
                    // The fallback loads the string as plain text, so Rtf afterwards returns it
                    // wrapped as RTF, not as the string passed in.
                    letterTextBox.Text = rtf;
                }
            }
            letterTextBox.ReadOnly = !allowEdit;

            Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 36, Width = ClientSize.Width };
            Button okButton = new Button { Text = "OK", DialogResult = DialogResult.OK, Anchor = AnchorStyles.Top | AnchorStyles.Right, Location = new Point(572, 6), Enabled = allowEdit };
            Button cancelButton = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Anchor = AnchorStyles.Top | AnchorStyles.Right, Location = new Point(656, 6) };
            buttons.Controls.AddRange(new Control[] { okButton, cancelButton });
            CancelButton = cancelButton;

            // The Fill box is added before the bottom panel, so the panel docks first and the box
            // fills the space left above it.
            Controls.Add(letterTextBox);
            Controls.Add(buttons);
        }

        public ApplicationUserContext CurrentUserContext { get; private set; }

        public string Rtf
        {
            get { return letterTextBox.Rtf; }
        }
    }
}
