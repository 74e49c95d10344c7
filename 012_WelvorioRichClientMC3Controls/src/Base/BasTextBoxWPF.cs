/*
 * Wraps a WPF TextBox (txtData) in a user control that offers Windows Forms style members, so
 * callers written for the classic text box can drive it. Properties read and write straight
 * through to txtData and convert System.Drawing colors and Forms alignment values to their WPF
 * counterparts. Handlers wired in the constructor turn WPF input into classic events. TextChanged
 * first applies the case Transform and then raises ClassicTextChanged, while the preview key
 * events are mapped to Forms.Keys before ClassicKeyDown and ClassicKeyUp fire. A first left click
 * on an unfocused box selects all of its text.
 */
using System;
using Color = System.Drawing.Color;
using Forms = System.Windows.Forms;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using MC3ClassicControlsView = Welvorio.RichClient.MC3Controls.View;

namespace Welvorio.RichClient.MC3Controls.Base
{
    /// <summary>
    /// Interaction logic for BasTextBoxWPF.xaml
    /// </summary>
    public partial class BasTextBoxWPF : UserControl
    {
        /// <summary>
        /// Case rule that HandleTextChanged applies on every text change; None leaves the text as
        /// typed.
        /// </summary>
        private MC3ClassicControlsView.Base.InputTransform transform;

        #region Constructors

