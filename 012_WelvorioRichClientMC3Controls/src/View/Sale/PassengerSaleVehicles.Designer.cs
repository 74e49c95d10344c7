#pragma warning disable 1591

namespace Welvorio.RichClient.MC3Controls.View.Sale
{
	partial class PassengerSaleVehicles
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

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

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.gbSaleVehicles = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
			this.gbSaleVehicles_Grid = new System.Windows.Forms.Panel();
			this.gbSaleVehicleSaleCol = new System.Windows.Forms.Panel();
			this.gbSaleVehicleResizeHeader = new System.Windows.Forms.Panel();
			this.gbSaleVehicleDetailSale_ctlHeader = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			this.gbSaleVehicleDetailSale_sort = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			this.gbSaleVehicleDetailSale_ctlSort = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			this.gbSaleVehicleDetailSale_ctlPrice = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			this.gbSaleVehicles_GridRow = new System.Windows.Forms.Panel();
			this.gbSaleVehicle_SplitRemove = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
			this.gbSaleVehicle_SplitButtonMenu = new Welvorio.RichClient.MC3Controls.View.Base.AppSplitButton();
			this.sbSaleVehicles_Split = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.miSaleVehicles_Add = new System.Windows.Forms.ToolStripMenuItem();
			this.tsSaleVehicles_Split = new System.Windows.Forms.ToolStripSeparator();
			this.miSaleVehicle_AddBoat = new System.Windows.Forms.ToolStripMenuItem();
			this.miSaleVehicle_AddBoatAndTrailer = new System.Windows.Forms.ToolStripMenuItem();
			this.miSaleVehicle_AddMotor = new System.Windows.Forms.ToolStripMenuItem();
			this.miSaleVehicle_AddParts = new System.Windows.Forms.ToolStripMenuItem();
			this.miSaleVehicle_AddMotorcycle = new System.Windows.Forms.ToolStripMenuItem();
			this.miSaleVehicle_AddRecreational = new System.Windows.Forms.ToolStripMenuItem();
			this.miSaleVehicle_AddTrailer = new System.Windows.Forms.ToolStripMenuItem();
			this.gbSaleVehiclesSale = new System.Windows.Forms.Panel();
			this.gbSaleVehiclesSplitContainer = new System.Windows.Forms.SplitContainer();
			this.gbPurchasePriceInfo = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
			this.gbPurchaseGridContainer = new System.Windows.Forms.Panel();
			this.gbVehiclePurchaseCol = new System.Windows.Forms.Panel();
			this.gbPurchaseVehicles_GridRow = new System.Windows.Forms.Panel();
			this.gbPurchaseVehicle_SplitRemove = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
			this.gbPurchaseVehicle_SplitButtonMenu = new Welvorio.RichClient.MC3Controls.View.Base.AppSplitButton();
			this.sbSaleVehiclesPurchase_Split = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.miSaleVehiclePurchase_AddBoat = new System.Windows.Forms.ToolStripMenuItem();
			this.miSaleVehiclePurchase_AddBoatAndTrailer = new System.Windows.Forms.ToolStripMenuItem();
			this.miSaleVehiclePurchase_AddMotor = new System.Windows.Forms.ToolStripMenuItem();
			this.miSaleVehiclePurchase_AddParts = new System.Windows.Forms.ToolStripMenuItem();
			this.miSaleVehiclePurchase_AddMotorcycle = new System.Windows.Forms.ToolStripMenuItem();
			this.miSaleVehiclePurchase_AddRecreational = new System.Windows.Forms.ToolStripMenuItem();
			this.miSaleVehiclePurchase_AddTrailer = new System.Windows.Forms.ToolStripMenuItem();
			this.tsSaleVehiclesPurchase_Split = new System.Windows.Forms.ToolStripSeparator();
			this.miSaleVehiclePurchase_Add = new System.Windows.Forms.ToolStripMenuItem();
			this.tsSaleVehicleTemplatesPurchase_Split = new System.Windows.Forms.ToolStripSeparator();
			this.miSaleVehiclePurchase_NewFromFleet = new System.Windows.Forms.ToolStripMenuItem();
			this.gbPurchaseResizeHeader = new System.Windows.Forms.Panel();
			this.gbPurchaseVehicleDetail_ctlHeader = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			this.gbPurchaseVehicleDetail_ctlValue = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			this.gbPurchaseVehicleDetail_ctlPurchaseDate = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			this.gbPurchaseVehicleDetail_ctlInternalId = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			this.gbPurchaseVehicleDetail_sort = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			this.gbPurchaseVehicleDetail_ctlSort = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			this.gbPurchaseGridScrollSpace = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			this.gbSaleGridScrollSpace = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			this.gbSaleVehicles.SuspendLayout();
			this.gbSaleVehicles_Grid.SuspendLayout();
			this.gbSaleVehicleResizeHeader.SuspendLayout();
			this.gbSaleVehicles_GridRow.SuspendLayout();
			this.sbSaleVehicles_Split.SuspendLayout();
			this.gbSaleVehiclesSale.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gbSaleVehiclesSplitContainer)).BeginInit();
			this.gbSaleVehiclesSplitContainer.Panel1.SuspendLayout();
			this.gbSaleVehiclesSplitContainer.Panel2.SuspendLayout();
			this.gbSaleVehiclesSplitContainer.SuspendLayout();
			this.gbPurchasePriceInfo.SuspendLayout();
			this.gbPurchaseGridContainer.SuspendLayout();
			this.gbPurchaseVehicles_GridRow.SuspendLayout();
			this.sbSaleVehiclesPurchase_Split.SuspendLayout();
			this.gbPurchaseResizeHeader.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbSaleVehicles
			// 
			this.gbSaleVehicles.Controls.Add(this.gbSaleVehicles_Grid);
			this.gbSaleVehicles.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbSaleVehicles.Location = new System.Drawing.Point(0, 0);
			this.gbSaleVehicles.Name = "gbSaleVehicles";
			this.gbSaleVehicles.Padding = new System.Windows.Forms.Padding(3, 3, 3, 6);
			this.gbSaleVehicles.Size = new System.Drawing.Size(706, 360);
			this.gbSaleVehicles.TabIndex = 0;
			this.gbSaleVehicles.TabStop = false;
			this.gbSaleVehicles.Text = "Sale Vehicles";
			// 
			// gbSaleVehicles_Grid
			// 
			this.gbSaleVehicles_Grid.Controls.Add(this.gbSaleVehicleSaleCol);
			this.gbSaleVehicles_Grid.Controls.Add(this.gbSaleVehicleResizeHeader);
			this.gbSaleVehicles_Grid.Controls.Add(this.gbSaleVehicles_GridRow);
			this.gbSaleVehicles_Grid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbSaleVehicles_Grid.Location = new System.Drawing.Point(3, 16);
			this.gbSaleVehicles_Grid.Name = "gbSaleVehicles_Grid";
			this.gbSaleVehicles_Grid.Padding = new System.Windows.Forms.Padding(10, 6, 10, 6);
			this.gbSaleVehicles_Grid.Size = new System.Drawing.Size(700, 338);
			this.gbSaleVehicles_Grid.TabIndex = 8;
			// 
			// gbSaleVehicleSaleCol
			// 
			this.gbSaleVehicleSaleCol.AutoScroll = true;
			this.gbSaleVehicleSaleCol.BackColor = System.Drawing.Color.White;
			this.gbSaleVehicleSaleCol.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.gbSaleVehicleSaleCol.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbSaleVehicleSaleCol.Location = new System.Drawing.Point(10, 32);
			this.gbSaleVehicleSaleCol.Name = "gbSaleVehicleSaleCol";
			this.gbSaleVehicleSaleCol.Size = new System.Drawing.Size(680, 270);
			this.gbSaleVehicleSaleCol.TabIndex = 4;
			this.gbSaleVehicleSaleCol.SizeChanged += new System.EventHandler(this.SaleVehicles_SizeChanged);
			// 
			// gbSaleVehicleResizeHeader
			// 
			this.gbSaleVehicleResizeHeader.Controls.Add(this.gbSaleVehicleDetailSale_ctlHeader);
			this.gbSaleVehicleResizeHeader.Controls.Add(this.gbSaleVehicleDetailSale_sort);
			this.gbSaleVehicleResizeHeader.Controls.Add(this.gbSaleVehicleDetailSale_ctlSort);
			this.gbSaleVehicleResizeHeader.Controls.Add(this.gbSaleVehicleDetailSale_ctlPrice);
			this.gbSaleVehicleResizeHeader.Controls.Add(this.gbSaleGridScrollSpace);
			this.gbSaleVehicleResizeHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this.gbSaleVehicleResizeHeader.Location = new System.Drawing.Point(10, 6);
			this.gbSaleVehicleResizeHeader.Name = "gbSaleVehicleResizeHeader";
			this.gbSaleVehicleResizeHeader.Size = new System.Drawing.Size(680, 26);
			this.gbSaleVehicleResizeHeader.TabIndex = 7;
			// 
			// gbSaleVehicleDetailSale_ctlHeader
			// 
			this.gbSaleVehicleDetailSale_ctlHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.gbSaleVehicleDetailSale_ctlHeader.Caption = "Vehicles";
			this.gbSaleVehicleDetailSale_ctlHeader.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbSaleVehicleDetailSale_ctlHeader.ImageSize = new System.Drawing.Size(0, 0);
			this.gbSaleVehicleDetailSale_ctlHeader.Location = new System.Drawing.Point(90, 0);
			this.gbSaleVehicleDetailSale_ctlHeader.Name = "gbSaleVehicleDetailSale_ctlHeader";
			this.gbSaleVehicleDetailSale_ctlHeader.Padding = new System.Windows.Forms.Padding(4);
			this.gbSaleVehicleDetailSale_ctlHeader.Size = new System.Drawing.Size(425, 26);
			this.gbSaleVehicleDetailSale_ctlHeader.TabIndex = 6;
			this.gbSaleVehicleDetailSale_ctlHeader.TabStop = false;
			// 
			// gbSaleVehicleDetailSale_sort
			// 
			this.gbSaleVehicleDetailSale_sort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.gbSaleVehicleDetailSale_sort.Caption = "===";
			this.gbSaleVehicleDetailSale_sort.Dock = System.Windows.Forms.DockStyle.Left;
			this.gbSaleVehicleDetailSale_sort.ImageSize = new System.Drawing.Size(0, 0);
			this.gbSaleVehicleDetailSale_sort.Location = new System.Drawing.Point(30, 0);
			this.gbSaleVehicleDetailSale_sort.Name = "gbSaleVehicleDetailSale_sort";
			this.gbSaleVehicleDetailSale_sort.Padding = new System.Windows.Forms.Padding(4);
			this.gbSaleVehicleDetailSale_sort.Size = new System.Drawing.Size(60, 26);
			this.gbSaleVehicleDetailSale_sort.TabIndex = 5;
			this.gbSaleVehicleDetailSale_sort.TabStop = false;
			// 
			// gbSaleVehicleDetailSale_ctlSort
			// 
			this.gbSaleVehicleDetailSale_ctlSort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.gbSaleVehicleDetailSale_ctlSort.Dock = System.Windows.Forms.DockStyle.Left;
			this.gbSaleVehicleDetailSale_ctlSort.ImageSize = new System.Drawing.Size(0, 0);
			this.gbSaleVehicleDetailSale_ctlSort.Location = new System.Drawing.Point(0, 0);
			this.gbSaleVehicleDetailSale_ctlSort.Name = "gbSaleVehicleDetailSale_ctlSort";
			this.gbSaleVehicleDetailSale_ctlSort.Size = new System.Drawing.Size(30, 26);
			this.gbSaleVehicleDetailSale_ctlSort.TabIndex = 4;
			this.gbSaleVehicleDetailSale_ctlSort.TabStop = false;
			// 
			// gbSaleVehicleDetailSale_ctlPrice
			// 
			this.gbSaleVehicleDetailSale_ctlPrice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.gbSaleVehicleDetailSale_ctlPrice.Caption = "Price";
			this.gbSaleVehicleDetailSale_ctlPrice.Dock = System.Windows.Forms.DockStyle.Right;
			this.gbSaleVehicleDetailSale_ctlPrice.ImageSize = new System.Drawing.Size(0, 0);
			this.gbSaleVehicleDetailSale_ctlPrice.Location = new System.Drawing.Point(515, 0);
			this.gbSaleVehicleDetailSale_ctlPrice.Name = "gbSaleVehicleDetailSale_ctlPrice";
			this.gbSaleVehicleDetailSale_ctlPrice.Padding = new System.Windows.Forms.Padding(4);
			this.gbSaleVehicleDetailSale_ctlPrice.Size = new System.Drawing.Size(145, 26);
			this.gbSaleVehicleDetailSale_ctlPrice.TabIndex = 7;
			this.gbSaleVehicleDetailSale_ctlPrice.TabStop = false;
			// 
			// gbSaleVehicles_GridRow
			// 
			this.gbSaleVehicles_GridRow.Controls.Add(this.gbSaleVehicle_SplitRemove);
			this.gbSaleVehicles_GridRow.Controls.Add(this.gbSaleVehicle_SplitButtonMenu);
			this.gbSaleVehicles_GridRow.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.gbSaleVehicles_GridRow.Location = new System.Drawing.Point(10, 302);
			this.gbSaleVehicles_GridRow.Name = "gbSaleVehicles_GridRow";
			this.gbSaleVehicles_GridRow.Size = new System.Drawing.Size(680, 30);
			this.gbSaleVehicles_GridRow.TabIndex = 8;
			// 
			// gbSaleVehicle_SplitRemove
			// 
			this.gbSaleVehicle_SplitRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.gbSaleVehicle_SplitRemove.Caption = "Remove";
			this.gbSaleVehicle_SplitRemove.Location = new System.Drawing.Point(3, 6);
			this.gbSaleVehicle_SplitRemove.Name = "gbSaleVehicle_SplitRemove";
			this.gbSaleVehicle_SplitRemove.Size = new System.Drawing.Size(80, 22);
			this.gbSaleVehicle_SplitRemove.TabIndex = 5;
			this.gbSaleVehicle_SplitRemove.Click += new System.EventHandler(this.gbSaleVehicle_SplitRemove_Click);
			// 
			// gbSaleVehicle_SplitButtonMenu
			// 
			this.gbSaleVehicle_SplitButtonMenu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.gbSaleVehicle_SplitButtonMenu.ClickedImage = global::Welvorio.RichClient.MC3Controls.Properties.Resources.down_clicked;
			this.gbSaleVehicle_SplitButtonMenu.ContextMenuStrip = this.sbSaleVehicles_Split;
			this.gbSaleVehicle_SplitButtonMenu.DisabledImage = global::Welvorio.RichClient.MC3Controls.Properties.Resources.down_disabled;
			this.gbSaleVehicle_SplitButtonMenu.FocusedImage = global::Welvorio.RichClient.MC3Controls.Properties.Resources.down_focused;
			this.gbSaleVehicle_SplitButtonMenu.HoverImage = global::Welvorio.RichClient.MC3Controls.Properties.Resources.down_hover;
			this.gbSaleVehicle_SplitButtonMenu.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.gbSaleVehicle_SplitButtonMenu.ImageKey = "down.bmp";
			this.gbSaleVehicle_SplitButtonMenu.Location = new System.Drawing.Point(557, 6);
			this.gbSaleVehicle_SplitButtonMenu.Name = "gbSaleVehicle_SplitButtonMenu";
			this.gbSaleVehicle_SplitButtonMenu.NormalImage = global::Welvorio.RichClient.MC3Controls.Properties.Resources.down;
			this.gbSaleVehicle_SplitButtonMenu.Size = new System.Drawing.Size(120, 22);
			this.gbSaleVehicle_SplitButtonMenu.TabIndex = 6;
			this.gbSaleVehicle_SplitButtonMenu.Text = "Add Vehicle";
			this.gbSaleVehicle_SplitButtonMenu.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.gbSaleVehicle_SplitButtonMenu.UseVisualStyleBackColor = true;
			this.gbSaleVehicle_SplitButtonMenu.ButtonClick += new System.EventHandler(this.gbSaleVehicle_SplitButtonMenu_Click);
			// 
			// sbSaleVehicles_Split
			// 
			this.sbSaleVehicles_Split.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miSaleVehicles_Add,
            this.tsSaleVehicles_Split,
            this.miSaleVehicle_AddBoat,
            this.miSaleVehicle_AddBoatAndTrailer,
            this.miSaleVehicle_AddMotor,
            this.miSaleVehicle_AddParts,
            this.miSaleVehicle_AddMotorcycle,
            this.miSaleVehicle_AddRecreational,
            this.miSaleVehicle_AddTrailer});
			this.sbSaleVehicles_Split.Name = "sbProposalVehicle_Split";
			this.sbSaleVehicles_Split.Size = new System.Drawing.Size(204, 186);
			// 
			// miSaleVehicles_Add
			// 
			this.miSaleVehicles_Add.Name = "miSaleVehicles_Add";
			this.miSaleVehicles_Add.Size = new System.Drawing.Size(203, 22);
			this.miSaleVehicles_Add.Text = "Add Blank Vehicle";
			this.miSaleVehicles_Add.Click += new System.EventHandler(this.miSaleVehicles_Add_Click);
			// 
			// tsSaleVehicles_Split
			// 
			this.tsSaleVehicles_Split.Name = "tsSaleVehicles_Split";
			this.tsSaleVehicles_Split.Size = new System.Drawing.Size(200, 6);
			// 
			// miSaleVehicle_AddBoat
			// 
			this.miSaleVehicle_AddBoat.Image = ((System.Drawing.Image)(global::Welvorio.RichClient.MC3Controls.Properties.Resources.Boat));
			this.miSaleVehicle_AddBoat.Name = "miSaleVehicle_AddBoat";
			this.miSaleVehicle_AddBoat.Size = new System.Drawing.Size(203, 22);
			this.miSaleVehicle_AddBoat.Text = "Add Boat";
			this.miSaleVehicle_AddBoat.Click += new System.EventHandler(this.miSaleVehicle_AddBoat_Click);
			// 
			// miSaleVehicle_AddBoatAndTrailer
			// 
			this.miSaleVehicle_AddBoatAndTrailer.Image = ((System.Drawing.Image)(global::Welvorio.RichClient.MC3Controls.Properties.Resources.BoatAndTrailer));
			this.miSaleVehicle_AddBoatAndTrailer.Name = "miSaleVehicle_AddBoatAndTrailer";
			this.miSaleVehicle_AddBoatAndTrailer.Size = new System.Drawing.Size(203, 22);
			this.miSaleVehicle_AddBoatAndTrailer.Text = "Add Boat and Trailer";
			this.miSaleVehicle_AddBoatAndTrailer.Click += new System.EventHandler(this.miSaleVehicle_AddBoatAndTrailer_Click);
			// 
			// miSaleVehicle_AddMotor
			// 
			this.miSaleVehicle_AddMotor.Image = ((System.Drawing.Image)(global::Welvorio.RichClient.MC3Controls.Properties.Resources.Motor));
			this.miSaleVehicle_AddMotor.Name = "miSaleVehicle_AddMotor";
			this.miSaleVehicle_AddMotor.Size = new System.Drawing.Size(203, 22);
			this.miSaleVehicle_AddMotor.Text = "Add Outboard Motor";
			this.miSaleVehicle_AddMotor.Click += new System.EventHandler(this.miSaleVehicle_AddMotor_Click);
			// 
			// miSaleVehicle_AddParts
			// 
			this.miSaleVehicle_AddParts.Image = ((System.Drawing.Image)(global::Welvorio.RichClient.MC3Controls.Properties.Resources.Parts));
			this.miSaleVehicle_AddParts.Name = "miSaleVehicle_AddParts";
			this.miSaleVehicle_AddParts.Size = new System.Drawing.Size(203, 22);
			this.miSaleVehicle_AddParts.Text = "Add Parts and Accessories";
			this.miSaleVehicle_AddParts.Click += new System.EventHandler(this.miSaleVehicle_AddParts_Click);
			// 
			// miSaleVehicle_AddMotorcycle
			// 
			this.miSaleVehicle_AddMotorcycle.Image = ((System.Drawing.Image)(global::Welvorio.RichClient.MC3Controls.Properties.Resources.Motorcycle));
			this.miSaleVehicle_AddMotorcycle.Name = "miSaleVehicle_AddMotorcycle";
			this.miSaleVehicle_AddMotorcycle.Size = new System.Drawing.Size(203, 22);
			this.miSaleVehicle_AddMotorcycle.Text = "Add Motorcycle";
			this.miSaleVehicle_AddMotorcycle.Click += new System.EventHandler(this.miSaleVehicle_AddMotorcycle_Click);
			// 
			// miSaleVehicle_AddRecreational
			// 
			this.miSaleVehicle_AddRecreational.Image = ((System.Drawing.Image)(global::Welvorio.RichClient.MC3Controls.Properties.Resources.Recreational));
			this.miSaleVehicle_AddRecreational.Name = "miSaleVehicle_AddRecreational";
			this.miSaleVehicle_AddRecreational.Size = new System.Drawing.Size(203, 22);
			this.miSaleVehicle_AddRecreational.Text = "Add Recreational Vehicle";
			this.miSaleVehicle_AddRecreational.Click += new System.EventHandler(this.miSaleVehicle_AddRecreational_Click);
			// 
			// miSaleVehicle_AddTrailer
			// 
			this.miSaleVehicle_AddTrailer.Image = ((System.Drawing.Image)(global::Welvorio.RichClient.MC3Controls.Properties.Resources.Trailer));
			this.miSaleVehicle_AddTrailer.Name = "miSaleVehicle_AddTrailer";
			this.miSaleVehicle_AddTrailer.Size = new System.Drawing.Size(203, 22);
			this.miSaleVehicle_AddTrailer.Text = "Add Trailer";
			this.miSaleVehicle_AddTrailer.Click += new System.EventHandler(this.miSaleVehicle_AddTrailer_Click);
			// 
			// gbSaleVehiclesSale
			// 
			this.gbSaleVehiclesSale.Controls.Add(this.gbSaleVehiclesSplitContainer);
			this.gbSaleVehiclesSale.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbSaleVehiclesSale.Location = new System.Drawing.Point(0, 0);
			this.gbSaleVehiclesSale.Name = "gbSaleVehiclesSale";
			this.gbSaleVehiclesSale.Size = new System.Drawing.Size(706, 540);
			this.gbSaleVehiclesSale.TabIndex = 0;
			// 
			// gbSaleVehiclesSplitContainer
			// 
			this.gbSaleVehiclesSplitContainer.BackColor = System.Drawing.Color.Black;
			this.gbSaleVehiclesSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbSaleVehiclesSplitContainer.Location = new System.Drawing.Point(0, 0);
			this.gbSaleVehiclesSplitContainer.Name = "gbSaleVehiclesSplitContainer";
			this.gbSaleVehiclesSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// gbSaleVehiclesSplitContainer.Panel1
			// 
			this.gbSaleVehiclesSplitContainer.Panel1.BackColor = System.Drawing.Color.White;
			this.gbSaleVehiclesSplitContainer.Panel1.Controls.Add(this.gbSaleVehicles);
			// 
			// gbSaleVehiclesSplitContainer.Panel2
			// 
			this.gbSaleVehiclesSplitContainer.Panel2.BackColor = System.Drawing.Color.White;
			this.gbSaleVehiclesSplitContainer.Panel2.Controls.Add(this.gbPurchasePriceInfo);
			this.gbSaleVehiclesSplitContainer.Size = new System.Drawing.Size(706, 540);
			this.gbSaleVehiclesSplitContainer.SplitterDistance = 360;
			this.gbSaleVehiclesSplitContainer.SplitterWidth = 2;
			this.gbSaleVehiclesSplitContainer.TabIndex = 0;
			// 
			// gbPurchasePriceInfo
			// 
			this.gbPurchasePriceInfo.Controls.Add(this.gbPurchaseGridContainer);
			this.gbPurchasePriceInfo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbPurchasePriceInfo.Location = new System.Drawing.Point(0, 0);
			this.gbPurchasePriceInfo.Name = "gbPurchasePriceInfo";
			this.gbPurchasePriceInfo.Padding = new System.Windows.Forms.Padding(3, 6, 3, 3);
			this.gbPurchasePriceInfo.Size = new System.Drawing.Size(706, 178);
			this.gbPurchasePriceInfo.TabIndex = 1;
			this.gbPurchasePriceInfo.TabStop = false;
			this.gbPurchasePriceInfo.Text = "Purchase Vehicles";
			// 
			// gbPurchaseGridContainer
			// 
			this.gbPurchaseGridContainer.Controls.Add(this.gbVehiclePurchaseCol);
			this.gbPurchaseGridContainer.Controls.Add(this.gbPurchaseVehicles_GridRow);
			this.gbPurchaseGridContainer.Controls.Add(this.gbPurchaseResizeHeader);
			this.gbPurchaseGridContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbPurchaseGridContainer.Location = new System.Drawing.Point(3, 19);
			this.gbPurchaseGridContainer.Name = "gbPurchaseGridContainer";
			this.gbPurchaseGridContainer.Padding = new System.Windows.Forms.Padding(10, 6, 10, 6);
			this.gbPurchaseGridContainer.Size = new System.Drawing.Size(700, 156);
			this.gbPurchaseGridContainer.TabIndex = 9;
			// 
			// gbVehiclePurchaseCol
			// 
			this.gbVehiclePurchaseCol.AutoScroll = true;
			this.gbVehiclePurchaseCol.BackColor = System.Drawing.Color.White;
			this.gbVehiclePurchaseCol.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.gbVehiclePurchaseCol.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbVehiclePurchaseCol.Location = new System.Drawing.Point(10, 32);
			this.gbVehiclePurchaseCol.Name = "gbVehiclePurchaseCol";
			this.gbVehiclePurchaseCol.Size = new System.Drawing.Size(680, 88);
			this.gbVehiclePurchaseCol.TabIndex = 5;
			this.gbVehiclePurchaseCol.SizeChanged += new System.EventHandler(this.VehiclePurchaseCol_SizeChanged);
			// 
			// gbPurchaseVehicles_GridRow
			// 
			this.gbPurchaseVehicles_GridRow.Controls.Add(this.gbPurchaseVehicle_SplitRemove);
			this.gbPurchaseVehicles_GridRow.Controls.Add(this.gbPurchaseVehicle_SplitButtonMenu);
			this.gbPurchaseVehicles_GridRow.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.gbPurchaseVehicles_GridRow.Location = new System.Drawing.Point(10, 120);
			this.gbPurchaseVehicles_GridRow.Name = "gbPurchaseVehicles_GridRow";
			this.gbPurchaseVehicles_GridRow.Size = new System.Drawing.Size(680, 30);
			this.gbPurchaseVehicles_GridRow.TabIndex = 9;
			// 
			// gbPurchaseVehicle_SplitRemove
			// 
			this.gbPurchaseVehicle_SplitRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.gbPurchaseVehicle_SplitRemove.Caption = "Remove";
			this.gbPurchaseVehicle_SplitRemove.Location = new System.Drawing.Point(3, 6);
			this.gbPurchaseVehicle_SplitRemove.Name = "gbPurchaseVehicle_SplitRemove";
			this.gbPurchaseVehicle_SplitRemove.Size = new System.Drawing.Size(80, 22);
			this.gbPurchaseVehicle_SplitRemove.TabIndex = 6;
			this.gbPurchaseVehicle_SplitRemove.Click += new System.EventHandler(this.gbPurchaseVehicle_SplitRemove_Click);
			// 
			// gbPurchaseVehicle_SplitButtonMenu
			// 
			this.gbPurchaseVehicle_SplitButtonMenu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.gbPurchaseVehicle_SplitButtonMenu.ClickedImage = global::Welvorio.RichClient.MC3Controls.Properties.Resources.down_clicked;
			this.gbPurchaseVehicle_SplitButtonMenu.ContextMenuStrip = this.sbSaleVehiclesPurchase_Split;
			this.gbPurchaseVehicle_SplitButtonMenu.DisabledImage = global::Welvorio.RichClient.MC3Controls.Properties.Resources.down_disabled;
			this.gbPurchaseVehicle_SplitButtonMenu.FocusedImage = global::Welvorio.RichClient.MC3Controls.Properties.Resources.down_focused;
			this.gbPurchaseVehicle_SplitButtonMenu.HoverImage = global::Welvorio.RichClient.MC3Controls.Properties.Resources.down_hover;
			this.gbPurchaseVehicle_SplitButtonMenu.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.gbPurchaseVehicle_SplitButtonMenu.ImageKey = "down.bmp";
			this.gbPurchaseVehicle_SplitButtonMenu.Location = new System.Drawing.Point(557, 6);
			this.gbPurchaseVehicle_SplitButtonMenu.Name = "gbPurchaseVehicle_SplitButtonMenu";
			this.gbPurchaseVehicle_SplitButtonMenu.NormalImage = global::Welvorio.RichClient.MC3Controls.Properties.Resources.down;
			this.gbPurchaseVehicle_SplitButtonMenu.Size = new System.Drawing.Size(120, 22);
			this.gbPurchaseVehicle_SplitButtonMenu.TabIndex = 7;
			this.gbPurchaseVehicle_SplitButtonMenu.Text = "Add Vehicle";
			this.gbPurchaseVehicle_SplitButtonMenu.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.gbPurchaseVehicle_SplitButtonMenu.UseVisualStyleBackColor = true;
			this.gbPurchaseVehicle_SplitButtonMenu.ButtonClick += new System.EventHandler(this.gbPurchaseVehicle_SplitButtonMenu_Click);
			// 
			// sbSaleVehiclesPurchase_Split
			// 
			this.sbSaleVehiclesPurchase_Split.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miSaleVehiclePurchase_AddBoat,
            this.miSaleVehiclePurchase_AddBoatAndTrailer,
            this.miSaleVehiclePurchase_AddMotor,
            this.miSaleVehiclePurchase_AddParts,
            this.miSaleVehiclePurchase_AddMotorcycle,
            this.miSaleVehiclePurchase_AddRecreational,
            this.miSaleVehiclePurchase_AddTrailer,
            this.tsSaleVehiclesPurchase_Split,
            this.miSaleVehiclePurchase_Add,
            this.tsSaleVehicleTemplatesPurchase_Split,
            this.miSaleVehiclePurchase_NewFromFleet});
			this.sbSaleVehiclesPurchase_Split.Name = "sbProposalVehicle_Split";
			this.sbSaleVehiclesPurchase_Split.Size = new System.Drawing.Size(208, 214);
			// 
			// miSaleVehiclePurchase_AddBoat
			// 
			this.miSaleVehiclePurchase_AddBoat.Image = ((System.Drawing.Image)(global::Welvorio.RichClient.MC3Controls.Properties.Resources.Boat));
			this.miSaleVehiclePurchase_AddBoat.Name = "miSaleVehiclePurchase_AddBoat";
			this.miSaleVehiclePurchase_AddBoat.Size = new System.Drawing.Size(207, 22);
			this.miSaleVehiclePurchase_AddBoat.Text = "Add Boat";
			this.miSaleVehiclePurchase_AddBoat.Click += new System.EventHandler(this.miSaleVehiclePurchase_AddBoat_Click);
			// 
			// miSaleVehiclePurchase_AddBoatAndTrailer
			// 
			this.miSaleVehiclePurchase_AddBoatAndTrailer.Image = ((System.Drawing.Image)(global::Welvorio.RichClient.MC3Controls.Properties.Resources.BoatAndTrailer));
			this.miSaleVehiclePurchase_AddBoatAndTrailer.Name = "miSaleVehiclePurchase_AddBoatAndTrailer";
			this.miSaleVehiclePurchase_AddBoatAndTrailer.Size = new System.Drawing.Size(207, 22);
			this.miSaleVehiclePurchase_AddBoatAndTrailer.Text = "Add Boat and Trailer";
			this.miSaleVehiclePurchase_AddBoatAndTrailer.Click += new System.EventHandler(this.miSaleVehiclePurchase_AddBoatAndTrailer_Click);
			// 
			// miSaleVehiclePurchase_AddMotor
			// 
			this.miSaleVehiclePurchase_AddMotor.Image = ((System.Drawing.Image)(global::Welvorio.RichClient.MC3Controls.Properties.Resources.Motor));
			this.miSaleVehiclePurchase_AddMotor.Name = "miSaleVehiclePurchase_AddMotor";
			this.miSaleVehiclePurchase_AddMotor.Size = new System.Drawing.Size(207, 22);
			this.miSaleVehiclePurchase_AddMotor.Text = "Add Outboard Motor";
			this.miSaleVehiclePurchase_AddMotor.Click += new System.EventHandler(this.miSaleVehiclePurchase_AddMotor_Click);
			// 
			// miSaleVehiclePurchase_AddParts
			// 
			this.miSaleVehiclePurchase_AddParts.Image = ((System.Drawing.Image)(global::Welvorio.RichClient.MC3Controls.Properties.Resources.Parts));
			this.miSaleVehiclePurchase_AddParts.Name = "miSaleVehiclePurchase_AddParts";
			this.miSaleVehiclePurchase_AddParts.Size = new System.Drawing.Size(207, 22);
			this.miSaleVehiclePurchase_AddParts.Text = "Add Parts and Accessories";
			this.miSaleVehiclePurchase_AddParts.Click += new System.EventHandler(this.miSaleVehiclePurchase_AddParts_Click);
			// 
			// miSaleVehiclePurchase_AddMotorcycle
			// 
			this.miSaleVehiclePurchase_AddMotorcycle.Image = ((System.Drawing.Image)(global::Welvorio.RichClient.MC3Controls.Properties.Resources.Motorcycle));
			this.miSaleVehiclePurchase_AddMotorcycle.Name = "miSaleVehiclePurchase_AddMotorcycle";
			this.miSaleVehiclePurchase_AddMotorcycle.Size = new System.Drawing.Size(207, 22);
			this.miSaleVehiclePurchase_AddMotorcycle.Text = "Add Motorcycle";
			this.miSaleVehiclePurchase_AddMotorcycle.Click += new System.EventHandler(this.miSaleVehiclePurchase_AddMotorcycle_Click);
			// 
			// miSaleVehiclePurchase_AddRecreational
			// 
			this.miSaleVehiclePurchase_AddRecreational.Image = ((System.Drawing.Image)(global::Welvorio.RichClient.MC3Controls.Properties.Resources.Recreational));
			this.miSaleVehiclePurchase_AddRecreational.Name = "miSaleVehiclePurchase_AddRecreational";
			this.miSaleVehiclePurchase_AddRecreational.Size = new System.Drawing.Size(207, 22);
			this.miSaleVehiclePurchase_AddRecreational.Text = "Add Recreational Vehicle";
			this.miSaleVehiclePurchase_AddRecreational.Click += new System.EventHandler(this.miSaleVehiclePurchase_AddRecreational_Click);
			// 
			// miSaleVehiclePurchase_AddTrailer
			// 
			this.miSaleVehiclePurchase_AddTrailer.Image = ((System.Drawing.Image)(global::Welvorio.RichClient.MC3Controls.Properties.Resources.Trailer));
			this.miSaleVehiclePurchase_AddTrailer.Name = "miSaleVehiclePurchase_AddTrailer";
			this.miSaleVehiclePurchase_AddTrailer.Size = new System.Drawing.Size(207, 22);
			this.miSaleVehiclePurchase_AddTrailer.Text = "Add Trailer";
			this.miSaleVehiclePurchase_AddTrailer.Click += new System.EventHandler(this.miSaleVehiclePurchase_AddTrailer_Click);
			// 
			// tsSaleVehiclesPurchase_Split
			// 
			this.tsSaleVehiclesPurchase_Split.Name = "tsSaleVehiclesPurchase_Split";
			this.tsSaleVehiclesPurchase_Split.Size = new System.Drawing.Size(204, 6);
			// 
			// miSaleVehiclePurchase_Add
			// 
			this.miSaleVehiclePurchase_Add.Name = "miSaleVehiclePurchase_Add";
			this.miSaleVehiclePurchase_Add.Size = new System.Drawing.Size(207, 22);
			this.miSaleVehiclePurchase_Add.Text = "Add Blank Vehicle";
			this.miSaleVehiclePurchase_Add.Click += new System.EventHandler(this.miSaleVehiclePurchase_Add_Click);
			// 
			// tsSaleVehicleTemplatesPurchase_Split
			// 
			this.tsSaleVehicleTemplatesPurchase_Split.Name = "tsSaleVehicleTemplatesPurchase_Split";
			this.tsSaleVehicleTemplatesPurchase_Split.Size = new System.Drawing.Size(204, 6);
			// 
			// miSaleVehiclePurchase_NewFromFleet
			// 
			this.miSaleVehiclePurchase_NewFromFleet.Name = "miSaleVehiclePurchase_NewFromFleet";
			this.miSaleVehiclePurchase_NewFromFleet.Size = new System.Drawing.Size(207, 22);
			this.miSaleVehiclePurchase_NewFromFleet.Text = "Get New From Fleet";
			this.miSaleVehiclePurchase_NewFromFleet.Click += new System.EventHandler(this.miSaleVehiclePurchase_NewFromFleet_Click);
			// 
			// gbPurchaseResizeHeader
			// 
			this.gbPurchaseResizeHeader.Controls.Add(this.gbPurchaseVehicleDetail_ctlHeader);
			this.gbPurchaseResizeHeader.Controls.Add(this.gbPurchaseVehicleDetail_ctlValue);
			this.gbPurchaseResizeHeader.Controls.Add(this.gbPurchaseVehicleDetail_ctlPurchaseDate);
			this.gbPurchaseResizeHeader.Controls.Add(this.gbPurchaseVehicleDetail_ctlInternalId);
			this.gbPurchaseResizeHeader.Controls.Add(this.gbPurchaseVehicleDetail_sort);
			this.gbPurchaseResizeHeader.Controls.Add(this.gbPurchaseVehicleDetail_ctlSort);
			this.gbPurchaseResizeHeader.Controls.Add(this.gbPurchaseGridScrollSpace);
			this.gbPurchaseResizeHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this.gbPurchaseResizeHeader.Location = new System.Drawing.Point(10, 6);
			this.gbPurchaseResizeHeader.Name = "gbPurchaseResizeHeader";
			this.gbPurchaseResizeHeader.Size = new System.Drawing.Size(680, 26);
			this.gbPurchaseResizeHeader.TabIndex = 0;
			// 
			// gbPurchaseVehicleDetail_ctlHeader
			// 
			this.gbPurchaseVehicleDetail_ctlHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.gbPurchaseVehicleDetail_ctlHeader.Caption = "Vehicles";
			this.gbPurchaseVehicleDetail_ctlHeader.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbPurchaseVehicleDetail_ctlHeader.ImageSize = new System.Drawing.Size(0, 0);
			this.gbPurchaseVehicleDetail_ctlHeader.Location = new System.Drawing.Point(90, 0);
			this.gbPurchaseVehicleDetail_ctlHeader.Name = "gbPurchaseVehicleDetail_ctlHeader";
			this.gbPurchaseVehicleDetail_ctlHeader.Padding = new System.Windows.Forms.Padding(4);
			this.gbPurchaseVehicleDetail_ctlHeader.Size = new System.Drawing.Size(132, 26);
			this.gbPurchaseVehicleDetail_ctlHeader.TabIndex = 11;
			this.gbPurchaseVehicleDetail_ctlHeader.TabStop = false;
			// 
			// gbPurchaseVehicleDetail_ctlValue
			// 
			this.gbPurchaseVehicleDetail_ctlValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.gbPurchaseVehicleDetail_ctlValue.Caption = "Value";
			this.gbPurchaseVehicleDetail_ctlValue.Dock = System.Windows.Forms.DockStyle.Right;
			this.gbPurchaseVehicleDetail_ctlValue.ImageSize = new System.Drawing.Size(0, 0);
			this.gbPurchaseVehicleDetail_ctlValue.Location = new System.Drawing.Point(222, 0);
			this.gbPurchaseVehicleDetail_ctlValue.Name = "gbPurchaseVehicleDetail_ctlValue";
			this.gbPurchaseVehicleDetail_ctlValue.Padding = new System.Windows.Forms.Padding(4);
			this.gbPurchaseVehicleDetail_ctlValue.Size = new System.Drawing.Size(145, 26);
			this.gbPurchaseVehicleDetail_ctlValue.TabIndex = 12;
			this.gbPurchaseVehicleDetail_ctlValue.TabStop = false;
			// 
			// gbPurchaseVehicleDetail_ctlPurchaseDate
			// 
			this.gbPurchaseVehicleDetail_ctlPurchaseDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.gbPurchaseVehicleDetail_ctlPurchaseDate.Caption = "Purchase Date";
			this.gbPurchaseVehicleDetail_ctlPurchaseDate.Dock = System.Windows.Forms.DockStyle.Right;
			this.gbPurchaseVehicleDetail_ctlPurchaseDate.ImageSize = new System.Drawing.Size(0, 0);
			this.gbPurchaseVehicleDetail_ctlPurchaseDate.Location = new System.Drawing.Point(367, 0);
			this.gbPurchaseVehicleDetail_ctlPurchaseDate.Name = "gbPurchaseVehicleDetail_ctlPurchaseDate";
			this.gbPurchaseVehicleDetail_ctlPurchaseDate.Padding = new System.Windows.Forms.Padding(4);
			this.gbPurchaseVehicleDetail_ctlPurchaseDate.Size = new System.Drawing.Size(145, 26);
			this.gbPurchaseVehicleDetail_ctlPurchaseDate.TabIndex = 13;
			this.gbPurchaseVehicleDetail_ctlPurchaseDate.TabStop = false;
			// 
			// gbPurchaseVehicleDetail_ctlInternalId
			// 
			this.gbPurchaseVehicleDetail_ctlInternalId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.gbPurchaseVehicleDetail_ctlInternalId.Caption = "Internal Id";
			this.gbPurchaseVehicleDetail_ctlInternalId.Dock = System.Windows.Forms.DockStyle.Right;
			this.gbPurchaseVehicleDetail_ctlInternalId.ImageSize = new System.Drawing.Size(0, 0);
			this.gbPurchaseVehicleDetail_ctlInternalId.Location = new System.Drawing.Point(512, 0);
			this.gbPurchaseVehicleDetail_ctlInternalId.Name = "gbPurchaseVehicleDetail_ctlInternalId";
			this.gbPurchaseVehicleDetail_ctlInternalId.Padding = new System.Windows.Forms.Padding(4);
			this.gbPurchaseVehicleDetail_ctlInternalId.Size = new System.Drawing.Size(148, 26);
			this.gbPurchaseVehicleDetail_ctlInternalId.TabIndex = 14;
			this.gbPurchaseVehicleDetail_ctlInternalId.TabStop = false;
			// 
			// gbPurchaseVehicleDetail_sort
			// 
			this.gbPurchaseVehicleDetail_sort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.gbPurchaseVehicleDetail_sort.Caption = "===";
			this.gbPurchaseVehicleDetail_sort.Dock = System.Windows.Forms.DockStyle.Left;
			this.gbPurchaseVehicleDetail_sort.ImageSize = new System.Drawing.Size(0, 0);
			this.gbPurchaseVehicleDetail_sort.Location = new System.Drawing.Point(30, 0);
			this.gbPurchaseVehicleDetail_sort.Name = "gbPurchaseVehicleDetail_sort";
			this.gbPurchaseVehicleDetail_sort.Padding = new System.Windows.Forms.Padding(4);
			this.gbPurchaseVehicleDetail_sort.Size = new System.Drawing.Size(60, 26);
			this.gbPurchaseVehicleDetail_sort.TabIndex = 10;
			this.gbPurchaseVehicleDetail_sort.TabStop = false;
			// 
			// gbPurchaseVehicleDetail_ctlSort
			// 
			this.gbPurchaseVehicleDetail_ctlSort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.gbPurchaseVehicleDetail_ctlSort.Dock = System.Windows.Forms.DockStyle.Left;
			this.gbPurchaseVehicleDetail_ctlSort.ImageSize = new System.Drawing.Size(0, 0);
			this.gbPurchaseVehicleDetail_ctlSort.Location = new System.Drawing.Point(0, 0);
			this.gbPurchaseVehicleDetail_ctlSort.Name = "gbPurchaseVehicleDetail_ctlSort";
			this.gbPurchaseVehicleDetail_ctlSort.Size = new System.Drawing.Size(30, 26);
			this.gbPurchaseVehicleDetail_ctlSort.TabIndex = 9;
			this.gbPurchaseVehicleDetail_ctlSort.TabStop = false;
			// 
			// gbPurchaseGridScrollSpace
			// 
			this.gbPurchaseGridScrollSpace.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.gbPurchaseGridScrollSpace.Dock = System.Windows.Forms.DockStyle.Right;
			this.gbPurchaseGridScrollSpace.ImageSize = new System.Drawing.Size(0, 0);
			this.gbPurchaseGridScrollSpace.Location = new System.Drawing.Point(660, 0);
			this.gbPurchaseGridScrollSpace.Name = "gbPurchaseGridScrollSpace";
			this.gbPurchaseGridScrollSpace.Padding = new System.Windows.Forms.Padding(4);
			this.gbPurchaseGridScrollSpace.Size = new System.Drawing.Size(20, 26);
			this.gbPurchaseGridScrollSpace.TabIndex = 15;
			this.gbPurchaseGridScrollSpace.TabStop = false;
			// 
			// gbSaleGridScrollSpace
			// 
			this.gbSaleGridScrollSpace.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.gbSaleGridScrollSpace.Dock = System.Windows.Forms.DockStyle.Right;
			this.gbSaleGridScrollSpace.ImageSize = new System.Drawing.Size(0, 0);
			this.gbSaleGridScrollSpace.Location = new System.Drawing.Point(660, 0);
			this.gbSaleGridScrollSpace.Name = "gbSaleGridScrollSpace";
			this.gbSaleGridScrollSpace.Padding = new System.Windows.Forms.Padding(4);
			this.gbSaleGridScrollSpace.Size = new System.Drawing.Size(20, 26);
			this.gbSaleGridScrollSpace.TabIndex = 8;
			this.gbSaleGridScrollSpace.TabStop = false;
			// 
			// PassengerSaleVehicles
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.gbSaleVehiclesSale);
			this.Name = "PassengerSaleVehicles";
			this.Size = new System.Drawing.Size(706, 540);
			this.gbSaleVehicles.ResumeLayout(false);
			this.gbSaleVehicles_Grid.ResumeLayout(false);
			this.gbSaleVehicleResizeHeader.ResumeLayout(false);
			this.gbSaleVehicles_GridRow.ResumeLayout(false);
			this.sbSaleVehicles_Split.ResumeLayout(false);
			this.gbSaleVehiclesSale.ResumeLayout(false);
			this.gbSaleVehiclesSplitContainer.Panel1.ResumeLayout(false);
			this.gbSaleVehiclesSplitContainer.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gbSaleVehiclesSplitContainer)).EndInit();
			this.gbSaleVehiclesSplitContainer.ResumeLayout(false);
			this.gbPurchasePriceInfo.ResumeLayout(false);
			this.gbPurchaseGridContainer.ResumeLayout(false);
			this.gbPurchaseVehicles_GridRow.ResumeLayout(false);
			this.sbSaleVehiclesPurchase_Split.ResumeLayout(false);
			this.gbPurchaseResizeHeader.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox gbSaleVehicles;
		private System.Windows.Forms.Panel gbSaleVehicles_Grid;
		private System.Windows.Forms.Panel gbSaleVehicleSaleCol;
		private System.Windows.Forms.Panel gbSaleVehiclesSale;
		private Welvorio.RichClient.MC3Controls.View.Base.AppButton gbSaleVehicle_SplitRemove;
		private Welvorio.RichClient.MC3Controls.View.Base.AppSplitButton gbSaleVehicle_SplitButtonMenu;
		private System.Windows.Forms.ContextMenuStrip sbSaleVehicles_Split;
		private System.Windows.Forms.ToolStripMenuItem miSaleVehicles_Add;
		private System.Windows.Forms.ToolStripMenuItem miSaleVehicle_AddBoat;
		private System.Windows.Forms.ToolStripMenuItem miSaleVehicle_AddBoatAndTrailer;
		private System.Windows.Forms.ToolStripMenuItem miSaleVehicle_AddMotor;
		private System.Windows.Forms.ToolStripMenuItem miSaleVehicle_AddParts;
		private System.Windows.Forms.ToolStripMenuItem miSaleVehicle_AddMotorcycle;
		private System.Windows.Forms.ToolStripMenuItem miSaleVehicle_AddRecreational;
		private System.Windows.Forms.ToolStripMenuItem miSaleVehicle_AddTrailer;
		private Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox gbPurchasePriceInfo;
		private Welvorio.RichClient.MC3Controls.View.Base.AppButton gbPurchaseVehicle_SplitRemove;
		private Welvorio.RichClient.MC3Controls.View.Base.AppSplitButton gbPurchaseVehicle_SplitButtonMenu;
		private System.Windows.Forms.ContextMenuStrip sbSaleVehiclesPurchase_Split;
		private System.Windows.Forms.ToolStripMenuItem miSaleVehiclePurchase_Add;
		private System.Windows.Forms.ToolStripMenuItem miSaleVehiclePurchase_AddBoat;
		private System.Windows.Forms.ToolStripMenuItem miSaleVehiclePurchase_AddBoatAndTrailer;
		private System.Windows.Forms.ToolStripMenuItem miSaleVehiclePurchase_AddMotor;
		private System.Windows.Forms.ToolStripMenuItem miSaleVehiclePurchase_AddParts;
		private System.Windows.Forms.ToolStripMenuItem miSaleVehiclePurchase_AddMotorcycle;
		private System.Windows.Forms.ToolStripMenuItem miSaleVehiclePurchase_AddRecreational;
		private System.Windows.Forms.ToolStripMenuItem miSaleVehiclePurchase_AddTrailer;
		private System.Windows.Forms.Panel gbPurchaseGridContainer;
		private Welvorio.RichClient.MC3Controls.View.Base.AppLabel gbSaleVehicleDetailSale_ctlSort;
		private Welvorio.RichClient.MC3Controls.View.Base.AppLabel gbSaleVehicleDetailSale_ctlHeader;
		private Welvorio.RichClient.MC3Controls.View.Base.AppLabel gbSaleVehicleDetailSale_sort;
		private Welvorio.RichClient.MC3Controls.View.Base.AppLabel gbSaleVehicleDetailSale_ctlPrice;
		private Welvorio.RichClient.MC3Controls.View.Base.AppLabel gbPurchaseVehicleDetail_ctlPurchaseDate;
		private Welvorio.RichClient.MC3Controls.View.Base.AppLabel gbPurchaseVehicleDetail_ctlInternalId;
		private Welvorio.RichClient.MC3Controls.View.Base.AppLabel gbPurchaseVehicleDetail_ctlValue;
		private Welvorio.RichClient.MC3Controls.View.Base.AppLabel gbPurchaseVehicleDetail_ctlHeader;
		private Welvorio.RichClient.MC3Controls.View.Base.AppLabel gbPurchaseVehicleDetail_sort;
		private Welvorio.RichClient.MC3Controls.View.Base.AppLabel gbPurchaseVehicleDetail_ctlSort;
		private System.Windows.Forms.ToolStripSeparator tsSaleVehicles_Split;
		private System.Windows.Forms.Panel gbSaleVehicles_GridRow;
		private System.Windows.Forms.Panel gbPurchaseVehicles_GridRow;
		private System.Windows.Forms.ToolStripSeparator tsSaleVehiclesPurchase_Split;
		private System.Windows.Forms.ToolStripSeparator tsSaleVehicleTemplatesPurchase_Split;
		private System.Windows.Forms.SplitContainer gbSaleVehiclesSplitContainer;
		private System.Windows.Forms.Panel gbSaleVehicleResizeHeader;
		private System.Windows.Forms.Panel gbVehiclePurchaseCol;
		private System.Windows.Forms.Panel gbPurchaseResizeHeader;
		private Welvorio.RichClient.MC3Controls.View.Base.AppLabel gbSaleGridScrollSpace;
		private System.Windows.Forms.ToolStripMenuItem miSaleVehiclePurchase_NewFromFleet;
		private Welvorio.RichClient.MC3Controls.View.Base.AppLabel gbPurchaseGridScrollSpace;
	}
}

#pragma warning restore 1591
