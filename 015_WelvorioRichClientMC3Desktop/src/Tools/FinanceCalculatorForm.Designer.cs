using System.ComponentModel;
using System.Windows.Forms;

using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.View.Tools;

namespace Welvorio.RichClient.MC3Desktop.Tools
{
  partial class FinanceCalculatorForm : AppEditibleFormBase
  {
    private IContainer components;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (this.components != null))
      {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.financeCalc = new FinanceCalculator();
      this.appPanel1 = new Panel();
      this.tabControl = new TabControl();
      this.tabFinanceCalc = new TabPage();
      this.appPanel1.SuspendLayout();
      this.tabControl.SuspendLayout();
      this.tabFinanceCalc.SuspendLayout();
      this.SuspendLayout();

      //--------------------------------------------------------------------------
      // pnlBottom

      this.pnlBottom.Location = new System.Drawing.Point(0, 726);
      this.pnlBottom.Size = new System.Drawing.Size(984, 33);

      //--------------------------------------------------------------------------
      // financeCalc

      this.financeCalc.ControlSize = new System.Drawing.Size(0, 0);
      this.financeCalc.Dock = System.Windows.Forms.DockStyle.Fill;
      this.financeCalc.Location = new System.Drawing.Point(3, 3);
      this.financeCalc.Name = "financeCalc";
      this.financeCalc.Size = new System.Drawing.Size(964, 637);
      this.financeCalc.TabIndex = 0;
      this.financeCalc.View = null;
      this.financeCalc.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.HandleCommand);
      this.financeCalc.CreateFormCommandInvoked += new Welvorio.RichClient.MC3Controls.View.Base.CreateFormCommandInvokedEventHandler(this.HandleCreateFormCommand);

      //--------------------------------------------------------------------------
      // appPanel1

      this.appPanel1.Controls.Add(this.tabControl);
      this.appPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.appPanel1.Location = new System.Drawing.Point(0, 49);
      this.appPanel1.Name = "appPanel1";
      this.appPanel1.Padding = new System.Windows.Forms.Padding(3);
      this.appPanel1.Size = new System.Drawing.Size(984, 677);
      this.appPanel1.TabIndex = 4;

      //--------------------------------------------------------------------------
      // tabControl

      this.tabControl.Controls.Add(this.tabFinanceCalc);
      this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tabControl.Location = new System.Drawing.Point(3, 3);
      this.tabControl.Name = "tabControl";
      this.tabControl.SelectedIndex = 0;
      this.tabControl.Size = new System.Drawing.Size(978, 671);
      this.tabControl.TabIndex = 1;

      //--------------------------------------------------------------------------
      // tabFinanceCalc

      this.tabFinanceCalc.Controls.Add(this.financeCalc);
      this.tabFinanceCalc.Location = new System.Drawing.Point(4, 24);
      this.tabFinanceCalc.Name = "tabFinanceCalc";
      this.tabFinanceCalc.Padding = new System.Windows.Forms.Padding(3);
      this.tabFinanceCalc.Size = new System.Drawing.Size(970, 643);
      this.tabFinanceCalc.TabIndex = 0;
      this.tabFinanceCalc.Text = "Reverse Calculator";
      this.tabFinanceCalc.UseVisualStyleBackColor = true;

      // FinanceCalculatorForm

      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(984, 781);
      this.Controls.Add(this.appPanel1);
      this.MaximumSize = new System.Drawing.Size(1000, 820);
      this.MinimumSize = new System.Drawing.Size(1000, 820);
      this.Name = "FinanceCalculatorForm";
      this.Text = "Finance Calculator";
      this.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.HandleToolBarCommand);

      this.Controls.SetChildIndex(this.pnlBottom, 0);
      this.Controls.SetChildIndex(this.appPanel1, 0);

      this.appPanel1.ResumeLayout(false);
      this.tabControl.ResumeLayout(false);
      this.tabFinanceCalc.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private ToolStripMenuItem menuMotorFinanceView;
    private ToolStripMenuItem menuMarineFinanceView;

    private FinanceCalculator financeCalc;
    private Panel appPanel1;
    private TabControl tabControl;
    private TabPage tabFinanceCalc;
  }
}
