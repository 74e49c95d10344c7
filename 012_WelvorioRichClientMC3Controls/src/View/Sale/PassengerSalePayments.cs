using System;
using System.Drawing;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.Common.Constants;

namespace Welvorio.RichClient.MC3Controls.View.Sale
{
	/// <summary>
	/// The payments tab of the sale form (015 PassengerSaleForm), written from its caller. It joins
	/// the views that already show those parts of a sale: the finance (PassengerQuotePayments), the
	/// payment and equity insurance (PassengerQuoteProductInsurance), and the list of the sale's
	/// payments, whose selected rows the form edits, removes and prints receipts for. Commands of the
	/// hosted views pass on to the form.
	/// </summary>
	public class PassengerSalePayments : AppViewBase
	{
		private PassengerQuotePayments vwFinance;
		private PassengerQuoteProductInsurance vwInsurance;
		private ListView lvPayments;

		public PassengerSalePayments()
		{
			InitializeComponent();
		}

		public override void Initialize(ApplicationUserContext userContext)
		{
			base.Initialize(userContext);
			vwFinance.Initialize(userContext);
			vwInsurance.Initialize(userContext);
		}

		public override void Bind(DOBase doBase)
		{
			DOSale sale = doBase as DOSale;
			if (sale == null)
			{
				return;
			}
			vwFinance.Bind(sale);
			vwInsurance.Bind(sale);
			lvPayments.BeginUpdate();
			lvPayments.Items.Clear();
			foreach (DOSalePayment payment in sale.SalePayments)
			{
				ListViewItem item = new ListViewItem(payment.PaymentDate.ToShortDateString());
				item.SubItems.Add(payment.PaymentAmount.ToString("N2"));
				item.SubItems.Add(payment.TransMethodCaption);
				item.SubItems.Add(payment.TransCheckedDesc);
				item.Tag = payment;
				lvPayments.Items.Add(item);
			}
			lvPayments.EndUpdate();
		}

		public override void Fill(DOBase doBase)
		{
			DOSale sale = doBase as DOSale;
			if (sale == null)
			{
				return;
			}
			vwFinance.Fill(sale);
			vwInsurance.Fill(sale);
		}

		/// <summary>Shows the sale's payment insurance price again, after the insurance was recalculated.</summary>
		public void BindSalePaymentInsurancePrice(DOSale sale)
		{
			vwInsurance.IsBinding = IsBinding;
			vwInsurance.BindSalePaymentInsurancePrice(sale);
		}

		/// <summary>The highlighted payment, or null.</summary>
		public DOSalePayment GetSelectedSalePayment()
		{
			return lvPayments.SelectedItems.Count > 0 ? (DOSalePayment)lvPayments.SelectedItems[0].Tag : null;
		}

		/// <summary>The highlighted payments.</summary>
		public DOBaseCollection GetSelectedSalePayments()
		{
			DOBaseCollection payments = new DOBaseCollection();
			foreach (ListViewItem item in lvPayments.SelectedItems)
			{
				payments.Add((DOSalePayment)item.Tag);
			}
			return payments;
		}

		private void View_CommandInvoked(object sender, CommandEventArgs e)
		{
			OnCommandInvoked(sender, e);
		}

		/// <summary>The payment commands the sale form handles (all but New on the highlighted payment).</summary>
		private void PaymentsMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			ContextMenuStrip menu = (ContextMenuStrip)sender;
			menu.Items.Clear();
			menu.Items.Add(new AppMenuItem("New Payment...", ViewCommands.SalePaymentAdd));
			if (lvPayments.SelectedItems.Count > 0)
			{
				menu.Items.Add(new AppMenuItem("Edit Payment...", ViewCommands.SalePaymentEdit));
				menu.Items.Add(new AppMenuItem("Remove Payment", ViewCommands.SalePaymentRemove));
				menu.Items.Add(new AppMenuItem("Print Receipt...", ViewCommands.SalePaymentPrintReceipt));
				menu.Items.Add(new AppMenuItem("Email Receipt...", ViewCommands.SalePaymentEmailReceipt));
			}
			foreach (AppMenuItem item in menu.Items)
			{
				item.Click += (s, a) => OnCommandInvoked(this, new CommandEventArgs(((AppMenuItem)s).Command));
			}
			e.Cancel = false;
		}

		private void InitializeComponent()
		{
			this.vwFinance = new PassengerQuotePayments();
			this.vwInsurance = new PassengerQuoteProductInsurance();
			this.lvPayments = new ListView();
			this.SuspendLayout();
			this.vwFinance.Dock = DockStyle.Top;
			this.vwFinance.Name = "vwFinance";
			// At the height the quote form gives it (its fields end at 194), leaving the rest of the page to the payments list.
			this.vwFinance.Size = new Size(700, 226);
			this.vwFinance.CommandInvoked += new CommandInvokedEventHandler(this.View_CommandInvoked);
			this.vwInsurance.Dock = DockStyle.Top;
			this.vwInsurance.Name = "vwInsurance";
			this.vwInsurance.CommandInvoked += new CommandInvokedEventHandler(this.View_CommandInvoked);
			this.lvPayments.Dock = DockStyle.Fill;
			this.lvPayments.FullRowSelect = true;
			this.lvPayments.HideSelection = false;
			this.lvPayments.View = System.Windows.Forms.View.Details;
			this.lvPayments.Columns.Add("Date", 100);
			this.lvPayments.Columns.Add("Amount", 100, HorizontalAlignment.Right);
			this.lvPayments.Columns.Add("Method", 150);
			this.lvPayments.Columns.Add("Checked", 200);
			this.lvPayments.Name = "lvPayments";
			this.lvPayments.ContextMenuStrip = new ContextMenuStrip();
			this.lvPayments.ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.PaymentsMenu_Opening);
			this.BackColor = Color.White;
			this.Controls.Add(this.lvPayments);
			this.Controls.Add(this.vwInsurance);
			this.Controls.Add(this.vwFinance);
			this.Name = "PassengerSalePayments";
			this.Size = new Size(700, 600);
			this.ResumeLayout(false);
		}
	}
}
