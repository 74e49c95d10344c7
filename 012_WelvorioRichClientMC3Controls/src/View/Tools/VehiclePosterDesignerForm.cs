/*
 * Wraps the WPF poster designer in a Windows Forms dialog, and the constructor does all the
 * wiring. It builds the designer from the incoming template, binds a WPF tool bar to the
 * designer's view-model commands, and stacks the tool bar and the designer inside an ElementHost
 * above an OK/Cancel strip. Only PosterTemplate is shared with callers, so they should read it
 * after ShowDialog returns.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using Welvorio.RichClient.MC3Controls.Wpf.PosterDesigner.UserControls;
using Welvorio.RichClient.MC3Controls.Wpf.PosterDesigner.ViewModels;
using Welvorio.Utilities.BusinessUtilities.Session;
using WpfControls = System.Windows.Controls;

namespace Welvorio.RichClient.MC3Controls.View.Tools
{
    /// <summary>
    /// Edits a vehicle poster template in the WPF poster designer (Wpf/PosterDesigner's
    /// DesignerUserControl, hosted here): a tool bar of the designer's commands above the poster.
    /// OK hands the designed layout (its XAML) back in PosterTemplate, Cancel leaves it unchanged.
    /// A new poster starts as a blank A4 page.
    /// </summary>
    public class VehiclePosterDesignerForm : Form
    {
        /// <summary>A4 portrait at 96 dots per inch.</summary>
        private static readonly System.Windows.Size NewPosterSize = new System.Windows.Size(794, 1123);

        private readonly DesignerUserControl designer;

        public VehiclePosterDesignerForm(ApplicationUserContext userContext, string posterTemplate)
        {
            CurrentUserContext = userContext;
            // Null is replaced here, so neither this property nor the designer below ever receives
            // a null string.
            PosterTemplate = posterTemplate ?? string.Empty;
            Text = "Poster Designer";
            Size = new Size(1000, 800);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;

            designer = new DesignerUserControl(PosterTemplate, NewPosterSize, userContext);
            // This is an explicit cast, so the designer must already have a MainWindowViewModel as
            // its DataContext once it is constructed. Any other type throws here, and a null
            // context fails at the first command read.
            var viewModel = (MainWindowViewModel)designer.DataContext;
            var toolBar = new WpfControls.ToolBar();
            // A WPF button bound to a Command takes its enabled state from that command's
            // CanExecute, so the tool bar needs no enabling code of its own.
            toolBar.Items.Add(new WpfControls.Button { Content = "Insert Text", Command = viewModel.InsertTextCommand });
            toolBar.Items.Add(new WpfControls.Button { Content = "Insert Image", Command = viewModel.InsertImageCommand });
            toolBar.Items.Add(new WpfControls.Button { Content = "Background Image", Command = viewModel.SetBackgroundImageCommand });
            toolBar.Items.Add(new WpfControls.Separator());
            toolBar.Items.Add(new WpfControls.Button { Content = "Bring to Front", Command = viewModel.BringToFrontCommand });
            toolBar.Items.Add(new WpfControls.Button { Content = "Send to Back", Command = viewModel.SendToBackCommand });
            toolBar.Items.Add(new WpfControls.Button { Content = "Delete", Command = viewModel.DeleteElementCommand });
            toolBar.Items.Add(new WpfControls.Separator());
            toolBar.Items.Add(new WpfControls.Button { Content = "Save as Image", Command = viewModel.CreateBitmapCommand });

            var layout = new WpfControls.DockPanel();
            WpfControls.DockPanel.SetDock(toolBar, WpfControls.Dock.Top);
            layout.Children.Add(toolBar);
            // The designer is added last so that DockPanel's default LastChildFill gives it all
            // the space under the tool bar.
            layout.Children.Add(designer);

            var host = new ElementHost { Dock = DockStyle.Fill, Child = layout };

            Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 36, Width = ClientSize.Width };
            Button okButton = new Button { Text = "OK", Anchor = AnchorStyles.Top | AnchorStyles.Right, Location = new Point(812, 6) };
            Button cancelButton = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Anchor = AnchorStyles.Top | AnchorStyles.Right, Location = new Point(896, 6) };
            // OK has no DialogResult of its own. The handler serializes first and then sets the
            // form's DialogResult, which closes the dialog once PosterTemplate holds the new
            // layout.
            okButton.Click += (s, e) =>
            {
                PosterTemplate = designer.SerializeLayout();
                DialogResult = DialogResult.OK;
            };
            buttons.Controls.AddRange(new Control[] { okButton, cancelButton });
            // Esc now clicks Cancel, which closes with DialogResult.Cancel and leaves
            // PosterTemplate as it was passed in.
            CancelButton = cancelButton;

            // The Fill host is added before the bottom panel because WinForms docks the last-added
            // control first. The panel claims its 36 pixels, and the host then fills the rest.
            Controls.Add(host);
            Controls.Add(buttons);
        }

        public ApplicationUserContext CurrentUserContext { get; private set; }

        /// <summary>The poster's layout: the one given, or the designed one after OK.</summary>
        public string PosterTemplate { get; private set; }
    }
}
