/*
 * Offers a date the caller sets and returns the date the user leaves in the picker once OK closes
 * the dialog. Both buttons close through their DialogResult, and Enter and Esc map to them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Controls.Dialog
{
    /// <summary>
    /// Asks whether a sale's delivery should move to another date, written from its caller (the
    /// sale form, when the sale or accounting date passes the delivery date): it shows DeliveryDate,
    /// which the user may change; OK hands it back.
    /// </summary>
    public class SaleDeliveryDateChangeDialog : AppFormBase
    {
        private Label lblPrompt;
        private DateTimePicker dtpDeliveryDate;
        private AppButton btnAccept;
        private AppButton btnCancel;

        public SaleDeliveryDateChangeDialog()
        {
            // Both constructors build the same controls; only the second passes the context and
            // data object to the base form.
            InitializeComponent();
        }

        public SaleDeliveryDateChangeDialog(ApplicationUserContext userContext, DOBase dataObject)
            : base(userContext, dataObject)
        {
            InitializeComponent();
        }

        /// <summary>The delivery date offered, and chosen after OK.</summary>
        public DateTime DeliveryDate
        {
            // Only the date part is returned, so the picker's time of day never reaches the
            // caller.
            get { return dtpDeliveryDate.Value.Date; }
            // DateTimePicker throws ArgumentOutOfRangeException below MinDate, so earlier values
            // are raised to MinDate instead; DateTime.MinValue, for example, becomes the picker's
            // MinDate.
            set { dtpDeliveryDate.Value = value < dtpDeliveryDate.MinDate ? dtpDeliveryDate.MinDate : value; }
        }

        private void InitializeComponent()
        {
            this.lblPrompt = new Label();
            this.dtpDeliveryDate = new DateTimePicker();
            this.btnAccept = new AppButton();
            this.btnCancel = new AppButton();
            this.SuspendLayout();
            this.lblPrompt.Location = new Point(12, 12);
            this.lblPrompt.Size = new Size(300, 20);
            this.lblPrompt.Text = "Move the delivery to:";
            this.dtpDeliveryDate.Format = DateTimePickerFormat.Short;
            this.dtpDeliveryDate.Location = new Point(12, 36);
            this.dtpDeliveryDate.Size = new Size(150, 22);
            this.btnAccept.Caption = "OK";
            this.btnAccept.DialogResult = DialogResult.OK;
            this.btnAccept.Location = new Point(130, 72);
            this.btnAccept.Size = new Size(80, 26);
            this.btnCancel.Caption = "Cancel";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(216, 72);
            this.btnCancel.Size = new Size(80, 26);
            this.AcceptButton = this.btnAccept;
            this.CancelButton = this.btnCancel;
            this.BackColor = Color.White;
            this.ClientSize = new Size(310, 108);
            this.Controls.Add(this.lblPrompt);
            this.Controls.Add(this.dtpDeliveryDate);
            this.Controls.Add(this.btnAccept);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SaleDeliveryDateChangeDialog";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Delivery";
            this.ResumeLayout(false);
        }
    }
}
