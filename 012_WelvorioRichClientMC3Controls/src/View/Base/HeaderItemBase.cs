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
        private readonly Label lblName;
        private readonly Label lblDescription;

        protected HeaderItemBase(string name, string description)
        {
            lblName = new Label { Dock = DockStyle.Top, Height = 20, Font = new Font(Font, FontStyle.Bold), Text = name };
            lblDescription = new Label { Dock = DockStyle.Fill, ForeColor = Color.DimGray, Text = description };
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

        /// <summary>Shows the entry's name and description anew (its record saved with new ones).</summary>
        public void SetCaptions(string name, string description)
        {
            lblName.Text = name;
            lblDescription.Text = description;
        }

        protected abstract void OnItemClicked();

        private void Item_Click(object sender, EventArgs e)
        {
            OnItemClicked();
        }
    }
}
