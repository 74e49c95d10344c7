/*
 * Builds a fixed-size payment dialog. The constructors that take a user context hand the payment
 * to the base form, then lay out the view and buttons, and Persist passes the original object to
 * Fill.
 */
namespace Welvorio.RichClient.MC3Desktop.Sale
{
	using System.Windows.Forms;
	using GarveRo.Core.DataObjects;
	using Welvorio.Package.Core.DataObjects;
	using Welvorio.RichClient.MC3Controls.View.Base;
	using Welvorio.Utilities.BusinessUtilities.Session;
	using PassengerSalePaymentView = Welvorio.RichClient.MC3Controls.View.Sale.PassengerSalePayment;

	/// <summary>
	/// Dialog for one sale payment, hosting the sale payment view. OK writes the edits into the payment
	/// it was opened with; the caller (the sale form, money outstanding) saves or adds it.
	/// </summary>
	public class PassengerSalePayment : AppFormBase
	{
		private PassengerSalePaymentView ctlPayment;
		private Panel panButtons;
		private AppButton btnOK;
		private AppButton btnCancel;

		public PassengerSalePayment()
		{
			InitializeComponent();
		}

		public PassengerSalePayment(ApplicationUserContext userContext, DOSalePayment salePayment)
			: this(userContext, salePayment, false)
		{
		}

		public PassengerSalePayment(ApplicationUserContext userContext, DOSalePayment salePayment, bool isNew)
			: base(userContext, salePayment)
		{
			// InitializeComponent runs first, so the view and buttons exist before the base-class
			// InitializeComponentApp step runs.
			InitializeComponent();
			InitializeComponentApp();
		}

		protected override void Persist(DOBase originalDataObject, DOBase currentDataObject)
		{
			// The payment the caller handed in receives the edits.
			Fill(originalDataObject);
		}

		/// <summary>
		/// Both buttons are 80 wide, with OK at x 259 and Cancel at x 345. That leaves 6 pixels
		/// between them and 6 to the panel's 431 edge, and the top-right anchors keep that gap when
		/// the form widens.
		/// </summary>
		private void InitializeComponent()
		{
			this.ctlPayment = new PassengerSalePaymentView();
			this.panButtons = new Panel();
			this.btnOK = new AppButton();
			this.btnCancel = new AppButton();
			this.panButtons.SuspendLayout();
			this.SuspendLayout();
			this.ctlPayment.Dock = DockStyle.Fill;
			this.ctlPayment.Name = "ctlPayment";
			this.ctlPayment.TabIndex = 0;
			this.panButtons.Controls.Add(this.btnOK);
			this.panButtons.Controls.Add(this.btnCancel);
			this.panButtons.Dock = DockStyle.Bottom;
			this.panButtons.Name = "panButtons";
			this.panButtons.Size = new System.Drawing.Size(431, 33);
			this.panButtons.TabIndex = 1;
			this.btnOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.btnOK.Caption = "OK";
			this.btnOK.DialogResult = DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(259, 3);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(80, 26);
			this.btnOK.TabIndex = 0;
			this.btnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.btnCancel.Caption = "Cancel";
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(345, 3);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(80, 26);
			this.btnCancel.TabIndex = 1;
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(431, 503);
			this.Controls.Add(this.ctlPayment);
			this.Controls.Add(this.panButtons);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PassengerSalePayment";
			this.ShowInTaskbar = false;
			this.Text = "Sale Payment";
			this.panButtons.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
