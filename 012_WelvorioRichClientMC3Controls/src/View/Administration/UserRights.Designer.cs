#pragma warning disable 1591

using Welvorio.RichClient.MC3Controls.View.Base;

namespace Welvorio.RichClient.MC3Controls.View.Administration
{
    partial class UserRights
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tree = new AppTreeView();
            this.pnlCkbAll = new System.Windows.Forms.Panel();
            this.ckbAll = new AppCheckBox();
            this.pnlTreeMenu = new System.Windows.Forms.Panel();
            this.btnCollapse = new AppButton();
            this.btnExpand = new AppButton();
            this.btnUncheckAll = new AppButton();
            this.btnCheckAll = new AppButton();
            this.pnlTree = new System.Windows.Forms.Panel();
            this.pnlTreeLeft = new System.Windows.Forms.Panel();
            this.pnlTreeBottom = new System.Windows.Forms.Panel();
            this.cboSecurityScopeDealerDetails = new AppComboBox();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.cboSecurityScopeCustomerDetails = new AppComboBox();
            this.btnCopyPermissions = new AppButton();
            this.pnlCkbAll.SuspendLayout();
            this.pnlTreeMenu.SuspendLayout();
            this.pnlTree.SuspendLayout();
            this.pnlTreeLeft.SuspendLayout();
            this.pnlTreeBottom.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // tree
            // 
            this.tree.CheckBoxes = true;
            this.tree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tree.Location = new System.Drawing.Point(0, 0);
            this.tree.Name = "tree";
            this.tree.Size = new System.Drawing.Size(440, 225);
            this.tree.TabIndex = 0;
            // 
            // pnlCkbAll
            // 
            this.pnlCkbAll.Controls.Add(this.ckbAll);
            this.pnlCkbAll.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCkbAll.Location = new System.Drawing.Point(0, 0);
            this.pnlCkbAll.Name = "pnlCkbAll";
            this.pnlCkbAll.Size = new System.Drawing.Size(560, 28);
            this.pnlCkbAll.TabIndex = 0;
            // 
            // ckbAll
            // 
            this.ckbAll.Caption = "Super User";
            this.ckbAll.Location = new System.Drawing.Point(3, 3);
            this.ckbAll.Name = "ckbAll";
            this.ckbAll.Size = new System.Drawing.Size(420, 18);
            this.ckbAll.TabIndex = 0;
            this.ckbAll.ValueChanged += new System.EventHandler(this.ckbAll_ValueChanged);
            // 
            // pnlTreeMenu
            // 
            this.pnlTreeMenu.Controls.Add(this.btnCopyPermissions);
            this.pnlTreeMenu.Controls.Add(this.btnCollapse);
            this.pnlTreeMenu.Controls.Add(this.btnExpand);
            this.pnlTreeMenu.Controls.Add(this.btnUncheckAll);
            this.pnlTreeMenu.Controls.Add(this.btnCheckAll);
            this.pnlTreeMenu.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlTreeMenu.Location = new System.Drawing.Point(440, 0);
            this.pnlTreeMenu.Name = "pnlTreeMenu";
            this.pnlTreeMenu.Size = new System.Drawing.Size(120, 225);
            this.pnlTreeMenu.TabIndex = 1;
            // 
            // btnCollapse
            // 
            this.btnCollapse.Caption = "Collapse All";
            this.btnCollapse.Location = new System.Drawing.Point(6, 94);
            this.btnCollapse.Name = "btnCollapse";
            this.btnCollapse.Size = new System.Drawing.Size(100, 24);
            this.btnCollapse.TabIndex = 3;
            this.btnCollapse.Click += new System.EventHandler(this.btnCollapse_Click);
            // 
            // btnExpand
            // 
            this.btnExpand.Caption = "Expand All";
            this.btnExpand.Location = new System.Drawing.Point(6, 64);
            this.btnExpand.Name = "btnExpand";
            this.btnExpand.Size = new System.Drawing.Size(100, 24);
            this.btnExpand.TabIndex = 2;
            this.btnExpand.Click += new System.EventHandler(this.btnExpand_Click);
            // 
            // btnUncheckAll
            // 
            this.btnUncheckAll.Caption = "Uncheck All";
            this.btnUncheckAll.Location = new System.Drawing.Point(6, 34);
            this.btnUncheckAll.Name = "btnUncheckAll";
            this.btnUncheckAll.Size = new System.Drawing.Size(100, 24);
            this.btnUncheckAll.TabIndex = 1;
            this.btnUncheckAll.Click += new System.EventHandler(this.btnUncheckAll_Click);
            // 
            // btnCheckAll
            // 
            this.btnCheckAll.Caption = "Check All";
            this.btnCheckAll.Location = new System.Drawing.Point(6, 4);
            this.btnCheckAll.Name = "btnCheckAll";
            this.btnCheckAll.Size = new System.Drawing.Size(100, 24);
            this.btnCheckAll.TabIndex = 0;
            this.btnCheckAll.Click += new System.EventHandler(this.btnCheckAll_Click);
            // 
            // pnlTree
            // 
            this.pnlTree.Controls.Add(this.pnlTreeLeft);
            this.pnlTree.Controls.Add(this.pnlTreeBottom);
            this.pnlTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTree.Location = new System.Drawing.Point(0, 28);
            this.pnlTree.Name = "pnlTree";
            this.pnlTree.Size = new System.Drawing.Size(560, 255);
            this.pnlTree.TabIndex = 1;
            // 
            // pnlTreeLeft
            // 
            this.pnlTreeLeft.Controls.Add(this.tree);
            this.pnlTreeLeft.Controls.Add(this.pnlTreeMenu);
            this.pnlTreeLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTreeLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlTreeLeft.Name = "pnlTreeLeft";
            this.pnlTreeLeft.Size = new System.Drawing.Size(560, 225);
            this.pnlTreeLeft.TabIndex = 3;
            // 
            // pnlTreeBottom
            // 
            this.pnlTreeBottom.Controls.Add(this.cboSecurityScopeDealerDetails);
            this.pnlTreeBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlTreeBottom.Location = new System.Drawing.Point(0, 225);
            this.pnlTreeBottom.Name = "pnlTreeBottom";
            this.pnlTreeBottom.Size = new System.Drawing.Size(560, 30);
            this.pnlTreeBottom.TabIndex = 0;
            // 
            // cboSecurityScopeDealerDetails
            // 
            this.cboSecurityScopeDealerDetails.Caption = "Dealer Details:";
            this.cboSecurityScopeDealerDetails.CaptionWidth = 180;
            this.cboSecurityScopeDealerDetails.Location = new System.Drawing.Point(3, 3);
            this.cboSecurityScopeDealerDetails.Name = "cboSecurityScopeDealerDetails";
            this.cboSecurityScopeDealerDetails.Size = new System.Drawing.Size(437, 24);
            this.cboSecurityScopeDealerDetails.TabIndex = 0;
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.cboSecurityScopeCustomerDetails);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 283);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(560, 30);
            this.pnlBottom.TabIndex = 2;
            // 
            // cboSecurityScopeCustomerDetails
            // 
            this.cboSecurityScopeCustomerDetails.Caption = "Customer Details:";
            this.cboSecurityScopeCustomerDetails.CaptionWidth = 180;
            this.cboSecurityScopeCustomerDetails.Location = new System.Drawing.Point(3, 3);
            this.cboSecurityScopeCustomerDetails.Name = "cboSecurityScopeCustomerDetails";
            this.cboSecurityScopeCustomerDetails.Size = new System.Drawing.Size(437, 24);
            this.cboSecurityScopeCustomerDetails.TabIndex = 0;
            // 
            // btnCopyPermissions
            // 
            this.btnCopyPermissions.Caption = "Copy Permissions...";
            this.btnCopyPermissions.Location = new System.Drawing.Point(6, 124);
            this.btnCopyPermissions.Name = "btnCopyPermissions";
            this.btnCopyPermissions.Size = new System.Drawing.Size(100, 24);
            this.btnCopyPermissions.TabIndex = 4;
            this.btnCopyPermissions.Click += new System.EventHandler(this.btnCopyPermissions_Click);
            // 
            // UserRights
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.Controls.Add(this.pnlTree);
            this.Controls.Add(this.pnlCkbAll);
            this.Controls.Add(this.pnlBottom);
            this.Name = "UserRights";
            this.Size = new System.Drawing.Size(560, 313);
            this.pnlCkbAll.ResumeLayout(false);
            this.pnlTreeMenu.ResumeLayout(false);
            this.pnlTree.ResumeLayout(false);
            this.pnlTreeLeft.ResumeLayout(false);
            this.pnlTreeBottom.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private AppTreeView tree;
        private System.Windows.Forms.Panel pnlCkbAll;
        private AppCheckBox ckbAll;
        private System.Windows.Forms.Panel pnlTreeMenu;
        private AppButton btnCollapse;
        private AppButton btnExpand;
        private AppButton btnUncheckAll;
        private AppButton btnCheckAll;
        private System.Windows.Forms.Panel pnlTree;
        private System.Windows.Forms.Panel pnlTreeBottom;
        private System.Windows.Forms.Panel pnlTreeLeft;
        private AppComboBox cboSecurityScopeDealerDetails;
        private System.Windows.Forms.Panel pnlBottom;
        private AppComboBox cboSecurityScopeCustomerDetails;
        private AppButton btnCopyPermissions;
    }
}
