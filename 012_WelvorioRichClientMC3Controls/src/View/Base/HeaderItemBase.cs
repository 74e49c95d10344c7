using System;
using System.Drawing;
using System.Windows.Forms;

namespace Welvorio.RichClient.MC3Controls.View.Base
{
    /// <summary>
    /// One entry of the reports and exports tabs' lists: a name over a short description. A click
    /// calls OnItemClicked; the tab then marks the entry through IsSelected, which draws it
    /// highlighted.
    /// </summary>
    public abstract class HeaderItemBase : UserControl
    {
        private bool isSelected;

        protected HeaderItemBase(string name, string description)
        {
            Label lblName = new Label { Dock = DockStyle.Top, Height = 20, Font = new Font(Font, FontStyle.Bold), Text = name };
            Label lblDescription = new Label { Dock = DockStyle.Fill, ForeColor = Color.DimGray, Text = description };
            Controls.Add(lblDescription);
            Controls.Add(lblName);
            Padding = new Padding(6, 4, 6, 4);
            BackColor = Color.White;
            Cursor = Cursors.Hand;

            Click += Item_Click;
            lblName.Click += Item_Click;
            lblDescription.Click += Item_Click;
        }

        public bool IsSelected
        {
            get { return isSelected; }
            set
            {
                isSelected = value;
                BackColor = value ? Color.LightSteelBlue : Color.White;
            }
        }

        protected abstract void OnItemClicked();

        private void Item_Click(object sender, EventArgs e)
        {
            OnItemClicked();
        }
    }
}
