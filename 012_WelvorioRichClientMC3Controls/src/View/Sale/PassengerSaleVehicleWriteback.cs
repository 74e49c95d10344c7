/*
 * A single row control that shows one sale vehicle's stock number, make/model caption and sale
 * price next to an editable writeback amount. Bind copies the vehicle's writeback tax status,
 * rate, amount and tax amount into the currency-tax box, and Fill copies the same four values
 * back. When the box changes outside binding, the handler writes the edit straight into the bound
 * vehicle and only then raises ValueChanged. A silver separator is painted along the bottom edge
 * unless the row was created as the last item.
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

namespace Welvorio.RichClient.MC3Controls.View.Sale
{
    using Resources = Welvorio.RichClient.MC3Controls.Properties.Resources;
	/// <summary>
	/// Summary description for PassengerSaleVehicleWriteback.
	/// </summary>
	public class PassengerSaleVehicleWriteback : AppViewBase
	{
		#region Declarations

		private EventHandler _valueChanged;

		private System.ComponentModel.IContainer components;
		private AppLabel labelStockNo;
		private AppLabel labelVehicle;
		private AppLabel labelSalePrice;
		private AppCurrencyTaxBox textBoxWritebackAmount;

		private bool _isLastItem;

		#endregion

		#region Events

		/// <summary>
		/// Subscribers are combined into _valueChanged, which is raised only after the edit has
		/// already been filled into SaleVehicle.
		/// </summary>
		public event EventHandler ValueChanged
		{
			add { _valueChanged = (EventHandler)Delegate.Combine(_valueChanged, value); }
			remove { _valueChanged = (EventHandler)Delegate.Remove(_valueChanged, value); }
		}

		#endregion

		#region Constructors

		public PassengerSaleVehicleWriteback()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Passing true suppresses the bottom separator line drawn in OnPaintBackground.
		/// </summary>
		public PassengerSaleVehicleWriteback(bool isLastItem)
			: this()
		{
			IsLastItem = isLastItem;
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
			this.labelVehicle = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			this.labelStockNo = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			this.textBoxWritebackAmount = new Welvorio.RichClient.MC3Controls.View.Base.AppCurrencyTaxBox();
			this.labelSalePrice = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			this.SuspendLayout();
			// 
			// labelVehicle
			// 
			this.labelVehicle.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
			| AnchorStyles.Right)));
			this.labelVehicle.Location = new System.Drawing.Point(120, 5);
			this.labelVehicle.Name = "labelVehicle";
			this.labelVehicle.Size = new System.Drawing.Size(138, 24);
			this.labelVehicle.TabIndex = 1;
			this.labelVehicle.TabStop = false;
			// 
			// labelStockNo
			// 
			this.labelStockNo.Location = new System.Drawing.Point(30, 5);
			this.labelStockNo.Name = "labelStockNo";
			this.labelStockNo.Size = new System.Drawing.Size(84, 24);
			this.labelStockNo.TabIndex = 0;
			this.labelStockNo.TabStop = false;
			// 
			// textBoxWritebackAmount
			// 
			this.textBoxWritebackAmount.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.textBoxWritebackAmount.Caption = Resources.CaptionWritebackAmount;
			this.textBoxWritebackAmount.CaptionWidth = 60;
			this.textBoxWritebackAmount.Location = new System.Drawing.Point(434, 5);
			this.textBoxWritebackAmount.LockCurrency = true;
			this.textBoxWritebackAmount.Name = "textBoxWritebackAmount";
			this.textBoxWritebackAmount.ShowCaption = false;
			this.textBoxWritebackAmount.Size = new System.Drawing.Size(160, 24);
			this.textBoxWritebackAmount.TabIndex = 3;
			this.textBoxWritebackAmount.TextBoxHeight = 24;
			this.textBoxWritebackAmount.ValueChanged += new EventHandler(this.TextBoxWritebackAmount_ValueChanged);
			// 
			// labelSalePrice
			// 
			this.labelSalePrice.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.labelSalePrice.Location = new System.Drawing.Point(264, 5);
			this.labelSalePrice.Name = "labelSalePrice";
			this.labelSalePrice.Size = new System.Drawing.Size(160, 24);
			this.labelSalePrice.TabIndex = 2;
			this.labelSalePrice.TabStop = false;
			// 
			// PassengerSaleVehicleWriteback
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.labelSalePrice);
			this.Controls.Add(this.textBoxWritebackAmount);
			this.Controls.Add(this.labelStockNo);
			this.Controls.Add(this.labelVehicle);
			this.Name = "PassengerSaleVehicleWriteback";
			this.Size = new System.Drawing.Size(600, 32);
			this.Controls.SetChildIndex(this.labelVehicle, 0);
			this.Controls.SetChildIndex(this.labelStockNo, 0);
			this.Controls.SetChildIndex(this.textBoxWritebackAmount, 0);
			this.Controls.SetChildIndex(this.labelSalePrice, 0);
			this.ResumeLayout(false);
		}

		private bool IsLastItem
		{
			get { return _isLastItem; }
			set { _isLastItem = value; }
		}

		#endregion

		#region Properties

		/// <summary>
		/// Set by Bind and used as the fill target by the change handler; while it is null, edits
		/// are not filled or reported.
		/// </summary>
		public DOSaleVehicle SaleVehicle { get; set; }

		#endregion

		#region Methods

		/// <summary>
		/// Input that is not a DOSaleVehicle is ignored, and the previously bound vehicle and
		/// captions stay as they were.
		/// </summary>
		public override void Bind(DOBase doBase)
		{
			var saleVehicle = doBase as DOSaleVehicle;
			if (saleVehicle != null)
			{
				this.SaleVehicle = saleVehicle;

				var bfE = GetBFEnvironment(CurrentUserContext);

				var cfg = bfE.SelectConfigGeneral();

				this.labelStockNo.Caption = saleVehicle.Vehicle.StockNo.ToString();
				this.labelVehicle.Caption = saleVehicle.Vehicle.ManuModelCaption;
				this.labelSalePrice.Caption = bfE.GetCurrencyTaxDisplay(
					cfg.BaseCurrency, saleVehicle.SalePriceTaxStatusEnum, saleVehicle.SalePriceAmount);

				this.textBoxWritebackAmount.Initialize(CurrentUserContext);

				// The currency always comes from the general configuration, not from the vehicle,
				// which matches the base currency used for the sale price caption.
				this.textBoxWritebackAmount.CurrencyId = cfg.BaseCurrencyId;
				this.textBoxWritebackAmount.TaxStatusEnum = saleVehicle.WritebackTaxStatusEnum;
				this.textBoxWritebackAmount.TaxRate = saleVehicle.WritebackTaxRate;
				this.textBoxWritebackAmount.Value = saleVehicle.WritebackAmount;
				this.textBoxWritebackAmount.TaxAmount = saleVehicle.WritebackTaxAmount;
			}
		}

		/// <summary>
		/// Reverses the last four assignments in Bind; any other DOBase is ignored.
		/// </summary>
		public override void Fill(DOBase doBase)
		{
			var dObj = doBase as DOSaleVehicle;
			if (dObj != null)
			{
				dObj.WritebackTaxStatusEnum = this.textBoxWritebackAmount.TaxStatusEnum;
				dObj.WritebackTaxRate = this.textBoxWritebackAmount.TaxRate;
				dObj.WritebackAmount = this.textBoxWritebackAmount.Value;
				dObj.WritebackTaxAmount = this.textBoxWritebackAmount.TaxAmount;
			}
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			base.OnPaintBackground(e);
			// The line runs one pixel above the bottom edge with a 3-pixel inset on each side,
			// e.g. at the default 600x32 size it goes from (3,31) to (597,31).
			if (!IsLastItem)
			{
				var g = e.Graphics;
				using (var pen = new Pen(Brushes.Silver, 1))
				{
					g.DrawLine(pen, 3, this.Height - 1, this.Width - 3, this.Height - 1);
				}
			}
		}

		#endregion

		#region Event Handlers

		private void TextBoxWritebackAmount_ValueChanged(object sender, EventArgs e)
		{
			// A ValueChanged raised while IsBinding is set is ignored, so values assigned during
			// Bind are neither filled back nor passed to the parent.
			if (!this.IsBinding)
				if (this.SaleVehicle != null)
				{
					this.Fill(this.SaleVehicle);

					if (this._valueChanged != null)
						this._valueChanged(sender, e);
				}
		}

		#endregion
	}
}
