using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.RichClient.MC3Controls.Dialog;

namespace Welvorio.RichClient.MC3Controls.View.Accounting
{
    partial class SaleInvoiceItems
    {
        private Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox appGroupBox1;
        private System.Windows.Forms.Panel childPanel;
        private System.Windows.Forms.Panel parentPanel;
        private System.Windows.Forms.Panel footerPanel;
        private Welvorio.RichClient.MC3Controls.View.Base.AppLabel appLabel4;
        private Welvorio.RichClient.MC3Controls.View.Base.AppLabel labelTaxRate;
        private Welvorio.RichClient.MC3Controls.View.Base.AppLabel labelTotal;
        private Welvorio.RichClient.MC3Controls.View.Base.AppButton buttonAdd;
        private Welvorio.RichClient.MC3Controls.View.Base.AppButton buttonRemove;
        private System.Windows.Forms.Panel headerPanel;
        private Welvorio.RichClient.MC3Controls.View.Base.AppLabel labelName;
        private Welvorio.RichClient.MC3Controls.View.Base.AppLabel labelQuantity;
        private Welvorio.RichClient.MC3Controls.View.Base.AppLabel labelTax;
        private Welvorio.RichClient.MC3Controls.View.Base.AppLabel labelPrice;
        private Welvorio.RichClient.MC3Controls.View.Base.AppLabel labelNo;
        private Welvorio.RichClient.MC3Controls.View.Base.AppCurrencyTaxBox _summaryAppCurrencyTaxBox;

        /// <summary>
        /// Required designer variable.
        /// </summary>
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
            appGroupBox1 = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
            headerPanel = new System.Windows.Forms.Panel();
            labelName = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            labelQuantity = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            labelTax = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            labelPrice = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            labelNo = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            footerPanel = new System.Windows.Forms.Panel();
            _summaryAppCurrencyTaxBox = new Welvorio.RichClient.MC3Controls.View.Base.AppCurrencyTaxBox();
            buttonRemove = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            buttonAdd = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            labelTaxRate = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            labelTotal = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            appLabel4 = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            parentPanel = new System.Windows.Forms.Panel();
            childPanel = new System.Windows.Forms.Panel();

