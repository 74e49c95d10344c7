using Welvorio.Utilities.Common.Resources;
using System.Drawing;
using System.Windows.Forms;
using Welvorio.RichClient.MC3Controls.View.Base;

namespace Welvorio.RichClient.MC3Controls.View.VehicleInsights
{
    public partial class GoogleConfig
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Constructors

        /// <summary>
        /// Public contructor
        /// </summary>
        public GoogleConfig()
        {
            InitializeComponent();
        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
            this.labelResults = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.captionEstResults = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.captionResults = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.labelSpend = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.captionSpend = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.labelBudget = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.labelCpc = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.txtCpc = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
            this.txtBudget = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
            this.captionBudget = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.captionStatus = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.actionRucm = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.caption = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.captionEstResults);
            this.groupBox.Controls.Add(this.labelResults);
            this.groupBox.Controls.Add(this.captionResults);
            this.groupBox.Controls.Add(this.labelSpend);
            this.groupBox.Controls.Add(this.captionSpend);
            this.groupBox.Controls.Add(this.labelBudget);
            this.groupBox.Controls.Add(this.labelCpc);
            this.groupBox.Controls.Add(this.txtCpc);
            this.groupBox.Controls.Add(this.txtBudget);
            this.groupBox.Controls.Add(this.captionBudget);
            this.groupBox.Controls.Add(this.captionStatus);
            this.groupBox.Controls.Add(this.actionRucm);
            this.groupBox.Controls.Add(this.pictureBox);
            this.groupBox.Controls.Add(this.caption);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.Name = "cpz";
            this.groupBox.Size = new System.Drawing.Size(551, 192);
            this.groupBox.TabIndex = 0;
            this.groupBox.TabStop = false;
            this.groupBox.Text = "Google";
            // 
            // captionEstResults
            // 
            this.captionEstResults.Caption = "--";
            this.captionEstResults.Location = new System.Drawing.Point(210, 136);
            this.captionEstResults.Name = "captionStatus";
            this.captionEstResults.Size = new System.Drawing.Size(180, 18);
            this.captionEstResults.TabIndex = 15;
            this.captionEstResults.TabStop = false;
            // 
            // labelResults
            // 
            this.labelResults.Caption = "Est Results";
            this.labelResults.Location = new System.Drawing.Point(80, 136);
            this.labelResults.Name = "labelResults";
            this.labelResults.Size = new System.Drawing.Size(124, 18);
            this.labelResults.TabIndex = 20;
            this.labelResults.TabStop = false;
            // 
            // captionResults
            // 
            this.captionResults.Caption = "--";
            this.captionResults.Location = new System.Drawing.Point(210, 108);
            this.captionResults.Name = "spendCaption";
            this.captionResults.Size = new System.Drawing.Size(180, 18);
            this.captionResults.TabIndex = 13;
            this.captionResults.TabStop = false;
            // 
            // labelSpend
            // 
            this.labelSpend.Caption = "per click";
            this.labelSpend.Location = new System.Drawing.Point(396, 80);
            this.labelSpend.Name = "labelSpend";
            this.labelSpend.Size = new System.Drawing.Size(42, 18);
            this.labelSpend.TabIndex = 19;
            this.labelSpend.TabStop = false;
            // 
            // captionSpend
            // 
            this.captionSpend.Caption = "Est Spend";
            this.captionSpend.Location = new System.Drawing.Point(80, 108);
            this.captionSpend.Name = "labelStatus";
            this.captionSpend.Size = new System.Drawing.Size(60, 18);
            this.captionSpend.TabIndex = 14;
            this.captionSpend.TabStop = false;
            // 
            // labelBudget
            // 
            this.labelBudget.Caption = "per day";
            this.labelBudget.Location = new System.Drawing.Point(396, 52);
            this.labelBudget.Name = "labelBudget";
            this.labelBudget.Size = new System.Drawing.Size(42, 18);
            this.labelBudget.TabIndex = 18;
            this.labelBudget.TabStop = false;
            // 
            // labelCpc
            // 
            this.labelCpc.Caption = "Cost Per Click";
            this.labelCpc.Location = new System.Drawing.Point(80, 80);
            this.labelCpc.Name = "labelCpc";
            this.labelCpc.Size = new System.Drawing.Size(124, 18);
            this.labelCpc.TabIndex = 12;
            this.labelCpc.TabStop = false;
            // 
            // txtCpc
            // 
            this.txtCpc.BlankValue = 0;
            this.txtCpc.Caption = "Currency";
            this.txtCpc.Location = new System.Drawing.Point(210, 76);
            this.txtCpc.Name = "txtCpc";
            this.txtCpc.ShowCaption = false;
            this.txtCpc.Size = new System.Drawing.Size(180, 22);
            this.txtCpc.TabIndex = 17;
            this.txtCpc.ValidationStatus = Welvorio.RichClient.MC3Controls.View.Base.ControlValidationStatus.Highlighted;
            // 
            // txtBudget
            // 
            this.txtBudget.BlankValue = 0;
            this.txtBudget.Caption = "Currency";
            this.txtBudget.Location = new System.Drawing.Point(210, 48);
            this.txtBudget.Name = "txtBudget";
            this.txtBudget.ShowCaption = false;
            this.txtBudget.Size = new System.Drawing.Size(180, 22);
            this.txtBudget.TabIndex = 16;
            this.txtBudget.ValidationStatus = Welvorio.RichClient.MC3Controls.View.Base.ControlValidationStatus.Highlighted;
            // 
            // captionBudget
            // 
            this.captionBudget.Caption = "Budget";
            this.captionBudget.Location = new System.Drawing.Point(80, 52);
            this.captionBudget.Name = "cb";
            this.captionBudget.Size = new System.Drawing.Size(124, 18);
            this.captionBudget.TabIndex = 10;
            this.captionBudget.TabStop = false;
            // 
            // captionStatus
            // 
            this.captionStatus.Caption = "--";
            this.captionStatus.Location = new System.Drawing.Point(210, 24);
            this.captionStatus.Name = "captionCampaign";
            this.captionStatus.Size = new System.Drawing.Size(180, 18);
            this.captionStatus.TabIndex = 9;
            this.captionStatus.TabStop = false;
            // 
            // actionRucm
            // 
            this.actionRucm.Location = new System.Drawing.Point(396, 20);
            this.actionRucm.Name = "actionRucm";
            this.actionRucm.Size = new System.Drawing.Size(80, 22);
            this.actionRucm.TabIndex = 2;
            this.actionRucm.Click += new System.EventHandler(this.GetEvent);
            // 
            // pictureBox
            // 
            this.pictureBox.Image = global::Welvorio.RichClient.MC3Controls.Properties.Resources.GoogleSetting;
            this.pictureBox.Location = new System.Drawing.Point(12, 24);
            this.pictureBox.Name = "pictureBox1";
            this.pictureBox.Size = new System.Drawing.Size(48, 48);
            this.pictureBox.TabIndex = 3;
            this.pictureBox.TabStop = false;
            // 
            // caption
            // 
            this.caption.Caption = "Campaign";
            this.caption.Location = new System.Drawing.Point(80, 24);
            this.caption.Name = "caption";
            this.caption.Size = new System.Drawing.Size(124, 18);
            this.caption.TabIndex = 0;
            this.caption.TabStop = false;
            // 
            // GoogleConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.groupBox);
            this.Name = "GoogleConfig";
            this.Size = new System.Drawing.Size(551, 192);
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox groupBox;
        private System.Windows.Forms.PictureBox pictureBox;
        private Welvorio.RichClient.MC3Controls.View.Base.AppLabel caption;
        private Welvorio.RichClient.MC3Controls.View.Base.AppButton actionRucm;
        private Welvorio.RichClient.MC3Controls.View.Base.AppLabel captionStatus;
        private Welvorio.RichClient.MC3Controls.View.Base.AppLabel captionEstResults;
        private Welvorio.RichClient.MC3Controls.View.Base.AppLabel captionResults;
        private Welvorio.RichClient.MC3Controls.View.Base.AppLabel captionSpend;
        private Welvorio.RichClient.MC3Controls.View.Base.AppLabel labelCpc;
        private Welvorio.RichClient.MC3Controls.View.Base.AppLabel captionBudget;
        private Welvorio.RichClient.MC3Controls.View.Base.AppLabel labelSpend;
        private Welvorio.RichClient.MC3Controls.View.Base.AppLabel labelBudget;
        private Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox txtCpc;
        private Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox txtBudget;
        private Welvorio.RichClient.MC3Controls.View.Base.AppLabel labelResults;
    }
}
