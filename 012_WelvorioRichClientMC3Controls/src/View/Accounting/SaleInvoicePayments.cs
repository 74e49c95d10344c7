/*
 * A payments panel for a sale invoice: a ViewContainer lists the invoice's payments, and three
 * buttons turn clicks into commands. Initialize sets up the container with the sale-payments
 * lookup view definition before Bind refreshes the list from the invoice's Payments and shows its
 * status caption. Add, Delete and Print clicks build CommandEventArgs and raise them through
 * OnCommandInvoked, and commands raised inside the container are passed on unchanged. The parent
 * therefore handles every action, and this control changes no data itself.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.Common.Constants;
using Welvorio.Utilities.Common.Resources;
using GarveRo.Core.Common;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.BusinessRules;
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Controls.View.Accounting
{
	public class SaleInvoicePayments : AppViewBase
	{
		private System.Windows.Forms.Panel panView;
		private Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox gpPayments;
		/// <summary>
		/// Hosts the payment list; its highlighted row supplies the id sent with Delete and Print,
		/// and its own commands are forwarded by CommandInvokedByViewContainerHandler.
		/// </summary>
		private ViewContainer viewContainer;
		private AppButton btnDeletePayment;
		private AppButton btnAddPayment;
		private AppButton btnPrint;
		private AppLabel lblStatusCaption;
		private System.ComponentModel.IContainer components;
		#region AppWindow Constructors
		//*********************************************************************************************************
		// Constructor SaleInvoicePayments.
		//*********************************************************************************************************
		public SaleInvoicePayments()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// Set after InitializeComponent because btnPrint does not exist until the designer
			// code has created it.
			btnPrint.SetImage(ClientImages.IconPrint);
		}

		//*********************************************************************************************************
		// Overrides the Dispose method to clean up the component.
		//*********************************************************************************************************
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

		//*********************************************************************************************************
		// To keep the designer code clean, this method is used to hold the initialization of the designer
		// methods.  This method has code that is maintained by the designer.
		//*********************************************************************************************************
		void InitializeComponent()
		{
			this.panView = new System.Windows.Forms.Panel();
			this.gpPayments = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
			this.lblStatusCaption = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
			this.btnPrint = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
			this.btnAddPayment = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
			this.btnDeletePayment = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
			this.viewContainer = new Welvorio.RichClient.MC3Controls.View.Administration.ViewContainer();
			this.panView.SuspendLayout();
			this.gpPayments.SuspendLayout();
			this.SuspendLayout();
			// 
			// panView
			// 
			this.panView.Controls.Add(this.gpPayments);
			this.panView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panView.Location = new System.Drawing.Point(0, 0);
			this.panView.Name = "panView";
			this.panView.Size = new System.Drawing.Size(686, 540);
			this.panView.TabIndex = 0;
			// 
			// gpPayments
			// 
			this.gpPayments.Controls.Add(this.lblStatusCaption);
			this.gpPayments.Controls.Add(this.btnPrint);
			this.gpPayments.Controls.Add(this.btnAddPayment);
			this.gpPayments.Controls.Add(this.btnDeletePayment);
			this.gpPayments.Controls.Add(this.viewContainer);
			this.gpPayments.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gpPayments.Location = new System.Drawing.Point(0, 0);
			this.gpPayments.Name = "gpPayments";
			this.gpPayments.Size = new System.Drawing.Size(686, 540);
			this.gpPayments.TabIndex = 0;
			this.gpPayments.TabStop = false;
			this.gpPayments.Text = "Payments";
			// 
			// lblStatusCaption
			// 
			this.lblStatusCaption.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblStatusCaption.Caption = "AppLabel";
			this.lblStatusCaption.HelpTopic = null;
			this.lblStatusCaption.Location = new System.Drawing.Point(180, 509);
			this.lblStatusCaption.Name = "lblStatusCaption";
			this.lblStatusCaption.Size = new System.Drawing.Size(180, 24);
			this.lblStatusCaption.TabIndex = 4;
			this.lblStatusCaption.TabStop = false;
			// 
			// btnPrint
			// 
			this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnPrint.Caption = "Print";
			this.btnPrint.Location = new System.Drawing.Point(470, 506);
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.Size = new System.Drawing.Size(100, 26);
			this.btnPrint.TabIndex = 2;
			this.btnPrint.Click += new System.EventHandler(this.CommandPrintActivated);
			// 
			// btnAddPayment
			// 
			this.btnAddPayment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnAddPayment.Caption = "&Add";
			this.btnAddPayment.Location = new System.Drawing.Point(576, 507);
			this.btnAddPayment.Name = "btnAddPayment";
			this.btnAddPayment.Size = new System.Drawing.Size(80, 26);
			this.btnAddPayment.TabIndex = 3;
			this.btnAddPayment.Click += new System.EventHandler(this.CommandAddActivated);
			// 
			// btnDeletePayment
			// 
			this.btnDeletePayment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnDeletePayment.Caption = "&Delete";
			this.btnDeletePayment.Location = new System.Drawing.Point(20, 507);
			this.btnDeletePayment.Name = "btnDeletePayment";
			this.btnDeletePayment.Size = new System.Drawing.Size(80, 26);
			this.btnDeletePayment.TabIndex = 1;
			this.btnDeletePayment.Click += new System.EventHandler(this.CommandDeleteActivated);
			// 
			// viewContainer
			// 
			this.viewContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.viewContainer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.viewContainer.Location = new System.Drawing.Point(20, 32);
			this.viewContainer.Name = "viewContainer";
			this.viewContainer.Size = new System.Drawing.Size(636, 468);
			this.viewContainer.TabIndex = 0;
			this.viewContainer.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.CommandInvokedByViewContainerHandler);
			// 
			// SaleInvoicePayments
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
			this.Controls.Add(this.panView);
			this.Name = "SaleInvoicePayments";
			this.Size = new System.Drawing.Size(686, 540);
			this.Controls.SetChildIndex(this.panView, 0);
			this.panView.ResumeLayout(false);
			this.gpPayments.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		public override void Initialize(ApplicationUserContext userContext)
		{
			// Calls the base first, then loads the container with the same user context and the
			// sale-payments view definition from the application view source.
			base.Initialize(userContext);
			viewContainer.InitializeView(userContext, 
				ViewDefinitionSource.ApplicationView, 
				MC3DefinitionNames.View_LookupsAccSalePayments,
				null);
		}

		//*********************************************************************************************************
		// This method fills the document into the controls on the window layout.  
		//*********************************************************************************************************
		public override void Bind(DOBase doBase)
		{
			DOAccSaleInvoice salInvoice = doBase as DOAccSaleInvoice;
			
			// Null or any other object type leaves the list and the status label as they were.
			if (salInvoice != null)
			{
				// The list is rebuilt from the invoice's Payments collection each time Bind runs.
				viewContainer.RefreshView(salInvoice.Payments);
				lblStatusCaption.Caption = salInvoice.StatusCaption;
			}
		}


		#region Event handlers
		//*********************************************************************************************************
		// Overrides commands and posts these up 
		//*********************************************************************************************************
		private void CommandAddActivated(object sender, System.EventArgs e)
		{
			// Add carries no id, so nothing needs to be selected to start a new payment.
			CommandEventArgs eventArgs = new CommandEventArgs(Commands.Add);
			OnCommandInvoked(this, eventArgs);
		}

		//*********************************************************************************************************
		// Overrides commands and posts these up 
		//*********************************************************************************************************
		private void CommandDeleteActivated(object sender, System.EventArgs e)
		{
			// Sends the id of the highlighted row; what happens when no row is highlighted is left
			// to GetHighlightedId and to the receiver of the command.
			CommandEventArgs eventArgs = new CommandEventArgs(Commands.Delete, viewContainer.GetHighlightedId());
			OnCommandInvoked(this, eventArgs);
		}
		
		//*********************************************************************************************************
		// Overrides commands and posts these up 
		//*********************************************************************************************************
		private void CommandPrintActivated(object sender, System.EventArgs e)
		{
			CommandEventArgs eventArgs = new CommandEventArgs(Commands.Print, viewContainer.GetHighlightedId());
			OnCommandInvoked(this, eventArgs);
		}
		

		//*********************************************************************************************************
		// Overrides commands and posts these up 
		//*********************************************************************************************************
		private void CommandInvokedByViewContainerHandler(object source, CommandEventArgs e)
		{
			// Re-raises the container's command with the original source instead of this control,
			// so handlers can tell where it came from.
			OnCommandInvoked(source, e);
		}

		#endregion
		
	}
}
