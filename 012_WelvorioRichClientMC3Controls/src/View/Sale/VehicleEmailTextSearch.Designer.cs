namespace Welvorio.RichClient.MC3Controls.View.Sale
{
  partial class VehicleEmailTextSearch
  {
    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
      this.appPanel1 = new Welvorio.RichClient.MC3Controls.View.Base.AppPanel();
      this.panelAudit = new System.Windows.Forms.Panel();
      this.Viewer = new Welvorio.RichClient.MC3Controls.View.Administration.ViewContainer();
      this.appPanel1.SuspendLayout();
      this.panelAudit.SuspendLayout();
      this.SuspendLayout();
      // 
      // appPanel1
      // 
      this.appPanel1.BackColor = System.Drawing.Color.White;
      this.appPanel1.BorderColor = System.Drawing.Color.DimGray;
      this.appPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.appPanel1.Controls.Add(this.panelAudit);
      this.appPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.appPanel1.Location = new System.Drawing.Point(0, 0);
      this.appPanel1.Margin = new System.Windows.Forms.Padding(3, 323, 3, 3);
      this.appPanel1.Name = "appPanel1";
      this.appPanel1.Padding = new System.Windows.Forms.Padding(6, 3, 6, 6);
      this.appPanel1.Size = new System.Drawing.Size(800, 431);
      this.appPanel1.TabIndex = 2;
      // 
      // panelAudit
      // 
      this.panelAudit.BackColor = System.Drawing.Color.White;
      this.panelAudit.Controls.Add(this.Viewer);
      this.panelAudit.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelAudit.Location = new System.Drawing.Point(6, 3);
      this.panelAudit.Name = "panelAudit";
      this.panelAudit.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
      this.panelAudit.Size = new System.Drawing.Size(788, 422);
      this.panelAudit.TabIndex = 4;
      // 
      // Viewer
      // 
      this.Viewer.Dock = System.Windows.Forms.DockStyle.Fill;
      this.Viewer.Location = new System.Drawing.Point(0, 3);
      this.Viewer.Name = "Viewer";
      this.Viewer.Size = new System.Drawing.Size(788, 419);
      this.Viewer.TabIndex = 0;
      this.Viewer.CommandInvoked += new Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.Viewer_CommandInvoked);
      // 
      // VehicleEmailTextSearch
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.appPanel1);
      this.Name = "VehicleRegistrationSearch";
      this.Size = new System.Drawing.Size(800, 431);
      this.Controls.SetChildIndex(this.appPanel1, 0);
      this.appPanel1.ResumeLayout(false);
      this.panelAudit.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    #endregion

    private Base.AppPanel appPanel1;
    private System.Windows.Forms.Panel panelAudit;
    private Administration.ViewContainer Viewer;
  }
}
