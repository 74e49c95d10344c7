using Framework = GarveRo;
using Welvorio.RichClient.MC3Controls.View.Base;

namespace Welvorio.RichClient.MC3Controls.View.Sale
{
    public class PassengerSalePayment : AppViewBase
    {
        private System.Windows.Forms.Panel pnlControl;
        private Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox grpDetail;
        private Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox decPaymentAmount;
        private Welvorio.RichClient.MC3Controls.View.Base.AppDateTimeBox dteDate;
        private Welvorio.RichClient.MC3Controls.View.Base.AppComboBox cboTransMethod;
        private Welvorio.RichClient.MC3Controls.View.Base.AppTextBox txtTransReference;
        private Welvorio.RichClient.MC3Controls.View.Base.AppTextBox txtComment;
        private Welvorio.RichClient.MC3Controls.View.Base.AppLabel lblTransReference;
        private Welvorio.RichClient.MC3Controls.View.Base.AppLabel lblSaleReference;
        private Welvorio.RichClient.MC3Controls.View.Base.AppLabel lblSaleNo;
        private Welvorio.RichClient.MC3Controls.View.Base.AppLabel lblSale;
        private Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox grpAccountingGeneral;
        private Welvorio.RichClient.MC3Controls.View.Base.AppTextBox txtTransCheckedDesc;
        private Welvorio.RichClient.MC3Controls.View.Base.AppComboBox cboTransCheckedBy;
        private System.ComponentModel.IContainer components = null;

