using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Welvorio.RichClient.MC3Controls.View.Base
{
    /// <summary>
    /// Base of the editable controls: a Key naming the field, a ValueChanged event, and the
    /// background colour that marks a required or highlighted field while it is empty.
    /// </summary>
    public class AppEditibleControlBase : UserControl
    {
        private ControlValidationStatus validationStatus = ControlValidationStatus.None;
        private bool entered;

        public event EventHandler ValueChanged;

        [Browsable(true)]
        [Category("Application")]
        [DefaultValue(null)]
        public string Key { get; set; }

        [Browsable(true)]
        [Category("Application")]
        [DefaultValue(ControlValidationStatus.None)]
        public ControlValidationStatus ValidationStatus
        {
            get { return validationStatus; }
            set
            {
                validationStatus = value;
                UpdateDisplay();
            }
        }

        protected virtual void OnValueChanged(object sender, EventArgs e)
        {
            UpdateDisplay();
            ValueChanged?.Invoke(this, e);
        }

        /// <summary>Refreshes the look of the control after its value or status changed.</summary>
        protected virtual void UpdateDisplay()
        {
        }

        /// <summary>
        /// An empty field that must be filled shows in a warning colour; a highlighted one in a
        /// lighter tone; anything else in the normal window colour.
        /// </summary>
        protected Color GetColor(bool isEmpty)
        {
            if (!Enabled)
                return SystemColors.Control;
            if (isEmpty && validationStatus == ControlValidationStatus.Required)
                return Color.MistyRose;
            if (isEmpty && validationStatus == ControlValidationStatus.Highlighted)
                return Color.LightYellow;
            return SystemColors.Window;
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            UpdateDisplay();
        }

        protected override void OnEnter(EventArgs e)
        {
            entered = true;
            base.OnEnter(e);
        }

        /// <summary>
        /// Leave is raised once per Enter, as under Windows: Mono walks Leave from the form's chain of
        /// active controls, which it updates only after the Enter events, so a focus move made meanwhile
        /// (AppTextBox selecting its inner box on Enter) left this control again and its handler's
        /// message (a phone another company has) showed again.
        /// A Leave handler's exception (a duplicate vehicle's warning) goes to the program's
        /// Application.ThreadException report, as it does where Windows raises Leave in a window
        /// procedure; Mono raises Leave for the Tab key outside one, where it ended the program.
        /// </summary>
        protected override void OnLeave(EventArgs e)
        {
            if (!entered)
                return;
            entered = false;
            try
            {
                base.OnLeave(e);
            }
            catch (Exception exception)
            {
                Application.OnThreadException(exception);
            }
        }
    }

    /// <summary>Caption label placed beside an editor.</summary>
    public class CaptionLabel : Label
    {
    }

    /// <summary>Combo box that draws its DOBase items, in italics where their DisplayOptions ask for it.</summary>
    public class AppComboBoxControl : ComboBox
    {
        // Mono's ComboBox steps its selection for an arrow key or the wheel in KeyDown and MouseWheel
        // handlers of its own, which run before any other; these are raised before the selection
        // moves, as Windows raises KeyDown and MouseWheel.
        internal event KeyEventHandler KeyDownFirst;
        internal event MouseEventHandler MouseWheelFirst;

        protected override void OnKeyDown(KeyEventArgs e)
        {
            KeyDownFirst?.Invoke(this, e);
            base.OnKeyDown(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            MouseWheelFirst?.Invoke(this, e);
            base.OnMouseWheel(e);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
            {
                object item = Items[e.Index];
                Font font = e.Font;
                var dataObject = item as GarveRo.Core.DataObjects.DOBase;
                string option = dataObject != null ? dataObject.DisplayOptions.ToString() : null;
                if (option == "Bold" || option == "Italic")
                    font = new Font(e.Font, option == "Bold" ? FontStyle.Bold : FontStyle.Italic);
                TextRenderer.DrawText(e.Graphics, GetItemText(item), font, e.Bounds, e.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
                if (!ReferenceEquals(font, e.Font))
                    font.Dispose();
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }

    /// <summary>Small image button shown beside an editor.</summary>
    public class ControlButton : Button
    {
    }

    /// <summary>Inner check box of AppCheckBox.</summary>
    public class AppCheckBoxControl : CheckBox
    {
    }
}
