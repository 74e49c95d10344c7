using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace Welvorio.RichClient.MC3Controls.View.Base {
	/*
	 * This control draws a single notification entry (icon, title, description, action text,
	 * signature and poster image) and reports the height it needed through PaintSize.
	 */

	[System.Drawing.ToolboxBitmap(typeof(System.Windows.Forms.Panel))]
	public class AppNotificationListItem : System.Windows.Forms.Panel {
		#region Constructors and Destructors

		/// <summary>
		/// The initial state has to be set before LoadComponents, so the Transparent BackColor is
		/// assigned with UserPaint already on.
		/// </summary>
		public AppNotificationListItem() {
			this.SetInitialState();
			LoadComponents();
		}

		#endregion

		#region Initialization Code
		private void SetInitialState() {
			// All four styles together give flicker-free painting. ResizeRedraw repaints on every
			// resize, which matters because text wrapping depends on Width.
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
			this.SetStyle(ControlStyles.UserPaint, true);
			this.SetStyle(ControlStyles.ResizeRedraw, true);
		}

		private void LoadComponents() {
			this.SuspendLayout();

			// This sets the base BackColor, not NotificationBackColor. The visible fill comes only
			// from NotificationBackColor in OnPaintBackground, so styling the control does not
			// restyle the entry.
			base.BackColor = System.Drawing.Color.Transparent;
			BorderStyle = BorderStyle.None;

			this.ResumeLayout(false);
		}
		#endregion

		#region Event Handlers

		/// <summary>
		/// All content is drawn here, stacking blocks top to bottom. posY is the running cursor,
		/// and its final value becomes PaintSize.Height. Blocks whose value is null or empty take
		/// no space.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs pevent) {
			base.OnPaintBackground(pevent);
			pevent.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			// fill
			using (SolidBrush fillBrush = new SolidBrush(NotificationBackColor)) {
				pevent.Graphics.FillRectangle(fillBrush,
					new Rectangle(0, 0, this.ClientRectangle.Width, this.ClientRectangle.Height));
			}

			// m is the outer margin. Content starts 4px lower than m, and blocks are separated by
			// dist = 6.
			int m = 8;
			int dist = m-2; // vertical space between components
			int posX = m;
			int posY = m + 4;

			if(this.IconImage != null) {
				int iimX = 0;
				int iimY = 0;
				int drawWidth = IconImage.Width;
				int drawHeight = IconImage.Height;
				// An icon that fits inside the ImageWidth x ImageHeight box is centred unscaled.
				// Otherwise it is scaled down to fit, keeping its aspect ratio.
				if(IconImage.Width <= this.ImageWidth && IconImage.Height <= this.ImageHeight)
				{
					iimX = (this.ImageWidth-IconImage.Width) / 2;
					iimY = (this.ImageHeight-IconImage.Height) / 2;
				}
				else
				{
					// Example: a 64x32 icon in a 32x32 box gives numby = 2 and numbx = 1. Then
					// napkin = round(32 / 2) = 16 and iimY = (32 - 16) / 2 = 8, so it is drawn at
					// 32x16.
					float numby = ((float)IconImage.Width) / ((float)this.ImageWidth);
					float numbx = ((float)IconImage.Height) / ((float)this.ImageHeight);
					if(numby > numbx)
					{
						int napkin = (int)Math.Round((double)(IconImage.Height / numby), 0);
						iimY = (this.ImageHeight - napkin)/2;
						// ImageHeight keeps its configured value; only the drawn height is scaled.
						drawWidth = this.ImageWidth;
						drawHeight = napkin;
					}
					else
					{
						int napkin = (int)Math.Round((double)(IconImage.Width / numbx), 0);
						iimX = (this.ImageWidth - napkin)/2;
						// ImageWidth keeps its configured value; only the drawn width is scaled.
						drawWidth = napkin;
						drawHeight = this.ImageHeight;
					}
				}
				pevent.Graphics.DrawImage(this.IconImage, new Rectangle(posX+iimX, posY+iimY, drawWidth, drawHeight));
				// Every text block after the icon is indented past the icon box plus a margin.
				posX+=this.ImageWidth+m;
			}

			if(this.Title != null && this.Title.Length > 0) {
				Font fontTitle = new Font(this.Font, (this.Font.Style | System.Drawing.FontStyle.Bold) );
				SolidBrush titleBr = new SolidBrush(Color.Black);
				SizeF sizTitle = pevent.Graphics.MeasureString(this.Title, fontTitle);
				// The height is the measured height of the whole title, so normally only the
				// title's first wrapped line gets drawn.
				DrawStringToFit(pevent.Graphics, this.Title, fontTitle, titleBr, new Rectangle(posX, posY, Width - posX - m, (int)sizTitle.Height));
				titleBr.Dispose();
				fontTitle.Dispose();
				posY+=((int)sizTitle.Height) + dist;
			}

			if(this.ShortDesc != null && this.ShortDesc.Length > 0) {
				SolidBrush descBrush = new SolidBrush(Color.Black);
				// The description is capped at three font lines, or at whatever height remains
				// above the bottom margin if that is smaller.
				int heConstrain = Math.Min(this.Height - posY - m, this.Font.Height*3);
				// The returned height is what was actually drawn, so short text advances posY by
				// fewer than three lines.
				heConstrain = DrawStringToFit(pevent.Graphics, this.ShortDesc, this.Font, descBrush,
					new Rectangle(posX, posY, this.Width - posX - m, heConstrain));
				descBrush.Dispose();
				posY+=(heConstrain)+dist;
			}

			if(this.ActionDesc != null && this.ActionDesc.Length > 0) {
				SolidBrush actionBrush = new SolidBrush(Color.SteelBlue);

				// The action line is capped at two font lines.
				int heConstrain = Math.Min(this.Height - posY - m, this.Font.Height*2);
				heConstrain = DrawStringToFit(pevent.Graphics, this.ActionDesc, this.Font, actionBrush,
					new Rectangle(posX, posY, this.Width - posX - m, heConstrain));

				actionBrush.Dispose();
				posY+=heConstrain+dist;
			}

			if(this.Signature != null && this.Signature.Length > 0) {
				Font fontSignature = new Font(this.Font, (this.Font.Style | System.Drawing.FontStyle.Italic));
				SolidBrush signBrush = new SolidBrush(Color.Gray);
				SizeF sizSig = pevent.Graphics.MeasureString(this.Signature, fontSignature);
				DrawStringToFit(pevent.Graphics, this.Signature, fontSignature, signBrush, new Rectangle(posX, posY, this.Width - posX - m, (int)sizSig.Height));
				signBrush.Dispose();
				fontSignature.Dispose();
				posY+= (int)sizSig.Height + dist;
			}

			if(this.PosterImage != null) {
				// The poster keeps the same horizontal margin on both sides, so the available
				// width is Width - 2*posX.
				int constrainedWid = this.Width - posX - posX;
				Image img = this.PosterImage;
				Image bmpNew = null;
				if(img.Width > constrainedWid && constrainedWid > 0) 
				{
					int widy = constrainedWid;
					// Example: with Width 300 and posX 48, the available width is 204. A 408x100
					// image gives ratioX = 2 and is resized to 204x50.
					float ratioX = (float)img.Width / (float) widy;
					int yel = Math.Max(1, (int) Math.Round((double)(img.Height / ratioX), 0));

					bmpNew = new Bitmap(widy, yel);
					using (Graphics gLarge = Graphics.FromImage(bmpNew)) {
						gLarge.SmoothingMode = SmoothingMode.AntiAlias;
						gLarge.InterpolationMode = InterpolationMode.HighQualityBicubic;
						gLarge.PixelOffsetMode = PixelOffsetMode.HighQuality;
						gLarge.DrawImage(img, new Rectangle(0, 0, widy, yel));
						img = bmpNew; // just swap the buffer with the resized version
					}
					// now we have an 'img' that can be safely rendered in this constrained space
				} // else leave it alone

				// Images that are already narrow enough are drawn at their native size.
				pevent.Graphics.DrawImage(img, new Rectangle(posX, posY, img.Width, img.Height));
				posY+= (img.Height + m);
				if(bmpNew != null)
					bmpNew.Dispose();
			}
			// reserve a bit of space for action buttons
			if(this.HasActions) {
				// HasActions only reserves 32px at the bottom; this control draws no buttons
				// itself.
				posY+=32;
			}

			posY+=m;
			// PaintSize is recorded after each paint, so it reflects the last layout and not the
			// current one until the control repaints.
			this.PaintSize = new Size(this.Width, posY);
		}

		// Draw string while running an auto-constraint... i.e. it'll decide for itself where text wraps in the displayed space
		private int DrawStringToFit(Graphics g, string s, Font f, System.Drawing.Brush b, Rectangle r)
		{
			// This wraps word by word and returns the pixel height of the lines actually drawn. A
			// line is drawn only if it fits entirely inside r, so text beyond r.Height is dropped
			// silently.
			int currY = r.Y; // start at the top
			string ddt = string.Empty; // buffer, actively tested string for bounding
			// i points at the start of a word. Adding the word's length and then the loop's i++
			// steps past the single separating space. Consecutive spaces yield empty words.
			for(int i = 0; i <= s.Length; i++)
			{
				string bddt = string.Empty; // little buffer for testing wordwrap bounding
				int zig = s.IndexOf(" ", i);
				if(zig >= 0)
				{
					bddt = s.Substring(i, zig - i);
				}
				else
				{
					bddt = s.Substring(i);
				}
				string tstr = ddt + (ddt.Length > 0 ? " " : "") + bddt;
				// The comparison is strictly less than, so text exactly r.Width wide wraps to the
				// next line.
				if(g.MeasureString(tstr, f).Width < r.Width) // can indeed draw bddt on this line
				{
					ddt = tstr;
					i+=bddt.Length; // skip ahead

					// prevent any trailing (non) output, if string completes exactly when it fits in bounds
					if(i >= s.Length) // already on last one, can stop
						if(currY + f.Height <= r.Y + r.Height)
						{
							g.DrawString(ddt, f, b, r.X, currY);
							currY+=f.Height;
						}

				}
				else // won't fit on current line, draw ddt, and excess can overflow to next outer iteration on this loop
				{
					// When the first word alone is too wide, ddt is still empty here, and an empty
					// line is drawn and counted.
					if(currY + f.Height <= r.Y + r.Height)
					{
						g.DrawString(ddt, f, b, r.X, currY);
						currY+=f.Height;
					}

					// The word that did not fit starts the next line, even if it is wider than r
					// on its own.
					ddt = bddt;
					i+=bddt.Length; // skip ahead

					// prevent any trailing (non) output, if string completes exactly when it fits in bounds
					if(i >= s.Length) // already on last one, can stop
						if(currY + f.Height <= r.Y + r.Height)
						{
							g.DrawString(ddt, f, b, r.X, currY);
							currY+=f.Height;
						}

				}
			}
			return (int)(currY - r.Y);
		}

		#endregion


		/// <summary>
		/// The path covers the whole client rectangle. The caller owns it and must dispose it.
		/// </summary>
		protected GraphicsPath GetPath() {
			System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
			path.AddRectangle(this.ClientRectangle);
			return path;
		}

		#region Properties

		// note, these differ from the base members because we don't want styling the Control to affect the styling of this 'listitem'
		private System.Drawing.Color notificationBackColor = SystemColors.Window;
		[System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "Window")]
		[System.ComponentModel.Category("Appearance")]
		[System.ComponentModel.Description("The primary background color used to display text and graphics in" +
			" the control.")]
		public System.Drawing.Color NotificationBackColor {
			get { return notificationBackColor; }
			set { 
				notificationBackColor = value;
				// Outside design mode, setters do not invalidate. Callers must call Invalidate or
				// Refresh themselves after changing content.
				if(this.DesignMode) {
					this.Invalidate();
				}
			}
		}

		private System.Drawing.Image iconImage;
		[System.ComponentModel.DefaultValue(typeof(System.Drawing.Image), "")]
		[System.ComponentModel.Category("Appearance")]
		public System.Drawing.Image IconImage {
			get { return iconImage; }
			set {
				iconImage = value;
				if(this.DesignMode) {
					this.Invalidate();
				}
			}
		}

		private string title;
		[System.ComponentModel.DefaultValue(typeof(string), "Title")]
		[System.ComponentModel.Category("Appearance")]
		public string Title {
			get { return title; }
			set { 
				title = value; 
				if(this.DesignMode) {
					this.Invalidate();
				}
			}
		}

		private string shortDesc;
		[System.ComponentModel.DefaultValue(typeof(string), "Short Description")]
		[System.ComponentModel.Category("Appearance")]
		public string ShortDesc { 
			get { return shortDesc; }
			set { 
				shortDesc = value; 
				if(this.DesignMode) {
					this.Invalidate();
				}
			}
		}

		private string actionDesc;
		[System.ComponentModel.DefaultValue(typeof(string), "Action Description")]
		[System.ComponentModel.Category("Appearance")]
		public string ActionDesc {
			get { return actionDesc; }
			set { 
				actionDesc = value; 
				if(this.DesignMode) {
					this.Invalidate();
				}
			}
		}

		private string signature;
		[System.ComponentModel.DefaultValue(typeof(string), "Signature")]
		[System.ComponentModel.Category("Appearance")]
		public string Signature {
			get { return signature; }
			set { 
				signature = value; 
				if(this.DesignMode) {
					this.Invalidate();
				}
			}
		}

		private System.Drawing.Image posterImage;
		[System.ComponentModel.DefaultValue(typeof(System.Drawing.Image), "")]
		[System.ComponentModel.Category("Appearance")]
		public System.Drawing.Image PosterImage {
			get { return posterImage; }
			set { 
				posterImage = value; 
				if(this.DesignMode) {
					this.Invalidate();
				}
			}
		}

		private bool hasActions;
		[System.ComponentModel.DefaultValue(typeof(bool), "false")]
		[System.ComponentModel.Category("Appearance")]
        public bool HasActions {
			get { return hasActions; }
			set { 
				hasActions = value; 
				if(this.DesignMode) {
					this.Invalidate();
				}
			}
		}

		private int imageWidth = 32;
		[System.ComponentModel.DefaultValue(32)]
		[System.ComponentModel.Category("Appearance")]
		public int ImageWidth {
			get { return imageWidth; }
			set { 
				imageWidth = value; 
				if(this.DesignMode) {
					this.Invalidate();
				}
			}
		}

		private int imageHeight = 32;
		[System.ComponentModel.DefaultValue(32)]
		[System.ComponentModel.Category("Appearance")]
		public int ImageHeight {
			get { return imageHeight; }
			set { 
				imageHeight = value; 
				if(this.DesignMode) {
					this.Invalidate();
				}
			}
		}

		// derived from paint.
		private System.Drawing.Size paintSize;
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		[System.ComponentModel.Browsable(false)]
		public System.Drawing.Size PaintSize {
			get { return paintSize; }
			set {paintSize = value;}
		}
		#endregion

	} // end class

} // end namespace
