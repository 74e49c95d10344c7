/*
 * Converts a font, a form's window placement and a DataGridView's column layout to small XML
 * strings, and rebuilds new objects from such strings. Each Encode starts a document with
 * CreateState, adds one child element under the root through WriteElement with every value stored
 * as attribute text, and returns the OuterXml. The matching Decode loads the string, selects that
 * child under the root element and parses the attributes back. Every decoder catches all
 * exceptions and returns whatever it had built by then. Fractional numbers go through the shared
 * DecimalPointCulture so the saved text does not depend on the machine's culture.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;

namespace Welvorio.RichClient.MC3Controls
{
	public class WinViewStateHelper
	{
		// -------------------------------------------------------------------------
		// tag literals
		// -------------------------------------------------------------------------
		private const string _FONT = "Font";
		private const string _FONT_FAMILY_NAME = "FamilyName";
		private const string _FONT_SIZE = "Size";
		private const string _FONT_BOLD = "Bold";
		private const string _FONT_ITALIC = "Italic";
		private const string _FONT_STRIKEOUT = "Strikeout";
		private const string _FONT_UNDERLINE = "Underline";
		private const string _FONT_UNIT = "Unit";
		private const string _FONT_CHAR_SET = "GdiCharSet";
		private const string _FONT_VERTICAL = "GdiVerticalFont";

		private const string _FORM = "Form";
		private const string _FORM_WINDOW_STATE = "WindowState";
		private const string _FORM_LOCATION_X = "LocationX";
		private const string _FORM_LOCATION_Y = "LocationY";
		private const string _FORM_SIZE_WIDTH = "SizeWidth";
		private const string _FORM_SIZE_HEIGHT = "SizeHeight";

		private const string _VIEW = "View";
		private const string _VIEW_COLUMN = "Column";
		private const string _VIEW_COLUMN_NAME = "Name";
		private const string _VIEW_COLUMN_INDEX = "Index";
		private const string _VIEW_COLUMN_VISIBLE = "Visible";
		private const string _VIEW_COLUMN_WIDTH = "Width";
		private const string _VIEW_SORT = "Sort";
		private const string _VIEW_SORT_ORDER_ASC = "Ascending";
		private const string _VIEW_SORT_ORDER_DESC = "Descending";

		/// <summary>
		/// Created on first use by DecimalPointCulture and then shared by every encoder and decoder
		/// in this class.
		/// </summary>
		static System.Globalization.CultureInfo dotCulture;

		// -------------------------------------------------------------------------
		// utilities
		// -------------------------------------------------------------------------
		private static XmlDocument CreateState()
		{
			// The root element takes its name from StringConstants.ROOT; the decoders never check
			// that name and only look for their child element under whatever root is present.
			XmlDocument doc = new XmlDocument();
			XmlNode state = doc.CreateElement( StringConstants.ROOT );
			doc.AppendChild( state );
			return doc;
		}

		/// <summary>
		/// attributePairs alternates names and values and must have an even length: ("Name",
		/// "Col1", "Index", "0") yields Name="Col1" Index="0", and with no pairs the element is
		/// written without attributes.
		/// </summary>
		private static XmlElement WriteElement(XmlElement parent, String tagName, params String[] attributePairs)
		{
			XmlElement elem = parent.OwnerDocument.CreateElement( tagName );
			for (int i = 0; i < attributePairs.Length; i+=2)
			{
				XmlAttribute attr = ( parent.OwnerDocument.CreateAttribute( attributePairs[i] ) );
				attr.Value = attributePairs[i+1];
				elem.Attributes.Append( attr );
			}
			parent.AppendChild( elem );
			return elem;
		}
		// -------------------------------------------------------------------------
		// Fonts
		// -------------------------------------------------------------------------
		public static string Encode(Font font) 
		{
			// Each style flag is written as its own "True" or "False" attribute rather than as the
			// combined FontStyle value.
			XmlDocument doc = CreateState();

			// Size is written with the dot culture, so "9.75" comes out on every system. It is
			// read back with the dot culture first, then with the current culture for older strings.
			WriteElement(doc.DocumentElement, _FONT, 
				_FONT_FAMILY_NAME, font.FontFamily.Name, 
				_FONT_SIZE, font.Size.ToString(DecimalPointCulture), 
				_FONT_BOLD, ((font.Style & FontStyle.Bold) == FontStyle.Bold).ToString(), 
				_FONT_ITALIC, ((font.Style & FontStyle.Italic) == FontStyle.Italic).ToString(), 
				_FONT_STRIKEOUT, ((font.Style & FontStyle.Strikeout) == FontStyle.Strikeout).ToString(), 
				_FONT_UNDERLINE, ((font.Style & FontStyle.Underline) == FontStyle.Underline).ToString(), 
				_FONT_UNIT, font.Unit.ToString(), 
				_FONT_CHAR_SET, font.GdiCharSet.ToString(), 
				_FONT_VERTICAL, font.GdiVerticalFont.ToString());
			return doc.OuterXml;
		}

		public static Font DecodeFont(String val) 
		{
			Font font = null;
			try 
			{
				if (val != null) 
				{
					XmlDocument doc = new XmlDocument();
					doc.LoadXml(val);
					XmlNode fontNode = doc.DocumentElement.SelectSingleNode( _FONT );

					if (fontNode != null) 
					{
						// All nine attributes are required; a missing one makes the indexer return
						// null, the .Value access throws, and the catch leaves font null.
						string fontFamilyName = fontNode.Attributes[_FONT_FAMILY_NAME].Value;
						string fontSize = fontNode.Attributes[_FONT_SIZE].Value;
						string fontBold = fontNode.Attributes[_FONT_BOLD].Value;
						string fontItalic = fontNode.Attributes[_FONT_ITALIC].Value;
						string fontStrikeOut = fontNode.Attributes[_FONT_STRIKEOUT].Value;
						string fontUnderline = fontNode.Attributes[_FONT_UNDERLINE].Value;
						string fontUnit = fontNode.Attributes[_FONT_UNIT].Value;
						string fontGdiCharSet = fontNode.Attributes[_FONT_CHAR_SET].Value;
						string fontGdiVerticalFont = fontNode.Attributes[_FONT_VERTICAL].Value;

						// FontStyle.Regular is zero, so each false flag adds nothing: Bold="True"
						// with the other three "False" gives just FontStyle.Bold.
						FontStyle style = (   (bool.Parse(fontBold)  ? FontStyle.Bold : FontStyle.Regular)
							| (bool.Parse(fontItalic) ? FontStyle.Italic : FontStyle.Regular)
							| (bool.Parse(fontStrikeOut) ? FontStyle.Strikeout : FontStyle.Regular)
							| (bool.Parse(fontUnderline) ? FontStyle.Underline : FontStyle.Regular));
						GraphicsUnit unit = (GraphicsUnit) Enum.Parse(typeof(GraphicsUnit), fontUnit);
						float size;
						// With Float style the dot culture accepts no group separator, so an older
						// "9,75" fails here and is parsed by the current culture instead; if that
						// also fails the exception is caught and null is returned.
						if (!float.TryParse(fontSize, System.Globalization.NumberStyles.Float, DecimalPointCulture, out size))
							size = float.Parse(fontSize);
						// font is assigned only after every value has parsed, so any failure above
						// leaves the result null.
						font = new Font(fontFamilyName,
							size,
							style,
							unit,
							byte.Parse(fontGdiCharSet),
							bool.Parse(fontGdiVerticalFont) );
					}
				}
			}
			catch 
			{
				// nop
			}
			return font;
		}

		// -------------------------------------------------------------------------
		// Forms
		// -------------------------------------------------------------------------
		public static string Encode(Form form) 
		{
			XmlDocument doc = CreateState();

			// A maximized form keeps its current Location and Size here; only the minimized case
			// below switches to RestoreBounds.
			FormWindowState windowState = form.WindowState;
			Point location = form.Location;
			Size size = form.Size;
			// if minimized, save parameters as restored
			if (windowState == FormWindowState.Minimized) 
			{
				windowState = FormWindowState.Normal;
				location = form.RestoreBounds.Location;
				size = form.RestoreBounds.Size;
			}

			// The coordinates and sizes are whole numbers and are written with the current
			// culture's ToString.
			WriteElement(doc.DocumentElement, _FORM, 
				_FORM_WINDOW_STATE, windowState.ToString(), 
				_FORM_LOCATION_X, location.X.ToString(), 
				_FORM_LOCATION_Y, location.Y.ToString(), 
				_FORM_SIZE_WIDTH, size.Width.ToString(), 
				_FORM_SIZE_HEIGHT, size.Height.ToString());
			return doc.OuterXml;
		}

		public static Form DecodeForm(String val) 
		{
			Form form = null;
			try 
			{
				if (val != null) 
				{
					XmlDocument doc = new XmlDocument();
					doc.LoadXml(val);
					XmlNode formNode = doc.DocumentElement.SelectSingleNode( _FORM );
					if (formNode != null) 
					{
						string windowState = formNode.Attributes[_FORM_WINDOW_STATE].Value;
						string locationX = formNode.Attributes[_FORM_LOCATION_X].Value;
						string locationY = formNode.Attributes[_FORM_LOCATION_Y].Value;
						string sizeWidth = formNode.Attributes[_FORM_SIZE_WIDTH].Value;
						string sizeHeight = formNode.Attributes[_FORM_SIZE_HEIGHT].Value;
						// The form is created before the values are parsed, so a parse failure on
						// a later line returns a form with only some properties set.
						form = new Form();
						form.WindowState = (FormWindowState) Enum.Parse(typeof(FormWindowState), windowState);
						form.Location = new Point(Int32.Parse(locationX), Int32.Parse(locationY));
						form.Size = new Size(Int32.Parse(sizeWidth), Int32.Parse(sizeHeight));
					}
				}
			}
			catch 
			{
				// nop
			}
			return form;
		}

		/// <summary>
		/// new CultureInfo("") is the invariant culture in a writable instance, which is why its
		/// decimal separator can be set here.
		/// </summary>
		protected static System.Globalization.CultureInfo DecimalPointCulture 
		{
			get 
			{
				if (dotCulture == null) 
				{
					// Culture used for invariant parsing format strings to prove around problems with decimal separators
					dotCulture = new System.Globalization.CultureInfo("");
					dotCulture.NumberFormat.NumberDecimalSeparator = ".";
				}
				return dotCulture;
			}
		}

		// -------------------------------------------------------------------------
		// Views
		// -------------------------------------------------------------------------
		public static string Encode(DataGridView dataGridView) 
		{
			XmlDocument doc = CreateState();
			XmlElement view = WriteElement(doc.DocumentElement, _VIEW);

			// sortVal stays null for SortOrder.None, so in that case no column gets a Sort
			// attribute.
			string sortVal = null;
			SortOrder order = dataGridView.SortOrder;
			switch (order) 
			{
				case SortOrder.Ascending:
					sortVal = _VIEW_SORT_ORDER_ASC;
					break;
				case SortOrder.Descending:
					sortVal = _VIEW_SORT_ORDER_DESC;
					break;
			}
			foreach(DataGridViewColumn column in dataGridView.Columns ) 
			{
				// The object cast makes this a reference comparison; SortedColumn is null when the
				// grid is not sorted, so at most one column carries the sort direction.
				if ((object)column == dataGridView.SortedColumn && sortVal != null && sortVal.Length > 0) 
				{
					// The "Width" attribute stores FillWeight, a relative weight, not the column's
					// pixel width.
					WriteElement(view, _VIEW_COLUMN, 
						_VIEW_COLUMN_NAME, column.Name, 
						_VIEW_COLUMN_INDEX, column.DisplayIndex.ToString(), 
						_VIEW_COLUMN_VISIBLE, column.Visible.ToString(), 
						_VIEW_COLUMN_WIDTH, column.FillWeight.ToString(DecimalPointCulture), 
						_VIEW_SORT, sortVal);
				}
				else 
				{
					WriteElement(view, _VIEW_COLUMN, 
						_VIEW_COLUMN_NAME, column.Name, 
						_VIEW_COLUMN_INDEX, column.DisplayIndex.ToString(), 
						_VIEW_COLUMN_VISIBLE, column.Visible.ToString(), 
						_VIEW_COLUMN_WIDTH, column.FillWeight.ToString(DecimalPointCulture));
				}
			}
			return doc.OuterXml;
		}

		public static DataGridView DecodeDataGridView(String val) 
		{
			DataGridView view = null;
			try 
			{
				if (val != null)
				{
					XmlDocument doc = new XmlDocument();
					doc.LoadXml(val);
					XmlNode viewNode = doc.DocumentElement.SelectSingleNode( _VIEW );
					if (viewNode != null) 
					{
						// The result is a new, separate grid that only carries the saved column
						// layout and sort.
						view = new DataGridView();
					
						XmlNodeList columnNodes = viewNode.SelectNodes( _VIEW_COLUMN );
						foreach (XmlNode columnNode in columnNodes) 
						{
							string columnName = columnNode.Attributes[_VIEW_COLUMN_NAME].Value;
							string columnIndex = columnNode.Attributes[_VIEW_COLUMN_INDEX].Value;
							string columnVisible = columnNode.Attributes[_VIEW_COLUMN_VISIBLE].Value;
							string columnWidth = columnNode.Attributes[_VIEW_COLUMN_WIDTH].Value;

							DataGridViewColumn column = new DataGridViewColumn();
							// A column needs a cell template before Columns.Add accepts it, so a
							// text box cell is used for every restored column.
							column.CellTemplate = new DataGridViewTextBoxCell();
							column.Name = columnName;
							column.DisplayIndex = Int32.Parse(columnIndex);
							column.Visible = Boolean.Parse(columnVisible);
							// Parsing with NumberStyles.Any and the dot culture reads back what
							// the encoder wrote with DecimalPointCulture.
							column.FillWeight = float.Parse(columnWidth, System.Globalization.NumberStyles.Any, DecimalPointCulture);
						
							view.Columns.Add( column );

							XmlAttribute sortAttribute = columnNode.Attributes[_VIEW_SORT];
							if (sortAttribute != null) 
							{
								if (sortAttribute.Value == _VIEW_SORT_ORDER_ASC) 
								{
									System.ComponentModel.ListSortDirection direct = System.ComponentModel.ListSortDirection.Ascending;
									// The sort is applied as soon as the column that carries the
									// Sort attribute has been added.
									view.Sort(column, direct);
								} 
								else if (sortAttribute.Value == _VIEW_SORT_ORDER_DESC) 
								{
									System.ComponentModel.ListSortDirection direct = System.ComponentModel.ListSortDirection.Descending;
									view.Sort(column, direct);
								}
							}
						}

						// Display indexes are set again by name once all columns exist, so each
						// column ends at its saved position however the earlier assignments were
						// adjusted while columns were still being added.
						foreach (XmlNode node in columnNodes) 
						{
							string columnName = node.Attributes[_VIEW_COLUMN_NAME].Value;
							string columnIndex = node.Attributes[_VIEW_COLUMN_INDEX].Value;
							// With duplicate column names the name indexer finds only the first
							// match, so that column's index is set more than once.
							view.Columns[columnName].DisplayIndex = Int32.Parse(columnIndex);
						}
					}
				}
			}
			catch 
			{
				// nop
			}
			// On a failure after the grid was created, the partly filled grid is returned rather
			// than null.
			return view;
		}
	}
}
