/*
 * Renders a fuel-saver label as an image. FuelLabelImages lazily opens one ResourceManager over
 * this assembly's embedded bitmaps and icons. FuelLabelHelper takes a background from it and
 * paints stars, figures, captions and small overlay images onto it at fixed pixel positions.
 * CreateFuelSaverLabel first settles a label format from its inputs and then follows one of two
 * layouts, drawing text through the DrawText overloads and GetFont in Verdana pixel units. The
 * returned canvas is not disposed here.
 */
namespace Welvorio.Utilities.Common.Text
{
    /// <summary>
    /// Exposes named resources as typed static properties. Each getter asks the shared
    /// ResourceManager for the object under its name and casts it, and resourceCulture chooses the
    /// lookup culture.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class FuelLabelImages
    {
        /// <summary>
        /// Created on the first read of ResourceManager and reused afterwards.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        /// <summary>
        /// Culture passed to every property getter's lookup; while it is null, lookups use the
        /// current UI culture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		internal FuelLabelImages()
        { }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if ((resourceMan == null))
                {
                    // The base name is namespace plus class name, and it must match the embedded
                    // resources' name for lookups to find them.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Welvorio.Utilities.Common.Text.FuelLabelImages", typeof(FuelLabelImages).Assembly);
                    resourceMan = temp;
                }

                return resourceMan;
            }
        }

        /// <summary>
        /// Setting this affects only the typed properties below; FuelLabelHelper.GetImage looks
        /// names up without it.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        /// <summary>
        /// The cast is direct, so a resource stored under this name as another type throws
        /// InvalidCastException, and a missing name gives null.
        /// </summary>
        public static global::System.Drawing.Bitmap CostLegend
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("CostLegend", resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap FuelSaverBackground
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("FuelSaverBackground", resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap FuelSaverBackgroundDisabled
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("FuelSaverBackgroundDisabled", resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap FuelSaverStar1
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("FuelSaverStar1", resourceCulture)));
            }
        }

        /// <summary>
        /// Properties are ordered by name as text, so Star10 to Star12 sit between Star1 and Star2.
        /// CreateFuelSaverLabel picks from Star1 through Star12 by rating.
        /// </summary>
        public static global::System.Drawing.Bitmap FuelSaverStar10
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("FuelSaverStar10", resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap FuelSaverStar11
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("FuelSaverStar11", resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap FuelSaverStar12
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("FuelSaverStar12", resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap FuelSaverStar2
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("FuelSaverStar2", resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap FuelSaverStar3
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("FuelSaverStar3", resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap FuelSaverStar4
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("FuelSaverStar4", resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap FuelSaverStar5
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("FuelSaverStar5", resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap FuelSaverStar6
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("FuelSaverStar6", resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap FuelSaverStar7
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("FuelSaverStar7", resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap FuelSaverStar8
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("FuelSaverStar8", resourceCulture)));
            }
        }

        public static global::System.Drawing.Bitmap FuelSaverStar9
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("FuelSaverStar9", resourceCulture)));
            }
        }

        /// <summary>
        /// Icons use the same lookup but are cast to Icon rather than Bitmap.
        /// </summary>
        public static global::System.Drawing.Icon IconDOCX
        {
            get
            {
                return ((global::System.Drawing.Icon)(ResourceManager.GetObject("IconDOCX", resourceCulture)));
            }
        }

        public static global::System.Drawing.Icon IconHelp
        {
            get
            {
                return ((global::System.Drawing.Icon)(ResourceManager.GetObject("IconHelp", resourceCulture)));
            }
        }

        public static global::System.Drawing.Icon IconMC3
        {
            get
            {
                return ((global::System.Drawing.Icon)(ResourceManager.GetObject("IconMC3", resourceCulture)));
            }
        }

        public static global::System.Drawing.Icon IconPDF
        {
            get
            {
                return ((global::System.Drawing.Icon)(ResourceManager.GetObject("IconPDF", resourceCulture)));
            }
        }

        public static global::System.Drawing.Icon IconReminder
        {
            get
            {
                return ((global::System.Drawing.Icon)(ResourceManager.GetObject("IconReminder", resourceCulture)));
            }
        }

        public static global::System.Drawing.Icon IconXLSX
        {
            get
            {
                return ((global::System.Drawing.Icon)(ResourceManager.GetObject("IconXLSX", resourceCulture)));
            }
        }

        /// <summary>
        /// Drawn at (446, 1240) in the rated layouts, close to where the explanation text starts at
        /// (480, 1252).
        /// </summary>
        public static global::System.Drawing.Bitmap Note
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Note", resourceCulture)));
            }
        }
    }

    /// <summary>
    /// Holds no fields, so one instance can paint any number of labels.
    /// </summary>
    public class FuelLabelHelper
    {
		public FuelLabelHelper()
        {
        }

		/// <summary>
		/// labelFormat is compared case-insensitively with "Standard", "100%Electric", "Hybrid",
		/// "TotalFuelSaver" and "NoFuelSaverRating". Any other non-empty value returns the
		/// background with nothing drawn on it. A null labelFormat passes the empty check and
		/// throws at the first Equals call.
		/// </summary>
		public System.Drawing.Image CreateFuelSaverLabel(string labelFormat, decimal fuelRating, decimal fuelConsumption, decimal yearlyCost, decimal electricConsumption, int electricRange, string fuelType, string manu, string model, string explanation, string labelID, FuelLabelHelper.FuelLabeloptions options)
        {
            System.Drawing.Image canvas = this.GetImage("FuelSaverBackground");

            // Positive fuel consumption, electric consumption and range together force the Hybrid
            // layout, whatever format the caller passed, even TotalFuelSaver.
            if (fuelConsumption > 0 && electricConsumption > 0 && electricRange > 0)
            {
                labelFormat = "Hybrid";
            }

            // A format is inferred only when it is empty: a positive rating gives Standard, and
            // zero or negative gives NoFuelSaverRating.
            if (labelFormat == string.Empty)
            {
                if (fuelRating > 0M)
                {
                    labelFormat = "Standard";
                }
                else
                {
                    labelFormat = "NoFuelSaverRating";
                }
            }

            // The Graphics is disposed when this block ends, but the canvas it paints is returned
            // to the caller.
            using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(canvas))
            {

            // Rated layouts draw a star image chosen by rating, the numeric figures, fuel type,
            // make, model, cost and the footer items that options controls.
            if (labelFormat.Equals("Standard", System.StringComparison.InvariantCultureIgnoreCase) || labelFormat.Equals("100%Electric", System.StringComparison.InvariantCultureIgnoreCase) || labelFormat.Equals("Hybrid", System.StringComparison.InvariantCultureIgnoreCase))
            {
                // Half-point buckets map the rating to one of twelve star images drawn at the same
                // spot. For example, 2.3 is above 2.0 and at most 2.5, so FuelSaverStar5 is drawn.
                // A zero or negative rating, possible in Hybrid, gets FuelSaverStar1, and a rating
                // above 6.0 draws no star.
                if (fuelRating <= .5M)
                {
                    this.DrawResourceImage(g, "FuelSaverStar1", 240, 228);
                }
                else if (fuelRating <= 1.0M)
                {
                    this.DrawResourceImage(g, "FuelSaverStar2", 240, 228);
                }
                else if (fuelRating <= 1.5M)
                {
                    this.DrawResourceImage(g, "FuelSaverStar3", 240, 228);
                }
                else if (fuelRating <= 2.0M)
                {
                    this.DrawResourceImage(g, "FuelSaverStar4", 240, 228);
                }
                else if (fuelRating <= 2.5M)
                {
                    this.DrawResourceImage(g, "FuelSaverStar5", 240, 228);
                }
                else if (fuelRating <= 3.0M)
                {
                    this.DrawResourceImage(g, "FuelSaverStar6", 240, 228);
                }
                else if (fuelRating <= 3.5M)
                {
                    this.DrawResourceImage(g, "FuelSaverStar7", 240, 228);
                }
                else if (fuelRating <= 4.0M)
                {
                    this.DrawResourceImage(g, "FuelSaverStar8", 240, 228);
                }
                else if (fuelRating <= 4.5M)
                {
                    this.DrawResourceImage(g, "FuelSaverStar9", 240, 228);
                }
                else if (fuelRating <= 5.0M)
                {
                    this.DrawResourceImage(g, "FuelSaverStar10", 240, 228);
                }
                else if (fuelRating <= 5.5M)
                {
                    this.DrawResourceImage(g, "FuelSaverStar11", 240, 228);
                }
                else if (fuelRating <= 6.0M)
                {
                    this.DrawResourceImage(g, "FuelSaverStar12", 240, 228);
                }

                if (labelFormat.Equals("Standard", System.StringComparison.InvariantCultureIgnoreCase) || labelFormat.Equals("100%Electric", System.StringComparison.InvariantCultureIgnoreCase))
                {
                    // Builds the rating text from its whole part, ".5" for any nonzero fraction,
                    // and a plural "s" above 1.0. So 2.3 gives "2.5s", 1.0 gives "1" and 0.5 gives
                    // "0.5".
                    string value = string.Format("{0}{1}{2}", (int)System.Math.Truncate(fuelRating), ((fuelRating - System.Math.Truncate(fuelRating)) > 0M) ? ".5" : string.Empty, (fuelRating <= 1.0M) ? string.Empty : "s");
                    // This call has ten arguments and an int size, so it resolves to the overload
                    // that centres the text in the 372-pixel-wide box starting at x = 472.
                    this.DrawText(g, value, 88, System.Drawing.FontStyle.Regular, System.Drawing.Brushes.Black, 472, 568, 372, 100, _TextAlignment.Center);

                    // Seven-argument calls resolve to the float overload, which draws at the given
                    // top-left point with no alignment; whole-number sizes in later calls convert
                    // to float the same way.
                    this.DrawText(g, "V E H I C L E", 32.0F, System.Drawing.FontStyle.Bold, System.Drawing.Brushes.Black, 530, 698);
                    this.DrawText(g, "F U E L  S A V E R", 32.0F, System.Drawing.FontStyle.Bold, System.Drawing.Brushes.Black, 530, 734);
                }
                else if (labelFormat.Equals("Hybrid", System.StringComparison.InvariantCultureIgnoreCase))
                {
                    // Hybrid puts fuelConsumption in the large centred slot instead of the rating.
                    // It uses the decimal's default text, so 350.0 prints "350.0 Miles".
                    string value = string.Format("{0} Miles", fuelConsumption);
                    this.DrawText(g, value, 156, System.Drawing.FontStyle.Regular, System.Drawing.Brushes.Black, 472, 568, 372, 140, _TextAlignment.Center);

                    this.DrawText(g, "P E R  T A N K", 32, System.Drawing.FontStyle.Bold, System.Drawing.Brushes.Black, 530, 734);
                }

                // Standard adds the per-tank figure only for a positive fuelConsumption. The two
                // electric layouts add consumption and range side by side at x = 372 and x = 680,
                // each only when positive.
                if (labelFormat.Equals("Standard", System.StringComparison.InvariantCultureIgnoreCase))
                {
                    if (fuelConsumption > 0)
                    {
                        string value = string.Format("{0} Miles", fuelConsumption);
                        this.DrawText(g, value, 160, System.Drawing.FontStyle.Regular, System.Drawing.Brushes.Black, 512, 800);
                        this.DrawText(g, "P E R  T A N K", 32, System.Drawing.FontStyle.Bold, System.Drawing.Brushes.Black, 540, 960);
                    }
                }
                else if (labelFormat.Equals("100%Electric", System.StringComparison.InvariantCultureIgnoreCase) || labelFormat.Equals("Hybrid", System.StringComparison.InvariantCultureIgnoreCase))
                {
                    if (electricConsumption > 0)
                    {
                        string value = string.Format("{0} Miles", electricConsumption);
                        this.DrawText(g, value, 120, System.Drawing.FontStyle.Regular, System.Drawing.Brushes.Black, 372, 840);
                        this.DrawText(g, "Per 100  Miles  Driven", 36, System.Drawing.FontStyle.Bold, System.Drawing.Brushes.Black, 420, 960);
                    }

                    if (electricRange > 0)
                    {
                        string value = string.Format("{0} Miles", electricRange);
                        this.DrawText(g, value, 120, System.Drawing.FontStyle.Regular, System.Drawing.Brushes.Black, 680, 840);
                        this.DrawText(g, "Driving  Range", 36, System.Drawing.FontStyle.Bold, System.Drawing.Brushes.Black, 700, 960);
                    }
                }

                // fuelType is measured with the same bold 100-pixel font that DrawText recreates,
                // so x = canvas width − text width − 60 puts its right edge 60 pixels inside the
                // canvas. A text wider than the canvas starts at a negative x.
                System.Drawing.Font valueFont = this.GetFont(100, System.Drawing.FontStyle.Bold);
                System.Drawing.SizeF size = g.MeasureString(fuelType, valueFont);
                this.DrawText(g, fuelType, valueFont.Size, valueFont.Style, System.Drawing.Brushes.Black, canvas.Width - (int)size.Width - 60, 80);
                valueFont.Dispose();

                // manu and model are upper-cased with the current culture, and a null value throws
                // here.
                this.DrawText(g, manu.ToUpper(), 60, System.Drawing.FontStyle.Regular, System.Drawing.Brushes.Black, 1234, 750);
                this.DrawText(g, model.ToUpper(), 60, System.Drawing.FontStyle.Regular, System.Drawing.Brushes.Black, 1234, 944);

                // The cost legend and figure appear only for a positive yearlyCost. "C0" uses the
                // current culture's currency with no decimals, so 1200 becomes "$1,200" under
                // en-US.
                if (yearlyCost > System.Decimal.Zero)
                {
                    this.DrawResourceImage(g, "CostLegend", 1336, 320);

                    string value = string.Format("{0:C0}", yearlyCost);
                    this.DrawText(g, value, 156, System.Drawing.FontStyle.Regular, System.Drawing.Brushes.Black, 1480, 400);
                }

                this.DrawResourceImage(g, "Note", 446, 1240);

                // options is a bit set and each flag is tested on its own. NoExplanationText |
                // NoDisclaimerText (value 5) hides both of those blocks but still draws the label
                // ID.
                if ((options & FuelLabeloptions.NoExplanationText) == 0)
                {
                    this.DrawText(g, explanation, 30, System.Drawing.FontStyle.Regular, System.Drawing.Brushes.Black, 480, 1252);
                }

                if ((options & FuelLabeloptions.NoLabelIDText) == 0)
                {
                    this.DrawText(g, labelID, 30, System.Drawing.FontStyle.Regular, System.Drawing.Brushes.Black, 1750, 1314);
                }

                if ((options & FuelLabeloptions.NoDisclaimerText) == 0)
                {
                    this.DrawText(g, "For 10 years or 100,000 miles", 32, System.Drawing.FontStyle.Regular, System.Drawing.Brushes.Black, 440, 1424);
                    this.DrawText(g, "fuel(s) must meet or exceed EPA", 32, System.Drawing.FontStyle.Regular, System.Drawing.Brushes.Black, 440, 1464);
                    this.DrawText(g, "certified fuel economy minimum", 32, System.Drawing.FontStyle.Regular, System.Drawing.Brushes.Black, 440, 1504);
                    this.DrawText(g, "for the current model year.", 32, System.Drawing.FontStyle.Regular, System.Drawing.Brushes.Black, 440, 1544);
                }
            }
            else if (labelFormat.Equals("TotalFuelSaver", System.StringComparison.InvariantCultureIgnoreCase) || labelFormat.Equals("NoFuelSaverRating", System.StringComparison.InvariantCultureIgnoreCase))
            {
                // Unrated layouts ignore the rating, cost, electric figures and options, so the
                // label ID and disclaimer lines are always drawn.
                this.DrawText(g, "TOTAL", 100, System.Drawing.FontStyle.Bold, System.Drawing.Brushes.Black, 532, 728);
                this.DrawText(g, "F U E L  S A V E R", 100, System.Drawing.FontStyle.Bold, System.Drawing.Brushes.Black, 378, 840);

                this.DrawText(g, "V E H I C L E", 84, System.Drawing.FontStyle.Regular, System.Drawing.Brushes.Black, 1234, 400);
                this.DrawText(g, "P E R F O R M A N C E", 84, System.Drawing.FontStyle.Regular, System.Drawing.Brushes.Black, 1234, 500);

                if (labelFormat.Equals("TotalFuelSaver", System.StringComparison.InvariantCultureIgnoreCase))
                {
                    this.DrawText(g, manu.ToUpper(), 60, System.Drawing.FontStyle.Regular, System.Drawing.Brushes.Black, 1234, 750);
                    this.DrawText(g, model.ToUpper(), 60, System.Drawing.FontStyle.Regular, System.Drawing.Brushes.Black, 1234, 944);
                }
                else if (labelFormat.Equals("NoFuelSaverRating", System.StringComparison.InvariantCultureIgnoreCase))
                {
                    // NoFuelSaverRating shows a fixed caption where TotalFuelSaver shows make and
                    // model, so manu and model are not read in this case.
                    this.DrawText(g, "C O M I N G   S O O N", 60, System.Drawing.FontStyle.Regular, System.Drawing.Brushes.Black, 1234, 750);
                }

                this.DrawText(g, labelID, 30, System.Drawing.FontStyle.Regular, System.Drawing.Brushes.Black, 1750, 1314);

                this.DrawText(g, "For 7 years or 50,000 miles", 32, System.Drawing.FontStyle.Regular, System.Drawing.Brushes.Black, 440, 1424);
                this.DrawText(g, "fuel costs will not exceed those of", 32, System.Drawing.FontStyle.Regular, System.Drawing.Brushes.Black, 440, 1464);
            }
            }

            return canvas;
        }

        /// <summary>
        /// Alignment for the boxed DrawText overload; Default keeps the text starting at x.
        /// </summary>
        private enum _TextAlignment
        {
            Default,
            Center,
            Right
        }

        /// <summary>
        /// Measures the text in the chosen font and shifts only the x start; y is always the top.
        /// Center starts at x + (width − textWidth) / 2, so x 472, width 372 and a 200-pixel text
        /// start at 558. Right ends the text at x + width.
        /// </summary>
        private void DrawText(System.Drawing.Graphics g, string text, int fontSize, System.Drawing.FontStyle style, System.Drawing.Brush fontColor, int x, int y, int width, int height, _TextAlignment alignment)
        {
            System.Drawing.Font font = this.GetFont(fontSize, style);
            System.Drawing.PointF drawPt = new System.Drawing.PointF(x, y);

            System.Drawing.SizeF size = g.MeasureString(text, font);

            if (alignment == _TextAlignment.Center)
            {
                drawPt = new System.Drawing.PointF(x + (width - size.Width) / 2, y);
            }
            else if (alignment == _TextAlignment.Right)
            {
                drawPt = new System.Drawing.PointF(x + width - size.Width, y);
            }

            g.DrawString(text, font, fontColor, drawPt);
            font.Dispose();
        }

        /// <summary>
        /// Draws at the top-left point with a font that it creates and disposes itself.
        /// </summary>
        private void DrawText(System.Drawing.Graphics g, string text, float fontSize, System.Drawing.FontStyle style, System.Drawing.Brush fontColor, int x, int y)
        {
            System.Drawing.Font font = this.GetFont(fontSize, style);
            System.Drawing.PointF drawPt = new System.Drawing.PointF(x, y);

            g.DrawString(text, font, fontColor, drawPt);
            font.Dispose();
        }

        /// <summary>
        /// Unlike the other overloads it neither creates nor disposes the font, so the caller keeps
        /// ownership of it.
        /// </summary>
        private void DrawText(System.Drawing.Graphics g, string text, System.Drawing.Font font, System.Drawing.Brush fontColor, System.Drawing.PointF drawPt)
        {
            g.DrawString(text, font, fontColor, drawPt);
        }

        /// <summary>
        /// GraphicsUnit.Pixel makes fontSize a pixel size on the canvas whatever the image's DPI,
        /// so text sizes and layout coordinates share one scale. Each call returns a new Font,
        /// which the calling DrawText overload disposes after drawing.
        /// </summary>
        private System.Drawing.Font GetFont(float fontSize, System.Drawing.FontStyle style)
        {
            return new System.Drawing.Font("Verdana", fontSize, style, System.Drawing.GraphicsUnit.Pixel);
        }

        /// <summary>
        /// Values are distinct powers of two so they can be combined with |. None draws every
        /// optional footer item in the rated layouts.
        /// </summary>
        public enum FuelLabeloptions
        {
            None = 0,
            NoExplanationText = 1,
            NoLabelIDText = 2,
            NoDisclaimerText = 4
        }

        /// <summary>
        /// Looks the name up without FuelLabelImages.Culture, so the current UI culture applies.
        /// The direct cast throws if the resource is not an image, and a missing name gives null.
        /// </summary>
        private System.Drawing.Image GetImage(string name)
        {
            return (System.Drawing.Image)Welvorio.Utilities.Common.Text.FuelLabelImages.ResourceManager.GetObject(name);
        }

        /// <summary>
        /// Draws the overlay with its top-left at (x, y) and disposes it straight after, so each
        /// call fetches the resource again through GetImage.
        /// </summary>
        private void DrawResourceImage(System.Drawing.Graphics g, string name, int x, int y)
        {
            using (System.Drawing.Image image = this.GetImage(name))
            {
                g.DrawImage(image, x, y);
            }
        }
    }
}
