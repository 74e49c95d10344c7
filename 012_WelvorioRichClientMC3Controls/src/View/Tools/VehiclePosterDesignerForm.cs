using System.Drawing;
using System.Windows.Forms;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Controls.View.Tools
{
    /// <summary>
    /// Edits a vehicle poster template: the poster's XAML layout, which the WPF poster designer
    /// (Wpf/PosterDesigner, not in this build) serializes. Here the layout is edited as text in its
    /// plainest form; OK hands it back in PosterTemplate, Cancel leaves it unchanged.
    /// </summary>
    public class VehiclePosterDesignerForm : Form
    {
        private readonly TextBox layoutTextBox = new TextBox();

        public VehiclePosterDesignerForm(ApplicationUserContext userContext, string posterTemplate)
        {
            CurrentUserContext = userContext;
            PosterTemplate = posterTemplate ?? string.Empty;
            Text = "Poster Designer";
            Size = new Size(800, 600);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;

            layoutTextBox.Multiline = true;
            layoutTextBox.ScrollBars = ScrollBars.Both;
            layoutTextBox.WordWrap = false;
            layoutTextBox.AcceptsReturn = true;
            layoutTextBox.AcceptsTab = true;
            layoutTextBox.Dock = DockStyle.Fill;
            layoutTextBox.Text = PosterTemplate;

            Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 36 };
            Button okButton = new Button { Text = "OK", Anchor = AnchorStyles.Top | AnchorStyles.Right, Location = new Point(612, 6) };
            Button cancelButton = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Anchor = AnchorStyles.Top | AnchorStyles.Right, Location = new Point(696, 6) };
            okButton.Click += (s, e) =>
            {
                PosterTemplate = layoutTextBox.Text;
                DialogResult = DialogResult.OK;
            };
            buttons.Controls.AddRange(new Control[] { okButton, cancelButton });
            CancelButton = cancelButton;

            Controls.Add(layoutTextBox);
            Controls.Add(buttons);
        }

        public ApplicationUserContext CurrentUserContext { get; private set; }

        /// <summary>The poster's layout: the one given, or the edited one after OK.</summary>
        public string PosterTemplate { get; private set; }
    }
}
