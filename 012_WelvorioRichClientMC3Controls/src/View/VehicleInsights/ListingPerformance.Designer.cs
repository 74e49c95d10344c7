namespace Welvorio.RichClient.MC3Controls.View.VehicleInsights
{
    using Welvorio.RichClient.MC3Controls.View.Base;

    partial class ListingPerformance
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            this.lblFbClicksCaptionValue = new AppLabel();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlChartContainer = new System.Windows.Forms.Panel();
            this.pnlChart = new System.Windows.Forms.Panel();
            this.chartSawyer = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.pnlLegend = new System.Windows.Forms.Panel();
            this.lblGoogleText = new AppLabel();
            this.lblAdconnectText = new AppLabel();
            this.cmbWebsite = new AppComboBox();
            this.lblViewListingPerformanceText3 = new AppLabel();
            this.pnlViewListingPerformancePaletteColor3 = new AppLabel();
            this.lblViewListingPerformanceText2 = new AppLabel();
            this.pnlViewListingPerformancePaletteColor2 = new AppLabel();
            this.lblFbClicksCaption = new AppLabel();
            this.lblGoogleClicksCaptionValue = new AppLabel();
            this.lblGoogleClicksCaption = new AppLabel();
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.panel1 = new AppPanel();
            this.picNotConfigured = new System.Windows.Forms.PictureBox();
            this.lblNotConfigured = new System.Windows.Forms.Label();
            this.labelPeriod = new AppLabel();
            this.cmbAnalysisPeriod = new AppComboBox();
            this.lblViewListingPerformanceCaption = new AppLabel();
            this.pnlMain.SuspendLayout();
            this.pnlChartContainer.SuspendLayout();
            this.pnlChart.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartSawyer)).BeginInit();
            this.pnlLegend.SuspendLayout();
            this.pnlHeader.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picNotConfigured)).BeginInit();
            this.SuspendLayout();
            // 
            // lblFbClicksCaptionValue
            // 
            this.lblFbClicksCaptionValue.Caption = "";
            this.lblFbClicksCaptionValue.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFbClicksCaptionValue.Location = new System.Drawing.Point(262, 7);
            this.lblFbClicksCaptionValue.Name = "lblViewListingPerformanceText1";
            this.lblFbClicksCaptionValue.Size = new System.Drawing.Size(102, 18);
            this.lblFbClicksCaptionValue.TabIndex = 0;
            this.lblFbClicksCaptionValue.TabStop = false;
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.pnlChartContainer);
            this.pnlMain.Controls.Add(this.pnlHeader);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(862, 365);
            this.pnlMain.TabIndex = 0;
            // 
            // pnlChartContainer
            // 
            this.pnlChartContainer.Controls.Add(this.pnlChart);
            this.pnlChartContainer.Controls.Add(this.pnlLegend);
            this.pnlChartContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlChartContainer.Location = new System.Drawing.Point(0, 54);
            this.pnlChartContainer.Name = "pnlChartContainer";
            this.pnlChartContainer.Size = new System.Drawing.Size(862, 311);
            this.pnlChartContainer.TabIndex = 11;
            // 
            // pnlChart
            // 
            this.pnlChart.AutoSize = true;
            this.pnlChart.Controls.Add(this.chartSawyer);
            this.pnlChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlChart.Location = new System.Drawing.Point(0, 28);
            this.pnlChart.Name = "pnlChart";
            this.pnlChart.Size = new System.Drawing.Size(862, 283);
            this.pnlChart.TabIndex = 29;
            // 
            // chartSawyer
            // 
            chartArea1.AxisX.IsLabelAutoFit = false;
            chartArea1.AxisX.IsMarginVisible = false;
            chartArea1.AxisX.LabelStyle.Format = "";
            chartArea1.AxisX.MajorGrid.LineColor = System.Drawing.Color.Gainsboro;
            chartArea1.AxisY.MajorGrid.LineColor = System.Drawing.Color.Gainsboro;
            chartArea1.Name = "ChartArea1";
            this.chartSawyer.ChartAreas.Add(chartArea1);
            this.chartSawyer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartSawyer.Location = new System.Drawing.Point(0, 0);
            this.chartSawyer.Name = "chartSawyer";
            this.chartSawyer.Size = new System.Drawing.Size(862, 283);
            this.chartSawyer.TabIndex = 8;
            this.chartSawyer.Text = "chartSawyer";
            this.chartSawyer.MouseMove += new System.Windows.Forms.MouseEventHandler(this.chartSawyer_MouseMove);
            // 
            // pnlLegend
            // 
            this.pnlLegend.Controls.Add(this.lblGoogleText);
            this.pnlLegend.Controls.Add(this.lblAdconnectText);
            this.pnlLegend.Controls.Add(this.cmbWebsite);
            this.pnlLegend.Controls.Add(this.lblViewListingPerformanceText3);
            this.pnlLegend.Controls.Add(this.pnlViewListingPerformancePaletteColor3);
            this.pnlLegend.Controls.Add(this.lblViewListingPerformanceText2);
            this.pnlLegend.Controls.Add(this.pnlViewListingPerformancePaletteColor2);
            this.pnlLegend.Controls.Add(this.lblFbClicksCaptionValue);
            this.pnlLegend.Controls.Add(this.lblFbClicksCaption);
            this.pnlLegend.Controls.Add(this.lblGoogleClicksCaptionValue);
            this.pnlLegend.Controls.Add(this.lblGoogleClicksCaption);
            this.pnlLegend.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlLegend.Location = new System.Drawing.Point(0, 0);
            this.pnlLegend.Name = "pnlLegend";
            this.pnlLegend.Size = new System.Drawing.Size(862, 28);
            this.pnlLegend.TabIndex = 28;
            // 
            // lblGoogleText
            // 
            this.lblGoogleText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblGoogleText.BackColor = System.Drawing.Color.Black;
            this.lblGoogleText.Location = new System.Drawing.Point(735, 12);
            this.lblGoogleText.Name = "lblGoogleText";
            this.lblGoogleText.Size = new System.Drawing.Size(9, 2);
            this.lblGoogleText.TabIndex = 49;
            this.lblGoogleText.TabStop = false;
            // 
            // lblAdconnectText
            // 
            this.lblAdconnectText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAdconnectText.Caption = "";
            this.lblAdconnectText.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAdconnectText.Location = new System.Drawing.Point(747, 6);
            this.lblAdconnectText.Name = "lblAdconnectText";
            this.lblAdconnectText.Size = new System.Drawing.Size(104, 18);
            this.lblAdconnectText.TabIndex = 48;
            this.lblAdconnectText.TabStop = false;
            // 
            // cmbWebsite
            // 
            this.cmbWebsite.Caption = "";
            this.cmbWebsite.Location = new System.Drawing.Point(3, 3);
            this.cmbWebsite.Name = "cmbWebsite";
            this.cmbWebsite.ShowCaption = false;
            this.cmbWebsite.Size = new System.Drawing.Size(126, 22);
            this.cmbWebsite.TabIndex = 27;
            this.cmbWebsite.ValueChanged += new System.EventHandler(this.cmbWebsite_ValueChanged);
            // 
            // lblViewListingPerformanceText3
            // 
            this.lblViewListingPerformanceText3.Caption = "";
            this.lblViewListingPerformanceText3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblViewListingPerformanceText3.Location = new System.Drawing.Point(497, 7);
            this.lblViewListingPerformanceText3.Name = "lblViewListingPerformanceText3";
            this.lblViewListingPerformanceText3.Size = new System.Drawing.Size(94, 18);
            this.lblViewListingPerformanceText3.TabIndex = 4;
            this.lblViewListingPerformanceText3.TabStop = false;
            // 
            // pnlViewListingPerformancePaletteColor3
            // 
            this.pnlViewListingPerformancePaletteColor3.BackColor = System.Drawing.Color.Black;
            this.pnlViewListingPerformancePaletteColor3.Location = new System.Drawing.Point(489, 11);
            this.pnlViewListingPerformancePaletteColor3.Name = "pnlViewListingPerformancePaletteColor3";
            this.pnlViewListingPerformancePaletteColor3.Size = new System.Drawing.Size(6, 6);
            this.pnlViewListingPerformancePaletteColor3.TabIndex = 25;
            this.pnlViewListingPerformancePaletteColor3.TabStop = false;
            // 
            // lblViewListingPerformanceText2
            // 
            this.lblViewListingPerformanceText2.Caption = "";
            this.lblViewListingPerformanceText2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblViewListingPerformanceText2.Location = new System.Drawing.Point(387, 7);
            this.lblViewListingPerformanceText2.Name = "lblViewListingPerformanceText2";
            this.lblViewListingPerformanceText2.Size = new System.Drawing.Size(93, 18);
            this.lblViewListingPerformanceText2.TabIndex = 2;
            this.lblViewListingPerformanceText2.TabStop = false;
            // 
            // pnlViewListingPerformancePaletteColor2
            // 
            this.pnlViewListingPerformancePaletteColor2.BackColor = System.Drawing.Color.Black;
            this.pnlViewListingPerformancePaletteColor2.Location = new System.Drawing.Point(379, 11);
            this.pnlViewListingPerformancePaletteColor2.Name = "pnlViewListingPerformancePaletteColor2";
            this.pnlViewListingPerformancePaletteColor2.Size = new System.Drawing.Size(6, 6);
            this.pnlViewListingPerformancePaletteColor2.TabIndex = 24;
            this.pnlViewListingPerformancePaletteColor2.TabStop = false;
            // 
            // lblFbClicksCaption
            // 
            this.lblFbClicksCaption.BackColor = System.Drawing.Color.Black;
            this.lblFbClicksCaption.Location = new System.Drawing.Point(250, 11);
            this.lblFbClicksCaption.Name = "pnlViewListingPerformancePaletteColor1";
            this.lblFbClicksCaption.Size = new System.Drawing.Size(6, 6);
            this.lblFbClicksCaption.TabIndex = 23;
            this.lblFbClicksCaption.TabStop = false;
            // 
            // lblGoogleClicksCaptionValue
            // 
            this.lblGoogleClicksCaptionValue.Caption = "";
            this.lblGoogleClicksCaptionValue.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGoogleClicksCaptionValue.Location = new System.Drawing.Point(150, 7);
            this.lblGoogleClicksCaptionValue.Name = "lblViewListingPerformanceText0";
            this.lblGoogleClicksCaptionValue.Size = new System.Drawing.Size(90, 18);
            this.lblGoogleClicksCaptionValue.TabIndex = 9;
            this.lblGoogleClicksCaptionValue.TabStop = false;
            // 
            // lblGoogleClicksCaption
            // 
            this.lblGoogleClicksCaption.BackColor = System.Drawing.Color.Black;
            this.lblGoogleClicksCaption.Location = new System.Drawing.Point(142, 11);
            this.lblGoogleClicksCaption.Name = "pnlViewListingPerformancePaletteColor0";
            this.lblGoogleClicksCaption.Size = new System.Drawing.Size(6, 6);
            this.lblGoogleClicksCaption.TabIndex = 22;
            this.lblGoogleClicksCaption.TabStop = false;
            // 
            // pnlHeader
            // 
            this.pnlHeader.Controls.Add(this.panel1);
            this.pnlHeader.Controls.Add(this.labelPeriod);
            this.pnlHeader.Controls.Add(this.cmbAnalysisPeriod);
            this.pnlHeader.Controls.Add(this.lblViewListingPerformanceCaption);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(862, 54);
            this.pnlHeader.TabIndex = 9;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.picNotConfigured);
            this.panel1.Controls.Add(this.lblNotConfigured);
            this.panel1.Location = new System.Drawing.Point(711, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(160, 18);
            this.panel1.TabIndex = 31;
            // 
            // picNotConfigured
            // 
            this.picNotConfigured.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picNotConfigured.BackgroundImage = global::Welvorio.RichClient.MC3Controls.Properties.Resources.WarningIcon;
            this.picNotConfigured.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.picNotConfigured.InitialImage = null;
            this.picNotConfigured.Location = new System.Drawing.Point(45, 0);
            this.picNotConfigured.Name = "picNotConfigured";
            this.picNotConfigured.Size = new System.Drawing.Size(16, 16);
            this.picNotConfigured.TabIndex = 0;
            this.picNotConfigured.TabStop = false;
            // 
            // lblNotConfigured
            // 
            this.lblNotConfigured.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNotConfigured.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNotConfigured.ForeColor = System.Drawing.Color.Peru;
            this.lblNotConfigured.Location = new System.Drawing.Point(18, 0);
            this.lblNotConfigured.Name = "lblNotConfigured";
            this.lblNotConfigured.Size = new System.Drawing.Size(135, 17);
            this.lblNotConfigured.TabIndex = 30;
            this.lblNotConfigured.Text = "";
            this.lblNotConfigured.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelPeriod
            // 
            this.labelPeriod.Caption = "";
            this.labelPeriod.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPeriod.ForeColor = System.Drawing.Color.DimGray;
            this.labelPeriod.Location = new System.Drawing.Point(3, 34);
            this.labelPeriod.Name = "labelPeriod";
            this.labelPeriod.Size = new System.Drawing.Size(363, 16);
            this.labelPeriod.TabIndex = 1;
            this.labelPeriod.TabStop = false;
            // 
            // cmbAnalysisPeriod
            // 
            this.cmbAnalysisPeriod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbAnalysisPeriod.Caption = "";
            this.cmbAnalysisPeriod.Location = new System.Drawing.Point(733, 28);
            this.cmbAnalysisPeriod.Name = "cmbAnalysisPeriod";
            this.cmbAnalysisPeriod.ShowCaption = false;
            this.cmbAnalysisPeriod.Size = new System.Drawing.Size(126, 22);
            this.cmbAnalysisPeriod.TabIndex = 26;
            this.cmbAnalysisPeriod.ValueChanged += new System.EventHandler(this.cmbAnalysisPeriod_ValueChanged);
            // 
            // lblViewListingPerformanceCaption
            // 
            this.lblViewListingPerformanceCaption.Caption = "";
            this.lblViewListingPerformanceCaption.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblViewListingPerformanceCaption.Location = new System.Drawing.Point(0, 3);
            this.lblViewListingPerformanceCaption.Name = "lblViewListingPerformanceCaption";
            this.lblViewListingPerformanceCaption.Size = new System.Drawing.Size(360, 30);
            this.lblViewListingPerformanceCaption.TabIndex = 0;
            this.lblViewListingPerformanceCaption.TabStop = false;
            // 
            // ListingPerformance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.pnlMain);
            this.Name = "ListingPerformance";
            this.Size = new System.Drawing.Size(862, 365);
            this.pnlMain.ResumeLayout(false);
            this.pnlChartContainer.ResumeLayout(false);
            this.pnlChartContainer.PerformLayout();
            this.pnlChart.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chartSawyer)).EndInit();
            this.pnlLegend.ResumeLayout(false);
            this.pnlHeader.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picNotConfigured)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private AppLabel lblFbClicksCaptionValue;
        private System.Windows.Forms.Panel pnlMain;
        private AppLabel lblViewListingPerformanceText2;
        private AppLabel lblViewListingPerformanceText3;
        private AppLabel lblGoogleClicksCaptionValue;
        private System.Windows.Forms.Panel pnlChartContainer;
        private AppLabel pnlViewListingPerformancePaletteColor3;
        private AppLabel pnlViewListingPerformancePaletteColor2;
        private AppLabel lblFbClicksCaption;
        private AppLabel lblGoogleClicksCaption;
        private AppComboBox cmbAnalysisPeriod;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartSawyer;
        private System.Windows.Forms.Panel pnlHeader;
        private AppLabel labelPeriod;
        private AppLabel lblViewListingPerformanceCaption;
        private AppComboBox cmbWebsite;
        private System.Windows.Forms.Panel pnlChart;
        private System.Windows.Forms.Panel pnlLegend;
        private AppPanel panel1;
        private System.Windows.Forms.Label lblNotConfigured;
        private System.Windows.Forms.PictureBox picNotConfigured;
        private AppLabel lblGoogleText;
        private AppLabel lblAdconnectText;
    }
}
