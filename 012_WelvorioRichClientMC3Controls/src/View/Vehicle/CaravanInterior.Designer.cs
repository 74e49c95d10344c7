namespace Welvorio.RichClient.MC3Controls.View.Vehicle
{
  using System.ComponentModel;
  using System.Windows.Forms;
  using Welvorio.RichClient.MC3Controls.View.Base;

  partial class CaravanInterior
  {
    private AppGroupBox gb1;
    private AppGroupBox gb2;
    private Panel p1;
    private Panel p2;
    private AppComboBox acb1;
    private AppCheckedListBox aclb1;
    private AppButton ab1;

    private AppGroupBox gb3;

    private AppDecimalBox ndb1;

    private IContainer components;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(
      bool  disposing)
    {
      if (disposing && components != null)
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
    private void  InitializeComponent()
    {
      this.gb1 = new AppGroupBox();
      this.acb1 = new AppComboBox();
      this.gb2 = new AppGroupBox();
      this.ab1 = new AppButton();
      this.aclb1 = new AppCheckedListBox();
      this.p1 = new Panel();
      this.gb3 = new AppGroupBox();
      this.ndb1 = new AppDecimalBox();
      this.p2 = new Panel();
      this.gb1.SuspendLayout();
      this.gb2.SuspendLayout();
      this.p1.SuspendLayout();
      this.gb3.SuspendLayout();
      this.p2.SuspendLayout();
      this.SuspendLayout();
      // 
      // gb1
      // 
      this.gb1.Controls.Add(this.acb1);
      this.gb1.Dock = DockStyle.Top;
      this.gb1.Location = new System.Drawing.Point(0, 0);
      this.gb1.Name = "gb1";
      this.gb1.Size = new System.Drawing.Size(435, 60);
      this.gb1.TabIndex = 0;
      this.gb1.TabStop = false;
      this.gb1.Text = "Interior Color";
      // 
      // acb1
      // 
      this.acb1.Caption = "Interior Color";
      this.acb1.IncludeAddNew = true;
      this.acb1.Location = new System.Drawing.Point(20, 30);
      this.acb1.Name = "acb1";
      this.acb1.Size = new System.Drawing.Size(340, 24);
      this.acb1.TabIndex = 0;
      this.acb1.AddNewSelected += new System.EventHandler(this.OnInteriorColorAddNew);
      // 
      // gb2
      // 
      this.gb2.Controls.Add(this.ab1);
      this.gb2.Controls.Add(this.aclb1);
      this.gb2.Dock = DockStyle.Fill;
      this.gb2.Location = new System.Drawing.Point(10, 0);
      this.gb2.Name = "gb2";
      this.gb2.Padding = new Padding(20, 11, 10, 11);
      this.gb2.Size = new System.Drawing.Size(460, 550);
      this.gb2.TabIndex = 0;
      this.gb2.TabStop = false;
      this.gb2.Text = "Interior Features";
      // 
      // ab1
      // 
      this.ab1.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left);
      this.ab1.Caption = "Update";
      this.ab1.Location = new System.Drawing.Point(295, 516);
      this.ab1.Name = "ab1";
      this.ab1.Size = new System.Drawing.Size(100, 24);
      this.ab1.TabIndex = 1;
      this.ab1.Click += new System.EventHandler(this.OnUpdateClicked);
      // 
      // aclb1
      // 
      this.aclb1.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left);
      this.aclb1.Location = new System.Drawing.Point(20, 30);
      this.aclb1.Name = "aclb1";
      this.aclb1.Size = new System.Drawing.Size(375, 480);
      this.aclb1.SuppressExceptions = true;
      this.aclb1.TabIndex = 0;
      // 
      // p1
      // 
      this.p1.Controls.Add(this.gb3);
      this.p1.Controls.Add(this.gb1);
      this.p1.Dock = DockStyle.Left;
      this.p1.Location = new System.Drawing.Point(0, 0);
      this.p1.Name = "p1";
      this.p1.Size = new System.Drawing.Size(435, 550);
      this.p1.TabIndex = 0;
      // 
      // gb3
      // 
      this.gb3.Controls.Add(this.ndb1);
      this.gb3.Dock = DockStyle.Top;
      this.gb3.Location = new System.Drawing.Point(0, 60);
      this.gb3.Name = "gb3";
      this.gb3.Size = new System.Drawing.Size(435, 60);
      this.gb3.TabIndex = 1;
      this.gb3.TabStop = false;
      this.gb3.Text = "Berth(s)";
      // 
      // ndb1
      // 
      this.ndb1.BlankValue = -1;
      this.ndb1.Caption = "Berths";
      this.ndb1.Location = new System.Drawing.Point(20, 30);
      this.ndb1.Name = "ndb1";
      this.ndb1.Precision = 0;
      this.ndb1.Size = new System.Drawing.Size(340, 24);
      this.ndb1.TabIndex = 0;
      this.ndb1.TextBoxHeight = 24;
      // 
      // p2
      // 
      this.p2.Controls.Add(this.gb2);
      this.p2.Dock = DockStyle.Fill;
      this.p2.Location = new System.Drawing.Point(435, 0);
      this.p2.Name = "p2";
      this.p2.Padding = new Padding(10, 0, 0, 0);
      this.p2.Size = new System.Drawing.Size(470, 550);
      this.p2.TabIndex = 0;

      // 
      // CaravanInterior
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
      this.Controls.Add(this.p2);
      this.Controls.Add(this.p1);
      this.Name = "CaravanInterior";
      this.Size = new System.Drawing.Size(905, 550);
      this.gb1.ResumeLayout(false);
      this.gb2.ResumeLayout(false);
      this.p1.ResumeLayout(false);
      this.gb3.ResumeLayout(false);
      this.p2.ResumeLayout(false);
      this.ResumeLayout(false);
    }
    
    #endregion
  }
}
