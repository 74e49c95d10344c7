using System;
using System.Drawing;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Controls.View.Sale
{
	/// <summary>
	/// The summary panel of the sale, quote and finance application forms (015), written from
	/// those callers: Bind calculates the sale's summary in the base currency under the tax mode the
	/// summary-mode view picked (SelectedTaxStatusEnum) and shows its amounts; OpenFinanceApplication
	/// asks the host to open the sale's finance application.
	/// </summary>
	public class PassengerSaleSummary : AppViewBase
	{
		private TableLayoutPanel tblSummary;
		private DOSale currentSale;

		public PassengerSaleSummary()
		{
			InitializeComponent();
		}

		/// <summary>The tax mode the amounts are shown in.</summary>
		public TaxStatusEnum SelectedTaxStatusEnum { get; set; }

		public override void Bind(DOBase doBase)
		{
			DOSale sale = doBase as DOSale;
			if (sale == null || CurrentUserContext == null)
			{
				return;
			}
			currentSale = sale;
			DOConfigGeneral config = GetBFEnvironment(CurrentUserContext).SelectConfigGeneral();
			GetBFTrade(CurrentUserContext).CalculateSummary(sale, config.BaseCurrency, SelectedTaxStatusEnum);

			tblSummary.SuspendLayout();
			tblSummary.Controls.Clear();
			tblSummary.RowCount = 0;
			AddLine("Vehicles", sale.SummarySaleAmount, sale.SummarySaleTaxAmount);
			AddLine("Trade-ins", sale.SummaryPurchaseAmount, sale.SummaryPurchaseTaxAmount);
			AddLine("Writebacks", sale.SummarySaleWritebackAmount, sale.SummarySaleWritebackTaxAmount);
			AddLine("Products", sale.SummaryProductAmount, sale.SummaryProductTaxAmount);
			AddLine("Payment insurance", sale.SummaryPaymentInsuranceAmount, sale.SummaryPaymentInsuranceTaxAmount);
			AddLine("Equity insurance", sale.SummaryEquityInsuranceAmount, sale.SummaryEquityInsuranceTaxAmount);
			AddLine("Net price", sale.SummaryBalanceNetPrice, 0m);
			AddLine("Unallocated", sale.SummaryBalanceUnallocated, 0m);
			tblSummary.ResumeLayout();
		}

		/// <summary>
		/// Asks the host to open the sale's finance application, for the customer or on the
		/// customer's behalf.
		/// </summary>
		public void OpenFinanceApplication(bool openOnBehalf)
		{
			if (currentSale != null)
			{
				OnCommandInvoked(this, new CommandEventArgs(openOnBehalf ? Commands.FinanceApplicationOnBehalf : Commands.FinanceApplicationContact, currentSale));
			}
		}

		private void AddLine(string caption, decimal amount, decimal taxAmount)
		{
			int row = tblSummary.RowCount++;
			tblSummary.RowStyles.Add(new RowStyle(SizeType.Absolute, 22F));
			tblSummary.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left }, 0, row);
			tblSummary.Controls.Add(new Label { Text = amount.ToString("N2"), AutoSize = true, Anchor = AnchorStyles.Right }, 1, row);
			tblSummary.Controls.Add(new Label { Text = taxAmount == 0m ? string.Empty : taxAmount.ToString("N2"), AutoSize = true, Anchor = AnchorStyles.Right }, 2, row);
		}

		private void InitializeComponent()
		{
			this.tblSummary = new TableLayoutPanel();
			this.SuspendLayout();
			this.tblSummary.ColumnCount = 3;
			this.tblSummary.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
			this.tblSummary.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
			this.tblSummary.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
			this.tblSummary.Dock = DockStyle.Top;
			this.tblSummary.AutoSize = true;
			this.tblSummary.Name = "tblSummary";
			this.BackColor = Color.White;
			this.Controls.Add(this.tblSummary);
			this.Name = "PassengerSaleSummary";
			this.Size = new Size(303, 610);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
