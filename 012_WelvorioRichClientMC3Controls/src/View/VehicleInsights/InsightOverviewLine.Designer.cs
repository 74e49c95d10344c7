using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
namespace Welvorio.RichClient.MC3Controls.View.VehicleInsights
{
    [ExcludeFromCodeCoverage]
    partial class InsightOverviewLine
    {
        private Panel lineColourPanel;
        private Label vehicleNameLabel;
        private Label viewsLabel;
        private Label favouritesLabel;
        private Label itemColourLabel;
        private Label enquiriesLabel;
        private Label impressionsLabel;
        private PictureBox managementIndicatorPictureBox;
        private Label notConfiguredLabel;
        private IContainer components;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lineColourPanel = new Panel();
            this.vehicleNameLabel = new Label();
            this.viewsLabel = new Label();
            this.favouritesLabel = new Label();
            this.itemColourLabel = new Label();
            this.enquiriesLabel = new Label();
            this.impressionsLabel = new Label();
            this.managementIndicatorPictureBox = new PictureBox();
            this.notConfiguredLabel = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.managementIndicatorPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // lineColourPanel
            // 
            this.lineColourPanel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lineColourPanel.Location = new System.Drawing.Point(0, 0);
            this.lineColourPanel.Name = "LINECOLOURPANEL";
            this.lineColourPanel.Size = new System.Drawing.Size(667, 1);
            this.lineColourPanel.TabIndex = 0;
            // 
            // vehicleNameLabel
            // 
            this.vehicleNameLabel.AutoSize = true;
            this.vehicleNameLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.vehicleNameLabel.Location = new System.Drawing.Point(53, 21);
            this.vehicleNameLabel.Name = "VEHICLENAMELABEL";
            this.vehicleNameLabel.Size = new System.Drawing.Size(72, 13);
            this.vehicleNameLabel.TabIndex = 1;
            this.vehicleNameLabel.Text = "VEHICLENAME";
            // 
            // viewsLabel
            // 
            this.viewsLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.viewsLabel.Location = new System.Drawing.Point(196, 19);
            this.viewsLabel.Name = "VIEWSLABEL";
            this.viewsLabel.Size = new System.Drawing.Size(55, 17);
            this.viewsLabel.TabIndex = 2;
            this.viewsLabel.Text = "--";
            this.viewsLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // favouritesLabel
            // 
            this.favouritesLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.favouritesLabel.Location = new System.Drawing.Point(286, 19);
            this.favouritesLabel.Name = "FAVOURITESLABEL";
            this.favouritesLabel.Size = new System.Drawing.Size(55, 17);
            this.favouritesLabel.TabIndex = 4;
            this.favouritesLabel.Text = "--";
            this.favouritesLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // itemColourLabel
            // 
            this.itemColourLabel.BackColor = System.Drawing.Color.Black;
            this.itemColourLabel.Location = new System.Drawing.Point(134, 23);
            this.itemColourLabel.Name = "ITEMCOLOURLABEL";
            this.itemColourLabel.Size = new System.Drawing.Size(8, 8);
            this.itemColourLabel.TabIndex = 3;
            // 
            // enquiriesLabel
            // 
            this.enquiriesLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.enquiriesLabel.Location = new System.Drawing.Point(377, 19);
            this.enquiriesLabel.Name = "ENQUIRIESLABEL";
            this.enquiriesLabel.Size = new System.Drawing.Size(55, 17);
            this.enquiriesLabel.TabIndex = 5;
            this.enquiriesLabel.Text = "--";
            this.enquiriesLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // impressionsLabel
            // 
            this.impressionsLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.impressionsLabel.Location = new System.Drawing.Point(472, 19);
            this.impressionsLabel.Name = "IMPRESSIONSLABEL";
            this.impressionsLabel.Size = new System.Drawing.Size(55, 17);
            this.impressionsLabel.TabIndex = 6;
            this.impressionsLabel.Text = "--";
            this.impressionsLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // managementIndicatorPictureBox
            // 
            this.managementIndicatorPictureBox.InitialImage = null;
            this.managementIndicatorPictureBox.Location = new System.Drawing.Point(5, 10);
            this.managementIndicatorPictureBox.Name = "MANAGEMENTINDICATORPICTUREBOX";
            this.managementIndicatorPictureBox.Size = new System.Drawing.Size(36, 36);
            this.managementIndicatorPictureBox.TabIndex = 7;
            this.managementIndicatorPictureBox.TabStop = false;
            // 
            // notConfiguredLabel
            // 
            this.notConfiguredLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.notConfiguredLabel.ForeColor = System.Drawing.Color.Peru;
            this.notConfiguredLabel.Location = new System.Drawing.Point(53, 36);
            this.notConfiguredLabel.Name = "NOTCONFIGUREDLABEL";
            this.notConfiguredLabel.Size = new System.Drawing.Size(372, 17);
            this.notConfiguredLabel.TabIndex = 8;
            this.notConfiguredLabel.Text = "NOTCONFIGUREDLABEL";
            // 
            // InsightOverviewLine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.managementIndicatorPictureBox);
            this.Controls.Add(this.impressionsLabel);
            this.Controls.Add(this.enquiriesLabel);
            this.Controls.Add(this.favouritesLabel);
            this.Controls.Add(this.itemColourLabel);
            this.Controls.Add(this.viewsLabel);
            this.Controls.Add(this.vehicleNameLabel);
            this.Controls.Add(this.lineColourPanel);
            this.Controls.Add(this.notConfiguredLabel);
            this.Name = "INSIGHTOVERVIEWLINE";
            this.Size = new System.Drawing.Size(669, 54);
            ((System.ComponentModel.ISupportInitialize)(this.managementIndicatorPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
