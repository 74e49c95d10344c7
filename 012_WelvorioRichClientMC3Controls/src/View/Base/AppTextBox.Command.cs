using System;
using System.Drawing;
using System.Windows.Forms;

namespace Welvorio.RichClient.MC3Controls.View.Base
{
    /// <summary>Optional command button at the right of the text box (e.g. a detail dialog).</summary>
    public partial class AppTextBox
    {
        private Button command1Button;

        /// <summary>Raised when the command button is clicked.</summary>
        public event EventHandler Command1Invoked;

        /// <summary>Shows the command button with the given image.</summary>
        public void SetCommand(Image image)
        {
            if (command1Button == null)
            {
                command1Button = new Button { Dock = DockStyle.Right, Width = 22, FlatStyle = FlatStyle.Flat, TabStop = false };
                command1Button.FlatAppearance.BorderSize = 0;
                command1Button.Click += (sender, e) => Command1Invoked?.Invoke(this, e);
                contentPanel.Controls.Add(command1Button);
            }

            command1Button.Image = image;
        }

        /// <summary>Moves the focus from the text box to the command button (or the next control).</summary>
        protected void SetFocusAction1()
        {
            if (command1Button != null && command1Button.Visible)
                command1Button.Focus();
            else if (Parent != null)
                Parent.SelectNextControl(this, true, true, true, true);
        }
    }
}
