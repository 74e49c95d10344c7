using System;
using System.Drawing;
using System.Windows.Forms;

namespace Welvorio.RichClient.MC3Controls.View.Base
{
    /// <summary>
    /// Text box holding a colour code (eight hex digits AARRGGBB, as a colour lookup's CustomField1 holds it and
    /// DOLookupExternal.ColorFromArgbHex reads it; #RRGGBB or a colour name also show). The button beside it shows
    /// the colour and opens a colour dialog that writes the picked colour back as its code, AARRGGBB.
    /// </summary>
    public class AppColorDefinitionBox : AppTextBox
    {
        private readonly ControlButton colorButton;

        public AppColorDefinitionBox()
        {
            colorButton = new ControlButton { Dock = DockStyle.Right, Width = 24, FlatStyle = FlatStyle.Flat, TabStop = false };
            colorButton.Click += ColorButton_Click;
            Controls.Add(colorButton);
        }

        protected override void OnValueChanged(object sender, EventArgs e)
        {
            Color color;
            colorButton.BackColor = TryGetColor(out color) ? color : SystemColors.Control;
            base.OnValueChanged(sender, e);
        }

        private bool TryGetColor(out Color color)
        {
            color = Color.Empty;
            if (string.IsNullOrWhiteSpace(Value))
                return false;
            int argb;
            try
            {
                color = Value.Trim().Length == 8 && int.TryParse(Value.Trim(), System.Globalization.NumberStyles.HexNumber, null, out argb) ? Color.FromArgb(argb) : ColorTranslator.FromHtml(Value.Trim());
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private void ColorButton_Click(object sender, EventArgs e)
        {
            if (ReadOnly)
                return;
            using (var dialog = new ColorDialog())
            {
                Color color;
                if (TryGetColor(out color))
                    dialog.Color = color;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    Value = Color.FromArgb(dialog.Color.R, dialog.Color.G, dialog.Color.B).ToArgb().ToString("X8");
            }
        }
    }
}
