/*
 * Shows one row of a vehicle insight overview: ShowData fills in the name, colour swatch, optional
 * indicator image, a not-configured note and four count labels, then places the swatch just after
 * the name. Bind does nothing, so ShowData is the only way the row gets its data.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
namespace Welvorio.RichClient.MC3Controls.View.VehicleInsights
{
    public partial class InsightOverviewLine : AppViewBase
    {
        public InsightOverviewLine()
        {
            InitializeComponent();
        }

        #region Overrides of AppViewBase

        public override void Bind(DOBase doBase)
        {
            
        }


        #endregion Overrides of AppViewBase
        
        #region Public methods

        public void ShowData(Image image, string caption, Color itemColour, string viewCount, string favouriteCount, string enquiryCount, string impressionCount, bool isNotConfigured, bool isDisabled)
        {
            // A null image hides the picture box but does not clear it, so an image set by an
            // earlier call stays assigned while unseen.
            if (image != null)
            {
                managementIndicatorPictureBox.Image = image;
                managementIndicatorPictureBox.Visible = true;
            }
            else
            {
                managementIndicatorPictureBox.Visible = false;
            }
            vehicleNameLabel.Text = caption;

            itemColourLabel.BackColor = itemColour;
            // The name label auto-sizes to its caption, so the swatch moves to 8 pixels past the
            // name's right edge; with a left of 53 and a width of 72, it lands at x = 133.
            this.itemColourLabel.Location = new Point(this.vehicleNameLabel.Left + this.vehicleNameLabel.Width + 8, this.itemColourLabel.Top);

            if (isNotConfigured)
            {
                notConfiguredLabel.Visible = true;
            }
            else
            {
                notConfiguredLabel.Visible = false;
            }

            // A disabled row gets a line break in each count label, so no figures show there.
            if (!isDisabled)
            {
                this.viewsLabel.Text = viewCount;
                this.favouritesLabel.Text = favouriteCount;
                this.enquiriesLabel.Text = enquiryCount;
                this.impressionsLabel.Text = impressionCount;
            }
            else
            {
                this.viewsLabel.Text = Environment.NewLine;
                this.favouritesLabel.Text = Environment.NewLine;
                this.enquiriesLabel.Text = Environment.NewLine;
                this.impressionsLabel.Text = Environment.NewLine;
            }
        }

        #endregion
    }
}
