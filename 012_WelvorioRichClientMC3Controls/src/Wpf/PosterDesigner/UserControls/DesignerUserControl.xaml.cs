/*
 * Hosts a poster drawing canvas in a WPF user control and links it to a MainWindowViewModel. The
 * public constructor creates the view model, gives it the canvas and hooks key handling. It then
 * either loads a saved XAML layout into the canvas or sizes an empty canvas. Loading parses the
 * XAML into a temporary DrawingCanvas and moves that canvas's children into the live one. Arrow
 * keys nudge the selected item and Delete runs the view model's delete command. UnloadUC undoes
 * these links when the control unloads.
 */
using Welvorio.RichClient.MC3Controls.Wpf.PosterDesigner.ViewModels;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.Common.PosterDesigner;
using Microsoft.Win32;
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Welvorio.RichClient.MC3Controls.Wpf.PosterDesigner.UserControls
{
    /// <summary>
    /// Interaction logic for DesignerUserControl.xaml
    /// </summary>
    public partial class DesignerUserControl : UserControl
    {
        /// <summary>
        /// Set by the public constructor and cleared by UnloadUC, so a null value means cleanup has
        /// already run.
        /// </summary>
        private MainWindowViewModel viewModel;
        /// <summary>
        /// Builds only the XAML tree; no view model or key handler is attached here, so UnloadUC
        /// returns at once for such an instance.
        /// </summary>
        private DesignerUserControl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Runs only when the garbage collector finalizes the instance, so the console line shows
        /// that the control was collected.
        /// </summary>
        ~DesignerUserControl()
        {
            System.Console.WriteLine(nameof(DesignerUserControl));
        }

        public void UnloadUC(object sender, RoutedEventArgs e)
        {
            // Makes repeated Unloaded calls harmless, because the references released below are
            // gone after the first pass.
            if (viewModel == null) return;
            viewModel.CurrentDrawingCanvas = null;
            viewModel = null;
            drawingCanvas.DesignerItemStyle = null;
            // A fresh delegate instance still detaches the handler, because delegate equality
            // compares the target and the method.
            this.drawingCanvas.KeyDown -= new System.Windows.Input.KeyEventHandler(this.Window_KeyDown);
            drawingCanvas = null;
        }

        public DesignerUserControl(string xamlLayout, Size size, ApplicationUserContext _currentUserContext)
        {
            this.InitializeComponent();
            // If Loaded fires more than once, another Unloaded subscription is added; the null
            // check in UnloadUC makes the later calls return early.
            this.Loaded += delegate { this.Unloaded += UnloadUC; };
            // FindResource throws when the key is missing, and the as cast yields null if the
            // resource is not a Style.
            this.drawingCanvas.DesignerItemStyle = this.FindResource("DesignerItemStyle") as Style;
            this.viewModel = new MainWindowViewModel(_currentUserContext);
            this.DataContext = this.viewModel;
            viewModel.CurrentDrawingCanvas = drawingCanvas;
            this.drawingCanvas.KeyDown += new System.Windows.Input.KeyEventHandler(this.Window_KeyDown);

            // A blank or whitespace layout falls back to the given size, so Size(800, 600) gives
            // an empty 800 by 600 canvas.
            if (!string.IsNullOrWhiteSpace(xamlLayout))
            {
                this.ConvertXamlToDrawingCanvas(xamlLayout);
            }
            else
            {
                this.drawingCanvas.Width = size.Width;
                this.drawingCanvas.Height = size.Height;
            }
        }

        /// <summary>
        /// Returns an empty string when the dialog is cancelled, which the constructor treats as no
        /// layout.
        /// </summary>
        public string GetXamlLayoutFromFile()
        {
            var xamlString = string.Empty;
            var openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "XAML files (*.xaml)|*.xaml";
            var openFileResult = openFileDialog.ShowDialog();

            // ShowDialog returns bool?, and both null and false mean that no file was chosen.
            if (openFileResult != null && (bool)openFileResult && !string.IsNullOrWhiteSpace(openFileDialog.FileName))
            {
                xamlString = File.ReadAllText(openFileDialog.FileName);
            }

            return xamlString;
        }

        private void ConvertXamlToDrawingCanvas(string xamlString)
        {
            if (!string.IsNullOrWhiteSpace(xamlString))
            {
                var loadedCanvas = XamlLoaderHelper.CreateControlFromXamlString<DrawingCanvas>(xamlString);
                this.drawingCanvas.Width = loadedCanvas.Width;
                this.drawingCanvas.Height = loadedCanvas.Height;

                System.Windows.Controls.Canvas bindCanvas = loadedCanvas.Content as System.Windows.Controls.Canvas;
                // First throws InvalidOperationException when the root DockPanel holds no
                // ScrollViewer.
                var outerCanvasContent = (from sv in (this.Content as DockPanel).Children.OfType<ScrollViewer>()
                                          select (DrawingCanvas)sv.Content).First();
                // Always takes the first child because each child is removed from bindCanvas
                // inside the loop; this keeps the original order of the elements.
                while (bindCanvas.Children.Count > 0)
                {
                    var child = bindCanvas.Children[0];
                    // The child is detached before it is added, because a WPF element can have
                    // only one parent.
                    bindCanvas.Children.Remove(child);
                    this.RemoveLogicalChild(child);
                    (this.drawingCanvas.Content as System.Windows.Controls.Canvas).Children.Add(child);
                }

                (outerCanvasContent.Content as System.Windows.Controls.Canvas).Tag = bindCanvas.Tag;
                // Runs after all children have moved, so the layout opens with its images restored
                // and nothing selected.
                outerCanvasContent.DeserializeImages();
                outerCanvasContent.DeselectAll();
                loadedCanvas = null;
            }
        }

        public string SerializeLayout()
        {
            return this.drawingCanvas.SerializeLayout();
        }

        void Window_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Stays false for keys that are not handled, so those keys keep routing to other
            // handlers.
            bool handled = false;
            int adjustX = 0, adjustY = 0;
            bool adjusting = false;
            if (e.Key == Key.Left)
            {
                adjustX = AdjustByKey(e.KeyboardDevice.Modifiers, -1);
                adjusting = true;
            }
            else if (e.Key == System.Windows.Input.Key.Right)
            {
                adjustX = AdjustByKey(e.KeyboardDevice.Modifiers, 1);
                adjusting = true;
            }
            else if (e.Key == System.Windows.Input.Key.Up)
            {
                adjustY = AdjustByKey(e.KeyboardDevice.Modifiers, -1);
                adjusting = true;
            }
            else if (e.Key == System.Windows.Input.Key.Down)
            {
                adjustY = AdjustByKey(e.KeyboardDevice.Modifiers, 1);
                adjusting = true;
            }

            if (this.drawingCanvas.CurrentSelectedElement != null)
            {
                if (adjusting)
                {
                    // Moves the selected element's parent, because the Canvas.Left and Canvas.Top
                    // offsets are read from and written to that parent; for example, Control+Left
                    // moves a Left of 100 to 98.
                    var element = (this.drawingCanvas.CurrentSelectedElement as FrameworkElement).Parent as UIElement;
                    var left = (double)element.GetValue(Canvas.LeftProperty);
                    element.SetValue(Canvas.LeftProperty, left + adjustX);
                    var top = (double)element.GetValue(Canvas.TopProperty);
                    element.SetValue(Canvas.TopProperty, top + adjustY);
                    handled = true;
                }

                // Delete acts only while an element is selected.
                if (e.Key == Key.Delete)
                {
                    this.viewModel.DeleteElementCommand.Execute(null);
                    handled = true;
                }
            }

            e.Handled = handled;
        }

        int AdjustByKey(ModifierKeys modifiers, int amount)
        {
            // An amount of -1 stays -1 without Control and becomes -2 with Control; Shift and Alt
            // have no effect.
            var cummulativeAmount = amount;
            if (modifiers.HasFlag(ModifierKeys.Control))
            {
                cummulativeAmount = amount * 2;
            }

            return cummulativeAmount;
        }
    }
}
