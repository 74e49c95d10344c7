/*
 * Builds a labelled text editor from a caption label, a panel holding the inner TextBox with a
 * watermark label laid over it, and a description label, and forwards most properties to those
 * inner controls. Each text change marks IsChanged unless it comes from the Value setter,
 * refreshes the watermark and raises OnValueChanged. UpdateDisplay recolours the box from
 * GetColor, the greyed read-only state and the regex and DisplayUpdated checks. AppDecimalBox
 * keeps a rounded decimal in step with that text: it parses on every change and rewrites the text
 * through Value when the field is validated.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.Common.Events;

namespace Welvorio.RichClient.MC3Controls.View.Base
{
    /// <summary>
    /// Text editor with a caption on its left and an optional description under (or beside) it.
    /// ValueChanged is raised on every change of the text. An empty required field, a value that
    /// does not match RegularExpression, or one that a DisplayUpdated handler flags, is shown in a
    /// warning colour.
    /// </summary>
    public partial class AppTextBox : AppEditibleControlBase
    {
        private readonly CaptionLabel captionLabel;
        private readonly Panel controlPanel;
        private readonly Panel contentPanel;
        private readonly TextBox textBox;
        private readonly AppLabel descriptionLabel;
        private readonly Label watermarkLabel;
        /// <summary>
        /// Kept apart from the label's own Dock because Top and Bottom are carried out by
        /// re-docking the content panel, so the label's Dock alone can't report the choice.
        /// </summary>
        private DockStyle descriptionDock = DockStyle.Bottom;
        private InputTransform transform = InputTransform.None;
        /// <summary>
        /// Separate from textBox.ReadOnly so UpdateDisplay can tell a greyed field from a plain
        /// read-only one.
        /// </summary>
        private bool readOnlyDisabled;
        /// <summary>
        /// True only inside the Value setter, so the TextChanged handler can tell code-set text
        /// from typing.
        /// </summary>
        private bool isSettingValue;

        /// <summary>Lets handlers mark the value as invalid by setting BooleanValue.</summary>
        public event BooleanEventHandler DisplayUpdated;

        public AppTextBox()
        {
            captionLabel = new CaptionLabel { Dock = DockStyle.Left, Width = 140, Padding = new Padding(0, 3, 0, 0), Text = "Caption" };
            textBox = new TextBox { Dock = DockStyle.Fill, AutoSize = false };
            watermarkLabel = new Label { ForeColor = Color.Gray, BackColor = SystemColors.Window, AutoSize = false, Visible = false, Location = new Point(3, 3), Cursor = Cursors.IBeam };
            contentPanel = new Panel { Dock = DockStyle.Top, Height = 20 };
            descriptionLabel = new AppLabel { Dock = DockStyle.Fill, ForeColor = Color.Gray, Visible = false, TabStop = false, Padding = new Padding(2, 0, 0, 0) };
            controlPanel = new Panel { Dock = DockStyle.Fill };

            // WinForms docks children from the last added to the first. So captionLabel takes its
            // side first and controlPanel fills the rest, and inside controlPanel contentPanel
            // takes the top before descriptionLabel fills what is left.
            contentPanel.Controls.Add(textBox);
            // As a child of the text box, the hint is drawn inside the edit area at (3,3) and
            // moves with it.
            textBox.Controls.Add(watermarkLabel);
            controlPanel.Controls.Add(descriptionLabel);
            controlPanel.Controls.Add(contentPanel);
            Controls.Add(controlPanel);
            Controls.Add(captionLabel);
            // With the default caption width of 140, this leaves 316 pixels across for the text.
            Size = new Size(456, 20);

            textBox.TextChanged += (sender, e) =>
            {
                // Only user edits count as changes; text written through Value leaves IsChanged as
                // it was.
                if (!isSettingValue)
                    IsChanged = true;
                UpdateWatermark();
                // Raised for code-set text too, which AppDecimalBox relies on to re-parse its
                // number.
                OnValueChanged(this, e);
            };
            // The hint is hidden as soon as the box gets focus and shown again on leave if the box
            // is still empty.
            textBox.Enter += (sender, e) => { UpdateWatermark(); OnTextBoxEnter(sender, e); };
            textBox.Leave += (sender, e) => UpdateWatermark();
            textBox.Validating += (sender, e) => OnTextBoxValidating(e);
            // Recolouring after validation, not on each keystroke, keeps the warning colour from
            // flickering while the user types.
            textBox.Validated += (sender, e) => UpdateDisplay();
            // The hint covers the edit area, so without this a click on it would not reach the
            // text box.
            watermarkLabel.Click += (sender, e) => textBox.Focus();
            // Mono gives a text box made in a shown window its own height back (one line) when its
            // window is created; docking it again keeps a multiline box as tall as its panel.
            textBox.HandleCreated += (sender, e) => contentPanel.PerformLayout();
        }

        #region Properties

        [Browsable(true)]
        [Category("Application")]
        [DefaultValue("")]
        public string Value
        {
            get { return textBox.Text; }
            set
            {
                // The try/finally clears the flag even if a TextChanged handler throws. Otherwise
                // later user edits would never set IsChanged.
                isSettingValue = true;
                try
                {
                    textBox.Text = value ?? string.Empty;
                }
                finally
                {
                    isSettingValue = false;
                }
                // TextChanged does not recolour, so the setter does it for the new text.
                UpdateDisplay();
            }
        }

        [Browsable(true)]
        [Category("Application")]
        public string Caption
        {
            get { return captionLabel.Text; }
            set { captionLabel.Text = value; }
        }

        [Browsable(true)]
        [Category("Application")]
        [DefaultValue(140)]
        public int CaptionWidth
        {
            get { return captionLabel.Width; }
            set { captionLabel.Width = value; }
        }

        [Browsable(true)]
        [Category("Application")]
        public int CaptionHeight
        {
            get { return captionLabel.Height; }
            set { captionLabel.Height = value; }
        }

        [Browsable(true)]
        [Category("Application")]
        [DefaultValue(DockStyle.Left)]
        public DockStyle DockCaption
        {
            get { return captionLabel.Dock; }
            set { captionLabel.Dock = value; }
        }

        [Browsable(true)]
        [Category("Application")]
        [DefaultValue(true)]
        public bool ShowCaption
        {
            get { return captionLabel.Visible; }
            set { captionLabel.Visible = value; }
        }

        [Browsable(true)]
        [Category("Application")]
        [DefaultValue(20)]
        public int TextBoxHeight
        {
            get { return contentPanel.Height; }
            set { contentPanel.Height = value; }
        }

        [Browsable(true)]
        [Category("Application")]
        [DefaultValue(false)]
        public bool Multiline
        {
            get { return textBox.Multiline; }
            set
            {
                textBox.Multiline = value;
                // A multiline box gets a vertical scroll bar and takes Enter as a new line;
                // turning it off removes both.
                textBox.ScrollBars = value ? ScrollBars.Vertical : ScrollBars.None;
                textBox.AcceptsReturn = value;
            }
        }

        [DefaultValue('\0')]
        public char PasswordChar
        {
            get { return textBox.PasswordChar; }
            set { textBox.PasswordChar = value; }
        }

        [DefaultValue(32767)]
        public int MaxLength
        {
            get { return textBox.MaxLength; }
            set { textBox.MaxLength = value; }
        }

        [DefaultValue(false)]
        public bool ReadOnly
        {
            get { return textBox.ReadOnly; }
            set { textBox.ReadOnly = value; UpdateDisplay(); }
        }

        /// <summary>Read only, and shown greyed like a disabled field while the text stays selectable.</summary>
        [DefaultValue(false)]
        public bool ReadOnlyDisabled
        {
            get { return readOnlyDisabled; }
            set
            {
                readOnlyDisabled = value;
                textBox.ReadOnly = value;
                UpdateDisplay();
            }
        }

        [Browsable(true)]
        [Category("Application")]
        [DefaultValue(InputTransform.None)]
        public InputTransform Transform
        {
            get { return transform; }
            set
            {
                transform = value;
                // Uppercase maps to Upper and Lowercase to Lower; any other value leaves typed
                // characters as they are.
                textBox.CharacterCasing = value == InputTransform.Uppercase ? CharacterCasing.Upper
                    : value == InputTransform.Lowercase ? CharacterCasing.Lower : CharacterCasing.Normal;
            }
        }

        /// <summary>Grey hint shown while the field is empty and not focused.</summary>
        [DefaultValue(null)]
        public string WatermarkText
        {
            get { return watermarkLabel.Text; }
            // Called at once so the hint appears or vanishes without waiting for a focus change.
            set { watermarkLabel.Text = value; UpdateWatermark(); }
        }

        /// <summary>Pattern a non-empty value must match; a mismatch is shown in the warning colour.</summary>
        [DefaultValue(null)]
        public string RegularExpression { get; set; }

        [Browsable(true)]
        [Category("Application")]
        [DefaultValue(false)]
        public bool ShowDescription
        {
            get { return descriptionLabel.Visible; }
            set { descriptionLabel.Visible = value; }
        }

        [DefaultValue("")]
        public string Description
        {
            get { return descriptionLabel.Caption; }
            set { descriptionLabel.Caption = value; }
        }

        [DefaultValue(null)]
        public string DescriptionLinkTarget
        {
            get { return descriptionLabel.LinkTarget; }
            set { descriptionLabel.LinkTarget = value; }
        }

        public int DescriptionWidth
        {
            get { return descriptionLabel.Width; }
            set { descriptionLabel.Width = value; }
        }

        [DefaultValue(DockStyle.Bottom)]
        public DockStyle DockDescription
        {
            get { return descriptionDock; }
            set
            {
                descriptionDock = value;
                // For Left and Right the description sits beside the text. BringToFront makes
                // contentPanel the last to be docked, so it fills the width the description
                // leaves.
                if (value == DockStyle.Left || value == DockStyle.Right)
                {
                    descriptionLabel.Dock = value;
                    contentPanel.Dock = DockStyle.Fill;
                    contentPanel.BringToFront();
                }
                else
                {
                    // Top puts the text at the bottom with the description filling above it;
                    // Bottom, None and Fill put the text on top.
                    contentPanel.Dock = value == DockStyle.Top ? DockStyle.Bottom : DockStyle.Top;
                    descriptionLabel.Dock = DockStyle.Fill;
                    // Docked last, the description fills whatever height the text panel leaves.
                    descriptionLabel.BringToFront();
                }
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int SelectionStart
        {
            get { return textBox.SelectionStart; }
            set { textBox.SelectionStart = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int SelectionLength
        {
            get { return textBox.SelectionLength; }
            set { textBox.SelectionLength = value; }
        }

        /// <summary>True once the user has edited the text; callers reset it after saving.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsChanged { get; set; }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ApplicationUserContext CurrentUserContext { get; set; }

        #endregion

        #region Methods

        protected virtual void OnTextBoxEnter(object sender, EventArgs e)
        {
        }

        protected virtual void OnTextBoxValidating(CancelEventArgs e)
        {
        }

        /// <summary>
        /// Reports the inner box's focus; the composite itself is not the focused control while the
        /// box has focus.
        /// </summary>
        protected bool FocusedTextBox()
        {
            return textBox.Focused;
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            // Selecting the inner box raises Enter on this control again under Mono; the flag
            // keeps that from recursing.
            if (selectingTextBox)
                return;
            selectingTextBox = true;
            try
            {
                // Entering the composite hands focus straight to the edit box, so tabbing in lands
                // where typing works.
                textBox.Select();
            }
            finally
            {
                selectingTextBox = false;
            }
        }

        private bool selectingTextBox;

        protected override void UpdateDisplay()
        {
            // A DisplayUpdated handler that sets ValidationStatus (the reply-to override's) updates
            // the display again from inside this one; that inner update is passed over, as it
            // recursed until the stack overflowed and the program ended.
            if (textBox == null || updatingDisplay)
                return;
            updatingDisplay = true;
            try
            {
                // Order of precedence: greyed read-only wins, then an invalid non-empty value. An
                // empty field keeps the colour GetColor gives for empty.
                bool isEmpty = textBox.Text.Length == 0;
                Color color = GetColor(isEmpty);
                if (readOnlyDisabled)
                    color = SystemColors.Control;
                else if (!isEmpty && IsInvalid())
                    color = Color.MistyRose;
                // The hint gets the same back colour so it blends into the box.
                textBox.BackColor = color;
                watermarkLabel.BackColor = color;
            }
            finally
            {
                updatingDisplay = false;
            }
        }

        private bool updatingDisplay;

        private bool IsInvalid()
        {
            // The pattern is checked first, and a mismatch skips the handlers. IsMatch finds a
            // match anywhere unless the pattern is anchored, so "\d" accepts "a1".
            if (!string.IsNullOrEmpty(RegularExpression) && !Regex.IsMatch(textBox.Text, RegularExpression))
                return true;
            BooleanEventHandler handler = DisplayUpdated;
            if (handler == null)
                return false;
            // Every handler sees the same args, which start false. The last handler to set
            // BooleanValue decides the result.
            BooleanEventArgs args = new BooleanEventArgs(false);
            handler(this, args);
            return args.BooleanValue;
        }

        private void UpdateWatermark()
        {
            // Four pixels smaller than the client area and never negative; a 120x16 client gives a
            // 116x12 hint.
            watermarkLabel.Size = new Size(Math.Max(0, textBox.ClientSize.Width - 4), Math.Max(0, textBox.ClientSize.Height - 4));
            // Shown only when there is hint text, the box is empty and the box is not focused.
            watermarkLabel.Visible = !string.IsNullOrEmpty(watermarkLabel.Text) && textBox.Text.Length == 0 && !textBox.Focused;
        }

        #endregion
    }

    /// <summary>
    /// Number editor. A blank field reads as BlankValue, and BlankValue shows as a blank field.
    /// Values are rounded to Precision decimal places; text that does not parse as a number is
    /// replaced by the last good value when the field is left.
    /// </summary>
    public class AppDecimalBox : AppTextBox
    {
        /// <summary>
        /// The number that stands for a blank field, both when reading and when showing.
        /// </summary>
        private decimal blankValue;
        /// <summary>
        /// The last value that parsed; unparseable text leaves it unchanged.
        /// </summary>
        private decimal value;
        private int precision = 2;

        public AppDecimalBox()
        {
            TextBoxHeight = 20;
        }

        [Browsable(true)]
        [Category("Application")]
        [DefaultValue(typeof(decimal), "0")]
        public new decimal Value
        {
            get { return value; }
            set
            {
                // Rounds half away from zero: 1.005 at precision 2 gives 1.01, and -2.5 at
                // precision 0 gives -3. Writing the text then raises OnValueChanged, which parses
                // it back to the same number.
                this.value = decimal.Round(value, precision, MidpointRounding.AwayFromZero);
                base.Value = Format(this.value);
            }
        }

        [Browsable(true)]
        [Category("Application")]
        [DefaultValue(typeof(decimal), "0")]
        public decimal BlankValue
        {
            get { return blankValue; }
            set
            {
                // A field that showed blank stays blank. With blank 0 and value 0, setting
                // BlankValue to -1 moves value to -1, which Format shows as empty.
                bool wasBlank = this.value == blankValue;
                blankValue = value;
                if (wasBlank)
                    Value = value;
            }
        }

        [Browsable(true)]
        [Category("Application")]
        [DefaultValue(2)]
        public int Precision
        {
            get { return precision; }
            set
            {
                precision = value;
                // Re-rounds and reformats the current value. Going from 2 to 0 turns 3.50 into 4,
                // and raising the precision again does not bring the lost digits back.
                Value = this.value;
            }
        }

        /// <summary>Parses text as typed; blank gives BlankValue, anything that is not a number gives null.</summary>
        private decimal? Parse(string text)
        {
            // Blank or whitespace text reads as BlankValue, not as zero.
            if (string.IsNullOrWhiteSpace(text))
                return blankValue;
            decimal parsed;
            // NumberStyles.Number accepts a sign, group separators and the culture's decimal
            // point. In an English culture, "1,234.567" gives 1234.57 at precision 2.
            if (decimal.TryParse(text.Trim(), NumberStyles.Number, CultureInfo.CurrentCulture, out parsed))
                return decimal.Round(parsed, precision, MidpointRounding.AwayFromZero);
            return null;
        }

        /// <summary>BlankValue shows as an empty field; other values with Precision decimal places.</summary>
        private string Format(decimal number)
        {
            // A value equal to BlankValue shows as an empty field; with the default blank of 0, a
            // value of 0 shows as "".
            if (number == blankValue)
                return string.Empty;
            // "F" plus the precision fixes the decimal places: 3.5 at precision 2 shows as "3.50".
            return number.ToString("F" + precision, CultureInfo.CurrentCulture);
        }

        protected override void OnValueChanged(object sender, EventArgs e)
        {
            // Keeps value current while the user types. Text that does not parse keeps the
            // previous number, so listeners still read a valid decimal.
            decimal? parsed = Parse(base.Value);
            if (parsed.HasValue)
                value = parsed.Value;
            base.OnValueChanged(sender, e);
        }

        protected override void OnTextBoxValidating(CancelEventArgs e)
        {
            base.OnTextBoxValidating(e);
            // On leaving, the text is rewritten in the standard format. "abc" is replaced by the
            // last good value, and "  " becomes BlankValue and shows empty.
            Value = Parse(base.Value) ?? value;
        }
    }
}
