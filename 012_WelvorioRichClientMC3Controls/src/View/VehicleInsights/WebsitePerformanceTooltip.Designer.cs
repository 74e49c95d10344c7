using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
namespace Welvorio.RichClient.MC3Controls.View.VehicleInsights
{
    [ExcludeFromCodeCoverage]
    partial class WebsitePerformanceTooltip
    {
        private Panel parentPanel;
        private Panel linesPanel;
        private Label totalLabel;
        private Label viewsLabel;
        private Label titleLabel;
        private Panel mobilePanel;
        private Panel bottomPanel;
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
            this.parentPanel = new Panel();
            this.linesPanel = new Panel();
            this.bottomPanel = new Panel();
            this.totalLabel = new Label();
            this.viewsLabel = new Label();
            this.titleLabel = new Label();
            this.mobilePanel = new Panel();
            this.parentPanel.SuspendLayout();
            this.bottomPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // parentPanel
            // 
            this.parentPanel.Controls.Add(this.linesPanel);
            this.parentPanel.Controls.Add(this.bottomPanel);
            this.parentPanel.Controls.Add(this.titleLabel);
            this.parentPanel.Controls.Add(this.mobilePanel);
            this.parentPanel.Location = new System.Drawing.Point(0, 0);
            this.parentPanel.MinimumSize = new System.Drawing.Size(100, 0);
            this.parentPanel.Name = "PARENTPANEL";
            this.parentPanel.Size = new System.Drawing.Size(100, 108);
            this.parentPanel.TabIndex = 0;
            // 
            // linesPanel
            // 
            this.linesPanel.Location = new System.Drawing.Point(0, 26);
            this.linesPanel.MinimumSize = new System.Drawing.Size(100, 0);
            this.linesPanel.Name = "LINESPANEL";
            this.linesPanel.Size = new System.Drawing.Size(100, 0);
            this.linesPanel.TabIndex = 1;
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.totalLabel);
            this.bottomPanel.Controls.Add(this.viewsLabel);
            this.bottomPanel.Location = new System.Drawing.Point(0, 26);
            this.bottomPanel.MinimumSize = new System.Drawing.Size(100, 0);
            this.bottomPanel.Name = "BOTTOMPANEL";
            this.bottomPanel.Size = new System.Drawing.Size(100, 12);
            this.bottomPanel.TabIndex = 1;
            // 
            // totalLabel
            // 
            this.totalLabel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.totalLabel.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.totalLabel.Location = new System.Drawing.Point(63, 0);
            this.totalLabel.Name = "TOTALLABEL";
            this.totalLabel.Size = new System.Drawing.Size(34, 13);
            this.totalLabel.TabIndex = 3;
            this.totalLabel.Text = "TOTAL";
            this.totalLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // viewsLabel
            // 
            this.viewsLabel.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left))));
            this.viewsLabel.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.viewsLabel.Location = new System.Drawing.Point(4, 0);
            this.viewsLabel.Name = "VIEWSLABEL";
            this.viewsLabel.Size = new System.Drawing.Size(49, 13);
            this.viewsLabel.TabIndex = 2;
            this.viewsLabel.Text = "VIEWS:";
            // 
            // titleLabel
            // 
            this.titleLabel.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.titleLabel.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.titleLabel.Location = new System.Drawing.Point(5, 6);
            this.titleLabel.Name = "TITLELABEL";
            this.titleLabel.Size = new System.Drawing.Size(98, 13);
            this.titleLabel.TabIndex = 0;
            this.titleLabel.Text = "Title";
            // 
            // mobilePanel
            // 
            this.mobilePanel.Location = new System.Drawing.Point(0, 45);
            this.mobilePanel.MinimumSize = new System.Drawing.Size(100, 0);
            this.mobilePanel.Name = "MOBILEPANEL";
            this.mobilePanel.Size = new System.Drawing.Size(100, 0);
            this.mobilePanel.TabIndex = 1;
            // 
            // WebsitePerformanceTooltip
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this.parentPanel);
            this.Name = "WEBSITEPERFORMANCETOOLTIP";
            this.Size = new System.Drawing.Size(102, 111);
            this.parentPanel.ResumeLayout(false);
            this.bottomPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
