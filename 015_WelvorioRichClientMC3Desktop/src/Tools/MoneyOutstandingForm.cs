/*
 * Lists a contact's sales with finance still outstanding and lets the user view a sale, record one
 * payment, or record full payments for every selected sale. Button clicks and commands raised by
 * the grid all go through ProcessCommand, which shows a wait cursor and hands off to
 * DoProcessCommand. There the command token picks the action. Each action that saves, or whose
 * dialog returns OK, rebinds the grid with the form's current data object, and a selection-changed
 * command recomputes the outstanding total label.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;
using Welvorio.Utilities;
using Welvorio.Utilities.BusinessUtilities;
using Welvorio.Utilities.Common;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.RichClient.MC3Controls.View.Base;

namespace Welvorio.RichClient.MC3Desktop.Tools
{
	public class MoneyOutstandingForm : AppFormBase
	{
		#region Fields
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel pnlButtons;
		private Welvorio.RichClient.MC3Controls.View.Base.AppButton ctlBtnClose;
		private Welvorio.RichClient.MC3Controls.View.Tools.MoneyOutstanding ctlGrid;
		private Welvorio.RichClient.MC3Controls.View.Base.AppButton ctlBtnInvoke;
		private Welvorio.RichClient.MC3Controls.View.Base.AppButton ctlBtnViewSale;
		private Welvorio.RichClient.MC3Controls.View.Base.AppButton ctlBtnRecordPayment;
		private Welvorio.RichClient.MC3Controls.View.Base.AppLabel ctlOutstandingTotal;
		#endregion

		#region Constructor
		public MoneyOutstandingForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		/// <summary>
		/// The contact passed here becomes CurrentDataObject, and the grid is rebound with it after
		/// each change.
		/// </summary>
		public MoneyOutstandingForm(ApplicationUserContext userContext, DOContactBase contact) : base(userContext, contact)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			InitializeComponentApp();
		}
		#endregion

		#region Protected Members

		#region OnFormClosing
		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			base.OnFormClosing(e);
		}
		#endregion

		/// <summary>
		/// The caption is the same fixed token whatever object is bound.
		/// </summary>
		protected override string GetFormCaption(DOBase dataObject)
		{
			return StringTokens.MONEY_OUTSTANDING_FORM_CAPTION;
		}
		#endregion

		#region Event Handlers

		#region ViewTask_CommandInvoked
		/// <summary>
		/// Forwards commands raised inside the grid, including the selection-changed command that
		/// drives the total label.
		/// </summary>
		private void ViewTask_CommandInvoked(object sender, CommandEventArgs e)
		{
			this.ProcessCommand(sender, e);
		}
		#endregion

		/// <summary>
		/// Uses the single selected row; with no selection the click does nothing.
		/// </summary>
		private void btnViewSale_Click(object sender, System.EventArgs e)
		{
			DOSaleResult result = this.ctlGrid.SelectedSaleResult;

			if (result != null)
			{
				CommandEventArgs eventArg = new CommandEventArgs(StringTokens.CMD_SALE_VIEW, result.SaleId);
				this.ProcessCommand(this, eventArg);
			}
		}

		private void btnRecordPayment_Click(object sender, System.EventArgs e)
		{
			DOSaleResult result = this.ctlGrid.SelectedSaleResult;

			if (result != null)
			{
				CommandEventArgs eventArg = new CommandEventArgs(StringTokens.CMD_SALE_ADD_PAYMENT, result.SaleId);
				this.ProcessCommand(this, eventArg);
			}
		}

		/// <summary>
		/// Needs at least one selected row; a null or empty selection sends no command.
		/// </summary>
		private void btnInvoke_Click(object sender, System.EventArgs e)
		{
			DOBaseCollection  results = this.ctlGrid.SelectedSaleResults;

			if (results != null && results.Count > 0)
			{
				CommandEventArgs eventArg = new CommandEventArgs(StringTokens.CMD_MULTIPLE_SALE_ADD_PAYMENT, results.Ids);
				this.ProcessCommand(this, eventArg);
			}
		}
		#endregion

		#region ProcessCommand
		/// <summary>
		/// Hides the base ProcessCommand so grid and button commands use this dispatcher; the
		/// cursor is reset to Default even when a command throws.
		/// </summary>
		private new void ProcessCommand(object sender, CommandEventArgs e)
		{
			try
			{
				Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
				DoProcessCommand(sender, e);
			}
			finally
			{
				Cursor.Current = System.Windows.Forms.Cursors.Default;
			}
		}

		private void DoProcessCommand(object sender, CommandEventArgs eventArgs)
		{
			if (eventArgs.Command == StringTokens.CMD_SALE_ADD_PAYMENT)
			{
				// Loads the sale and creates a payment for it, then saves only if the payment
				// dialog returns OK; cancelling saves nothing and leaves the grid as it was.
				BFTrade bfTrade = this.GetBFTrade(this.CurrentUserContext);
				DOSale sale = bfTrade.SelectSale(eventArgs.Id, false);
				DOSalePayment salePayment = bfTrade.CreateSalePayment(sale);

				Sale.PassengerSalePayment ctlPassengerSalePayment = new Sale.PassengerSalePayment(this.CurrentUserContext, salePayment, true);
				if (ctlPassengerSalePayment.ShowDialog(this) == DialogResult.OK)
				{
					bfTrade.SaveSalePayment(null, salePayment);
					this.ctlGrid.Bind(this.CurrentDataObject);
				}
			}
			else if (eventArgs.Command == StringTokens.CMD_MULTIPLE_SALE_ADD_PAYMENT)
			{
				// The ids carried in the event are not read; the grid's current selection is read
				// again here.
				DOBaseCollection ids = this.ctlGrid.SelectedSaleResults;

				if (ids != null && ids.Count > 0)
				{
					BFTrade bfTrade = this.GetBFTrade(this.CurrentUserContext);

					// Asks for confirmation, with the number of selected rows formatted into the
					// warning; any answer but Yes saves nothing.
					if (this.ShowMessage(StringTokens.WARNING_T, string.Format(StringTokens.MONEY_OUTSTANDING_FORM_WARN, ids.Count),System.Windows.Forms.MessageBoxButtons.YesNo,System.Windows.Forms.MessageBoxIcon.Warning ) == DialogResult.Yes)
					{
						DOBaseCollection events = new DOBaseCollection();

						foreach (DOSaleResult saleResult in ids)
						{
							// Each payment settles the row's full outstanding finance under one
							// fixed reference. Rows are not filtered, so two rows owing 100 and 0
							// yield payments of 100 and 0.
							DOSalePayment salePayment = bfTrade.CreateSalePayment(saleResult);
							salePayment.PaymentAmount = saleResult.FinanceOutstanding;
							salePayment.Reference = StringTokens.MONEY_OUTSTANDING_FORM_REF;

							events.Add(salePayment);
						}

						
						// All payments go to one save call after the loop, rather than one call
						// per sale.
						bfTrade.SaveSalePayments(null, events);

						this.ctlGrid.Bind(this.CurrentDataObject);

					}

				}
			}
			else if (eventArgs.Command == StringTokens.CMD_SALE_VIEW)
			{
				BFTrade bfTrade = this.GetBFTrade(this.CurrentUserContext);
				// Opens the sale form modally; the grid is rebound only when it closes with OK.
				DOSale sale = bfTrade.SelectSale(eventArgs.Id, true);

				Sale.PassengerSaleForm passengerSaleForm = new Sale.PassengerSaleForm(this.CurrentUserContext, sale);

				if (passengerSaleForm.ShowDialog(this) == DialogResult.OK)
				{
					this.ctlGrid.Bind(this.CurrentDataObject);
				}
			}
			else if (eventArgs.Command == StringTokens.CMD_WORKSPACE_SELECTION_CHANGED)
			{
				// Sum of FinanceOutstanding over the rows the list shows (its Bind_Summary). An empty
				// list shows 0. Two rows owing 100 and 250.75 show 350.75.
				decimal count = 0;

				foreach (DOSaleResult saleResult in eventArgs.DataObjects)
				{
					count += saleResult.FinanceOutstanding;
				}

				// The summed amount is placed into the label through the token's format string.
				ctlOutstandingTotal.Caption = string.Format(StringTokens.MONEY_OUTSTANDING_FORM_OUTSTANDING, count);
			}

		}
		#endregion

		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.pnlButtons = new System.Windows.Forms.Panel();
			this.ctlBtnRecordPayment = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
			this.ctlBtnViewSale = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
			this.ctlBtnInvoke = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
			this.ctlBtnClose = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
			this.ctlGrid = new Welvorio.RichClient.MC3Controls.View.Tools.MoneyOutstanding();
			this.ctlOutstandingTotal = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			this.pnlButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlButtons
			// 
			this.pnlButtons.Controls.Add(this.ctlOutstandingTotal);
			this.pnlButtons.Controls.Add(this.ctlBtnRecordPayment);
			this.pnlButtons.Controls.Add(this.ctlBtnViewSale);
			this.pnlButtons.Controls.Add(this.ctlBtnInvoke);
			this.pnlButtons.Controls.Add(this.ctlBtnClose);
			this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlButtons.Location = new System.Drawing.Point(3, 523);
			this.pnlButtons.Name = "pnlButtons";
			this.pnlButtons.Size = new System.Drawing.Size(1025, 30);
			this.pnlButtons.TabIndex = 1;
			// 
			// ctlBtnRecordPayment
			// 
			this.ctlBtnRecordPayment.Caption = "Record Payment";
			this.ctlBtnRecordPayment.Location = new System.Drawing.Point(135, 3);
			this.ctlBtnRecordPayment.Name = "ctlBtnRecordPayment";
			this.ctlBtnRecordPayment.Size = new System.Drawing.Size(117, 24);
			this.ctlBtnRecordPayment.TabIndex = 4;
			this.ctlBtnRecordPayment.Click += new System.EventHandler(this.btnRecordPayment_Click);
			// 
			// ctlBtnViewSale
			// 
			this.ctlBtnViewSale.Caption = "View Deal Jacket";
			this.ctlBtnViewSale.Location = new System.Drawing.Point(12, 3);
			this.ctlBtnViewSale.Name = "ctlBtnViewSale";
			this.ctlBtnViewSale.Size = new System.Drawing.Size(117, 24);
			this.ctlBtnViewSale.TabIndex = 3;
			this.ctlBtnViewSale.Click += new System.EventHandler(this.btnViewSale_Click);
			// 
			// ctlBtnInvoke
			// 
			this.ctlBtnInvoke.Caption = "Record Payments for All Selected";
			this.ctlBtnInvoke.Location = new System.Drawing.Point(259, 4);
			this.ctlBtnInvoke.Name = "ctlBtnInvoke";
			this.ctlBtnInvoke.Size = new System.Drawing.Size(140, 24);
			this.ctlBtnInvoke.TabIndex = 1;
			this.ctlBtnInvoke.Click += new System.EventHandler(this.btnInvoke_Click);
			// 
			// ctlBtnClose
			// 
			this.ctlBtnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.ctlBtnClose.Caption = "Close";
			this.ctlBtnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ctlBtnClose.Location = new System.Drawing.Point(918, 3);
			this.ctlBtnClose.Name = "ctlBtnClose";
			this.ctlBtnClose.Size = new System.Drawing.Size(93, 24);
			this.ctlBtnClose.TabIndex = 2;
			// 
			// ctlGrid
			// 
			this.ctlGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctlGrid.Location = new System.Drawing.Point(3, 3);
			this.ctlGrid.Name = "ctlGrid";
			this.ctlGrid.Size = new System.Drawing.Size(1025, 520);
			this.ctlGrid.TabIndex = 0;
			this.ctlGrid.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.ViewTask_CommandInvoked);
			// 
			// ctlOutstandingTotal
			// 
			this.ctlOutstandingTotal.Caption = "Caption";
			this.ctlOutstandingTotal.Location = new System.Drawing.Point(732, 3);
			this.ctlOutstandingTotal.Name = "ctlOutstandingTotal";
			this.ctlOutstandingTotal.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
			this.ctlOutstandingTotal.Size = new System.Drawing.Size(180, 24);
			this.ctlOutstandingTotal.TabIndex = 6;
			this.ctlOutstandingTotal.TabStop = false;
			// 
			// MoneyOutstandingForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.ctlBtnClose;
			this.ClientSize = new System.Drawing.Size(1031, 556);
			this.Controls.Add(this.ctlGrid);
			this.Controls.Add(this.pnlButtons);
			this.Name = "MoneyOutstandingForm";
			this.Padding = new System.Windows.Forms.Padding(3);
			this.Text = "MC3 - Money Outstanding";
			this.pnlButtons.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion


	}
}
