using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Welvorio.Utilities.Common.Events;
using Welvorio.Utilities.Common.Text;

namespace Welvorio.Utilities.Common.PosterDesigner
{
  /// <summary>
  /// A poster layout: a user control whose content is a canvas of text blocks and images. In the
  /// stored layout each image keeps its bytes as base64 in its Tag, and the canvas keeps its
  /// background image the same way in its own Tag.
  /// </summary>
  public partial class DrawingCanvas : UserControl
  {
    /// <summary>
    /// False when the canvas is only rendered (no window shows it).
    /// </summary>
    public bool IsWindowUIMode { get; set; } = true;

    /// <summary>
    /// Raised for each text block by ReplaceWildcards, with the text block as the sender, so the
    /// handler can set its text.
    /// </summary>
    public event PosterVehicleEventHandler ReplaceWildcardValue;

    private Canvas LayoutCanvas
    {
      get { return this.Content as Canvas; }
    }

    /// <summary>
    /// Rebuilds the images and the background from the base64 bytes kept in their Tags.
    /// </summary>
    public void DeserializeImages()
    {
      Canvas canvas = this.LayoutCanvas;
      if (canvas == null)
        return;

      string background = canvas.Tag as string;
      if (!string.IsNullOrEmpty(background))
        canvas.Background = new ImageBrush(ToImageSource(background));

      foreach (Image image in canvas.Children.OfType<Image>())
      {
        string bytes = image.Tag as string;
        if (!string.IsNullOrEmpty(bytes))
          image.Source = ToImageSource(bytes);
      }
    }

    /// <summary>
    /// Raises ReplaceWildcardValue for each text block with its current text and the vehicle.
    /// </summary>
    public void ReplaceWildcards(object vehicle)
    {
      Canvas canvas = this.LayoutCanvas;
      if (canvas == null)
        return;

      foreach (TextBlock textBlock in canvas.Children.OfType<TextBlock>().ToList())
        this.ReplaceWildcardValue?.Invoke(textBlock, new PosterVehicleEventArgs(textBlock.Text, vehicle));
    }

    /// <summary>
    /// Renders the poster as JPEG at its own size, or scaled (keeping its proportions) so that the
    /// height, the width or the longer side is size pixels, by the size type.
    /// </summary>
    public byte[] CreateBitmap(ImageSizeType sizeType, int size)
    {
      return Encode(new JpegBitmapEncoder(), this.Render(sizeType, size));
    }

    /// <summary>
    /// The poster drawn at its own size, or scaled by the size type, for the encoders.
    /// </summary>
    private RenderTargetBitmap Render(ImageSizeType sizeType, int size)
    {
      double width = double.IsNaN(this.Width) ? this.ActualWidth : this.Width;
      double height = double.IsNaN(this.Height) ? this.ActualHeight : this.Height;
      this.Measure(new Size(width, height));
      this.Arrange(new Rect(0, 0, width, height));
      this.UpdateLayout();

      double scale = 1;
      if (size > 0 && width > 0 && height > 0)
      {
        if (sizeType == ImageSizeType.Height)
          scale = size / height;
        else if (sizeType == ImageSizeType.Width)
          scale = size / width;
        else if (sizeType == ImageSizeType.NaturalAspectBased)
          scale = size / Math.Max(width, height);
      }

      var visual = new DrawingVisual();
      using (DrawingContext context = visual.RenderOpen())
      {
        context.PushTransform(new ScaleTransform(scale, scale));
        context.DrawRectangle(new VisualBrush(this), null, new Rect(0, 0, width, height));
      }

      var bitmap = new RenderTargetBitmap(Math.Max(1, (int)Math.Round(width * scale)), Math.Max(1, (int)Math.Round(height * scale)), 96, 96, PixelFormats.Pbgra32);
      bitmap.Render(visual);
      return bitmap;
    }

    private static byte[] Encode(BitmapEncoder encoder, BitmapSource bitmap)
    {
      encoder.Frames.Add(BitmapFrame.Create(bitmap));
      using (var stream = new MemoryStream())
      {
        encoder.Save(stream);
        return stream.ToArray();
      }
    }

    /// <summary>
    /// Lets go of the layout so the control can be collected.
    /// </summary>
    public void UnloadUC()
    {
      this.Content = null;
    }

    private static ImageSource ToImageSource(string base64)
    {
      var image = new BitmapImage();
      image.BeginInit();
      image.CacheOption = BitmapCacheOption.OnLoad;
      image.StreamSource = new MemoryStream(Convert.FromBase64String(base64));
      image.EndInit();
      return image;
    }
  }
}
