/*
 * Shows and edits one vehicle expense payment. Bind copies the payment's date, reference,
 * description, amount, exchange rate and base amount into the controls, and labels the two amount
 * boxes with currency names looked up through BFEnvironment. Fill copies the control values back
 * onto a payment object. Whenever the payment amount or the exchange rate box raises ValueChanged,
 * the base amount is recalculated from the two.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;

namespace Welvorio.RichClient.MC3Controls.View.Vehicle;

public class PassengerVehicleExpensePaymentDetail : AppViewBase
{
	private System.ComponentModel.IContainer components;

	private AppGroupBox _paymentDetailGroupBox;

	private Panel _mainPanel;

	private AppDateTimeBox _paymentDateDateTimeBox;

	private AppTextBox _referenceNumberTextBox;

	private AppGroupBox _amountDetailGroupBox;

	private AppTextBox _descriptionTextBox;

	private AppDecimalBox _paymentTotalAmountDecimalBox;

	private AppDecimalBox _exchangeRateDecimalBox;

	private AppDecimalBox _baseAmountDecimalBox;

	/// <summary>
	/// Holds the payment most recently passed to Bind; Fill writes to whatever object it is given
	/// instead.
	/// </summary>
	private DOVehicleExpPayment _vehicleExpPayment;

	public PassengerVehicleExpensePaymentDetail()
	{
		InitializeComponent();
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		this._paymentDetailGroupBox = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
		this._referenceNumberTextBox = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
		this._descriptionTextBox = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
		this._paymentDateDateTimeBox = new Welvorio.RichClient.MC3Controls.View.Base.AppDateTimeBox();
		this._mainPanel = new System.Windows.Forms.Panel();
		this._amountDetailGroupBox = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
		this._baseAmountDecimalBox = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
		this._exchangeRateDecimalBox = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
		this._paymentTotalAmountDecimalBox = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
		this._paymentDetailGroupBox.SuspendLayout();
		this._mainPanel.SuspendLayout();
		this._amountDetailGroupBox.SuspendLayout();
		base.SuspendLayout();
		this._paymentDetailGroupBox.Controls.Add(this._referenceNumberTextBox);
		this._paymentDetailGroupBox.Controls.Add(this._descriptionTextBox);
		this._paymentDetailGroupBox.Controls.Add(this._paymentDateDateTimeBox);
		this._paymentDetailGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
		this._paymentDetailGroupBox.Location = new System.Drawing.Point(0, 0);
		this._paymentDetailGroupBox.Name = "_paymentDetailGroupBox";
		this._paymentDetailGroupBox.Size = new System.Drawing.Size(382, 194);
		this._paymentDetailGroupBox.TabIndex = 0;
		this._paymentDetailGroupBox.TabStop = false;
		this._paymentDetailGroupBox.Text = "Payment Details";
		this._descriptionTextBox.Caption = "Descriptio&n";
		this._descriptionTextBox.Location = new System.Drawing.Point(20, 97);
		this._descriptionTextBox.Multiline = true;
		this._descriptionTextBox.Name = "_descriptionTextBox";
		this._descriptionTextBox.Size = new System.Drawing.Size(340, 90);
		this._descriptionTextBox.TabIndex = 2;
		this._descriptionTextBox.TextBoxHeight = 88;
		this._referenceNumberTextBox.Caption = "Reference Numbe&r";
		this._referenceNumberTextBox.Location = new System.Drawing.Point(20, 65);
		this._referenceNumberTextBox.Name = "_referenceNumberTextBox";
		this._referenceNumberTextBox.Size = new System.Drawing.Size(340, 26);
		this._referenceNumberTextBox.TabIndex = 1;
		this._referenceNumberTextBox.TextBoxHeight = 24;
		this._paymentDateDateTimeBox.Caption = "P&ayment Date";
		this._paymentDateDateTimeBox.CustomFormat = null;
		this._paymentDateDateTimeBox.Location = new System.Drawing.Point(20, 32);
		this._paymentDateDateTimeBox.Name = "_paymentDateDateTimeBox";
		this._paymentDateDateTimeBox.Size = new System.Drawing.Size(340, 26);
		this._paymentDateDateTimeBox.TabIndex = 0;
		this._mainPanel.Controls.Add(this._amountDetailGroupBox);
		this._mainPanel.Controls.Add(this._paymentDetailGroupBox);
		this._mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
		this._mainPanel.Location = new System.Drawing.Point(0, 0);
		this._mainPanel.Name = "panel1";
		this._mainPanel.Size = new System.Drawing.Size(382, 450);
		this._mainPanel.TabIndex = 0;
		this._amountDetailGroupBox.Controls.Add(this._baseAmountDecimalBox);
		this._amountDetailGroupBox.Controls.Add(this._exchangeRateDecimalBox);
		this._amountDetailGroupBox.Controls.Add(this._paymentTotalAmountDecimalBox);
		this._amountDetailGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
		this._amountDetailGroupBox.Location = new System.Drawing.Point(0, 194);
		this._amountDetailGroupBox.Name = "_amountDetailGroupBox";
		this._amountDetailGroupBox.Size = new System.Drawing.Size(382, 173);
		this._amountDetailGroupBox.TabIndex = 1;
		this._amountDetailGroupBox.TabStop = false;
		this._amountDetailGroupBox.Text = "Amount Details";
		this._baseAmountDecimalBox.Caption = "Base Amount";
		this._baseAmountDecimalBox.Enabled = false;
		this._baseAmountDecimalBox.Location = new System.Drawing.Point(20, 97);
		this._baseAmountDecimalBox.Name = "_baseAmountDecimalBox";
		this._baseAmountDecimalBox.Size = new System.Drawing.Size(340, 26);
		this._baseAmountDecimalBox.TabIndex = 2;
		this._baseAmountDecimalBox.TextBoxHeight = 24;
		this._exchangeRateDecimalBox.Caption = "Exchange Rat&e";
		this._exchangeRateDecimalBox.Location = new System.Drawing.Point(20, 65);
		this._exchangeRateDecimalBox.Name = "_exchangeRateDecimalBox";
		this._exchangeRateDecimalBox.Precision = 6;
		this._exchangeRateDecimalBox.Size = new System.Drawing.Size(340, 26);
		this._exchangeRateDecimalBox.TabIndex = 1;
		this._exchangeRateDecimalBox.TextBoxHeight = 24;
		this._exchangeRateDecimalBox.ValueChanged += new System.EventHandler(ExchangeRateTextBox_EditValueChanged);
		this._paymentTotalAmountDecimalBox.Caption = "Payment Total Amount";
		this._paymentTotalAmountDecimalBox.Location = new System.Drawing.Point(20, 32);
		this._paymentTotalAmountDecimalBox.Name = "_paymentTotalAmountDecimalBox";
		this._paymentTotalAmountDecimalBox.Size = new System.Drawing.Size(340, 26);
		this._paymentTotalAmountDecimalBox.TabIndex = 0;
		this._paymentTotalAmountDecimalBox.TextBoxHeight = 24;
		this._paymentTotalAmountDecimalBox.ValueChanged += new System.EventHandler(PaymentTotalAmountTextBox_EditValueChanged);
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 14f);
		base.Controls.Add(this._mainPanel);
		base.Name = "PassengerVehicleExpensePaymentDetail";
		base.Size = new System.Drawing.Size(382, 450);
		this._paymentDetailGroupBox.ResumeLayout(false);
		this._mainPanel.ResumeLayout(false);
		this._amountDetailGroupBox.ResumeLayout(false);
		base.ResumeLayout(false);
	}

	private DOVehicleExpPayment VehicleExpPayment
	{
		get
		{
			return _vehicleExpPayment;
		}
		set
		{
			_vehicleExpPayment = value;
		}
	}

	/// <summary>
	/// Does nothing unless doBase is a DOVehicleExpPayment. It reads the expense's VehicleExpense,
	/// and the currency and general config that the environment returns, without null checks,
	/// except for Vehicle.
	/// </summary>
	public override void Bind(DOBase doBase)
	{
		if (doBase is DOVehicleExpPayment DOVehicleExpPayment)
		{
			VehicleExpPayment = DOVehicleExpPayment;
			BFEnvironment bFEnvironment = GetBFEnvironment(CurrentUserContext);
			// The payment amount is in the expense's currency, and the base amount is in the
			// configured base currency.
			DOCurrency dOCurrency = bFEnvironment.SelectCurrency(DOVehicleExpPayment.VehicleExpense.ExpenseCurrencyId);
			DOConfigGeneral dOConfigGeneral = bFEnvironment.SelectConfigGeneral();
			_paymentTotalAmountDecimalBox.Caption = $"Payment Amount ({dOCurrency.DisplayString})";
			_baseAmountDecimalBox.Caption = "Base Amount " + $"({dOConfigGeneral.BaseCurrency.DisplayString})";
			// When the expense is already in the base currency, the exchange rate box is disabled,
			// so the user cannot change the rate that divides the amount.
			_exchangeRateDecimalBox.Enabled = dOCurrency.CurrencyId != dOConfigGeneral.BaseCurrency.CurrencyId;
			_paymentDateDateTimeBox.Value = DOVehicleExpPayment.PaymentDate;
			_referenceNumberTextBox.Value = DOVehicleExpPayment.Reference;
			_descriptionTextBox.Value = DOVehicleExpPayment.Description;
			_paymentTotalAmountDecimalBox.Value = DOVehicleExpPayment.PaymentAmount;
			_exchangeRateDecimalBox.Value = DOVehicleExpPayment.ExchangeRate;
			// The base amount is assigned after the amount and the rate. Whatever those earlier
			// assignments trigger in CalculateLocalExpenseAmount, the stored BaseAmount is what
			// the box holds when Bind ends.
			_baseAmountDecimalBox.Value = DOVehicleExpPayment.BaseAmount;
			// Vehicle is checked for null before its RecordType is read. For asset acceptance
			// records the payment date is locked, and the other fields stay editable.
			if (DOVehicleExpPayment.VehicleExpense.Vehicle != null && DOVehicleExpPayment.VehicleExpense.Vehicle.RecordType == VehicleRecordType.AssetAcceptanceRecord)
			{
				_paymentDateDateTimeBox.Enabled = false;
			}
		}
	}

	/// <summary>
	/// Writes every field back, including the base amount, which the user cannot edit and which
	/// holds the last calculated or bound value.
	/// </summary>
	public override void Fill(DOBase doBase)
	{
		if (doBase is DOVehicleExpPayment DOVehicleExpPayment)
		{
			DOVehicleExpPayment.PaymentDate = _paymentDateDateTimeBox.Value;
			DOVehicleExpPayment.Reference = _referenceNumberTextBox.Value;
			DOVehicleExpPayment.Description = _descriptionTextBox.Value;
			DOVehicleExpPayment.PaymentAmount = _paymentTotalAmountDecimalBox.Value;
			DOVehicleExpPayment.ExchangeRate = _exchangeRateDecimalBox.Value;
			DOVehicleExpPayment.BaseAmount = _baseAmountDecimalBox.Value;
		}
	}

	private void PaymentTotalAmountTextBox_EditValueChanged(object sender, EventArgs e)
	{
		CalculateLocalExpenseAmount();
	}

	private void ExchangeRateTextBox_EditValueChanged(object sender, EventArgs e)
	{
		CalculateLocalExpenseAmount();
	}

	/// <summary>
	/// Base amount is the payment amount divided by the exchange rate. For example, 100 at a rate
	/// of 0.8 gives 125.
	/// </summary>
	private void CalculateLocalExpenseAmount()
	{
		// A zero rate gives a base amount of zero rather than dividing by zero.
		if (_exchangeRateDecimalBox.Value == decimal.Zero)
		{
			_baseAmountDecimalBox.Value = decimal.Zero;
		}
		else
		{
			_baseAmountDecimalBox.Value = _paymentTotalAmountDecimalBox.Value / _exchangeRateDecimalBox.Value;
		}
	}
}
