using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Microsoft.Win32;
using Welvorio.Utilities.Common.Text;

namespace Welvorio.Utilities.Common.PosterDesigner
{
  /// <summary>
  /// The poster designer's editing of the canvas (012's DesignerUserControl and its view model):
  /// text blocks and images are inserted, selected with the mouse, moved (by dragging, or by the
  /// designer's arrow keys), brought to the front or sent to the back, deleted, and the canvas gets
  /// a background image. A selected element sits in a ContentControl (styled by
  /// DesignerItemStyle) that carries its Canvas.Left and Canvas.Top; deselected, it goes back onto
  /// the canvas itself, as the stored layout keeps it.
  /// </summary>
  public partial class DrawingCanvas
  {
    private const string ImageFilter = "Image files (*.png;*.jpg;*.jpeg;*.gif;*.bmp)|*.png;*.jpg;*.jpeg;*.gif;*.bmp";
    private ContentControl selectedItem;
    private Point? dragStart;

    public DrawingCanvas()
    {
      // A new poster is an empty white canvas; a stored layout (XAML) brings its own.
      this.Content = new Canvas { Background = Brushes.White };
      this.Focusable = true;
    }

    /// <summary>The style of the selected element's frame.</summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public Style DesignerItemStyle { get; set; }

    /// <summary>The selected text block or image, or null.</summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public UIElement CurrentSelectedElement
    {
      get { return this.selectedItem?.Content as UIElement; }
    }

    /// <summary>Adds a text block at the top left and selects it.</summary>
    public void InsertText()
    {
      var textBlock = new TextBlock { Text = "Text", FontSize = 24 };
      this.AddElement(textBlock);
    }

    /// <summary>Adds an image chosen from a file at the top left (no wider or higher than the canvas) and selects it.</summary>
    public void InsertImage()
    {
      string base64 = ChooseImage();
      if (base64 == null)
        return;

      ImageSource source = ToImageSource(base64);
      var image = new Image { Source = source, Tag = base64, Stretch = Stretch.Uniform };
      double width = ((BitmapSource)source).PixelWidth;
      double height = ((BitmapSource)source).PixelHeight;
      double canvasWidth = double.IsNaN(this.Width) ? this.ActualWidth : this.Width;
      double canvasHeight = double.IsNaN(this.Height) ? this.ActualHeight : this.Height;
      double scale = 1;
      if (canvasWidth > 0 && width > canvasWidth)
        scale = canvasWidth / width;
      if (canvasHeight > 0 && height * scale > canvasHeight)
        scale = canvasHeight / height;
      image.Width = width * scale;
      image.Height = height * scale;
      this.AddElement(image);
    }

    /// <summary>Sets an image chosen from a file as the canvas background.</summary>
    public void SetImageBackground()
    {
      string base64 = ChooseImage();
      Canvas canvas = this.LayoutCanvas;
      if (base64 == null || canvas == null)
        return;

      canvas.Tag = base64;
      canvas.Background = new ImageBrush(ToImageSource(base64));
    }

    /// <summary>Puts the selected element behind all others.</summary>
    public void SendToBack()
    {
      this.MoveSelected(0);
    }

    /// <summary>Puts the selected element in front of all others.</summary>
    public void BringToFront()
    {
      this.MoveSelected(-1);
    }

    /// <summary>Removes the selected element from the poster.</summary>
    public void DeleteElement()
    {
      Canvas canvas = this.LayoutCanvas;
      if (this.selectedItem == null || canvas == null)
        return;

      this.selectedItem.Content = null;
      canvas.Children.Remove(this.selectedItem);
      this.selectedItem = null;
    }

    /// <summary>Selects element (a text block or image on the canvas); any other selection ends.</summary>
    public void Select(UIElement element)
    {
      Canvas canvas = this.LayoutCanvas;
      if (canvas == null || element == null || element == this.CurrentSelectedElement)
        return;

      this.DeselectAll();
      int index = canvas.Children.IndexOf(element);
      if (index < 0)
        return;

      var item = new ContentControl { Style = this.DesignerItemStyle };
      Canvas.SetLeft(item, Position(Canvas.GetLeft(element)));
      Canvas.SetTop(item, Position(Canvas.GetTop(element)));
      canvas.Children.RemoveAt(index);
      element.ClearValue(Canvas.LeftProperty);
      element.ClearValue(Canvas.TopProperty);
      item.Content = element;
      canvas.Children.Insert(index, item);
      this.selectedItem = item;
    }

    /// <summary>Ends the selection: the selected element goes back onto the canvas where its frame was.</summary>
    public void DeselectAll()
    {
      Canvas canvas = this.LayoutCanvas;
      if (this.selectedItem == null || canvas == null)
        return;

      ContentControl item = this.selectedItem;
      this.selectedItem = null;
      var element = item.Content as UIElement;
      int index = canvas.Children.IndexOf(item);
      item.Content = null;
      canvas.Children.Remove(item);
      if (element == null)
        return;

      Canvas.SetLeft(element, Position(Canvas.GetLeft(item)));
      Canvas.SetTop(element, Position(Canvas.GetTop(item)));
      canvas.Children.Insert(Math.Max(0, Math.Min(index, canvas.Children.Count)), element);
    }

