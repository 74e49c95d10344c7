namespace Welvorio.RichClient.MC3Desktop.Administration.SaleProduct
{
	#region Using

	using System;
	using Welvorio.RichClient.MC3Controls;

	using Welvorio.Utilities.BusinessUtilities.Session;
	using Welvorio.RichClient.MC3Controls.View.Administration;
	using System.ComponentModel;
	using GarveRo.Core.DataObjects;
	using System.Windows.Forms;
	using Welvorio.Package.Core.DataObjects;
	using Welvorio.Package.Core.BusinessFacade;
	using Welvorio.RichClient.MC3Controls.Wizard;
	using Welvorio.Utilities.Common.Constants;
	using Welvorio.Utilities.BusinessUtilities.Events;
	using Welvorio.RichClient.MC3Desktop.Administration.UserRole;

	#endregion

	/// <summary>
	/// Summary description for WizardSaleProduct.
	/// </summary>
	public class WizardSaleProduct : AppWizardBase<DOBaseCollection>
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Parameterless constructor used by the Windows Forms designer; it has no wizard context.
		/// </summary>
		public WizardSaleProduct()
		{
			InitializeComponent();
		}

		/// <summary>
		/// This constructor is the standard constructor
		/// </summary>
		public WizardSaleProduct(ApplicationUserContext userContext, DOBaseCollection saleProducts, DOConfigForm configForm)
			: base(userContext, new WizardContextSaleProduct(userContext, saleProducts, configForm))
		{
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <summary>
		/// The sale the products belong to; the sale workflow hands it on when it opens the wizard.
		/// </summary>
		public new DOBase CurrentDataObject
		{
			get { return base.CurrentDataObject; }
			set { base.CurrentDataObject = value; }
		}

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

		#region Private, Design Methods

		/// <summary>
		/// InitializeComponent Method
		/// </summary>
		private void InitializeComponent()
		{
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.Text = DisplayText.Administration_EditSaleProduct;
			this.ClientSize = new System.Drawing.Size(592, 366);
			this.Name = WizardId.SaleProduct;
			this.CommandInvoked += new CommandInvokedEventHandler(vizWizardSaleProduct_CommandInvoked);
		}
		#endregion

		#region Eventhandlers

		/// <summary>
		/// vizWizardSaleProduct_CommandInvoked EventHandler
		/// </summary>
		/// <param name="sender">object that fires the event</param>
		/// <param name="e">arguments</param>
		private void vizWizardSaleProduct_CommandInvoked(object sender, CommandEventArgs e)
		{
			OnCommandInvoked(sender, e);
		}

		/// <summary>
		/// OnCommandInvoked Event
		/// </summary>
		private void OnCommandInvoked(object sender, CommandEventArgs e)
		{
			// The cursor in place before the command is saved so it can be put back afterwards.
			System.Windows.Forms.Cursor oldCursor = System.Windows.Forms.Cursor.Current;

			// The finally block restores the cursor even when the command throws, so the wait
			// cursor never stays on screen.
			try
			{
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
				OnCommandInvokedInner(sender, e);
			}
			finally
			{
				System.Windows.Forms.Cursor.Current = oldCursor;
			}
		}

		/// <summary>
		/// OnCommandInvokedInner Method
		/// </summary>
		private void OnCommandInvokedInner(object sender, CommandEventArgs e)
		{
		}
		#endregion
	}

	/// <summary>The wizard's form name; its own.</summary>
	internal static class WizardId
	{
		public const string SaleProduct = "WizardSaleProduct";
	}
}
