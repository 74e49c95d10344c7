/*
 * A modal dialog for one vehicle expense payment. The constructor builds the controls and hands
 * the user context and payment to the base form. The three overrides below pass the base form's
 * initialize, bind and fill calls on to the payment detail view. OK and Cancel close the dialog
 * with their DialogResult.
 */
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.View.Vehicle;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Desktop.Vehicle
{
    /// <summary>
    /// Dialog of one payment of a vehicle expense (the expense detail form's add and edit payment
    /// commands): shows the payment in the payment detail view and, on OK, writes the entries back
    /// into it. The expense form adds a new payment to the expense and saves it with the vehicle.
    /// </summary>
    public class PassengerVehicleExpensePaymentDetailForm : AppFormBase
    {
        private PassengerVehicleExpensePaymentDetail paymentDetail;
        private Panel bottomPanel;
        private AppButton okButton;
        private AppButton cancelButton;

        public PassengerVehicleExpensePaymentDetailForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// InitializeComponent must come first, because the overrides dereference paymentDetail,
        /// which it creates.
        /// </summary>
        public PassengerVehicleExpensePaymentDetailForm(ApplicationUserContext userContext, DOVehicleExpPayment vehicleExpensePayment)
            : base(userContext, vehicleExpensePayment)
        {
            InitializeComponent();
            InitializeComponentApp();
        }

        protected override void Initialize(ApplicationUserContext userContext)
        {
            this.paymentDetail.Initialize(userContext);
        }

        protected override void BindFormData(DOBase dataObject)
        {
            this.paymentDetail.Bind(dataObject);
        }

        protected override void FillFormData(DOBase dataObject)
        {
            this.paymentDetail.Fill(dataObject);
        }

        /// <summary>
        /// The fill view is added before the bottom-docked panel, so the panel keeps its 35 pixels
        /// and the view takes the space above it. Enter presses OK and Esc presses Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.paymentDetail = new PassengerVehicleExpensePaymentDetail();
            this.bottomPanel = new Panel();
            this.okButton = new AppButton();
            this.cancelButton = new AppButton();
            this.bottomPanel.SuspendLayout();
            this.SuspendLayout();
            this.paymentDetail.Dock = DockStyle.Fill;
            this.paymentDetail.Name = "paymentDetail";
            this.paymentDetail.TabIndex = 0;
            this.okButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.okButton.Caption = "OK";
            this.okButton.DialogResult = DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(318, 3);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(93, 28);
            this.okButton.TabIndex = 0;
            this.cancelButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.cancelButton.Caption = "CANCEL";
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(418, 3);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(93, 28);
            this.cancelButton.TabIndex = 1;
            this.bottomPanel.Controls.Add(this.cancelButton);
            this.bottomPanel.Controls.Add(this.okButton);
            this.bottomPanel.Dock = DockStyle.Bottom;
            this.bottomPanel.Name = "bottomPanel";
            this.bottomPanel.Size = new System.Drawing.Size(524, 35);
            this.bottomPanel.TabIndex = 1;
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(524, 485);
            this.Controls.Add(this.paymentDetail);
            this.Controls.Add(this.bottomPanel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PassengerVehicleExpensePaymentDetailForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Expense Payment";
            this.bottomPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
