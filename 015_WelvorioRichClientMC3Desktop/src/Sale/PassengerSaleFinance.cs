namespace Welvorio.RichClient.MC3Desktop.Sale
{
	using System.Windows.Forms;
	using GarveRo.Core.DataObjects;
	using Welvorio.Package.Core.DataObjects;
	using Welvorio.RichClient.MC3Controls.View.Base;
	using Welvorio.RichClient.MC3Controls.View.Sale;
	using Welvorio.Utilities.BusinessUtilities.Session;

	/// <summary>
	/// Dialog for a sale's finance, written from its callers (the sale, quote and finance
	/// application forms open it on the sale's finance): it hosts the sale's finance contacts view
	/// (next of kin and contact person). OK writes the edits into the finance it was opened with; the
	/// caller's sale saves it.
	/// </summary>
	public class PassengerSaleFinance : AppFormBase
	{
		private PassengerSaleFinanceContacts ctlFinanceContacts;
		private Panel panButtons;
		private AppButton btnOK;
		private AppButton btnCancel;

		public PassengerSaleFinance()
		{
			InitializeComponent();
		}

		public PassengerSaleFinance(ApplicationUserContext userContext, DOSaleFinance saleFinance)
			: base(userContext, saleFinance)
		{
			InitializeComponent();
			InitializeComponentApp();
		}

		protected override void Persist(DOBase originalDataObject, DOBase currentDataObject)
		{
			// The finance the caller handed in receives the edits.
			Fill(originalDataObject);
		}

		private void InitializeComponent()
		{
			this.ctlFinanceContacts = new PassengerSaleFinanceContacts();
			this.panButtons = new Panel();
			this.btnOK = new AppButton();
			this.btnCancel = new AppButton();
			this.panButtons.SuspendLayout();
			this.SuspendLayout();
			this.ctlFinanceContacts.Dock = DockStyle.Fill;
			this.ctlFinanceContacts.Name = "ctlFinanceContacts";
			this.ctlFinanceContacts.TabIndex = 0;
			this.panButtons.Controls.Add(this.btnOK);
			this.panButtons.Controls.Add(this.btnCancel);
			this.panButtons.Dock = DockStyle.Bottom;
			this.panButtons.Name = "panButtons";
			this.panButtons.Size = new System.Drawing.Size(700, 33);
			this.panButtons.TabIndex = 1;
			this.btnOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.btnOK.Caption = "OK";
			this.btnOK.DialogResult = DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(528, 3);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(80, 26);
			this.btnOK.TabIndex = 0;
			this.btnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.btnCancel.Caption = "Cancel";
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(614, 3);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(80, 26);
			this.btnCancel.TabIndex = 1;
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(700, 560);
			this.Controls.Add(this.ctlFinanceContacts);
			this.Controls.Add(this.panButtons);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PassengerSaleFinance";
			this.ShowInTaskbar = false;
			this.Text = "Sale Finance";
			this.panButtons.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
