using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace Welvorio.Utilities.Common.Text
{
	/// <summary>
	/// Builds, scales, crops and encodes the images that vehicles, sales and templates carry as bytes.
	/// </summary>
	public class ImageHelper
	{
		public Bitmap BuildImage(byte[] bytes)
		{
			using (MemoryStream stream = new MemoryStream(bytes))
			{
				return new Bitmap(stream);
			}
		}

		public Image ConvertBytesToImage(byte[] bytes)
		{
			return BuildImage(bytes);
		}

		public byte[] ConvertImageToBytes(Bitmap image)
		{
			return ConvertImageToBytes(image, ImageFormat.Jpeg);
		}

		public byte[] ConvertImageToBytes(Bitmap image, ImageFormat format)
		{
			using (MemoryStream stream = new MemoryStream())
			{
				image.Save(stream, format);
				return stream.ToArray();
			}
		}

		/// <summary>
		/// Scales the image to fit inside the size, keeping its proportions.
		/// </summary>
		public Bitmap CreateThumbnail(Bitmap source, Size size)
		{
			Size fit = FitSize(source.Size, size);
			Bitmap result = new Bitmap(fit.Width, fit.Height);
			using (Graphics g = Graphics.FromImage(result))
			{
				g.InterpolationMode = InterpolationMode.HighQualityBicubic;
				g.DrawImage(source, 0, 0, fit.Width, fit.Height);
			}
			return result;
		}

		public Bitmap CreateThumbnail(byte[] bytes, Size size)
		{
			using (Bitmap source = BuildImage(bytes))
			{
				return CreateThumbnail(source, size);
			}
		}

		/// <summary>
		/// Scales the image to fit inside the size and centres it on a canvas of exactly that size filled with the brush.
		/// </summary>
		public Bitmap CreateThumbnail(byte[] bytes, Size size, Brush background)
		{
			using (Bitmap source = BuildImage(bytes))
			{
				Size fit = FitSize(source.Size, size);
				Bitmap result = new Bitmap(size.Width, size.Height);
				using (Graphics g = Graphics.FromImage(result))
				{
					g.FillRectangle(background, 0, 0, size.Width, size.Height);
					g.InterpolationMode = InterpolationMode.HighQualityBicubic;
					g.DrawImage(source, (size.Width - fit.Width) / 2, (size.Height - fit.Height) / 2, fit.Width, fit.Height);
				}
				return result;
			}
		}

		public Image ResizeMarketingImage(Image source, Size size)
		{
			return CreateThumbnail(source as Bitmap ?? new Bitmap(source), size);
		}

		public Bitmap CropImage(Bitmap source, Size size, int left, int top)
		{
			Rectangle area = Rectangle.Intersect(new Rectangle(left, top, size.Width, size.Height), new Rectangle(Point.Empty, source.Size));
			return source.Clone(area, source.PixelFormat);
		}

		/// <summary>
		/// The area of the given size at the centre of the image.
		/// </summary>
		public Bitmap CropImageToCenter(Bitmap source, Size size)
		{
			return CropImage(source, size, (source.Width - size.Width) / 2, (source.Height - size.Height) / 2);
		}

		/// <summary>
		/// The turn that shows the image file upright, from its EXIF orientation tag (0x0112);
		/// RotateNoneFlipNone when the file has no such tag.
		/// </summary>
		public RotateFlipType GetImageRotateFlipType(string fileName)
		{
			using (Image image = Image.FromFile(fileName))
			{
				if (Array.IndexOf(image.PropertyIdList, 0x0112) < 0)
				{
					return RotateFlipType.RotateNoneFlipNone;
				}
				switch (BitConverter.ToUInt16(image.GetPropertyItem(0x0112).Value, 0))
				{
					case 2: return RotateFlipType.RotateNoneFlipX;
					case 3: return RotateFlipType.Rotate180FlipNone;
					case 4: return RotateFlipType.Rotate180FlipX;
					case 5: return RotateFlipType.Rotate90FlipX;
					case 6: return RotateFlipType.Rotate90FlipNone;
					case 7: return RotateFlipType.Rotate270FlipX;
					case 8: return RotateFlipType.Rotate270FlipNone;
					default: return RotateFlipType.RotateNoneFlipNone;
				}
			}
		}

		/// <summary>
		/// Returns the installed encoder for the format, or null when there is none.
		/// </summary>
		public ImageCodecInfo GetEncoderInfo(ImageFormat format)
		{
			return ImageCodecInfo.GetImageEncoders().FirstOrDefault(c => c.FormatID == format.Guid);
		}

		/// <summary>
		/// Re-encodes the image as JPEG at the given quality (0-100).
		/// </summary>
		public byte[] CompressImage(Bitmap image, long quality)
		{
			ImageCodecInfo jpeg = GetEncoderInfo(ImageFormat.Jpeg) ?? throw new InvalidOperationException("No JPEG encoder is installed.");
			using (EncoderParameters parameters = new EncoderParameters(1))
			using (MemoryStream stream = new MemoryStream())
			{
				parameters.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, quality);
				image.Save(stream, jpeg, parameters);
				return stream.ToArray();
			}
		}

		public byte[] CompressImage(byte[] bytes, long quality)
		{
			using (Bitmap image = BuildImage(bytes))
			{
				return CompressImage(image, quality);
			}
		}

		/// <summary>
		/// The image in the stream as an RTF picture group (PNG blip, hex data).
		/// </summary>
		public string ConvertImageToRtfString(Stream stream)
		{
			using (Bitmap image = new Bitmap(stream))
			using (MemoryStream png = new MemoryStream())
			{
				image.Save(png, ImageFormat.Png);
				StringBuilder rtf = new StringBuilder();
				rtf.AppendFormat(@"{{\pict\pngblip\picw{0}\pich{1}\picwgoal{2}\pichgoal{3} ", image.Width, image.Height, image.Width * 15, image.Height * 15);
				foreach (byte b in png.ToArray())
				{
					rtf.Append(b.ToString("x2"));
				}
				return rtf.Append("}").ToString();
			}
		}

		public static byte[] DownloadRemoteImageFile(Uri uri)
		{
			using (WebClient client = new WebClient())
			{
				return client.DownloadData(uri);
			}
		}

		/// <summary>
		/// Returns a copy of the image with the watermark drawn over it at the anchor, moved in from
		/// that side by the offsets, sized by the resize rules and drawn at the opacity (0-1).
		/// </summary>
		public Bitmap DrawWatermark(Bitmap image, Bitmap watermark, ImageAnchor anchor, int horOffset, int verOffset, float opacity = 1f,
			ImageResize horResize = ImageResize.None, int horDim = 0, ImageResize verResize = ImageResize.None, int verDim = 0, bool keepAspectRatio = true)
		{
			int width = ResizeDim(watermark.Width, horResize, horDim);
			int height = ResizeDim(watermark.Height, verResize, verDim);
			if (keepAspectRatio && (width != watermark.Width || height != watermark.Height))
			{
				// Only the changed side(s) set the scale; with both changed the watermark fits inside both.
				double scaleW = (double)width / watermark.Width, scaleH = (double)height / watermark.Height;
				double scale = width == watermark.Width ? scaleH : height == watermark.Height ? scaleW : Math.Min(scaleW, scaleH);
				width = Math.Max(1, (int)(watermark.Width * scale));
				height = Math.Max(1, (int)(watermark.Height * scale));
			}

			int x = horOffset, y = verOffset;
			if (anchor == ImageAnchor.Top || anchor == ImageAnchor.Bottom || anchor == ImageAnchor.Center)
				x = (image.Width - width) / 2 + horOffset;
			else if (anchor == ImageAnchor.TopRight || anchor == ImageAnchor.Right || anchor == ImageAnchor.BottomRight)
				x = image.Width - width - horOffset;
			if (anchor == ImageAnchor.Left || anchor == ImageAnchor.Right || anchor == ImageAnchor.Center)
				y = (image.Height - height) / 2 + verOffset;
			else if (anchor == ImageAnchor.BottomLeft || anchor == ImageAnchor.Bottom || anchor == ImageAnchor.BottomRight)
				y = image.Height - height - verOffset;

			Bitmap result = new Bitmap(image);
			using (Graphics g = Graphics.FromImage(result))
			using (ImageAttributes attributes = new ImageAttributes())
			{
				attributes.SetColorMatrix(new ColorMatrix { Matrix33 = opacity });
				g.InterpolationMode = InterpolationMode.HighQualityBicubic;
				g.DrawImage(watermark, new Rectangle(x, y, width, height), 0, 0, watermark.Width, watermark.Height, GraphicsUnit.Pixel, attributes);
			}
			return result;
		}

		private static int ResizeDim(int size, ImageResize resize, int dim)
		{
			if (dim <= 0 || resize == ImageResize.None)
				return size;
			if (resize == ImageResize.WhenLessThan)
				return size < dim ? dim : size;
			if (resize == ImageResize.WhenMoreThan)
				return size > dim ? dim : size;
			return dim;
		}

		private static Size FitSize(Size source, Size bounds)
		{
			double scale = Math.Min((double)bounds.Width / source.Width, (double)bounds.Height / source.Height);
			return new Size(Math.Max(1, (int)(source.Width * scale)), Math.Max(1, (int)(source.Height * scale)));
		}
	}
}