            appGroupBox1.SuspendLayout();
            headerPanel.SuspendLayout();
            footerPanel.SuspendLayout();
            childPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // appGroupBox1
            // 
            appGroupBox1.AutoSize = true;
            appGroupBox1.Controls.Add(headerPanel);
            appGroupBox1.Controls.Add(footerPanel);
            appGroupBox1.Controls.Add(parentPanel);
            appGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            appGroupBox1.Location = new System.Drawing.Point(0, 0);
            appGroupBox1.Name = "appGroupBox1";
            appGroupBox1.Size = new System.Drawing.Size(790, 209);
            appGroupBox1.TabIndex = 0;
            appGroupBox1.TabStop = false;
            appGroupBox1.Text = "Loading ...";
            // 
            // headerPanel
            // 
            headerPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            headerPanel.BackColor = System.Drawing.Color.White;
            headerPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            headerPanel.Controls.Add(labelName);
            headerPanel.Controls.Add(labelQuantity);
            headerPanel.Controls.Add(labelTax);
            headerPanel.Controls.Add(labelPrice);
            headerPanel.Controls.Add(labelNo);
            headerPanel.Location = new System.Drawing.Point(20, 28);
            headerPanel.Name = "headerPanel";
            headerPanel.Size = new System.Drawing.Size(750, 22);
            headerPanel.TabIndex = 11;
            // 
            // labelName
            // 
            labelName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            labelName.Caption = "Item";
            labelName.Dock = System.Windows.Forms.DockStyle.Fill;
            labelName.Location = new System.Drawing.Point(152, 0);
            labelName.Name = "labelName";
            labelName.Size = new System.Drawing.Size(360, 20);
            labelName.TabIndex = 2;
            labelName.TabStop = false;
            // 
            // labelQuantity
            // 
            labelQuantity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            labelQuantity.Caption = "Quantity";
            labelQuantity.Dock = System.Windows.Forms.DockStyle.Right;
            labelQuantity.Location = new System.Drawing.Point(512, 0);
            labelQuantity.Name = "labelQuantity";
            labelQuantity.Size = new System.Drawing.Size(66, 20);
            labelQuantity.TabIndex = 3;
            labelQuantity.TabStop = false;
            // 
            // labelTax
            // 
            labelTax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            labelTax.Caption = "Selling price";
            labelTax.Dock = System.Windows.Forms.DockStyle.Right;
            labelTax.Location = new System.Drawing.Point(578, 0);
            labelTax.Name = "labelTax";
            labelTax.Size = new System.Drawing.Size(170, 20);
            labelTax.TabIndex = 4;
            labelTax.TabStop = false;
            // 
            // labelPrice
            // 
            labelPrice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            labelPrice.Caption = "Catalog No.";
            labelPrice.Dock = System.Windows.Forms.DockStyle.Left;
            labelPrice.Location = new System.Drawing.Point(30, 0);
            labelPrice.Name = "labelPrice";
            labelPrice.Size = new System.Drawing.Size(122, 20);
            labelPrice.TabIndex = 1;
            labelPrice.TabStop = false;
            // 
            // labelNo
            // 
            labelNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            labelNo.Dock = System.Windows.Forms.DockStyle.Left;
            labelNo.Location = new System.Drawing.Point(0, 0);
            labelNo.Name = "labelNo";
            labelNo.Size = new System.Drawing.Size(30, 20);
            labelNo.TabIndex = 0;
            labelNo.TabStop = false;
            // 
            // footerPanel
            // 
            footerPanel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            footerPanel.BackColor = System.Drawing.Color.White;
            footerPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            footerPanel.Controls.Add(_summaryAppCurrencyTaxBox);
            footerPanel.Controls.Add(buttonRemove);
            footerPanel.Controls.Add(buttonAdd);
            footerPanel.Controls.Add(labelTaxRate);
            footerPanel.Controls.Add(labelTotal);
            footerPanel.Controls.Add(appLabel4);
            footerPanel.Location = new System.Drawing.Point(20, 153);
            footerPanel.Name = "footerPanel";
            footerPanel.Size = new System.Drawing.Size(750, 56);
            footerPanel.TabIndex = 1;
            // 
            // _summaryAppCurrencyTaxBox
            // 
            _summaryAppCurrencyTaxBox.Caption = "Discount";
            _summaryAppCurrencyTaxBox.CaptionWidth = 86;
            _summaryAppCurrencyTaxBox.Location = new System.Drawing.Point(511, 2);
            _summaryAppCurrencyTaxBox.LockCurrency = true;
            _summaryAppCurrencyTaxBox.Name = "_summaryAppCurrencyTaxBox";
            _summaryAppCurrencyTaxBox.Size = new System.Drawing.Size(229, 21);
            _summaryAppCurrencyTaxBox.TabIndex = 0;
            _summaryAppCurrencyTaxBox.ValueChanged += new System.EventHandler(this.SummaryAppCurrencyTaxBox_OnValueChanged);
            // 
            // buttonRemove
            // 
            buttonRemove.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            buttonRemove.Caption = "Remove >>";
            buttonRemove.Location = new System.Drawing.Point(99, 29);
            buttonRemove.Name = "buttonRemove";
            buttonRemove.Size = new System.Drawing.Size(90, 22);
            buttonRemove.TabIndex = 2;
            buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
            // 
            // buttonAdd
            // 
            buttonAdd.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            buttonAdd.Caption = "Add";
            buttonAdd.Location = new System.Drawing.Point(3, 29);
            buttonAdd.Name = "buttonAdd";
            buttonAdd.Size = new System.Drawing.Size(90, 22);
            buttonAdd.TabIndex = 1;
            buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // labelTaxRate
            // 
            labelTaxRate.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            labelTaxRate.Caption = "Tax";
            labelTaxRate.Location = new System.Drawing.Point(512, 33);
            labelTaxRate.Name = "labelTaxRate";
            labelTaxRate.Size = new System.Drawing.Size(40, 15);
            labelTaxRate.TabIndex = 3;
            labelTaxRate.TabStop = false;
            // 
            // labelTotal
            // 
            labelTotal.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            labelTotal.Location = new System.Drawing.Point(665, 33);
            labelTotal.Name = "labelTotal";
            labelTotal.Size = new System.Drawing.Size(80, 15);
            labelTotal.TabIndex = 5;
            labelTotal.TabStop = false;
            // 
            // appLabel4
            // 
            appLabel4.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            appLabel4.Location = new System.Drawing.Point(558, 33);
            appLabel4.Name = "appLabel4";
            appLabel4.Size = new System.Drawing.Size(100, 15);
            appLabel4.TabIndex = 4;
            appLabel4.TabStop = false;
            // 
            // parentPanel
            // 
            parentPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            parentPanel.AutoScroll = true;
            parentPanel.BackColor = System.Drawing.Color.White;
            parentPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            parentPanel.Location = new System.Drawing.Point(20, 49);
            parentPanel.Name = "parentPanel";
            parentPanel.Size = new System.Drawing.Size(750, 109);
            parentPanel.TabIndex = 0;
            parentPanel.Resize += new System.EventHandler(this.parentPanel_OnResize);
            // 
            // childPanel
            // 
            childPanel.Controls.Add(appGroupBox1);
            childPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            childPanel.Location = new System.Drawing.Point(0, 0);
            childPanel.Name = "childPanel";
            childPanel.Size = new System.Drawing.Size(790, 209);
            childPanel.TabIndex = 0;
            // 
            // SaleInvoiceItems
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(childPanel);
            this.Name = "SaleInvoiceItems";
            this.Size = new System.Drawing.Size(790, 209);

            appGroupBox1.ResumeLayout(false);
            headerPanel.ResumeLayout(false);
            footerPanel.ResumeLayout(false);
            childPanel.ResumeLayout(false);
            childPanel.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
