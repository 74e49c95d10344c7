/*
 * Hosts a RichTextBox inside a white, page-sized panel that is centred in a grey scrolling area,
 * with a formatting toolbar above it and a context menu inside it. The constructor builds the
 * control tree and then sizes the page from paper dimensions converted to pixels with the screen
 * DPI; each resize of the scroll area centres the page again. Most context menu items call
 * PerformClick on a toolbar button, so the toolbar handlers hold the formatting logic. Those
 * shared handlers tell buttons apart by searching the sender's Name for a ViewStrings value.
 * SelectionChanged copies the selection's font, alignment and bullet state back onto the toolbar
 * and menu check marks, print and preview clicks are passed to the host as events, and
 * SetInsertFields fills a grouped dropdown whose items type a field reference into the text.
 */
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Welvorio.RichClient.MC3Controls.View.Base
{
    public class AppRichTextBox : UserControl
    {
        /// <summary>
        /// Pixel step that the indent and unindent buttons add to or subtract from
        /// RichTextBox.SelectionIndent; with 10, two indents take a paragraph from 0 to 20.
        /// </summary>
        private int tabSpacing = 10;

        /// <summary>
        /// Owns the context menu strip, which is created with this container in InitializeComponent
        /// and disposed through it in Dispose.
        /// </summary>
        private IContainer components;
        private RichTextBox richTextBox;
        private ToolStrip toolStrip;
        private ToolStripComboBox fontFamilyComboBox;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton boldToolStripButton;
        private ToolStripButton italicToolStripButton;
        private ToolStripButton underlineToolStripButton;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton leftAlignToolStripButton;
        private ToolStripButton centerAlignToolStripButton;
        private ToolStripButton rightAlignToolStripButton;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton colorsToolStripButton;
        private ToolStripButton indentStripButton;
        private ToolStripButton bulletsToolStripButton;
        private ToolStripButton unindentStripButton;
        private ToolStripComboBox fontSizeComboBox;
        private ToolStripButton fontDialogToolStripButton;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripButton insertImageToolStripButton;
        private ToolStripSeparator toolStripSeparator6;
        private ContextMenuStrip contextMenuStrip;
        private ToolStripMenuItem cutContextMenuStrip;
        private ToolStripMenuItem copyContextMenuStrip;
        private ToolStripMenuItem pasteContextMenuStrip;
        private ToolStripMenuItem deleteContextMenuStrip;
        private ToolStripMenuItem selectAllContextMenuStrip;
        private ToolStripSeparator contextMenuSeparator1;
        private ToolStripMenuItem undoContextMenuStrip;
        private ToolStripMenuItem redoContextMenuStrip;
        private ToolStripSeparator contextMenuSeparator2;
        private ToolStripMenuItem justifyContextMenuStrip;
        private ToolStripMenuItem leftJustifyContextMenuStrip;
        private ToolStripMenuItem centerJustifyContextMenuStrip;
        private ToolStripMenuItem rightJustifyContextMenuStrip;
        private ToolStripMenuItem styleContextMenuStrip;
        private ToolStripMenuItem boldContextMenuStrip;
        private ToolStripMenuItem italicContextMenuStrip;
        private ToolStripMenuItem underlineContextMenuStrip;
        private ToolStripMenuItem formatContextMenuStrip;
        private ToolStripMenuItem indentContextMenuStrip;
        private ToolStripMenuItem unindentContextMenuStrip;
        private ToolStripMenuItem bulletContextMenuStrip;
        private ToolStripSeparator contextMenuSeparator3;
        private ToolStripMenuItem insertImageContextMenuStrip;
        /// <summary>
        /// White, bordered page that holds the docked RichTextBox; SetSize gives it the paper size,
        /// and its Padding acts as the page margins.
        /// </summary>
        private Panel richTextBoxPanel;
        /// <summary>
        /// Auto-scrolling grey host for the page; its Resize event calls SetPosition so the page
        /// stays horizontally centred.
        /// </summary>
        private Panel panelScroll;
        private Panel topPanel;
        private Panel bottomPanel;
        private ToolStripButton printToolStripButton;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripDropDownButton toolStripDropDownInsertFields;
        private ToolStripButton printPreviewToolStripButton;

        public AppRichTextBox()
        {
            this.InitializeComponent();
            // Runs after InitializeComponent because it resizes panels created there. Each value
            // is multiplied by 0.39370078 and the screen DPI, so at 96 DPI the sheet is 793 by
            // 1122 pixels with 96-pixel side padding and 48-pixel top and bottom padding.
            this.SetSize(Convert.ToDecimal(21.0),
                Convert.ToDecimal(29.7),
                Convert.ToDecimal(2.54),
                Convert.ToDecimal(1.27));
        }

        /// <summary>
        /// Reads and writes the inner editor's plain text rather than the UserControl's own Text,
        /// and is hidden from the designer's property grid.
        /// </summary>
        [Category("Rich Text Box")]
        [Browsable(false)]
        public override string Text
        {
            get { return richTextBox.Text; }
            set { richTextBox.Text = value; }
        }

        [Category("Rich Text Box")]
        [Browsable(false)]
        public string Rtf
        {
            get { return richTextBox.Rtf; }
            // RichTextBox throws ArgumentException for a string that is not valid RTF, so such a
            // value is stored as plain text instead, and callers can pass either form.
            set
            {
                try
                {
                    richTextBox.Rtf = value;
                }
                catch (ArgumentException)
                {
                    richTextBox.Text = value;
                }
            }
        }

        [Category("Rich Text Box")]
        [Browsable(false)]
        public Boolean ShowPrint
        {
            get { return this.printToolStripButton.Visible; }
            set { this.printToolStripButton.Visible = value; }
        }

        private int TabSpace
        {
            get { return this.tabSpacing; }
            set { this.tabSpacing = value; }
        }

        public event EventHandler PrintClick;
        /// <summary>
        /// Protected and virtual so a derived control can change how PrintClick is raised; the null
        /// check covers the case where nobody has subscribed.
        /// </summary>
        protected virtual void OnPrintClick(Object sender, EventArgs e)
        {
            if (this.PrintClick != null)
            {
                this.PrintClick(sender, e);
            }
        }

        public event EventHandler PrintPreviewClick;
        /// <summary>
        /// Same pattern as OnPrintClick, for the preview button; the toolbar handler passes this
        /// control, not the button, as sender.
        /// </summary>
        protected virtual void OnPrintPreviewClick(Object sender, EventArgs e)
        {
            if (this.PrintPreviewClick != null)
            {
                this.PrintPreviewClick(sender, e);
            }
        }

        /// <summary>
        /// Handler for the control's Load event. It fills the family list from the installed font
        /// families, so any name chosen there can be resolved by the family handler. Selecting the
        /// default family and size can fire the combo boxes' SelectedIndexChanged handlers, which
        /// then apply those values to whatever is selected in the editor at load.
        /// </summary>
        private void richTextBox_Load(Object sender, EventArgs e)
        {
            foreach (FontFamily font in FontFamily.Families)
            {
                this.fontFamilyComboBox.Items.Add(font.Name);
            }
            this.fontFamilyComboBox.SelectedItem = ViewStrings.lnFontFamily();
            this.fontSizeComboBox.SelectedItem = ViewStrings.lnFontSize();
        }

        private void panelScroll_Resize(Object sender, EventArgs e)
        {
            this.SetPosition();
        }


        private void printToolStripButton_Click(Object sender, EventArgs e)
        {
            this.OnPrintClick(this, e);
        }

        private void printPreviewToolStripButton_Click(Object sender, EventArgs e)
        {
            this.OnPrintPreviewClick(this, e);
        }

        /// <summary>
        /// Converts each length to inches by multiplying by 0.39370078, then to pixels with the
        /// horizontal or vertical DPI of this control's Graphics. The Graphics is needed only for
        /// those two DPI readings and is disposed before the panel is touched. Left and right
        /// padding use one value and top and bottom padding use another, so the margins are
        /// symmetric. SetPosition runs last because the panel's width has just changed.
        /// </summary>
        private void SetSize(Decimal paperWidthMeters, Decimal paperHeightMeters, Decimal marginLeftMeters, Decimal marginTopMeters)
        {
            // Decimal to float goes through a string. Both ToString and float.Parse use the
            // current culture, so the decimal separator round-trips.
            SizeF paperSize = new SizeF(float.Parse(paperWidthMeters.ToString()), float.Parse(paperHeightMeters.ToString()));
            Single metersToInchConstant = 0.39370078f;
            Single marginLeft = float.Parse(marginLeftMeters.ToString());
            Single marginTop = float.Parse(marginTopMeters.ToString());

            Graphics gfx = this.CreateGraphics();
            // The Int32 casts truncate rather than round: 8.2677 inches at 96 DPI is 793.7 pixels
            // and becomes 793.
            Size size = new Size((Int32)(paperSize.Width * metersToInchConstant * gfx.DpiX), (Int32)(paperSize.Height * metersToInchConstant * gfx.DpiY));
            Int32 left = (Int32)(marginLeft * metersToInchConstant * gfx.DpiX);
            Int32 top = (Int32)(marginTop * metersToInchConstant * gfx.DpiY);
            gfx.Dispose();
            this.richTextBoxPanel.Size = size;
            // The RichTextBox is docked Fill inside this panel, so its area is the page minus the
            // padding. At 96 DPI that is about 793 − 192 = 601 pixels wide, less the border.
            this.richTextBoxPanel.Padding = new System.Windows.Forms.Padding(left, top, left, top);
            this.SetPosition();
        }

        /// <summary>
        /// Centres the page horizontally in the scroll area, using integer division. With a
        /// 1000-pixel scroll area and a 793-pixel page, (1000 − 793) / 2 = 103 becomes Left. With
        /// an 800-pixel area the result is 3, which is not above 20, so Left keeps whatever value
        /// it already had.
        /// </summary>
        private void SetPosition()
        {
            int hPosition = (this.panelScroll.Width - this.richTextBoxPanel.Width) / 2;
            if (hPosition > 20)
            {
                this.richTextBoxPanel.Left = hPosition;
            }
        }

        /// <summary>
        /// Builds a two-level menu: one item for each distinct CustomField1 value, with that
        /// group's fields beneath it. The foreach casts every element to DOLookupInternal, so the
        /// collection must hold only that type. A null or empty collection hides the dropdown and
        /// clears its items.
        /// </summary>
        public void SetInsertFields(DOBaseCollection fields)
        {
            if (fields != null && fields.Count > 0)
            {
                this.toolStripDropDownInsertFields.Visible = true;
                var groups = new Dictionary<string, DOBaseCollection>();
                foreach (DOLookupInternal field in fields)
                {
                    // First sight of a group key creates its bucket; later fields with the same
                    // key are appended to it, keeping their order within the group.
                    if (!groups.ContainsKey(field.CustomField1))
                    {
                        groups[field.CustomField1] = new DOBaseCollection();
                    }
                    groups[field.CustomField1].Add(field);
                }
                foreach (string name in groups.Keys)
                {
                    ToolStripMenuItem groupItem = new ToolStripMenuItem();
                    groupItem.Text = name;
                    this.toolStripDropDownInsertFields.DropDownItems.Add(groupItem);
                    foreach (DOLookupInternal field in groups[name])
                    {
                        ToolStripMenuItem fieldItem = new ToolStripMenuItem();
                        fieldItem.Text = field.Name;
                        // The field object rides on Tag so the single shared click handler can
                        // recover it without a lookup.
                        fieldItem.Tag = field;
                        fieldItem.Click += new System.EventHandler(this.ToolStripInsertField_Click);
                        groupItem.DropDownItems.Add(fieldItem);
                    }
                }
            }
            else
            {
                this.toolStripDropDownInsertFields.Visible = false;
                this.toolStripDropDownInsertFields.DropDownItems.Clear();
            }
        }

        /// <summary>
        /// Writing SelectedText replaces the current selection with the field's reference text, or
        /// inserts it at the caret when nothing is selected. Clicks on group items do nothing
        /// because their Tag is empty.
        /// </summary>
        private void ToolStripInsertField_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem menuItem = sender as ToolStripMenuItem;
            if (menuItem != null)
            {
                DOLookupInternal field = menuItem.Tag as DOLookupInternal;
                if (field != null)
                {
                    this.richTextBox.SelectedText = field.FieldReference;
                }
            }
        }

        /// <summary>
        /// Works only when the button's Name, set from ViewStrings in InitializeComponent, contains
        /// the matching ViewStrings style value; bold is checked first, then italic, then
        /// underline. XOR flips one style bit and keeps the others: Bold|Italic ^ Bold gives
        /// Italic.
        /// </summary>
        private void StyleToolStripButton_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                // RichTextBox returns null here when the selection spans more than one font, and
                // then the text is left as it is.
                if (richTextBox.SelectionFont != null)
                {
                    System.Drawing.Font currentFont = richTextBox.SelectionFont;
                    System.Drawing.FontStyle newFontStyle = richTextBox.SelectionFont.Style;
                    string styleName = (sender as ToolStripButton).Name;
                    if (styleName.IndexOf(ViewStrings.lnFormatBold()) >= 0)
                    {
                        newFontStyle = richTextBox.SelectionFont.Style ^ FontStyle.Bold;
                    }
                    else if (styleName.IndexOf(ViewStrings.lnFormatItalic()) >= 0)
                    {
                        newFontStyle = richTextBox.SelectionFont.Style ^ FontStyle.Italic;
                    }
                    else if (styleName.IndexOf(ViewStrings.lnFormatUnderline()) >= 0)
                    {
                        newFontStyle = richTextBox.SelectionFont.Style ^ FontStyle.Underline;
                    }
                    richTextBox.SelectionFont = new Font(currentFont.FontFamily, currentFont.Size, newFontStyle);
                }
            }
            catch (Exception styleError)
            {
                // Any failure is shown to the user in a message box under the window title instead
                // of propagating out of the event handler.
                MessageBox.Show(styleError.Message.ToString(),
                ViewStrings.ltWindowTitle());
            }
        }

        /// <summary>
        /// Keeps the toolbar buttons and context menu check marks in step with the selection.
        /// Nothing is updated when SelectionFont is null (mixed fonts), so the previous marks
        /// remain.
        /// </summary>
        private void richTextBox_SelectionChanged(Object sender, EventArgs e)
        {
            if (richTextBox.SelectionFont != null)
            {
                if (richTextBox.SelectionFont.Bold == true)
                {
                    boldToolStripButton.Checked = true;
                    boldContextMenuStrip.Checked = true;
                }
                else
                {
                    boldToolStripButton.Checked = false;
                    boldContextMenuStrip.Checked = false;
                }
                if (richTextBox.SelectionFont.Italic == true)
                {
                    italicToolStripButton.Checked = true;
                    italicContextMenuStrip.Checked = true;
                }
                else
                {
                    italicToolStripButton.Checked = false;
                    italicContextMenuStrip.Checked = false;
                }
                if (richTextBox.SelectionFont.Underline == true)
                {
                    underlineToolStripButton.Checked = true;
                    underlineContextMenuStrip.Checked = true;
                }
                else
                {
                    underlineToolStripButton.Checked = false;
                    underlineContextMenuStrip.Checked = false;
                }
                // HorizontalAlignment has only Left, Right and Center, so these three cases cover
                // every value.
                switch (richTextBox.SelectionAlignment)
                {
                    case HorizontalAlignment.Left:
                        leftAlignToolStripButton.Checked = true;
                        centerAlignToolStripButton.Checked = false;
                        rightAlignToolStripButton.Checked = false;
                        leftJustifyContextMenuStrip.Checked = true;
                        centerJustifyContextMenuStrip.Checked = false;
                        rightJustifyContextMenuStrip.Checked = false;
                        break;
                    case HorizontalAlignment.Center:
                        leftAlignToolStripButton.Checked = false;
                        centerAlignToolStripButton.Checked = true;
                        rightAlignToolStripButton.Checked = false;
                        leftJustifyContextMenuStrip.Checked = false;
                        centerJustifyContextMenuStrip.Checked = true;
                        rightJustifyContextMenuStrip.Checked = false;
                        break;
                    case HorizontalAlignment.Right:
                        leftAlignToolStripButton.Checked = false;
                        centerAlignToolStripButton.Checked = false;
                        rightAlignToolStripButton.Checked = true;
                        leftJustifyContextMenuStrip.Checked = false;
                        centerJustifyContextMenuStrip.Checked = false;
                        rightJustifyContextMenuStrip.Checked = true;
                        break;
                }

                if (richTextBox.SelectionBullet == true)
                {
                    bulletsToolStripButton.Checked = true;
                    bulletContextMenuStrip.Checked = true;
                }
                else
                {
                    bulletsToolStripButton.Checked = false;
                    bulletContextMenuStrip.Checked = false;
                }

                // These assignments can fire the combo boxes' SelectedIndexChanged handlers, which
                // write SelectionFont back with the same family and size. The size text comes from
                // float.ToString, so 9F gives "9", which selects only an item with exactly that
                // text.
                fontFamilyComboBox.SelectedItem = richTextBox.SelectionFont.FontFamily.Name;
                fontSizeComboBox.SelectedItem = richTextBox.SelectionFont.Size.ToString();
            }
        }

        /// <summary>
        /// Makes the three align buttons act as a radio group. CheckOnClick has already toggled the
        /// clicked button, so a click on the checked Left button first unchecks it and this handler
        /// checks it again. Only the toolbar marks are set here; the justify menu handlers set
        /// their own.
        /// </summary>
        private void AlignToolStripButton_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                string objName = (sender as ToolStripButton).Name;
                if (objName.IndexOf(ViewStrings.lnAlignLeft()) >= 0)
                {
                    richTextBox.SelectionAlignment = HorizontalAlignment.Left;
                    leftAlignToolStripButton.Checked = true;
                    centerAlignToolStripButton.Checked = false;
                    rightAlignToolStripButton.Checked = false;
                }
                else if (objName.IndexOf(ViewStrings.lnAlignCenter()) >= 0)
                {
                    richTextBox.SelectionAlignment = HorizontalAlignment.Center;
                    leftAlignToolStripButton.Checked = false;
                    centerAlignToolStripButton.Checked = true;
                    rightAlignToolStripButton.Checked = false;
                }
                else if (objName.IndexOf(ViewStrings.lnAlignRight()) >= 0)
                {
                    richTextBox.SelectionAlignment = HorizontalAlignment.Right;
                    leftAlignToolStripButton.Checked = false;
                    centerAlignToolStripButton.Checked = false;
                    rightAlignToolStripButton.Checked = true;
                }
            }
            catch (Exception updateError)
            {
                MessageBox.Show(updateError.Message.ToString(),
                ViewStrings.ltWindowTitle());
            }

        }

        private void colorsToolStripButton_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                // The dialog opens on the selection's current colour, and the colour is applied
                // only when the user confirms with OK.
                using (ColorDialog dialog = new ColorDialog())
                {
                    dialog.Color = richTextBox.SelectionColor;
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                    {
                        richTextBox.SelectionColor = dialog.Color;
                    }
                }
            }
            catch (Exception colorsError)
            {
                MessageBox.Show(colorsError.Message.ToString(),
                ViewStrings.ltWindowTitle());
            }
        }

        /// <summary>
        /// Same name-matching rule as the style handler. CheckOnClick flips the bullets button
        /// before Click is raised, so SelectionBullet takes the button's new state. Indent and
        /// unindent do not toggle; each click shifts SelectionIndent by TabSpace.
        /// </summary>
        private void FormatToolStripButton_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                string formatName = (sender as ToolStripButton).Name;
                if (formatName.IndexOf(ViewStrings.lnFormatBullets()) >= 0)
                {
                    richTextBox.SelectionBullet = bulletsToolStripButton.Checked;
                }
                else if (formatName.IndexOf(ViewStrings.lnFormatIndent()) >= 0)
                {
                    richTextBox.SelectionIndent += this.TabSpace;
                }
                else if (formatName.IndexOf(ViewStrings.lnFormatUnIndent()) >= 0)
                {
                    richTextBox.SelectionIndent -= this.TabSpace;
                }
            }
            catch (Exception formatError)
            {
                MessageBox.Show(formatError.Message.ToString(),
                ViewStrings.ltWindowTitle());
            }
        }

        /// <summary>
        /// Picking a list item also changes the combo text, so the TextChanged handler may apply
        /// the same size again. Convert.ToSingle parses the item with the current culture.
        /// </summary>
        private void fontSizeComboBox_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            try
            {
                if (richTextBox.SelectionFont != null)
                {
                    System.Drawing.Font currentFont = richTextBox.SelectionFont;
                    float fontSize = System.Convert.ToSingle(fontSizeComboBox.SelectedItem.ToString());
                    richTextBox.SelectionFont = new Font(currentFont.FontFamily, fontSize, currentFont.Style);
                }
            }
            catch (Exception sizeError)
            {
                MessageBox.Show(sizeError.Message.ToString(),
                ViewStrings.ltWindowTitle());
            }
        }

        /// <summary>
        /// Runs on every keystroke in the size box. Non-empty text that does not convert to a
        /// number ends up in the message box.
        /// </summary>
        private void fontSizeComboBox_TextChanged(System.Object sender, System.EventArgs e)
        {
            try
            {
                // The empty-text check lets the user clear the box without an error. Typing "12"
                // applies size 1 after the first key and 12 after the second. Text "0" reaches the
                // Font constructor, which rejects a size that is not above zero, and the error is
                // shown in the message box.
                if (richTextBox.SelectionFont != null && fontSizeComboBox.Text.Length > 0)
                {
                    System.Drawing.Font currentFont = richTextBox.SelectionFont;
                    float fontSize = System.Convert.ToSingle(fontSizeComboBox.Text);
                    richTextBox.SelectionFont = new Font(currentFont.FontFamily, fontSize, currentFont.Style);
                }
            }
            catch (Exception sizeError)
            {
                MessageBox.Show(sizeError.Message.ToString(),
                ViewStrings.ltWindowTitle());
            }
        }

        /// <summary>
        /// A FontFamily built from a name that is not installed throws ArgumentException, which
        /// ends in the message box; names taken from the Load-time list resolve.
        /// </summary>
        private void fontFamilyComboBox_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            try
            {
                if (richTextBox.SelectionFont != null)
                {
                    System.Drawing.Font currentFont = richTextBox.SelectionFont;
                    System.Drawing.FontFamily newFontFamily = new FontFamily(fontFamilyComboBox.SelectedItem.ToString());
                    richTextBox.SelectionFont = new Font(newFontFamily, currentFont.Size, currentFont.Style);
                }
            }
            catch (Exception fontError)
            {
                MessageBox.Show(fontError.Message.ToString(),
                ViewStrings.ltWindowTitle());
            }
        }

        /// <summary>
        /// The dialog starts from the selection's font only when the selection has a single font.
        /// On OK it sets family, size and style in one assignment.
        /// </summary>
        private void fontDialogToolStripButton_Click(System.Object sender, System.EventArgs e)
        {
            using (FontDialog dialog = new FontDialog())
            {
                if (richTextBox.SelectionFont != null)
                {
                    dialog.Font = richTextBox.SelectionFont;
                }
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    richTextBox.SelectionFont = dialog.Font;
                }
            }
        }

        /// <summary>
        /// Pastes only when the clipboard can supply bitmap data; otherwise it returns without
        /// doing anything.
        /// </summary>
        private void PasteFromClipboard()
        {
            DataFormats.Format format = DataFormats.GetFormat(DataFormats.Bitmap);
            if (richTextBox.CanPaste(format))
            {
                richTextBox.Paste(format);
            }
        }

        /// <summary>
        /// An image is inserted by loading the file, placing the image on the clipboard and pasting
        /// it as a bitmap, so whatever the user had on the clipboard is replaced. Any failure while
        /// loading or pasting shows the fixed error message.
        /// </summary>
        private void insertImageToolStripButton_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Title = ViewStrings.lnLogDialogTitle();
                dialog.DefaultExt = ViewStrings.lnLogDialogExtension();
                dialog.Filter = ViewStrings.lnLogDialogFilter();
                dialog.FilterIndex = 1;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    try
                    {
                        using (Image image = Image.FromFile(dialog.FileName))
                        {
                            Clipboard.SetDataObject(image, true);
                            this.PasteFromClipboard();
                        }
                    }
                    catch
                    {
                        MessageBox.Show(ViewStrings.lnLogDialogError(),
                        ViewStrings.ltWindowTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        private void cutContextMenuStrip_Click(Object sender, EventArgs e)
        {
            this.richTextBox.Cut();
        }

        private void copyContextMenuStrip_Click(Object sender, EventArgs e)
        {
            this.richTextBox.Copy();
        }

        private void pasteContextMenuStrip_Click(Object sender, EventArgs e)
        {
            this.richTextBox.Paste();
        }

        private void deleteContextMenuStrip_Click(Object sender, EventArgs e)
        {
            // Removes only the selected text.
            this.richTextBox.SelectedText = String.Empty;
        }

        private void selectAllContextMenuStrip_Click(Object sender, EventArgs e)
        {
            this.richTextBox.SelectAll();
        }

        private void undoContextMenuStrip_Click(Object sender, EventArgs e)
        {
            this.richTextBox.Undo();
        }

        private void redoContextMenuStrip_Click(Object sender, EventArgs e)
        {
            this.richTextBox.Redo();
        }

        /// <summary>
        /// PerformClick raises the toolbar button's Click with the button as sender, so the name
        /// test in AlignToolStripButton_Click matches. The three menu marks are then set as a radio
        /// group, overriding their own CheckOnClick toggling.
        /// </summary>
        private void leftJustifyContextMenuStrip_Click(Object sender, EventArgs e)
        {
            this.leftAlignToolStripButton.PerformClick();
            this.leftJustifyContextMenuStrip.Checked = true;
            this.centerJustifyContextMenuStrip.Checked = false;
            this.rightJustifyContextMenuStrip.Checked = false;
        }

        private void centerJustifyContextMenuStrip_Click(Object sender, EventArgs e)
        {
            this.centerAlignToolStripButton.PerformClick();
            this.leftJustifyContextMenuStrip.Checked = false;
            this.centerJustifyContextMenuStrip.Checked = true;
            this.rightJustifyContextMenuStrip.Checked = false;
        }

        private void rightJustifyContextMenuStrip_Click(Object sender, EventArgs e)
        {
            this.rightAlignToolStripButton.PerformClick();
            this.leftJustifyContextMenuStrip.Checked = false;
            this.centerJustifyContextMenuStrip.Checked = false;
            this.rightJustifyContextMenuStrip.Checked = true;
        }

        /// <summary>
        /// Goes through the toolbar button so that the toggle of its check mark and the style
        /// change happen in one place. The same holds for the italic and underline items below.
        /// </summary>
        private void boldContextMenuStrip_Click(Object sender, EventArgs e)
        {
            this.boldToolStripButton.PerformClick();
        }

        private void italicContextMenuStrip_Click(Object sender, EventArgs e)
        {
            this.italicToolStripButton.PerformClick();
        }

        private void underlineContextMenuStrip_Click(Object sender, EventArgs e)
        {
            this.underlineToolStripButton.PerformClick();
        }

        /// <summary>
        /// PerformClick flips the button's Checked first, so bullets follow the button's new state
        /// rather than this menu item's mark.
        /// </summary>
        private void bulletContextMenuStrip_Click(Object sender, EventArgs e)
        {
            this.bulletsToolStripButton.PerformClick();
        }

        /// <summary>
        /// Reaches FormatToolStripButton_Click with the indent button as sender, so the indent is
        /// increased by TabSpace exactly as a toolbar click would.
        /// </summary>
        private void indentContextMenuStrip_Click(Object sender, EventArgs e)
        {
            this.indentStripButton.PerformClick();
        }

        private void unindentContextMenuStrip_Click(Object sender, EventArgs e)
        {
            this.unindentStripButton.PerformClick();
        }

        private void insertImageContextMenuStrip_Click(Object sender, EventArgs e)
        {
            this.insertImageToolStripButton.PerformClick();
        }

        /// <summary>
        /// Disposes the components container and with it the context menu; the child controls are
        /// left to base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and configures every child control with layout suspended until the end. The
        /// controls are added in the order panelScroll, bottomPanel, topPanel, toolStrip. Windows
        /// Forms docks in reverse of that order, so the toolbar takes the top first, the grey
        /// strips sit under it and along the bottom, and panelScroll fills what remains. Each
        /// shared Click handler relies on the Name set here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AppRichTextBox));
            this.richTextBox = new RichTextBox();
            this.contextMenuStrip = new ContextMenuStrip(this.components);
            this.cutContextMenuStrip = new ToolStripMenuItem();
            this.copyContextMenuStrip = new ToolStripMenuItem();
            this.pasteContextMenuStrip = new ToolStripMenuItem();
            this.deleteContextMenuStrip = new ToolStripMenuItem();
            this.selectAllContextMenuStrip = new ToolStripMenuItem();
            this.contextMenuSeparator1 = new ToolStripSeparator();
            this.undoContextMenuStrip = new ToolStripMenuItem();
            this.redoContextMenuStrip = new ToolStripMenuItem();
            this.contextMenuSeparator2 = new ToolStripSeparator();
            this.justifyContextMenuStrip = new ToolStripMenuItem();
            this.leftJustifyContextMenuStrip = new ToolStripMenuItem();
            this.centerJustifyContextMenuStrip = new ToolStripMenuItem();
            this.rightJustifyContextMenuStrip = new ToolStripMenuItem();
            this.styleContextMenuStrip = new ToolStripMenuItem();
            this.boldContextMenuStrip = new ToolStripMenuItem();
            this.italicContextMenuStrip = new ToolStripMenuItem();
            this.underlineContextMenuStrip = new ToolStripMenuItem();
            this.formatContextMenuStrip = new ToolStripMenuItem();
            this.indentContextMenuStrip = new ToolStripMenuItem();
            this.unindentContextMenuStrip = new ToolStripMenuItem();
            this.bulletContextMenuStrip = new ToolStripMenuItem();
            this.contextMenuSeparator3 = new ToolStripSeparator();
            this.insertImageContextMenuStrip = new ToolStripMenuItem();
            this.toolStrip = new ToolStrip();
            this.printPreviewToolStripButton = new ToolStripButton();
            this.printToolStripButton = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.fontDialogToolStripButton = new ToolStripButton();
            this.fontFamilyComboBox = new ToolStripComboBox();
            this.fontSizeComboBox = new ToolStripComboBox();
            this.colorsToolStripButton = new ToolStripButton();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.boldToolStripButton = new ToolStripButton();
            this.italicToolStripButton = new ToolStripButton();
            this.underlineToolStripButton = new ToolStripButton();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.leftAlignToolStripButton = new ToolStripButton();
            this.centerAlignToolStripButton = new ToolStripButton();
            this.rightAlignToolStripButton = new ToolStripButton();
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.indentStripButton = new ToolStripButton();
            this.unindentStripButton = new ToolStripButton();
            this.bulletsToolStripButton = new ToolStripButton();
            this.toolStripSeparator5 = new ToolStripSeparator();
            this.insertImageToolStripButton = new ToolStripButton();
            this.toolStripSeparator6 = new ToolStripSeparator();
            this.toolStripDropDownInsertFields = new ToolStripDropDownButton();
            this.richTextBoxPanel = new Panel();
            this.panelScroll = new Panel();
            this.topPanel = new Panel();
            this.bottomPanel = new Panel();
            this.contextMenuStrip.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.richTextBoxPanel.SuspendLayout();
            this.panelScroll.SuspendLayout();
            this.SuspendLayout();
            // 
            // richTextBox
            // 
            this.richTextBox.AcceptsTab = true;
            this.richTextBox.BorderStyle = BorderStyle.None;
            this.richTextBox.ContextMenuStrip = this.contextMenuStrip;
            this.richTextBox.Dock = DockStyle.Fill;
            this.richTextBox.EnableAutoDragDrop = true;
            this.richTextBox.Font = new Font(ViewStrings.lnFontFamily(), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.richTextBox.HideSelection = false;
            this.richTextBox.Location = new Point(20, 20);
            this.richTextBox.Name = ViewStrings.lnRichTextBoxName();
            this.richTextBox.Size = new Size(559, 208);
            this.richTextBox.TabIndex = 0;
            this.richTextBox.Text = ViewStrings.lnRichTextBoxText();
            this.richTextBox.SelectionChanged += new System.EventHandler(this.richTextBox_SelectionChanged);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new ToolStripItem[] {
                this.cutContextMenuStrip,
                this.copyContextMenuStrip,
                this.pasteContextMenuStrip,
                this.deleteContextMenuStrip,
                this.selectAllContextMenuStrip,
                this.contextMenuSeparator1,
                this.undoContextMenuStrip,
                this.redoContextMenuStrip,
                this.contextMenuSeparator2,
                this.justifyContextMenuStrip,
                this.styleContextMenuStrip,
                this.formatContextMenuStrip,
                this.contextMenuSeparator3,
                this.insertImageContextMenuStrip});
            this.contextMenuStrip.Name = ViewStrings.lnContextMenuStripName();
            this.contextMenuStrip.Size = new Size(144, 264);
            // 
            // cutContextMenuStrip
            // 
            this.cutContextMenuStrip.Image = ((Image)(resources.GetObject(ViewStrings.lnCutImage())));
            this.cutContextMenuStrip.ImageTransparentColor = Color.Magenta;
            this.cutContextMenuStrip.Name = ViewStrings.lnCutName();
            this.cutContextMenuStrip.Size = new Size(143, 22);
            this.cutContextMenuStrip.Text = ViewStrings.lnCutText();
            this.cutContextMenuStrip.Click += new System.EventHandler(this.cutContextMenuStrip_Click);
            // 
            // copyContextMenuStrip
            // 
            this.copyContextMenuStrip.Image = ((Image)(resources.GetObject(ViewStrings.lnCopyImage())));
            this.copyContextMenuStrip.ImageTransparentColor = Color.Magenta;
            this.copyContextMenuStrip.Name = ViewStrings.lnCopyName();
            this.copyContextMenuStrip.Size = new Size(143, 22);
            this.copyContextMenuStrip.Text = ViewStrings.lnCopyText();
            this.copyContextMenuStrip.Click += new System.EventHandler(this.copyContextMenuStrip_Click);
            // 
            // pasteContextMenuStrip
            // 
            this.pasteContextMenuStrip.Image = ((Image)(resources.GetObject(ViewStrings.lnPasteImage())));
            this.pasteContextMenuStrip.ImageTransparentColor = Color.Magenta;
            this.pasteContextMenuStrip.Name = ViewStrings.lnPasteName();
            this.pasteContextMenuStrip.Size = new Size(143, 22);
            this.pasteContextMenuStrip.Text = ViewStrings.lnPasteText();
            this.pasteContextMenuStrip.Click += new System.EventHandler(this.pasteContextMenuStrip_Click);
            // 
            // deleteContextMenuStrip
            // 
            this.deleteContextMenuStrip.Image = ((Image)(resources.GetObject(ViewStrings.lnDeleteImage())));
            this.deleteContextMenuStrip.ImageTransparentColor = Color.Magenta;
            this.deleteContextMenuStrip.Name = ViewStrings.lnDeleteName();
            this.deleteContextMenuStrip.Size = new Size(143, 22);
            this.deleteContextMenuStrip.Text = ViewStrings.lnDeleteText();
            this.deleteContextMenuStrip.Click += new System.EventHandler(this.deleteContextMenuStrip_Click);
            // 
            // selectAllContextMenuStrip
            // 
            this.selectAllContextMenuStrip.Image = ((Image)(resources.GetObject(ViewStrings.lnSelectAllImage())));
            this.selectAllContextMenuStrip.ImageTransparentColor = Color.Magenta;
            this.selectAllContextMenuStrip.Name = ViewStrings.lnSelectAllName();
            this.selectAllContextMenuStrip.Size = new Size(143, 22);
            this.selectAllContextMenuStrip.Text = ViewStrings.lnSelectAllText();
            this.selectAllContextMenuStrip.Click += new System.EventHandler(this.selectAllContextMenuStrip_Click);
            // 
            // contextMenuSeparator1
            // 
            this.contextMenuSeparator1.Name = ViewStrings.lnContextSeparator1Name();
            this.contextMenuSeparator1.Size = new Size(140, 6);
            // 
            // undoContextMenuStrip
            // 
            this.undoContextMenuStrip.Image = ((Image)(resources.GetObject(ViewStrings.lnUndoImage())));
            this.undoContextMenuStrip.ImageTransparentColor = Color.Magenta;
            this.undoContextMenuStrip.Name = ViewStrings.lnUndoName();
            this.undoContextMenuStrip.Size = new Size(143, 22);
            this.undoContextMenuStrip.Text = ViewStrings.lnUndoText();
            this.undoContextMenuStrip.Click += new System.EventHandler(this.undoContextMenuStrip_Click);
            // 
            // redoContextMenuStrip
            // 
            this.redoContextMenuStrip.Image = ((Image)(resources.GetObject(ViewStrings.lnRedoImage())));
            this.redoContextMenuStrip.ImageTransparentColor = Color.Magenta;
            this.redoContextMenuStrip.Name = ViewStrings.lnRedoName();
            this.redoContextMenuStrip.Size = new Size(143, 22);
            this.redoContextMenuStrip.Text = ViewStrings.lnRedoText();
            this.redoContextMenuStrip.Click += new System.EventHandler(this.redoContextMenuStrip_Click);
            // 
            // contextMenuSeparator2
            // 
            this.contextMenuSeparator2.Name = ViewStrings.lnContextSeparator2Name();
            this.contextMenuSeparator2.Size = new Size(140, 6);
            // 
            // justifyContextMenuStrip
            // 
            this.justifyContextMenuStrip.DropDownItems.AddRange(new ToolStripItem[] {
                this.leftJustifyContextMenuStrip,
                this.centerJustifyContextMenuStrip,
                this.rightJustifyContextMenuStrip});
            this.justifyContextMenuStrip.Image = ((Image)(resources.GetObject(ViewStrings.lnJustifyImage())));
            this.justifyContextMenuStrip.ImageTransparentColor = Color.Magenta;
            this.justifyContextMenuStrip.Name = ViewStrings.lnJustifyName();
            this.justifyContextMenuStrip.Size = new Size(143, 22);
            this.justifyContextMenuStrip.Text = ViewStrings.lnJustifyText();
            // 
            // leftJustifyContextMenuStrip
            // 
            this.leftJustifyContextMenuStrip.CheckOnClick = true;
            this.leftJustifyContextMenuStrip.Image = ((Image)(resources.GetObject(ViewStrings.lnLeftJustifyImage())));
            this.leftJustifyContextMenuStrip.ImageTransparentColor = Color.Magenta;
            this.leftJustifyContextMenuStrip.Name = ViewStrings.lnLeftJustifyName();
            this.leftJustifyContextMenuStrip.Size = new Size(109, 22);
            this.leftJustifyContextMenuStrip.Text = ViewStrings.lnAlignLeft();
            this.leftJustifyContextMenuStrip.Click += new System.EventHandler(this.leftJustifyContextMenuStrip_Click);
            // 
            // centerJustifyContextMenuStrip
            // 
            this.centerJustifyContextMenuStrip.CheckOnClick = true;
            this.centerJustifyContextMenuStrip.Image = ((Image)(resources.GetObject(ViewStrings.lnCenterJustifyImage())));
            this.centerJustifyContextMenuStrip.ImageTransparentColor = Color.Magenta;
            this.centerJustifyContextMenuStrip.Name = ViewStrings.lnCenterJustifyName();
            this.centerJustifyContextMenuStrip.Size = new Size(109, 22);
            this.centerJustifyContextMenuStrip.Text = ViewStrings.lnAlignCenter();
            this.centerJustifyContextMenuStrip.Click += new System.EventHandler(this.centerJustifyContextMenuStrip_Click);
            // 
            // rightJustifyContextMenuStrip
            // 
            this.rightJustifyContextMenuStrip.CheckOnClick = true;
            this.rightJustifyContextMenuStrip.Image = ((Image)(resources.GetObject(ViewStrings.lnRightJustifyImage())));
            this.rightJustifyContextMenuStrip.ImageTransparentColor = Color.Magenta;
            this.rightJustifyContextMenuStrip.Name = ViewStrings.lnRightJustifyName();
            this.rightJustifyContextMenuStrip.Size = new Size(109, 22);
            this.rightJustifyContextMenuStrip.Text = ViewStrings.lnAlignRight();
            this.rightJustifyContextMenuStrip.Click += new System.EventHandler(this.rightJustifyContextMenuStrip_Click);
            // 
            // styleContextMenuStrip
            // 
            this.styleContextMenuStrip.DropDownItems.AddRange(new ToolStripItem[] {
                this.boldContextMenuStrip,
                this.italicContextMenuStrip,
                this.underlineContextMenuStrip});
            this.styleContextMenuStrip.ImageTransparentColor = Color.Magenta;
            this.styleContextMenuStrip.Name = ViewStrings.lnStyleName();
            this.styleContextMenuStrip.Size = new Size(143, 22);
            this.styleContextMenuStrip.Text = ViewStrings.lnStyleText();
            // 
            // boldContextMenuStrip
            // 
            this.boldContextMenuStrip.CheckOnClick = true;
            this.boldContextMenuStrip.Image = ((Image)(resources.GetObject(ViewStrings.lnBoldMenuImage())));
            this.boldContextMenuStrip.Name = ViewStrings.lnBoldMenuName();
            this.boldContextMenuStrip.Size = new Size(125, 22);
            this.boldContextMenuStrip.Text = ViewStrings.lnFormatBold();
            this.boldContextMenuStrip.Click += new System.EventHandler(this.boldContextMenuStrip_Click);
            // 
            // italicContextMenuStrip
            // 
            this.italicContextMenuStrip.CheckOnClick = true;
            this.italicContextMenuStrip.Image = ((Image)(resources.GetObject(ViewStrings.lnItalicMenuImage())));
            this.italicContextMenuStrip.Name = ViewStrings.lnItalicMenuName();
            this.italicContextMenuStrip.Size = new Size(125, 22);
            this.italicContextMenuStrip.Text = ViewStrings.lnFormatItalic();
            this.italicContextMenuStrip.Click += new System.EventHandler(this.italicContextMenuStrip_Click);
            // 
            // underlineContextMenuStrip
            // 
            this.underlineContextMenuStrip.CheckOnClick = true;
            this.underlineContextMenuStrip.Image = ((Image)(resources.GetObject(ViewStrings.lnUnderlineMenuImage())));
            this.underlineContextMenuStrip.Name = ViewStrings.lnUnderlineMenuName();
            this.underlineContextMenuStrip.Size = new Size(125, 22);
            this.underlineContextMenuStrip.Text = ViewStrings.lnFormatUnderline();
            this.underlineContextMenuStrip.Click += new System.EventHandler(this.underlineContextMenuStrip_Click);
            // 
            // formatContextMenuStrip
            // 
            this.formatContextMenuStrip.DropDownItems.AddRange(new ToolStripItem[] {
                this.indentContextMenuStrip,
                this.unindentContextMenuStrip,
                this.bulletContextMenuStrip});
            this.formatContextMenuStrip.Image = ((Image)(resources.GetObject(ViewStrings.lnFormatMenuImage())));
            this.formatContextMenuStrip.ImageTransparentColor = Color.Magenta;
            this.formatContextMenuStrip.Name = ViewStrings.lnFormatMenuName();
            this.formatContextMenuStrip.Size = new Size(143, 22);
            this.formatContextMenuStrip.Text = ViewStrings.lnFormatMenuText();
            // 
            // indentContextMenuStrip
            // 
            this.indentContextMenuStrip.Image = ((Image)(resources.GetObject(ViewStrings.lnIndentMenuImage())));
            this.indentContextMenuStrip.ImageTransparentColor = Color.Magenta;
            this.indentContextMenuStrip.Name = ViewStrings.lnIndentMenuName();
            this.indentContextMenuStrip.Size = new Size(158, 22);
            this.indentContextMenuStrip.Text = ViewStrings.lnIndentText();
            this.indentContextMenuStrip.Click += new System.EventHandler(this.indentContextMenuStrip_Click);
            // 
            // unindentContextMenuStrip
            // 
            this.unindentContextMenuStrip.Image = ((Image)(resources.GetObject(ViewStrings.lnUnindentMenuImage())));
            this.unindentContextMenuStrip.ImageTransparentColor = Color.Magenta;
            this.unindentContextMenuStrip.Name = ViewStrings.lnUnindentMenuName();
            this.unindentContextMenuStrip.Size = new Size(158, 22);
            this.unindentContextMenuStrip.Text = ViewStrings.lnUnindentText();
            this.unindentContextMenuStrip.Click += new System.EventHandler(this.unindentContextMenuStrip_Click);
            // 
            // bulletContextMenuStrip
            // 
            this.bulletContextMenuStrip.CheckOnClick = true;
            this.bulletContextMenuStrip.Image = ((Image)(resources.GetObject(ViewStrings.lnBulletMenuImage())));
            this.bulletContextMenuStrip.ImageTransparentColor = Color.Magenta;
            this.bulletContextMenuStrip.Name = ViewStrings.lnBulletMenuName();
            this.bulletContextMenuStrip.Size = new Size(158, 22);
            this.bulletContextMenuStrip.Text = ViewStrings.lnFormatBullets();
            this.bulletContextMenuStrip.Click += new System.EventHandler(this.bulletContextMenuStrip_Click);
            // 
            // contextMenuSeparator3
            // 
            this.contextMenuSeparator3.Name = ViewStrings.lnContextSeparator3Name();
            this.contextMenuSeparator3.Size = new Size(140, 6);
            // 
            // insertImageContextMenuStrip
            // 
            this.insertImageContextMenuStrip.Image = ((Image)(resources.GetObject(ViewStrings.lnInsertImageMenuImage())));
            this.insertImageContextMenuStrip.ImageTransparentColor = Color.Magenta;
            this.insertImageContextMenuStrip.Name = ViewStrings.lnInsertImageMenuName();
            this.insertImageContextMenuStrip.Size = new Size(143, 22);
            this.insertImageContextMenuStrip.Text = ViewStrings.lnInsertImageText();
            this.insertImageContextMenuStrip.Click += new System.EventHandler(this.insertImageContextMenuStrip_Click);
            // 
            // toolStrip
            // 
            this.toolStrip.Items.AddRange(new ToolStripItem[] {
                this.printPreviewToolStripButton,
                this.printToolStripButton,
                this.toolStripSeparator1,
                this.fontDialogToolStripButton,
                this.fontFamilyComboBox,
                this.fontSizeComboBox,
                this.colorsToolStripButton,
                this.toolStripSeparator2,
                this.boldToolStripButton,
                this.italicToolStripButton,
                this.underlineToolStripButton,
                this.toolStripSeparator3,
                this.leftAlignToolStripButton,
                this.centerAlignToolStripButton,
                this.rightAlignToolStripButton,
                this.toolStripSeparator4,
                this.indentStripButton,
                this.unindentStripButton,
                this.bulletsToolStripButton,
                this.toolStripSeparator5,
                this.insertImageToolStripButton,
                this.toolStripSeparator6,
                this.toolStripDropDownInsertFields});
            this.toolStrip.Location = new Point(0, 0);
            this.toolStrip.Name = ViewStrings.lnToolStripName();
            this.toolStrip.Size = new Size(700, 25);
            this.toolStrip.TabIndex = 2;
            this.toolStrip.Text = ViewStrings.lnToolStripName();
            // 
            // printPreviewToolStripButton
            // 
            this.printPreviewToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.printPreviewToolStripButton.Image = ((Image)(resources.GetObject(ViewStrings.lnPrintPreviewImage())));
            this.printPreviewToolStripButton.ImageTransparentColor = Color.Magenta;
            this.printPreviewToolStripButton.Name = ViewStrings.lnPrintPreviewName();
            this.printPreviewToolStripButton.Size = new Size(23, 22);
            this.printPreviewToolStripButton.Text = ViewStrings.lnButtonText1();
            this.printPreviewToolStripButton.ToolTipText = ViewStrings.lnPrintPreviewToolTip();
            this.printPreviewToolStripButton.Click += new System.EventHandler(this.printPreviewToolStripButton_Click);
            // 
            // printToolStripButton
            // 
            this.printToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.printToolStripButton.Image = ((Image)(resources.GetObject(ViewStrings.lnPrintImage())));
            this.printToolStripButton.ImageTransparentColor = Color.Magenta;
            this.printToolStripButton.Name = ViewStrings.lnPrintName();
            this.printToolStripButton.Size = new Size(23, 22);
            this.printToolStripButton.Text = ViewStrings.lnButtonText1();
            this.printToolStripButton.ToolTipText = ViewStrings.lnPrintToolTip();
            this.printToolStripButton.Click += new System.EventHandler(this.printToolStripButton_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = ViewStrings.lnSeparator1Name();
            this.toolStripSeparator1.Size = new Size(6, 25);
            // 
            // fontDialogToolStripButton
            // 
            this.fontDialogToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.fontDialogToolStripButton.Image = ((Image)(resources.GetObject(ViewStrings.lnFontDialogImage())));
            this.fontDialogToolStripButton.ImageTransparentColor = Color.Magenta;
            this.fontDialogToolStripButton.Name = ViewStrings.lnFontDialogName();
            this.fontDialogToolStripButton.Size = new Size(23, 22);
            this.fontDialogToolStripButton.Text = ViewStrings.lnButtonText2();
            this.fontDialogToolStripButton.ToolTipText = ViewStrings.lnFontDialogToolTip();
            this.fontDialogToolStripButton.Click += new System.EventHandler(this.fontDialogToolStripButton_Click);
            // 
            // fontFamilyComboBox
            // 
            this.fontFamilyComboBox.Name = ViewStrings.lnFontFamilyComboName();
            this.fontFamilyComboBox.Size = new Size(160, 25);
            this.fontFamilyComboBox.SelectedIndexChanged += new System.EventHandler(this.fontFamilyComboBox_SelectedIndexChanged);
            // 
            // fontSizeComboBox
            // 
            this.fontSizeComboBox.AutoSize = false;
            this.fontSizeComboBox.Items.AddRange(new object[] {
                ViewStrings.lnFontSizeOption1(),
                ViewStrings.lnFontSize(),
                ViewStrings.lnFontSizeOption3(),
                ViewStrings.lnFontSizeOption4(),
                ViewStrings.lnFontSizeOption5(),
                ViewStrings.lnFontSizeOption6(),
                ViewStrings.lnFontSizeOption7(),
                ViewStrings.lnFontSizeOption8(),
                ViewStrings.lnFontSizeOption9(),
                ViewStrings.lnFontSizeOption10(),
                ViewStrings.lnFontSizeOption11(),
                ViewStrings.lnFontSizeOption12(),
                ViewStrings.lnFontSizeOption13(),
                ViewStrings.lnFontSizeOption14(),
                ViewStrings.lnFontSizeOption15(),
                ViewStrings.lnFontSizeOption16()});
            this.fontSizeComboBox.Name = ViewStrings.lnFontSizeComboName();
            this.fontSizeComboBox.Size = new Size(40, 23);
            this.fontSizeComboBox.SelectedIndexChanged += new System.EventHandler(this.fontSizeComboBox_SelectedIndexChanged);
            this.fontSizeComboBox.TextChanged += new System.EventHandler(this.fontSizeComboBox_TextChanged);
            // 
            // colorsToolStripButton
            // 
            this.colorsToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.colorsToolStripButton.Image = ((Image)(resources.GetObject(ViewStrings.lnColorsImage())));
            this.colorsToolStripButton.ImageTransparentColor = Color.Magenta;
            this.colorsToolStripButton.Name = ViewStrings.lnColorsName();
            this.colorsToolStripButton.Size = new Size(23, 22);
            this.colorsToolStripButton.Text = ViewStrings.lnColorsText();
            this.colorsToolStripButton.ToolTipText = ViewStrings.lnColorsToolTip();
            this.colorsToolStripButton.Click += new System.EventHandler(this.colorsToolStripButton_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = ViewStrings.lnSeparator2Name();
            this.toolStripSeparator2.Size = new Size(6, 25);
            // 
            // boldToolStripButton
            // 
            this.boldToolStripButton.CheckOnClick = true;
            this.boldToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.boldToolStripButton.Image = ((Image)(resources.GetObject(ViewStrings.lnBoldImage())));
            this.boldToolStripButton.ImageTransparentColor = Color.Magenta;
            this.boldToolStripButton.Name = ViewStrings.lnBoldName();
            this.boldToolStripButton.Size = new Size(23, 22);
            this.boldToolStripButton.Text = ViewStrings.lnBoldText();
            this.boldToolStripButton.ToolTipText = ViewStrings.lnBoldToolTip();
            this.boldToolStripButton.Click += new System.EventHandler(this.StyleToolStripButton_Click);
            // 
            // italicToolStripButton
            // 
            this.italicToolStripButton.CheckOnClick = true;
            this.italicToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.italicToolStripButton.Image = ((Image)(resources.GetObject(ViewStrings.lnItalicImage())));
            this.italicToolStripButton.ImageTransparentColor = Color.Magenta;
            this.italicToolStripButton.Name = ViewStrings.lnItalicName();
            this.italicToolStripButton.Size = new Size(23, 22);
            this.italicToolStripButton.Text = ViewStrings.lnItalicText();
            this.italicToolStripButton.ToolTipText = ViewStrings.lnItalicToolTip();
            this.italicToolStripButton.Click += new System.EventHandler(this.StyleToolStripButton_Click);
            // 
            // underlineToolStripButton
            // 
            this.underlineToolStripButton.CheckOnClick = true;
            this.underlineToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.underlineToolStripButton.Image = ((Image)(resources.GetObject(ViewStrings.lnUnderlineImage())));
            this.underlineToolStripButton.ImageTransparentColor = Color.Magenta;
            this.underlineToolStripButton.Name = ViewStrings.lnUnderlineName();
            this.underlineToolStripButton.Size = new Size(23, 22);
            this.underlineToolStripButton.Text = ViewStrings.lnUnderlineText();
            this.underlineToolStripButton.ToolTipText = ViewStrings.lnUnderlineToolTip();
            this.underlineToolStripButton.Click += new System.EventHandler(this.StyleToolStripButton_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = ViewStrings.lnSeparator3Name();
            this.toolStripSeparator3.Size = new Size(6, 25);
            // 
            // leftAlignToolStripButton
            // 
            this.leftAlignToolStripButton.CheckOnClick = true;
            this.leftAlignToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.leftAlignToolStripButton.Image = ((Image)(resources.GetObject(ViewStrings.lnLeftAlignImage())));
            this.leftAlignToolStripButton.ImageTransparentColor = Color.Magenta;
            this.leftAlignToolStripButton.Name = ViewStrings.lnLeftAlignName();
            this.leftAlignToolStripButton.Size = new Size(23, 22);
            this.leftAlignToolStripButton.Text = ViewStrings.lnButtonText2();
            this.leftAlignToolStripButton.ToolTipText = ViewStrings.lnLeftAlignToolTip();
            this.leftAlignToolStripButton.Click += new System.EventHandler(this.AlignToolStripButton_Click);
            // 
            // centerAlignToolStripButton
            // 
            this.centerAlignToolStripButton.CheckOnClick = true;
            this.centerAlignToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.centerAlignToolStripButton.Image = ((Image)(resources.GetObject(ViewStrings.lnCenterAlignImage())));
            this.centerAlignToolStripButton.ImageTransparentColor = Color.Magenta;
            this.centerAlignToolStripButton.Name = ViewStrings.lnCenterAlignName();
            this.centerAlignToolStripButton.Size = new Size(23, 22);
            this.centerAlignToolStripButton.Text = ViewStrings.lnButtonText1();
            this.centerAlignToolStripButton.ToolTipText = ViewStrings.lnCenterAlignToolTip();
            this.centerAlignToolStripButton.Click += new System.EventHandler(this.AlignToolStripButton_Click);
            // 
            // rightAlignToolStripButton
            // 
            this.rightAlignToolStripButton.CheckOnClick = true;
            this.rightAlignToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.rightAlignToolStripButton.Image = ((Image)(resources.GetObject(ViewStrings.lnRightAlignImage())));
            this.rightAlignToolStripButton.ImageTransparentColor = Color.Magenta;
            this.rightAlignToolStripButton.Name = ViewStrings.lnRightAlignName();
            this.rightAlignToolStripButton.Size = new Size(23, 22);
            this.rightAlignToolStripButton.Text = ViewStrings.lnButtonText3();
            this.rightAlignToolStripButton.ToolTipText = ViewStrings.lnRightAlignToolTip();
            this.rightAlignToolStripButton.Click += new System.EventHandler(this.AlignToolStripButton_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = ViewStrings.lnSeparator4Name();
            this.toolStripSeparator4.Size = new Size(6, 25);
            // 
            // indentStripButton
            // 
            this.indentStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.indentStripButton.Image = ((Image)(resources.GetObject(ViewStrings.lnIndentImage())));
            this.indentStripButton.ImageTransparentColor = Color.Magenta;
            this.indentStripButton.Name = ViewStrings.lnIndentName();
            this.indentStripButton.Size = new Size(23, 22);
            this.indentStripButton.Text = ViewStrings.lnButtonText2();
            this.indentStripButton.ToolTipText = ViewStrings.lnIndentText();
            this.indentStripButton.Click += new System.EventHandler(this.FormatToolStripButton_Click);
            // 
            // unindentStripButton
            // 
            this.unindentStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.unindentStripButton.Image = ((Image)(resources.GetObject(ViewStrings.lnUnindentImage())));
            this.unindentStripButton.ImageTransparentColor = Color.Magenta;
            this.unindentStripButton.Name = ViewStrings.lnUnindentName();
            this.unindentStripButton.Size = new Size(23, 22);
            this.unindentStripButton.Text = ViewStrings.lnButtonText3();
            this.unindentStripButton.ToolTipText = ViewStrings.lnUnindentText();
            this.unindentStripButton.Click += new System.EventHandler(this.FormatToolStripButton_Click);
            // 
            // bulletsToolStripButton
            // 
            this.bulletsToolStripButton.CheckOnClick = true;
            this.bulletsToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.bulletsToolStripButton.Image = ((Image)(resources.GetObject(ViewStrings.lnBulletsImage())));
            this.bulletsToolStripButton.ImageTransparentColor = Color.Magenta;
            this.bulletsToolStripButton.Name = ViewStrings.lnBulletsName();
            this.bulletsToolStripButton.Size = new Size(23, 22);
            this.bulletsToolStripButton.Text = ViewStrings.lnButtonText1();
            this.bulletsToolStripButton.ToolTipText = ViewStrings.lnBulletsToolTip();
            this.bulletsToolStripButton.Click += new System.EventHandler(this.FormatToolStripButton_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = ViewStrings.lnSeparator5Name();
            this.toolStripSeparator5.Size = new Size(6, 25);
            // 
            // insertImageToolStripButton
            // 
            this.insertImageToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.insertImageToolStripButton.Image = ((Image)(resources.GetObject(ViewStrings.lnInsertImageImage())));
            this.insertImageToolStripButton.ImageTransparentColor = Color.Magenta;
            this.insertImageToolStripButton.Name = ViewStrings.lnInsertImageName();
            this.insertImageToolStripButton.Size = new Size(23, 22);
            this.insertImageToolStripButton.Text = ViewStrings.lnButtonText2();
            this.insertImageToolStripButton.ToolTipText = ViewStrings.lnInsertImageText();
            this.insertImageToolStripButton.Click += new System.EventHandler(this.insertImageToolStripButton_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = ViewStrings.lnSeparator6Name();
            this.toolStripSeparator6.Size = new Size(6, 25);
            // 
            // toolStripDropDownInsertFields
            // 
            this.toolStripDropDownInsertFields.Image = ((Image)(resources.GetObject(ViewStrings.lnInsertFieldsImage())));
            this.toolStripDropDownInsertFields.ImageTransparentColor = Color.Magenta;
            this.toolStripDropDownInsertFields.Name = ViewStrings.lnInsertFieldsName();
            this.toolStripDropDownInsertFields.Size = new Size(93, 22);
            this.toolStripDropDownInsertFields.Text = ViewStrings.lnInsertFieldsText();
            this.toolStripDropDownInsertFields.Visible = false;
            // 
            // richTextBoxPanel
            // 
            this.richTextBoxPanel.BackColor = Color.White;
            this.richTextBoxPanel.BorderStyle = BorderStyle.FixedSingle;
            this.richTextBoxPanel.Controls.Add(this.richTextBox);
            this.richTextBoxPanel.Location = new Point(20, 0);
            this.richTextBoxPanel.Name = ViewStrings.lnRichTextBoxPanelName();
            this.richTextBoxPanel.Padding = new System.Windows.Forms.Padding(20);
            this.richTextBoxPanel.Size = new Size(601, 250);
            this.richTextBoxPanel.TabIndex = 3;
            // 
            // panelScroll
            // 
            this.panelScroll.AutoScroll = true;
            this.panelScroll.BackColor = Color.WhiteSmoke;
            this.panelScroll.Controls.Add(this.richTextBoxPanel);
            this.panelScroll.Dock = DockStyle.Fill;
            this.panelScroll.Location = new Point(0, 45);
            this.panelScroll.Name = ViewStrings.lnPanelScrollName();
            this.panelScroll.Size = new Size(700, 335);
            this.panelScroll.TabIndex = 4;
            this.panelScroll.Resize += new System.EventHandler(this.panelScroll_Resize);
            // 
            // topPanel
            // 
            this.topPanel.BackColor = Color.WhiteSmoke;
            this.topPanel.Dock = DockStyle.Top;
            this.topPanel.Location = new Point(0, 25);
            this.topPanel.Name = ViewStrings.lnTopPanelName();
            this.topPanel.Size = new Size(700, 20);
            this.topPanel.TabIndex = 5;
            // 
            // bottomPanel
            // 
            this.bottomPanel.BackColor = Color.WhiteSmoke;
            this.bottomPanel.Dock = DockStyle.Bottom;
            this.bottomPanel.Location = new Point(0, 380);
            this.bottomPanel.Name = ViewStrings.lnBottomPanelName();
            this.bottomPanel.Size = new Size(700, 20);
            this.bottomPanel.TabIndex = 6;
            // 
            // AppRichTextBox
            // 
            this.Controls.Add(this.panelScroll);
            this.Controls.Add(this.bottomPanel);
            this.Controls.Add(this.topPanel);
            this.Controls.Add(this.toolStrip);
            this.Name = ViewStrings.lnControlName();
            this.Size = new Size(700, 400);
            this.Load += new System.EventHandler(this.richTextBox_Load);
            this.contextMenuStrip.ResumeLayout(false);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.richTextBoxPanel.ResumeLayout(false);
            this.panelScroll.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
