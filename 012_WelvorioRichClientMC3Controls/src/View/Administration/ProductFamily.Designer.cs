namespace Welvorio.RichClient.MC3Controls.View.Administration
{
    partial class ProductFamily
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this._prefSupplier = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this._reference = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
            this._groupProducts = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
            this._panelView = new System.Windows.Forms.Panel();
            this._viewContainer = new ViewContainer();
            this._panelButtons = new System.Windows.Forms.Panel();
            this._btnActivate = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this._btnAdd = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this._btnEditCost = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this._groupFamily = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
            this._btnSetPriceListInfo = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this._groupProducts.SuspendLayout();
            this._panelView.SuspendLayout();
            this._panelButtons.SuspendLayout();
            this._groupFamily.SuspendLayout();
            this.SuspendLayout();
            // 
            // _prefSupplier
            // 
            this._prefSupplier.Caption = "";
            this._prefSupplier.IncludeAddNew = true;
            this._prefSupplier.Location = new System.Drawing.Point(20, 28);
            this._prefSupplier.Name = "_prefSupplier";
            this._prefSupplier.Size = new System.Drawing.Size(420, 22);
            this._prefSupplier.TabIndex = 0;
            this._prefSupplier.AddNewSelected += new System.EventHandler(this._prefSupplier_AddNewSelected);
            // 
            // _reference
            // 
            this._reference.Caption = "";
            this._reference.Location = new System.Drawing.Point(20, 56);
            this._reference.Name = "_reference";
            this._reference.Size = new System.Drawing.Size(420, 22);
            this._reference.TabIndex = 1;
            // 
            // _groupProducts
            // 
            this._groupProducts.Controls.Add(this._panelView);
            this._groupProducts.Controls.Add(this._panelButtons);
            this._groupProducts.Dock = System.Windows.Forms.DockStyle.Fill;
            this._groupProducts.Location = new System.Drawing.Point(0, 84);
            this._groupProducts.Name = "_groupProducts";
            this._groupProducts.Size = new System.Drawing.Size(577, 255);
            this._groupProducts.TabIndex = 1;
            this._groupProducts.TabStop = false;
            this._groupProducts.Text = "";
            // 
            // _panelView
            // 
            this._panelView.Controls.Add(this._viewContainer);
            this._panelView.Dock = System.Windows.Forms.DockStyle.Fill;
            this._panelView.Location = new System.Drawing.Point(3, 16);
            this._panelView.Name = "_panelView";
            this._panelView.Padding = new System.Windows.Forms.Padding(3);
            this._panelView.Size = new System.Drawing.Size(571, 206);
            this._panelView.TabIndex = 0;
            // 
            // _viewContainer
            // 
            this._viewContainer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._viewContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this._viewContainer.Location = new System.Drawing.Point(3, 3);
            this._viewContainer.Name = "_viewContainer";
            this._viewContainer.Size = new System.Drawing.Size(565, 200);
            this._viewContainer.TabIndex = 0;
            this._viewContainer.RowsHighlighted += new Welvorio.RichClient.MC3Controls.View.Base.RowsHighlightedEventHandler(this._viewContainer_RowsHighlighted);
            this._viewContainer.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this._viewContainer_CommandInvoked);
            this._viewContainer.CommandMenuCreated += new Welvorio.RichClient.MC3Controls.View.Base.CommandMenuCreatedEventHandler(this._viewContainer_CommandMenuCreated);
            // 
            // _panelButtons
            // 
            this._panelButtons.Controls.Add(this._btnSetPriceListInfo);
            this._panelButtons.Controls.Add(this._btnActivate);
            this._panelButtons.Controls.Add(this._btnAdd);
            this._panelButtons.Controls.Add(this._btnEditCost);
            this._panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._panelButtons.Location = new System.Drawing.Point(3, 222);
            this._panelButtons.Name = "_panelButtons";
            this._panelButtons.Size = new System.Drawing.Size(571, 30);
            this._panelButtons.TabIndex = 1;
            // 
            // _btnActivate
            // 
            this._btnActivate.Caption = Properties.Resources.app_DeactivateText;
            this._btnActivate.Location = new System.Drawing.Point(255, 3);
            this._btnActivate.Name = "_btnActivate";
            this._btnActivate.Size = new System.Drawing.Size(120, 24);
            this._btnActivate.TabIndex = 2;
            this._btnActivate.Click += new System.EventHandler(this._btnActivate_Click);
            // 
            // _btnAdd
            // 
            this._btnAdd.Caption = "";
            this._btnAdd.Location = new System.Drawing.Point(3, 3);
            this._btnAdd.Name = "_btnAdd";
            this._btnAdd.Size = new System.Drawing.Size(120, 24);
            this._btnAdd.TabIndex = 0;
            this._btnAdd.Click += new System.EventHandler(this._btnAdd_Click);
            // 
            // _btnEditCost
            // 
            this._btnEditCost.Caption = "";
            this._btnEditCost.Location = new System.Drawing.Point(381, 3);
            this._btnEditCost.Name = "_btnEditCost";
            this._btnEditCost.Size = new System.Drawing.Size(120, 24);
            this._btnEditCost.TabIndex = 3;
            this._btnEditCost.Click += new System.EventHandler(this._btnEditCost_Click);
            // 
            // _groupFamily
            // 
            this._groupFamily.Controls.Add(this._prefSupplier);
            this._groupFamily.Controls.Add(this._reference);
            this._groupFamily.Dock = System.Windows.Forms.DockStyle.Top;
            this._groupFamily.Location = new System.Drawing.Point(0, 0);
            this._groupFamily.Name = "_groupFamily";
            this._groupFamily.Size = new System.Drawing.Size(577, 84);
            this._groupFamily.TabIndex = 0;
            this._groupFamily.TabStop = false;
            this._groupFamily.Text = "";
            // 
            // _btnSetPriceListInfo
            // 
            this._btnSetPriceListInfo.Caption = "";
            this._btnSetPriceListInfo.Location = new System.Drawing.Point(129, 3);
            this._btnSetPriceListInfo.Name = "_btnSetPriceListInfo";
            this._btnSetPriceListInfo.Size = new System.Drawing.Size(120, 24);
            this._btnSetPriceListInfo.TabIndex = 1;
            this._btnSetPriceListInfo.Click += new System.EventHandler(this._btnSetPriceListInfo_Click);
            // 
            // ProductFamily
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this._groupProducts);
            this.Controls.Add(this._groupFamily);
            this.Name = "ProductFamily";
            this.Size = new System.Drawing.Size(577, 339);
            this._groupProducts.ResumeLayout(false);
            this._panelView.ResumeLayout(false);
            this._panelButtons.ResumeLayout(false);
            this._groupFamily.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Welvorio.RichClient.MC3Controls.View.Base.AppComboBox _prefSupplier;
        private Welvorio.RichClient.MC3Controls.View.Base.AppTextBox _reference;
        private Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox _groupProducts;
        private System.Windows.Forms.Panel _panelView;
        private ViewContainer _viewContainer;
        private System.Windows.Forms.Panel _panelButtons;
        private Welvorio.RichClient.MC3Controls.View.Base.AppButton _btnEditCost;
        private Welvorio.RichClient.MC3Controls.View.Base.AppButton _btnAdd;
        private Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox _groupFamily;
        private Welvorio.RichClient.MC3Controls.View.Base.AppButton _btnActivate;
        private Welvorio.RichClient.MC3Controls.View.Base.AppButton _btnSetPriceListInfo;
    }
}
