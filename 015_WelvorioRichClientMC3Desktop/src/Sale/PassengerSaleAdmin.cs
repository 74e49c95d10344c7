namespace Welvorio.RichClient.MC3Desktop.Sale
{
	using System.Windows.Forms;
	using GarveRo.Core.DataObjects;
	using Welvorio.Package.Core.DataObjects;
	using Welvorio.RichClient.MC3Controls.View.Base;
	using Welvorio.Utilities.BusinessUtilities.Session;
	using PassengerSaleAdminView = Welvorio.RichClient.MC3Controls.View.Sale.PassengerSaleAdmin;

	/// <summary>
	/// Dialog for a sale's administration (its profit and posting settings and the products per
	/// vehicle), hosting the sale admin view; written from its callers (the sale, quote and finance
	/// application forms' admin command). OK writes the edits into the sale it was opened with; the
	/// caller's form saves it.
	/// </summary>
	public class PassengerSaleAdmin : AppFormBase
	{
		private PassengerSaleAdminView ctlAdmin;
		private Panel panButtons;
		private AppButton btnOK;
		private AppButton btnCancel;

		public PassengerSaleAdmin()
		{
			InitializeComponent();
		}

		public PassengerSaleAdmin(ApplicationUserContext userContext, DOSale sale)
			: base(userContext, sale)
		{
			InitializeComponent();
			InitializeComponentApp();
		}

		protected override void Persist(DOBase originalDataObject, DOBase currentDataObject)
		{
			// The sale the caller handed in receives the edits.
			Fill(originalDataObject);
		}

		private void InitializeComponent()
		{
			this.ctlAdmin = new PassengerSaleAdminView();
			this.panButtons = new Panel();
			this.btnOK = new AppButton();
			this.btnCancel = new AppButton();
			this.panButtons.SuspendLayout();
			this.SuspendLayout();
			this.ctlAdmin.Dock = DockStyle.Fill;
			this.ctlAdmin.Name = "ctlAdmin";
			this.ctlAdmin.TabIndex = 0;
			this.panButtons.Controls.Add(this.btnOK);
			this.panButtons.Controls.Add(this.btnCancel);
			this.panButtons.Dock = DockStyle.Bottom;
			this.panButtons.Name = "panButtons";
			this.panButtons.Size = new System.Drawing.Size(900, 33);
			this.panButtons.TabIndex = 1;
			this.btnOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.btnOK.Caption = "OK";
			this.btnOK.DialogResult = DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(728, 3);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(80, 26);
			this.btnOK.TabIndex = 0;
			this.btnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.btnCancel.Caption = "Cancel";
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(814, 3);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(80, 26);
			this.btnCancel.TabIndex = 1;
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(900, 640);
			this.Controls.Add(this.ctlAdmin);
			this.Controls.Add(this.panButtons);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PassengerSaleAdmin";
			this.ShowInTaskbar = false;
			this.Text = "Sale Administration";
			this.panButtons.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