        public BasTextBoxWPF()
        {
            InitializeComponent();
            // Sets the WPF language of the inner box from the resource culture, which WPF uses for
            // things such as the spell check dictionary.
            this.txtData.Language = XmlLanguage.GetLanguage(TextBoxWpfStrings.Culture);

            this.txtData.PreviewMouseLeftButtonDown += HandlePreviewMouseLeftButtonDown;
            this.txtData.TextChanged += HandleTextChanged;
            // Bound to the preview events so keys the TextBox handles itself still reach the
            // classic events.
            this.txtData.PreviewKeyDown += HandlePreviewKeyDown;
            this.txtData.PreviewKeyUp += HandlePreviewKeyUp;
            // The box starts as a single line; the Multiline setter later switches wrapping on and
            // off.
            this.txtData.TextWrapping = TextWrapping.NoWrap;
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Copies the A, R, G and B channels one by one between a System.Drawing color and a WPF
        /// SolidColorBrush; the getter reads Background as a SolidColorBrush, so it expects a solid
        /// brush there.
        /// </summary>
        public Color BackColor
        {
            get
            {
                System.Windows.Media.SolidColorBrush brush = txtData.Background as SolidColorBrush;

                return Color.FromArgb(brush.Color.A, brush.Color.R, brush.Color.G, brush.Color.B);
            }
            set
            {
                System.Windows.Media.Color c = 
                    System.Windows.Media.Color.FromArgb(value.A, value.R, value.G, value.B);

                this.txtData.Background = new SolidColorBrush(c);
            }
        }

        public string Text
        {
            get { return this.txtData.Text; }
            set { this.txtData.Text = value; }
        }

        /// <summary>
        /// Maps between Forms and WPF alignment values; any value without a counterpart falls back
        /// to Left, so a WPF Justify alignment reads back as Left.
        /// </summary>
        public virtual Forms.HorizontalAlignment TextAlign
        {
            get
            {
                if (this.txtData.TextAlignment == System.Windows.TextAlignment.Left)
                { return Forms.HorizontalAlignment.Left; }
                else if (this.txtData.TextAlignment == System.Windows.TextAlignment.Right)
                { return Forms.HorizontalAlignment.Right; }
                else if (this.txtData.TextAlignment == System.Windows.TextAlignment.Center)
                { return Forms.HorizontalAlignment.Center; }
                else { return Forms.HorizontalAlignment.Left; }
            }
            set
            {
                if (value == Forms.HorizontalAlignment.Left)
                { this.txtData.TextAlignment = System.Windows.TextAlignment.Left; }
                else if (value == Forms.HorizontalAlignment.Right)
                { this.txtData.TextAlignment = System.Windows.TextAlignment.Right; }
                else if (value == Forms.HorizontalAlignment.Center)
                { this.txtData.TextAlignment = System.Windows.TextAlignment.Center; }
                else { this.txtData.TextAlignment = System.Windows.TextAlignment.Left; }
            }
        }
        public int MaxLength
        {
            get { return this.txtData.MaxLength; }
            set { this.txtData.MaxLength = value; }
        }

        /// <summary>
        /// Setting true turns on the scroll bar and wrapping; false turns them off again.
        /// </summary>
        public bool Multiline
        {
            // Reports whether Enter inserts a new line; the setter keeps the scroll bar and
            // wrapping in step with that flag.
            get { return this.txtData.AcceptsReturn; }
            set
            {
                this.txtData.AcceptsReturn = value;
                this.txtData.VerticalScrollBarVisibility = value ? ScrollBarVisibility.Visible : ScrollBarVisibility.Hidden;
                this.txtData.TextWrapping = value ? TextWrapping.Wrap : TextWrapping.NoWrap;
            }
        }

        public bool ReadOnly
        {
            get { return this.txtData.IsReadOnly; }
            set { this.txtData.IsReadOnly = value; }
        }

        public virtual int SelectionStart
        {
            get { return this.txtData.SelectionStart; }
            set { this.txtData.SelectionStart = value; }
        }

        public virtual int SelectionLength
        {
            get { return this.txtData.SelectionLength; }
            set { this.txtData.SelectionLength = value; }
        }

        public bool SpellCheck
        {
            get { return this.txtData.SpellCheck.IsEnabled; }
            set {this.txtData.SpellCheck.IsEnabled = value;}
        }

        public MC3ClassicControlsView.Base.InputTransform Transform
        {
            get { return this.transform; }
            set { this.transform = value; }
        }

        #endregion

        #region Public Methods
        /// <summary>
        /// Focuses the box before selecting so that the selection appears in a focused control; the
        /// scroll call re-applies the current vertical offset first.
        /// </summary>
        public void SelectAll()
        {
            this.txtData.Focus();
            this.txtData.ScrollToVerticalOffset(this.txtData.VerticalOffset);
            this.txtData.SelectAll();
        }
        #endregion

        #region Events
        #region public event EventHandler ClassicTextChanged
        public event EventHandler ClassicTextChanged;

        /// <summary>
        /// Raised at the end of every TextChanged, after any case transform, with the inner TextBox
        /// as sender.
        /// </summary>
        protected virtual void OnClassicTextChanged(object sender, EventArgs e)
        {
            if (this.ClassicTextChanged != null) { this.ClassicTextChanged(sender, e); }
        }

        #endregion

        #region public event Forms.KeyEventHandler ClassicKeyDown
        public event Forms.KeyEventHandler ClassicKeyDown;

        /// <summary>
        /// Receives the Forms.KeyEventArgs that the preview handlers build through ToClassicKeys.
        /// </summary>
        protected virtual void OnClassicKeyDown(object sender, Forms.KeyEventArgs e)
        {
            if (this.ClassicKeyDown != null) { this.ClassicKeyDown(sender, e); }
        }

        #endregion

        #region public event Forms.KeyEventHandler ClassicKeyUp
        public event Forms.KeyEventHandler ClassicKeyUp;

        protected virtual void OnClassicKeyUp(object sender, Forms.KeyEventArgs e)
        {
            if (this.ClassicKeyUp != null) { this.ClassicKeyUp(sender, e); }
        }

        #endregion
        #endregion

        #region Event Handlers
        #region private void HandlePreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        private void HandlePreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // only select all if we are not already in focus (else user loses the 
            // ability to position cursor
            if (!this.txtData.IsKeyboardFocusWithin)
            {
                this.SelectAll();
                // Marking the click handled stops the TextBox from placing the caret at the click
                // point, which would replace the selection just made.
                e.Handled = true;
            }
        }

