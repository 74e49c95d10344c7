using Welvorio.Utilities.Common.Resources;
using System.Drawing;
using System.Windows.Forms;
using Welvorio.RichClient.MC3Controls.View.Base;

namespace Welvorio.RichClient.MC3Controls.View.VehicleInsights
{
    public partial class FacebookConfig
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Constructors

        /// <summary>
        /// Public contructor
        /// </summary>
        public FacebookConfig()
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
            this.labelStatus = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.captionResults = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.captionClick = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.captionSpend = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.labelCpc = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.labelbudget = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.txtCpu = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
            this.txtbudget = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
            this.captionBudget = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.captionStatus = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.actionRucm = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.caption = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.labelStatus);
            this.groupBox.Controls.Add(this.labelResults);
            this.groupBox.Controls.Add(this.captionResults);
            this.groupBox.Controls.Add(this.captionClick);
            this.groupBox.Controls.Add(this.captionSpend);
            this.groupBox.Controls.Add(this.labelbudget);
            this.groupBox.Controls.Add(this.labelCpc);
            this.groupBox.Controls.Add(this.txtCpu);
            this.groupBox.Controls.Add(this.txtbudget);
            this.groupBox.Controls.Add(this.captionBudget);
            this.groupBox.Controls.Add(this.captionStatus);
            this.groupBox.Controls.Add(this.actionRucm);
            this.groupBox.Controls.Add(this.pictureBox1);
            this.groupBox.Controls.Add(this.caption);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.Name = "cpz";
            this.groupBox.Size = new System.Drawing.Size(551, 192);
            this.groupBox.TabIndex = 0;
            this.groupBox.TabStop = false;
            this.groupBox.Text = "Facebook - Instagram";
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
            // labelStatus
            // 
            this.labelStatus.Caption = "--";
            this.labelStatus.Location = new System.Drawing.Point(210, 136);
            this.labelStatus.Name = "captionStatus";
            this.labelStatus.Size = new System.Drawing.Size(180, 18);
            this.labelStatus.TabIndex = 15;
            this.labelStatus.TabStop = false;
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
            // captionClick
            // 
            this.captionClick.Caption = "per click";
            this.captionClick.Location = new System.Drawing.Point(396, 80);
            this.captionClick.Name = "labelSpend";
            this.captionClick.Size = new System.Drawing.Size(42, 18);
            this.captionClick.TabIndex = 19;
            this.captionClick.TabStop = false;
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
            // labelCpc
            // 
            this.labelCpc.Caption = "Cost Per Click";
            this.labelCpc.Location = new System.Drawing.Point(80, 80);
            this.labelCpc.Name = "labelCpc";
            this.labelCpc.Size = new System.Drawing.Size(124, 18);
            this.labelCpc.TabIndex = 12;
            this.labelCpc.TabStop = false;
            // 
            // labelbudget
            // 
            this.labelbudget.Caption = "per day";
            this.labelbudget.Location = new System.Drawing.Point(396, 52);
            this.labelbudget.Name = "labelBudget";
            this.labelbudget.Size = new System.Drawing.Size(42, 18);
            this.labelbudget.TabIndex = 18;
            this.labelbudget.TabStop = false;
            // 
            // txtCpu
            // 
            this.txtCpu.BlankValue = 0;
            this.txtCpu.Caption = "Currency";
            this.txtCpu.Location = new System.Drawing.Point(210, 76);
            this.txtCpu.Name = "txtCpc";
            this.txtCpu.ShowCaption = false;
            this.txtCpu.Size = new System.Drawing.Size(180, 22);
            this.txtCpu.TabIndex = 17;
            this.txtCpu.ValidationStatus = Welvorio.RichClient.MC3Controls.View.Base.ControlValidationStatus.Highlighted;
            // 
            // txtbudget
            // 
            this.txtbudget.BlankValue = 0;
            this.txtbudget.Caption = "Currency";
            this.txtbudget.Location = new System.Drawing.Point(210, 48);
            this.txtbudget.Name = "txtBudget";
            this.txtbudget.ShowCaption = false;
            this.txtbudget.Size = new System.Drawing.Size(180, 22);
            this.txtbudget.TabIndex = 16;
            this.txtbudget.ValidationStatus = Welvorio.RichClient.MC3Controls.View.Base.ControlValidationStatus.Highlighted;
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
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Welvorio.RichClient.MC3Controls.Properties.Resources.FacebookSetting;
            this.pictureBox1.Location = new System.Drawing.Point(12, 24);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(48, 48);
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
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
            // FacebookConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.groupBox);
            this.Name = "j";
            this.Size = new System.Drawing.Size(551, 192);
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox groupBox;
        private System.Windows.Forms.PictureBox pictureBox1;
        private Welvorio.RichClient.MC3Controls.View.Base.AppLabel caption;
        private Welvorio.RichClient.MC3Controls.View.Base.AppButton actionRucm;
        private Welvorio.RichClient.MC3Controls.View.Base.AppLabel captionStatus;
        private Welvorio.RichClient.MC3Controls.View.Base.AppLabel labelStatus;
        private Welvorio.RichClient.MC3Controls.View.Base.AppLabel captionResults;
        private Welvorio.RichClient.MC3Controls.View.Base.AppLabel captionSpend;
        private Welvorio.RichClient.MC3Controls.View.Base.AppLabel labelCpc;
        private Welvorio.RichClient.MC3Controls.View.Base.AppLabel captionBudget;
        private Welvorio.RichClient.MC3Controls.View.Base.AppLabel captionClick;
        private Welvorio.RichClient.MC3Controls.View.Base.AppLabel labelbudget;
        private Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox txtCpu;
        private Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox txtbudget;
        private Welvorio.RichClient.MC3Controls.View.Base.AppLabel labelResults;
    }
}