        public PassengerSalePayment()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if ((disposing) && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlControl = new System.Windows.Forms.Panel();
            this.grpAccountingGeneral = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
            this.txtTransCheckedDesc = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
            this.cboTransCheckedBy = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this.grpDetail = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
            this.lblSaleReference = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.lblSaleNo = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.lblSale = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.lblTransReference = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.txtComment = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
            this.txtTransReference = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
            this.cboTransMethod = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this.dteDate = new Welvorio.RichClient.MC3Controls.View.Base.AppDateTimeBox();
            this.decPaymentAmount = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
            this.pnlControl.SuspendLayout();
            this.grpAccountingGeneral.SuspendLayout();
            this.grpDetail.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlControl
            // 
            this.pnlControl.Controls.Add(this.grpAccountingGeneral);
            this.pnlControl.Controls.Add(this.grpDetail);
            this.pnlControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlControl.Location = new System.Drawing.Point(0, 0);
            this.pnlControl.Name = "pnlControl";
            this.pnlControl.Size = new System.Drawing.Size(431, 470);
            this.pnlControl.TabIndex = 0;
            // 
            // grpAccountingGeneral
            // 
            this.grpAccountingGeneral.Controls.Add(this.txtTransCheckedDesc);
            this.grpAccountingGeneral.Controls.Add(this.cboTransCheckedBy);
            this.grpAccountingGeneral.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpAccountingGeneral.Location = new System.Drawing.Point(0, 300);
            this.grpAccountingGeneral.Name = "grpAccountingGeneral";
            this.grpAccountingGeneral.Size = new System.Drawing.Size(431, 150);
            this.grpAccountingGeneral.TabIndex = 1;
            this.grpAccountingGeneral.TabStop = false;
            this.grpAccountingGeneral.Text = "Accounting";
            // 
            // txtTransCheckedDesc
            // 
            this.txtTransCheckedDesc.Caption = "Desc";
            this.txtTransCheckedDesc.Location = new System.Drawing.Point(20, 60);
            this.txtTransCheckedDesc.Multiline = true;
            this.txtTransCheckedDesc.Name = "txtTransCheckedDesc";
            this.txtTransCheckedDesc.Size = new System.Drawing.Size(340, 84);
            this.txtTransCheckedDesc.TabIndex = 1;
            this.txtTransCheckedDesc.TextBoxHeight = 82;
            // 
            // cboTransCheckedBy
            // 
            this.cboTransCheckedBy.Caption = "User";
            this.cboTransCheckedBy.Location = new System.Drawing.Point(20, 30);
            this.cboTransCheckedBy.Name = "cboTransCheckedBy";
            this.cboTransCheckedBy.Size = new System.Drawing.Size(340, 24);
            this.cboTransCheckedBy.TabIndex = 0;
            // 
            // grpDetail
            // 
            this.grpDetail.Controls.Add(this.lblSaleReference);
            this.grpDetail.Controls.Add(this.lblSaleNo);
            this.grpDetail.Controls.Add(this.lblSale);
            this.grpDetail.Controls.Add(this.lblTransReference);
            this.grpDetail.Controls.Add(this.txtComment);
            this.grpDetail.Controls.Add(this.txtTransReference);
            this.grpDetail.Controls.Add(this.cboTransMethod);
            this.grpDetail.Controls.Add(this.dteDate);
            this.grpDetail.Controls.Add(this.decPaymentAmount);
            this.grpDetail.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpDetail.Location = new System.Drawing.Point(0, 0);
            this.grpDetail.Name = "grpDetail";
            this.grpDetail.Size = new System.Drawing.Size(431, 300);
            this.grpDetail.TabIndex = 0;
            this.grpDetail.TabStop = false;
            this.grpDetail.Text = "General";
            // 
            // lblSaleReference
            // 
            this.lblSaleReference.Location = new System.Drawing.Point(160, 60);
            this.lblSaleReference.Name = "lblSaleReference";
            this.lblSaleReference.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.lblSaleReference.Size = new System.Drawing.Size(200, 24);
            this.lblSaleReference.TabIndex = 3;
            this.lblSaleReference.TabStop = false;
            // 
            // lblSaleNo
            // 
            this.lblSaleNo.Caption = "Reference";
            this.lblSaleNo.Location = new System.Drawing.Point(20, 60);
            this.lblSaleNo.Name = "lblSaleNo";
            this.lblSaleNo.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.lblSaleNo.Size = new System.Drawing.Size(105, 24);
            this.lblSaleNo.TabIndex = 2;
            this.lblSaleNo.TabStop = false;
            // 
            // lblSale
            // 
            this.lblSale.Location = new System.Drawing.Point(160, 30);
            this.lblSale.Name = "lblSale";
            this.lblSale.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.lblSale.Size = new System.Drawing.Size(200, 24);
            this.lblSale.TabIndex = 1;
            this.lblSale.TabStop = false;
            // 
            // lblTransReference
            // 
            this.lblTransReference.Caption = "No";
            this.lblTransReference.Location = new System.Drawing.Point(20, 30);
            this.lblTransReference.Name = "lblTransReference";
            this.lblTransReference.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.lblTransReference.Size = new System.Drawing.Size(105, 24);
            this.lblTransReference.TabIndex = 0;
            this.lblTransReference.TabStop = false;
            // 
            // txtComment
            // 
            this.txtComment.Caption = "Comment";
            this.txtComment.Location = new System.Drawing.Point(20, 210);
            this.txtComment.Multiline = true;
            this.txtComment.Name = "txtComment";
            this.txtComment.Size = new System.Drawing.Size(340, 84);
            this.txtComment.TabIndex = 8;
            this.txtComment.TextBoxHeight = 82;
            // 
            // txtTransReference
            // 
            this.txtTransReference.Caption = "Reference";
            this.txtTransReference.Location = new System.Drawing.Point(20, 180);
            this.txtTransReference.Name = "txtTransReference";
            this.txtTransReference.Size = new System.Drawing.Size(340, 24);
            this.txtTransReference.TabIndex = 7;
            // 
            // cboTransMethod
            // 
            this.cboTransMethod.Caption = "Payment Method";
            this.cboTransMethod.Location = new System.Drawing.Point(20, 150);
            this.cboTransMethod.Name = "cboTransMethod";
            this.cboTransMethod.Size = new System.Drawing.Size(340, 24);
            this.cboTransMethod.TabIndex = 6;
            // 
            // dteDate
            // 
            this.dteDate.Caption = "Date";
            this.dteDate.Location = new System.Drawing.Point(20, 90);
            this.dteDate.Name = "dteDate";
            this.dteDate.Size = new System.Drawing.Size(340, 24);
            this.dteDate.TabIndex = 4;
            // 
            // decPaymentAmount
            // 
            this.decPaymentAmount.Caption = "Amount";
            this.decPaymentAmount.Location = new System.Drawing.Point(20, 120);
            this.decPaymentAmount.Name = "decPaymentAmount";
            this.decPaymentAmount.Size = new System.Drawing.Size(340, 24);
            this.decPaymentAmount.TabIndex = 5;
            this.decPaymentAmount.TextBoxHeight = 24;
            // 
            // PassengerSalePayment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.pnlControl);
            this.Name = "PassengerSalePayment";
            this.Size = new System.Drawing.Size(431, 470);
            this.pnlControl.ResumeLayout(false);
            this.grpAccountingGeneral.ResumeLayout(false);
            this.grpDetail.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        public override void Bind(Framework.Core.DataObjects.DOBase doBase)
        {
            Package.Core.DataObjects.DOSalePayment doPayment = doBase as Package.Core.DataObjects.DOSalePayment;

            if (doPayment != null)
            {
                Package.Core.BusinessFacade.BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);
                Package.Core.BusinessFacade.BFCompany bfCompany = GetBFCompany(CurrentUserContext);

                Framework.Core.DataObjects.DOBaseCollection doTransMethodCollection = bfEnvironment.SelectLookupInternalCollection
                    (Package.Core.DataObjects.LookupInternalCollection.TransactionMethod, doPayment.TransMethodId, true);

                doTransMethodCollection.Sort(new Framework.Core.DataObjects.CaptionComparer());

                cboTransMethod.SetItems(doTransMethodCollection);
                cboTransCheckedBy.SetItems(bfCompany.SelectUsers(doPayment.TransCheckedById, true));

                if (doPayment.Sale != null)
                {
                    lblSale.Caption = doPayment.Sale.SaleNo.ToString();
                    lblSaleReference.Caption = doPayment.Sale.Reference;
                }

                dteDate.Value                    = doPayment.PaymentDate;
                decPaymentAmount.Value           = doPayment.PaymentAmount;
                cboTransMethod.SelectedGuid      = doPayment.TransMethodId;
                txtTransReference.Value          = doPayment.Reference;
                txtComment.Value                 = doPayment.Comment;
                cboTransCheckedBy.SelectedGuid   = doPayment.TransCheckedById;
                txtTransCheckedDesc.Value        = doPayment.TransCheckedDesc;
            }
        }

        public override void Fill(Framework.Core.DataObjects.DOBase doBase)
        {
            Package.Core.DataObjects.DOSalePayment doPayment = doBase as Package.Core.DataObjects.DOSalePayment;

            if (doPayment != null)
            {
                doPayment.PaymentDate      = dteDate.Value;
                doPayment.PaymentAmount    = decPaymentAmount.Value;
                doPayment.TransMethodId    = cboTransMethod.SelectedGuid;
                doPayment.Reference        = txtTransReference.Value;
                doPayment.Comment          = txtComment.Value;
                doPayment.TransCheckedById = cboTransCheckedBy.SelectedGuid;
                doPayment.TransCheckedDesc = txtTransCheckedDesc.Value;
            }
        }
    }
}
