namespace Welvorio.RichClient.MC3Controls.View.Administration
{
    partial class ReportDetails
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this._btnSet = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this._openFileDlg = new System.Windows.Forms.OpenFileDialog();
            this._name = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
            this._panel = new System.Windows.Forms.Panel();
            this._specFunc = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this._description = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
            this._lblFilename = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this._filenameCaption = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this._type = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this._specScopeFlagsFinance = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox();
            this._specScopeLabel = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this._panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _btnSet
            // 
            this._btnSet.Caption = "";
            this._btnSet.Location = new System.Drawing.Point(363, 33);
            this._btnSet.Name = "_btnSet";
            this._btnSet.Size = new System.Drawing.Size(60, 24);
            this._btnSet.TabIndex = 3;
            this._btnSet.Click += new System.EventHandler(this._btnSet_Click);
            // 
            // _openFileDlg
            // 
            this._openFileDlg.Filter = "";
            // 
            // _name
            // 
            this._name.Caption = "";
            this._name.Location = new System.Drawing.Point(3, 3);
            this._name.Name = "_name";
            this._name.Size = new System.Drawing.Size(420, 24);
            this._name.TabIndex = 0;
            this._name.TextBoxHeight = 24;
            // 
            // _panel
            // 
            this._panel.Controls.Add(this._specScopeLabel);
            this._panel.Controls.Add(this._specScopeFlagsFinance);
            this._panel.Controls.Add(this._specFunc);
            this._panel.Controls.Add(this._description);
            this._panel.Controls.Add(this._lblFilename);
            this._panel.Controls.Add(this._filenameCaption);
            this._panel.Controls.Add(this._type);
            this._panel.Controls.Add(this._name);
            this._panel.Controls.Add(this._btnSet);
            this._panel.Dock = System.Windows.Forms.DockStyle.Top;
            this._panel.Location = new System.Drawing.Point(0, 0);
            this._panel.Name = "_panel";
            this._panel.Size = new System.Drawing.Size(662, 329);
            this._panel.TabIndex = 0;
            this._panel.Text = "";
            // 
            // _specFunc
            // 
            this._specFunc.Caption = "";
            this._specFunc.Description = "";
            this._specFunc.Location = new System.Drawing.Point(3, 173);
            this._specFunc.Name = "_specFunc";
            this._specFunc.ShowDescription = true;
            this._specFunc.Size = new System.Drawing.Size(420, 44);
            this._specFunc.TabIndex = 6;
            this._specFunc.ValueChanged += new System.EventHandler(this._selectedCommodity_ValueChanged);
            // 
            // _description
            // 
            this._description.Caption = "";
            this._description.Location = new System.Drawing.Point(3, 63);
            this._description.Multiline = true;
            this._description.Name = "_description";
            this._description.Size = new System.Drawing.Size(420, 54);
            this._description.TabIndex = 4;
            this._description.TextBoxHeight = 52;
            // 
            // _lblFilename
            // 
            this._lblFilename.Caption = "";
            this._lblFilename.HelpTopic = null;
            this._lblFilename.Location = new System.Drawing.Point(143, 33);
            this._lblFilename.Name = "_lblFilename";
            this._lblFilename.Size = new System.Drawing.Size(214, 24);
            this._lblFilename.TabIndex = 2;
            this._lblFilename.TabStop = false;
            // 
            // _filenameCaption
            // 
            this._filenameCaption.Caption = "";
            this._filenameCaption.HelpTopic = null;
            this._filenameCaption.Location = new System.Drawing.Point(3, 33);
            this._filenameCaption.Name = "_filenameCaption";
            this._filenameCaption.Size = new System.Drawing.Size(100, 24);
            this._filenameCaption.TabIndex = 1;
            this._filenameCaption.TabStop = false;
            // 
            // _type
            // 
            this._type.Caption = "";
            this._type.Description = "";
            this._type.Location = new System.Drawing.Point(3, 123);
            this._type.Name = "_type";
            this._type.ShowDescription = true;
            this._type.Size = new System.Drawing.Size(420, 44);
            this._type.TabIndex = 5;
            // 
            // _specScopeFlagsFinance
            // 
            this._specScopeFlagsFinance.Caption = "";
            this._specScopeFlagsFinance.Location = new System.Drawing.Point(143, 226);
            this._specScopeFlagsFinance.Name = "_specScopeFlagsFinance";
            this._specScopeFlagsFinance.Size = new System.Drawing.Size(280, 18);
            this._specScopeFlagsFinance.TabIndex = 24;
            // 
            // _specScopeLabel
            // 
            this._specScopeLabel.Caption = "";
            this._specScopeLabel.HelpTopic = null;
            this._specScopeLabel.Location = new System.Drawing.Point(3, 223);
            this._specScopeLabel.Name = "_specScopeLabel";
            this._specScopeLabel.Size = new System.Drawing.Size(100, 24);
            this._specScopeLabel.TabIndex = 25;
            this._specScopeLabel.TabStop = false;
            // 
            // ReportDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.Controls.Add(this._panel);
            this.Name = "ReportDetails";
            this.Size = new System.Drawing.Size(662, 364);
            this.Controls.SetChildIndex(this._panel, 0);
            this._panel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Welvorio.RichClient.MC3Controls.View.Base.AppButton _btnSet;
        private System.Windows.Forms.OpenFileDialog _openFileDlg;
        private Welvorio.RichClient.MC3Controls.View.Base.AppTextBox _name;
        private System.Windows.Forms.Panel _panel;
        private Welvorio.RichClient.MC3Controls.View.Base.AppComboBox _type;
        private Welvorio.RichClient.MC3Controls.View.Base.AppLabel _filenameCaption;
        private Welvorio.RichClient.MC3Controls.View.Base.AppLabel _lblFilename;
        private Welvorio.RichClient.MC3Controls.View.Base.AppTextBox _description;
        private Welvorio.RichClient.MC3Controls.View.Base.AppComboBox _specFunc;
        private Welvorio.RichClient.MC3Controls.View.Base.AppLabel _specScopeLabel;
        private Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox _specScopeFlagsFinance;
    }
}
