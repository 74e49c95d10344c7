using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Welvorio.RichClient.MC3Controls.View.Base
{
    /// <summary>
    /// Tool strip text box with a watermark: WatermarkText is shown greyed while the box is empty,
    /// through the text box's cue banner. TextCharacterCasing sets the casing of what is typed.
    /// </summary>
    public class BasToolStripTextBox : ToolStripTextBox
    {
        private string watermarkText = "Watermark";

        public BasToolStripTextBox()
        {
            TextBox.HandleCreated += (sender, e) => ApplyWatermark();
        }

        [Category("Application")]
        [DefaultValue("")]
        public string WatermarkText
        {
            get { return watermarkText; }
            set
            {
                watermarkText = value ?? string.Empty;
                ApplyWatermark();
            }
        }

        [Category("Application")]
        [DefaultValue(CharacterCasing.Normal)]
        public CharacterCasing TextCharacterCasing
        {
            get { return TextBox.CharacterCasing; }
            set { TextBox.CharacterCasing = value; }
        }

        private void ApplyWatermark()
        {
            // The cue banner is a message of the Windows text box; elsewhere (Mono) no watermark shows.
            if (TextBox.IsHandleCreated && Environment.OSVersion.Platform == PlatformID.Win32NT)
                SendMessage(TextBox.Handle, EM_SETCUEBANNER, IntPtr.Zero, watermarkText);
        }

        private const int EM_SETCUEBANNER = 0x1501;

        [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, string lParam);
    }
}