        #endregion

        #region private void HandleTextChanged(object sender, TextChangedEventArgs e)
        private void HandleTextChanged(object sender, TextChangedEventArgs e)
        {
            if (this.Transform != MC3ClassicControlsView.Base.InputTransform.None)
            {
                // The caret is saved because assigning Text can move it; for example, typing "ab"
                // under Uppercase leaves the caret at 2, the text becomes "AB", and the check
                // below puts the caret back at 2.
                int position = this.SelectionStart;

                if (this.Transform == MC3ClassicControlsView.Base.InputTransform.Uppercase)
                {
                    // Assigning Text raises TextChanged again when the case actually changed, so
                    // this handler runs once more, nested; that pass finds the text already
                    // converted, and ClassicTextChanged fires for both passes.
                    this.Text = this.Text.ToUpper();
                }
                else if (this.Transform == MC3ClassicControlsView.Base.InputTransform.Lowercase)
                {
                    this.Text = this.Text.ToLower();
                }

                // have to do this to preserve the position on a the transformation
                if (position != this.SelectionStart &&
                    position >= 0 && position <= this.Text.Length)
                {
                    // The range check keeps the restored caret inside the new text, so a position
                    // past its end is never set.
                    this.SelectionStart = position;
                }
            }

            // Runs whether or not a transform was applied.
            this.OnClassicTextChanged(sender, e);
        }
        #endregion

        #region private void HandlePreviewKeyDown(object sender, KeyEventArgs e)
        /// <summary>
        /// Method to handle the key down event of the text box.  Raises the classic key down
        /// event to interact with the classic events defined in the Base class.
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">System.Windows.Input.KeyEventsArgs e</param>
        private void HandlePreviewKeyDown(object sender, KeyEventArgs e)
        {
            // The WPF key is converted through its virtual key code, and the modifier state is
            // passed on.
            System.Windows.Forms.KeyEventArgs args =
                new System.Windows.Forms.KeyEventArgs(ToClassicKeys(e));

            this.OnClassicKeyDown(sender, args);
        }

        #endregion

        #region private void HandlePreviewKeyUp(object sender, KeyEventArgs e)
        /// <summary>
        /// Method to handle the key up event of the text box.  Raises the classic key up
        /// event to interact with the classic events defined in the Base class.
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">System.Windows.Input.KeyEventsArgs e</param>
        private void HandlePreviewKeyUp(object sender, KeyEventArgs e)
        {
            System.Windows.Forms.KeyEventArgs args =
                new System.Windows.Forms.KeyEventArgs(ToClassicKeys(e));

            this.OnClassicKeyUp(sender, args);
        }

        /// <summary>
        /// Turns the WPF key into its Win32 virtual key code, which Forms.Keys uses as its key
        /// values, then ORs in Shift, Control and Alt from the keyboard's modifier state; for
        /// example, Ctrl+Shift+A gives Keys.A | Keys.Shift | Keys.Control.
        /// </summary>
        private static Forms.Keys ToClassicKeys(KeyEventArgs e)
        {
            // While Alt is held, WPF reports Key.System and puts the real key in SystemKey, so
            // Alt+F yields F rather than System.
            Key key = e.Key == Key.System ? e.SystemKey : e.Key;
            Forms.Keys keys = (Forms.Keys)KeyInterop.VirtualKeyFromKey(key);
            ModifierKeys modifiers = e.KeyboardDevice.Modifiers;
            if ((modifiers & ModifierKeys.Shift) != 0) { keys |= Forms.Keys.Shift; }
            if ((modifiers & ModifierKeys.Control) != 0) { keys |= Forms.Keys.Control; }
            if ((modifiers & ModifierKeys.Alt) != 0) { keys |= Forms.Keys.Alt; }
            return keys;
        }

        #endregion
        #endregion
    }
}
