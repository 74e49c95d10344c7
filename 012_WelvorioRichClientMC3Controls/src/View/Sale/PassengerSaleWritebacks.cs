/*
 * Shows a sale's writebacks as two lists of row controls, one for the sale's sale-vehicle
 * collection and one for its purchase-vehicle collection, with a total under each and a balance
 * below. Bind stores the sale, rebuilds both lists, computes the summary and disables the whole
 * view when the trade facade reports the sale as read-only. Every row's ValueChanged goes to one
 * handler, which recalculates the summary on the stored sale and raises a recalculate-vehicles
 * command to the host. Fill pushes each row's values into that row's own bound vehicle.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.Properties;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Controls.View.Sale
{
    using Resources = Welvorio.RichClient.MC3Controls.Properties.Resources;
	/// <summary>
	/// Summary description for PassengerSaleWritebacks.
	/// </summary>
	public class PassengerSaleWritebacks : AppViewBase
	{
		#region Declarations

		private AppGroupBox groupBoxSaleWritebacks;
		private Panel panel1;
		private Panel panelSaleVehicles;
		private AppGroupBox groupBoxPurchaseWritebacks;
		private Panel panelPurchaseVehicles;
		private AppLabel labelSaleStockNo;
		private AppLabel labelSaleVehicle;
		private AppLabel labelSale;
		private AppLabel labelPurchaseWriteback;
		private AppLabel labelPurchaseVehicle;
		private AppLabel labelPurchaseStockNo;
		private AppLabel labelPurchase;
		private AppLabel labelSaleWriteback;
		private AppLabel labelSaleTotal;
		private AppLabel labelPurchaseTotal;
		private AppLabel labelSaleWritebackAmount;
		private AppLabel labelPurchaseWritebackAmount;
		private AppLabel labelBalanceAmount;
		private Panel panelBalanceSpacer;
		private AppLabel labelBalance;
		private Panel panelBalance;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// The sale from the last successful Bind; the change handler recalculates on it, so rows
		/// only trigger correct totals after Bind has run.
		/// </summary>
		private DOSale _sale;

		#endregion

		#region Constructors

		public PassengerSaleWritebacks()
		{
			InitializeComponent();
		}

		#endregion

		#region Destructors

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				if (components != null)
					components.Dispose();
			base.Dispose(disposing);
		}

		#endregion

		#region Private Methods

		private void InitializeComponent()
		{
			this.groupBoxSaleWritebacks = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
			this.labelSaleWritebackAmount = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			this.labelSaleTotal = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			this.labelSaleWriteback = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			this.labelSale = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			this.labelSaleVehicle = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			this.labelSaleStockNo = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			this.panelSaleVehicles = new System.Windows.Forms.Panel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panelBalance = new System.Windows.Forms.Panel();
			this.labelBalanceAmount = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			this.labelBalance = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			this.panelBalanceSpacer = new System.Windows.Forms.Panel();
			this.groupBoxPurchaseWritebacks = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
			this.labelPurchaseWritebackAmount = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			this.labelPurchaseTotal = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			this.labelPurchase = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			this.labelPurchaseWriteback = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			this.labelPurchaseVehicle = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			this.labelPurchaseStockNo = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			this.panelPurchaseVehicles = new System.Windows.Forms.Panel();
			this.groupBoxSaleWritebacks.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panelBalance.SuspendLayout();
			this.groupBoxPurchaseWritebacks.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxSaleWritebacks
			// 
			this.groupBoxSaleWritebacks.Controls.Add(this.labelSaleWritebackAmount);
			this.groupBoxSaleWritebacks.Controls.Add(this.labelSaleTotal);
			this.groupBoxSaleWritebacks.Controls.Add(this.labelSaleWriteback);
			this.groupBoxSaleWritebacks.Controls.Add(this.labelSale);
			this.groupBoxSaleWritebacks.Controls.Add(this.labelSaleVehicle);
			this.groupBoxSaleWritebacks.Controls.Add(this.labelSaleStockNo);
			this.groupBoxSaleWritebacks.Controls.Add(this.panelSaleVehicles);
			this.groupBoxSaleWritebacks.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBoxSaleWritebacks.Location = new System.Drawing.Point(0, 0);
			this.groupBoxSaleWritebacks.Name = "groupBoxSaleWritebacks";
			this.groupBoxSaleWritebacks.Size = new System.Drawing.Size(686, 220);
			this.groupBoxSaleWritebacks.TabIndex = 0;
			this.groupBoxSaleWritebacks.TabStop = false;
			this.groupBoxSaleWritebacks.Text = "Sale Writebacks";
			// 
			// labelSaleWritebackAmount
			// 
			this.labelSaleWritebackAmount.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.labelSaleWritebackAmount.Location = new System.Drawing.Point(486, 196);
			this.labelSaleWritebackAmount.Name = "labelSaleWritebackAmount";
			this.labelSaleWritebackAmount.Size = new System.Drawing.Size(170, 24);
			this.labelSaleWritebackAmount.TabIndex = 31;
			this.labelSaleWritebackAmount.TabStop = false;
			// 
			// labelSaleTotal
			// 
			this.labelSaleTotal.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.labelSaleTotal.Caption = "Total";
			this.labelSaleTotal.Location = new System.Drawing.Point(415, 196);
			this.labelSaleTotal.Name = "labelSaleTotal";
			this.labelSaleTotal.Size = new System.Drawing.Size(65, 24);
			this.labelSaleTotal.TabIndex = 30;
			this.labelSaleTotal.TabStop = false;
			this.labelSaleTotal.TextAlign = ContentAlignment.TopRight;
			// 
			// labelSaleWriteback
			// 
			this.labelSaleWriteback.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.labelSaleWriteback.BorderStyle = BorderStyle.FixedSingle;
			this.labelSaleWriteback.Caption = "Writeback";
			this.labelSaleWriteback.Location = new System.Drawing.Point(486, 30);
			this.labelSaleWriteback.Name = "labelSaleWriteback";
			this.labelSaleWriteback.Size = new System.Drawing.Size(170, 24);
			this.labelSaleWriteback.TabIndex = 3;
			this.labelSaleWriteback.TabStop = false;
			// 
			// labelSale
			// 
			this.labelSale.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.labelSale.BorderStyle = BorderStyle.FixedSingle;
			this.labelSale.Caption = "Sale";
			this.labelSale.Location = new System.Drawing.Point(317, 30);
			this.labelSale.Name = "labelSale";
			this.labelSale.Size = new System.Drawing.Size(171, 24);
			this.labelSale.TabIndex = 2;
			this.labelSale.TabStop = false;
			// 
			// labelSaleVehicle
			// 
			this.labelSaleVehicle.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
			| AnchorStyles.Right)));
			this.labelSaleVehicle.BorderStyle = BorderStyle.FixedSingle;
			this.labelSaleVehicle.Caption = "Sold Vehicle";
			this.labelSaleVehicle.Location = new System.Drawing.Point(140, 30);
			this.labelSaleVehicle.Name = "labelSaleVehicle";
			this.labelSaleVehicle.Size = new System.Drawing.Size(178, 24);
			this.labelSaleVehicle.TabIndex = 1;
			this.labelSaleVehicle.TabStop = false;
			// 
			// labelSaleStockNo
			// 
			this.labelSaleStockNo.BorderStyle = BorderStyle.FixedSingle;
			this.labelSaleStockNo.Caption = "Stock No";
			this.labelSaleStockNo.Location = new System.Drawing.Point(20, 30);
			this.labelSaleStockNo.Name = "labelSaleStockNo";
			this.labelSaleStockNo.Padding = new Padding(30, 0, 0, 0);
			this.labelSaleStockNo.Size = new System.Drawing.Size(121, 24);
			this.labelSaleStockNo.TabIndex = 0;
			this.labelSaleStockNo.TabStop = false;
			// 
			// panelSaleVehicles
			// 
			this.panelSaleVehicles.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
			| AnchorStyles.Left)
			| AnchorStyles.Right)));
			this.panelSaleVehicles.AutoScroll = true;
			this.panelSaleVehicles.BackColor = Color.White;
			this.panelSaleVehicles.BorderStyle = BorderStyle.FixedSingle;
			this.panelSaleVehicles.Location = new System.Drawing.Point(20, 53);
			this.panelSaleVehicles.Name = "panelSaleVehicles";
			this.panelSaleVehicles.Size = new System.Drawing.Size(636, 137);
			this.panelSaleVehicles.TabIndex = 4;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.panelBalance);
			this.panel1.Controls.Add(this.groupBoxPurchaseWritebacks);
			this.panel1.Controls.Add(this.groupBoxSaleWritebacks);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(686, 540);
			this.panel1.TabIndex = 0;
			// 
			// panelBalance
			// 
			this.panelBalance.Controls.Add(this.labelBalanceAmount);
			this.panelBalance.Controls.Add(this.labelBalance);
			this.panelBalance.Controls.Add(this.panelBalanceSpacer);
			this.panelBalance.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelBalance.Location = new System.Drawing.Point(0, 440);
			this.panelBalance.Name = "panelBalance";
			this.panelBalance.Size = new System.Drawing.Size(686, 59);
			this.panelBalance.TabIndex = 2;
			// 
			// labelBalanceAmount
			// 
			this.labelBalanceAmount.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.labelBalanceAmount.ForeColor = Color.Red;
			this.labelBalanceAmount.Location = new System.Drawing.Point(486, 6);
			this.labelBalanceAmount.Name = "labelBalanceAmount";
			this.labelBalanceAmount.Size = new System.Drawing.Size(170, 24);
			this.labelBalanceAmount.TabIndex = 2;
			this.labelBalanceAmount.TabStop = false;
			// 
			// labelBalance
			// 
			this.labelBalance.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.labelBalance.Caption = "Balance";
			this.labelBalance.ForeColor = Color.Red;
			this.labelBalance.Location = new System.Drawing.Point(306, 6);
			this.labelBalance.Name = "labelBalance";
			this.labelBalance.Size = new System.Drawing.Size(181, 24);
			this.labelBalance.TabIndex = 0;
			this.labelBalance.TabStop = false;
			this.labelBalance.TextAlign = ContentAlignment.TopRight;
			// 
			// panelBalanceSpacer
			// 
			this.panelBalanceSpacer.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.panelBalanceSpacer.BackColor = Color.Black;
			this.panelBalanceSpacer.Location = new System.Drawing.Point(486, 0);
			this.panelBalanceSpacer.Name = "panelBalanceSpacer";
			this.panelBalanceSpacer.Size = new System.Drawing.Size(170, 1);
			this.panelBalanceSpacer.TabIndex = 1;
			// 
			// groupBoxPurchaseWritebacks
			// 
			this.groupBoxPurchaseWritebacks.Controls.Add(this.labelPurchaseWritebackAmount);
			this.groupBoxPurchaseWritebacks.Controls.Add(this.labelPurchaseTotal);
			this.groupBoxPurchaseWritebacks.Controls.Add(this.labelPurchase);
			this.groupBoxPurchaseWritebacks.Controls.Add(this.labelPurchaseWriteback);
			this.groupBoxPurchaseWritebacks.Controls.Add(this.labelPurchaseVehicle);
			this.groupBoxPurchaseWritebacks.Controls.Add(this.labelPurchaseStockNo);
			this.groupBoxPurchaseWritebacks.Controls.Add(this.panelPurchaseVehicles);
			this.groupBoxPurchaseWritebacks.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBoxPurchaseWritebacks.Location = new System.Drawing.Point(0, 220);
			this.groupBoxPurchaseWritebacks.Name = "groupBoxPurchaseWritebacks";
			this.groupBoxPurchaseWritebacks.Size = new System.Drawing.Size(686, 220);
			this.groupBoxPurchaseWritebacks.TabIndex = 1;
			this.groupBoxPurchaseWritebacks.TabStop = false;
			this.groupBoxPurchaseWritebacks.Text = "Purchase Writebacks";
			// 
			// labelPurchaseWritebackAmount
			// 
			this.labelPurchaseWritebackAmount.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.labelPurchaseWritebackAmount.Location = new System.Drawing.Point(486, 190);
			this.labelPurchaseWritebackAmount.Name = "labelPurchaseWritebackAmount";
			this.labelPurchaseWritebackAmount.Size = new System.Drawing.Size(170, 24);
			this.labelPurchaseWritebackAmount.TabIndex = 6;
			this.labelPurchaseWritebackAmount.TabStop = false;
			// 
			// labelPurchaseTotal
			// 
			this.labelPurchaseTotal.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.labelPurchaseTotal.Caption = "Total";
			this.labelPurchaseTotal.Location = new System.Drawing.Point(415, 190);
			this.labelPurchaseTotal.Name = "labelPurchaseTotal";
			this.labelPurchaseTotal.Size = new System.Drawing.Size(65, 24);
			this.labelPurchaseTotal.TabIndex = 5;
			this.labelPurchaseTotal.TabStop = false;
			this.labelPurchaseTotal.TextAlign = ContentAlignment.TopRight;
			// 
			// labelPurchase
			// 
			this.labelPurchase.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.labelPurchase.BorderStyle = BorderStyle.FixedSingle;
			this.labelPurchase.Caption = "Purchase";
			this.labelPurchase.Location = new System.Drawing.Point(317, 30);
			this.labelPurchase.Name = "labelPurchase";
			this.labelPurchase.Size = new System.Drawing.Size(171, 24);
			this.labelPurchase.TabIndex = 2;
			this.labelPurchase.TabStop = false;
			// 
			// labelPurchaseWriteback
			// 
			this.labelPurchaseWriteback.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.labelPurchaseWriteback.BorderStyle = BorderStyle.FixedSingle;
			this.labelPurchaseWriteback.Caption = "Writeback";
			this.labelPurchaseWriteback.Location = new System.Drawing.Point(486, 30);
			this.labelPurchaseWriteback.Name = "labelPurchaseWriteback";
			this.labelPurchaseWriteback.Size = new System.Drawing.Size(170, 24);
			this.labelPurchaseWriteback.TabIndex = 3;
			this.labelPurchaseWriteback.TabStop = false;
			// 
			// labelPurchaseVehicle
			// 
			this.labelPurchaseVehicle.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
			| AnchorStyles.Right)));
			this.labelPurchaseVehicle.BorderStyle = BorderStyle.FixedSingle;
			this.labelPurchaseVehicle.Caption = "Sold Vehicle";
			this.labelPurchaseVehicle.Location = new System.Drawing.Point(140, 30);
			this.labelPurchaseVehicle.Name = "labelPurchaseVehicle";
			this.labelPurchaseVehicle.Size = new System.Drawing.Size(178, 24);
			this.labelPurchaseVehicle.TabIndex = 1;
			this.labelPurchaseVehicle.TabStop = false;
			// 
			// labelPurchaseStockNo
			// 
			this.labelPurchaseStockNo.BorderStyle = BorderStyle.FixedSingle;
			this.labelPurchaseStockNo.Caption = "Stock No";
			this.labelPurchaseStockNo.Location = new System.Drawing.Point(20, 30);
			this.labelPurchaseStockNo.Name = "labelPurchaseStockNo";
			this.labelPurchaseStockNo.Padding = new Padding(30, 0, 0, 0);
			this.labelPurchaseStockNo.Size = new System.Drawing.Size(121, 24);
			this.labelPurchaseStockNo.TabIndex = 0;
			this.labelPurchaseStockNo.TabStop = false;
			// 
			// panelPurchaseVehicles
			// 
			this.panelPurchaseVehicles.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
			| AnchorStyles.Left)
			| AnchorStyles.Right)));
			this.panelPurchaseVehicles.AutoScroll = true;
			this.panelPurchaseVehicles.BackColor = Color.White;
			this.panelPurchaseVehicles.BorderStyle = BorderStyle.FixedSingle;
			this.panelPurchaseVehicles.Location = new System.Drawing.Point(20, 53);
			this.panelPurchaseVehicles.Name = "panelPurchaseVehicles";
			this.panelPurchaseVehicles.Size = new System.Drawing.Size(636, 131);
			this.panelPurchaseVehicles.TabIndex = 4;
			// 
			// PassengerSaleWritebacks
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.panel1);
			this.Name = "PassengerSaleWritebacks";
			this.Size = new System.Drawing.Size(686, 540);
			this.groupBoxSaleWritebacks.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panelBalance.ResumeLayout(false);
			this.groupBoxPurchaseWritebacks.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private DOSale Sale
		{
			get { return _sale; }
			set { _sale = value; }
		}

		#endregion

		#region Methods

		public override void Initialize(ApplicationUserContext userContext)
		{
			base.Initialize(userContext);

			this.labelSaleWritebackAmount.Font = GetFont(FontStyle.Bold, 1f);
			this.labelSaleTotal.Font = GetFont(FontStyle.Bold, 1f);
			this.labelPurchaseWritebackAmount.Font = GetFont(FontStyle.Bold, 1f);
			this.labelPurchaseTotal.Font = GetFont(FontStyle.Bold, 1f);
			this.labelBalanceAmount.Font = GetFont(FontStyle.Bold, 1f);
			this.labelBalance.Font = GetFont(FontStyle.Bold, 1f);
		}

		/// <summary>
		/// Rows are built before the summary is calculated, and the read-only check comes last, so
		/// a read-only sale still shows its values but cannot be edited.
		/// </summary>
		public override void Bind(DOBase doBase)
		{
			var dObj = doBase as DOSale;
			if (dObj != null)
			{
				this.Sale = dObj;

				var bfT = GetBFTrade(CurrentUserContext);

				BindSaleWritebacks(dObj.SaleVehicleSaleCol);
				BindPurchaseWritebacks(dObj.SaleVehiclePurchaseCol);
				CalculateSummary(dObj);

				if (bfT.IsSaleReadOnly(dObj))
					this.Enabled = false;
			}
		}

		/// <summary>
		/// Clearing the panel first means a second Bind replaces the rows instead of appending to
		/// them; an empty collection leaves the panel empty.
		/// </summary>
		private void BindSaleWritebacks(DOBaseCollection saleVehicleCol)
		{
			var bfE = GetBFEnvironment(CurrentUserContext);

			bfE.SelectConfigGeneral();

			this.panelSaleVehicles.Controls.Clear();

			for (var i = 0; i < saleVehicleCol.Count; i++)
			{
				var dObj = (DOSaleVehicle)saleVehicleCol[i];

				// Only the final index is flagged, e.g. with three vehicles the rows at 0 and 1
				// draw a separator and the row at 2 does not.
				var svcItem = new PassengerSaleVehicleWriteback(i == saleVehicleCol.Count - 1);
				svcItem.CurrentUserContext = CurrentUserContext;
				// IsBinding brackets the row's Bind so change events from the initial values are
				// ignored by the row's handler.
				svcItem.IsBinding = true;
				svcItem.Bind(dObj);
				svcItem.IsBinding = false;
				// Subscribing after Bind keeps binding from triggering a summary recalculation or
				// command.
				svcItem.ValueChanged += SaleVehicleSaleItem_ValueChanged;

				this.panelSaleVehicles.Controls.Add(svcItem);
				svcItem.Dock = DockStyle.Top;
				// With Dock Top, a control brought to the front is docked after the ones already
				// there, so each new row lands below the previous one and the list keeps
				// collection order from top to bottom.
				svcItem.BringToFront();
			}
		}

		/// <summary>
		/// Mirrors BindSaleWritebacks for the purchase collection and panel, and routes changes to
		/// the same handler, so edits in either list recalculate the whole summary.
		/// </summary>
		private void BindPurchaseWritebacks(DOBaseCollection saleVehicleCol)
		{
			var bfE = GetBFEnvironment(CurrentUserContext);

			bfE.SelectConfigGeneral();

			this.panelPurchaseVehicles.Controls.Clear();

			for (var i = 0; i < saleVehicleCol.Count; i++)
			{
				var dObj = (DOSaleVehicle)saleVehicleCol[i];

				var svcItem = new PassengerSaleVehicleWriteback(i == saleVehicleCol.Count - 1);
				svcItem.CurrentUserContext = CurrentUserContext;
				svcItem.IsBinding = true;
				svcItem.Bind(dObj);
				svcItem.IsBinding = false;
				svcItem.ValueChanged += SaleVehicleSaleItem_ValueChanged;

				this.panelPurchaseVehicles.Controls.Add(svcItem);
				svcItem.Dock = DockStyle.Top;
				svcItem.BringToFront();
			}
		}

		/// <summary>
		/// The argument is not used; each row fills the vehicle it was bound to, and controls that
		/// are not writeback rows are skipped.
		/// </summary>
		public override void Fill(DOBase doBase)
		{
			foreach (Control control in this.panelSaleVehicles.Controls)
			{
				var svcItem = control as PassengerSaleVehicleWriteback;
				if (svcItem != null)
					svcItem.Fill(svcItem.SaleVehicle);
			}

			foreach (Control control in this.panelPurchaseVehicles.Controls)
			{
				var svcItem = control as PassengerSaleVehicleWriteback;
				if (svcItem != null)
					svcItem.Fill(svcItem.SaleVehicle);
			}
		}

		#endregion

		#region Event Handlers

		/// <summary>
		/// By the time this runs the row has already filled its edit into its vehicle, so the
		/// summary reflects the new value before the host is told to recalculate vehicles.
		/// </summary>
		private void SaleVehicleSaleItem_ValueChanged(object sender, EventArgs e)
		{
			this.CalculateSummary(this.Sale);

			var commandEventArgs = new CommandEventArgs(Resources.CommandRecalculateVehicles);
			this.OnCommandInvoked(this, commandEventArgs);
		}

		/// <summary>
		/// The trade facade fills the Summary fields on the sale in the base currency and base tax
		/// status, and all three captions are formatted with those same settings.
		/// </summary>
		private void CalculateSummary(DOSale dObj)
		{
			var bfE = GetBFEnvironment(CurrentUserContext);
			var bfT = GetBFTrade(CurrentUserContext);

			var cfg = bfE.SelectConfigGeneral();

			bfT.CalculateSummary(dObj, cfg.BaseCurrency, cfg.BaseTaxStatus.TaxStatusEnum);

			this.labelSaleWritebackAmount.Caption = bfE.GetCurrencyTaxDisplay(
				cfg.BaseCurrency, cfg.BaseTaxStatus.TaxStatusEnum, dObj.SummarySaleWritebackAmount);

			this.labelPurchaseWritebackAmount.Caption = bfE.GetCurrencyTaxDisplay(
				cfg.BaseCurrency, cfg.BaseTaxStatus.TaxStatusEnum, dObj.SummaryPurchaseWritebackAmount);

			// A zero balance hides the whole balance panel, including its separator; any other
			// value, e.g. 250, is formatted into the red amount label and the panel is shown.
			if (dObj.SummaryWritebackBalanceAmount == 0)
			{
				this.panelBalance.Visible = false;
			}
			else
			{
				this.labelBalanceAmount.Caption = bfE.GetCurrencyTaxDisplay(
					cfg.BaseCurrency, cfg.BaseTaxStatus.TaxStatusEnum, dObj.SummaryWritebackBalanceAmount);

				this.panelBalance.Visible = true;
			}
		}

		#endregion
	}
}