    /// <summary>
    /// The poster as XAML: this canvas with its text blocks and images, each image (and the
    /// background) keeping its bytes as base64 in its Tag, as DeserializeImages reads them back.
    /// The selection ends first, so no frame is stored.
    /// </summary>
    public string SerializeLayout()
    {
      this.DeselectAll();
      Canvas canvas = this.LayoutCanvas;
      if (canvas == null)
        return XamlWriter.Save(this);

      // Image sources are rebuilt from the Tags on loading; they are left out of the XAML.
      var images = canvas.Children.OfType<Image>().Where(i => i.Tag is string).ToList();
      var sources = images.Select(i => i.Source).ToList();
      Brush background = canvas.Background;
      try
      {
        images.ForEach(i => i.Source = null);
        if (canvas.Tag is string)
          canvas.Background = Brushes.White;
        return XamlWriter.Save(this);
      }
      finally
      {
        for (int i = 0; i < images.Count; i++)
          images[i].Source = sources[i];
        canvas.Background = background;
      }
    }

    /// <summary>The poster (without a selection frame) as PNG at its own size.</summary>
    public byte[] CreateBitmap()
    {
      this.DeselectAll();
      return Encode(new PngBitmapEncoder(), this.Render(ImageSizeType.None, 0));
    }

    protected override void OnPreviewMouseLeftButtonDown(MouseButtonEventArgs e)
    {
      base.OnPreviewMouseLeftButtonDown(e);
      if (!this.IsWindowUIMode)
        return;

      this.Focus();
      UIElement element = this.ElementAt(e.OriginalSource as DependencyObject);
      if (element == null)
      {
        this.DeselectAll();
        return;
      }

      this.Select(element);
      this.dragStart = e.GetPosition(this.LayoutCanvas);
      this.CaptureMouse();
    }

    protected override void OnPreviewMouseMove(MouseEventArgs e)
    {
      base.OnPreviewMouseMove(e);
      if (this.dragStart == null || this.selectedItem == null || e.LeftButton != MouseButtonState.Pressed)
        return;

      Point position = e.GetPosition(this.LayoutCanvas);
      Canvas.SetLeft(this.selectedItem, Position(Canvas.GetLeft(this.selectedItem)) + position.X - this.dragStart.Value.X);
      Canvas.SetTop(this.selectedItem, Position(Canvas.GetTop(this.selectedItem)) + position.Y - this.dragStart.Value.Y);
      this.dragStart = position;
    }

    protected override void OnPreviewMouseLeftButtonUp(MouseButtonEventArgs e)
    {
      base.OnPreviewMouseLeftButtonUp(e);
      if (this.dragStart != null)
      {
        this.dragStart = null;
        this.ReleaseMouseCapture();
      }
    }

    /// <summary>The text block or image (on the canvas or in the selection frame) that source is part of.</summary>
    private UIElement ElementAt(DependencyObject source)
    {
      Canvas canvas = this.LayoutCanvas;
      while (source != null && canvas != null)
      {
        var parent = VisualTreeHelper.GetParent(source) ?? LogicalTreeHelper.GetParent(source);
        if (parent == canvas)
          return source is ContentControl item && item == this.selectedItem ? item.Content as UIElement : source as UIElement;
        if (source is FrameworkElement element && element.Parent == this.selectedItem && this.selectedItem != null)
          return element;
        source = parent;
      }
      return null;
    }

    private void AddElement(UIElement element)
    {
      Canvas canvas = this.LayoutCanvas;
      if (canvas == null)
        return;

      this.DeselectAll();
      Canvas.SetLeft(element, 10);
      Canvas.SetTop(element, 10);
      canvas.Children.Add(element);
      this.Select(element);
    }

    /// <summary>Moves the selected element to index (-1: the last, drawn in front).</summary>
    private void MoveSelected(int index)
    {
      Canvas canvas = this.LayoutCanvas;
      if (this.selectedItem == null || canvas == null)
        return;

      canvas.Children.Remove(this.selectedItem);
      if (index < 0)
        canvas.Children.Add(this.selectedItem);
      else
        canvas.Children.Insert(index, this.selectedItem);
    }

    private static double Position(double value)
    {
      return double.IsNaN(value) ? 0 : value;
    }

    /// <summary>The bytes of an image file the user picks, as base64; null when cancelled.</summary>
    private static string ChooseImage()
    {
      var dialog = new OpenFileDialog { Filter = ImageFilter };
      if (dialog.ShowDialog() != true)
        return null;
      return Convert.ToBase64String(File.ReadAllBytes(dialog.FileName));
    }
  }
}
