using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.Dialog;
using Welvorio.RichClient.MC3Controls.View.Base;

namespace Welvorio.RichClient.MC3Desktop.Tools
{
	/// <summary>
	/// The advert form's print, export and e-mail: each draws the saved advert as an image (RenderAdvert) and sends it
	/// to the printer, to an image file, or attached to the program's e-mail dialog.
	/// </summary>
	public partial class AdvertForm
	{
		/// <summary>
		/// The advert as an image: its title, then its items in sequence, four to a row, each with its vehicle,
		/// price and description.
		/// </summary>
		private static Bitmap RenderAdvert(DOAdvert advert)
		{
			const int columns = 4, cellWidth = 240, cellHeight = 200, top = 40;
			int rows = System.Math.Max(1, (advert.AdvertItems.Count + columns - 1) / columns);
			var image = new Bitmap(columns * cellWidth, top + rows * cellHeight);
			using (Graphics graphics = Graphics.FromImage(image))
			using (var font = new Font(FontFamily.GenericSansSerif, 9f))
			using (var bold = new Font(FontFamily.GenericSansSerif, 12f, FontStyle.Bold))
			{
				graphics.Clear(Color.White);
				graphics.DrawString(AdvertFileName(advert), bold, Brushes.Black, 8, 8);
				foreach (DOAdvertItem item in advert.AdvertItems)
				{
					var cell = new Rectangle((item.Sequence % columns) * cellWidth, top + (item.Sequence / columns) * cellHeight, cellWidth, cellHeight);
					graphics.DrawRectangle(Pens.Black, cell.X, cell.Y, cell.Width - 1, cell.Height - 1);
					string heading = (item.Vehicle != null ? item.Vehicle.Caption + "  " : string.Empty) + item.RetailPrice;
					graphics.DrawString(heading, font, Brushes.Black, new RectangleF(cell.X + 6, cell.Y + 6, cell.Width - 12, 36));
					graphics.DrawString(item.Description, font, Brushes.Black, new RectangleF(cell.X + 6, cell.Y + 46, cell.Width - 12, cell.Height - 52));
				}
			}
			return image;
		}

		private static string AdvertFileName(DOAdvert advert)
		{
			string name = string.IsNullOrWhiteSpace(advert.Name) ? advert.AdvertSpecCaption : advert.Name;
			return string.IsNullOrWhiteSpace(name) ? "Advert" : name;
		}

		private void PrintAdvert(DOAdvert advert)
		{
			using (Bitmap image = RenderAdvert(advert))
			using (var document = new PrintDocument { DocumentName = AdvertFileName(advert) })
			using (var dialog = new PrintDialog { Document = document, UseEXDialog = true })
			{
				document.PrintPage += (sender, e) =>
				{
					// Scaled to the page's printable area, keeping its proportions.
					Rectangle bounds = e.MarginBounds;
					float scale = System.Math.Min(1f, System.Math.Min((float)bounds.Width / image.Width, (float)bounds.Height / image.Height));
					e.Graphics.DrawImage(image, bounds.X, bounds.Y, image.Width * scale, image.Height * scale);
				};
				if (dialog.ShowDialog(this) == DialogResult.OK)
					document.Print();
			}
		}

		private void ExportAdvert(DOAdvert advert)
		{
			using (var dialog = new SaveFileDialog { Filter = "PNG image (*.png)|*.png", FileName = AdvertFileName(advert) + ".png" })
			{
				if (dialog.ShowDialog(this) != DialogResult.OK)
					return;
				using (Bitmap image = RenderAdvert(advert))
					image.Save(dialog.FileName, ImageFormat.Png);
			}
		}

		private void EmailAdvert(DOAdvert advert)
		{
			using (var dialog = new EmailMessageDialog(CurrentUserContext))
			{
				dialog.AddMailSubject(AdvertFileName(advert));
				dialog.AddAttachment(AdvertFileName(advert), RenderAdvert(advert));
				dialog.ShowDialog(this);
			}
		}
	}

	/// <summary>
	/// The advert form's captions (their own words) and commands (their own names). The advert item cell raises
	/// its description's text search as Commands.EmptyAdvertItem (with the item and its caret), and the advert text
	/// search dialog its Add as ActionCodes.ListAdd, so those are the commands the form compares.
	/// </summary>
	internal static class APP
	{
		internal static string MenuFile() { return "&File"; }
		internal static string MenuSave() { return "&Save"; }
		internal static string MenuPrint() { return "&Print"; }
		internal static string MenuExport() { return "E&xport to image..."; }
		internal static string MenuEmail() { return "E&mail"; }
		internal static string WindowSave() { return "WindowSave"; }
		internal static string WindowPrintCurrent() { return "WindowPrintCurrent"; }
		internal static string WindowExportCurrent() { return "WindowExportCurrent"; }
		internal static string WindowEmailCurrent() { return "WindowEmailCurrent"; }
		internal static string AdvertTextSearch() { return Commands.EmptyAdvertItem; }
		internal static string AdvertTextCustom() { return ActionCodes.ListAdd; }
		internal static string StatusSavedSummary() { return "Saved"; }
	}
}
