/*
 * Shows and edits the quantity, date and comment of one DOPartStocktake record: Bind copies the
 * record into the three boxes, and Fill copies them back into the same object. Both methods do
 * nothing when handed any other kind of data object.
 */
using System.Windows.Forms;


using GarveRo.Core.DataObjects;
using GarveRo.Core.Common.Constants;

using Welvorio.Package.Core.DataObjects;

using Welvorio.RichClient.MC3Controls.View.Base;

namespace Welvorio.RichClient.MC3Controls.View.Parts
{
    public class PartStocktakeDetail : AppViewBase
    {
        private AppGroupBox gpbPartStocktake;
        private Panel pnlPartDetail;
        private AppDateTimeBox dateBox;
        private AppDecimalBox qtyDecimalBox;
        private AppTextBox commentTextBox;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region Constructor
        public PartStocktakeDetail()
        {
            InitializeComponent();
        }
        #endregion Constructor

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gpbPartStocktake = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
            this.commentTextBox = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
            this.dateBox = new Welvorio.RichClient.MC3Controls.View.Base.AppDateTimeBox();
            this.qtyDecimalBox = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
            this.pnlPartDetail = new System.Windows.Forms.Panel();
            this.gpbPartStocktake.SuspendLayout();
            this.pnlPartDetail.SuspendLayout();
            this.SuspendLayout();
            // 
            // gpbPartStocktake
            // 
            this.gpbPartStocktake.Controls.Add(this.commentTextBox);
            this.gpbPartStocktake.Controls.Add(this.dateBox);
            this.gpbPartStocktake.Controls.Add(this.qtyDecimalBox);
            this.gpbPartStocktake.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpbPartStocktake.Location = new System.Drawing.Point(0, 0);
            this.gpbPartStocktake.Name = "gpbPartDetails";
            this.gpbPartStocktake.Size = new System.Drawing.Size(410, 158);
            this.gpbPartStocktake.TabIndex = 0;
            this.gpbPartStocktake.TabStop = false;
            this.gpbPartStocktake.Text = "Part stocktake detail";
            // 
            // commentTextBox
            // 
            this.commentTextBox.Caption = "Comments";
            this.commentTextBox.Location = new System.Drawing.Point(20, 84);
            this.commentTextBox.Name = "txtComment";
            this.commentTextBox.Size = new System.Drawing.Size(340, 22);
            this.commentTextBox.TabIndex = 2;
            this.commentTextBox.TextBoxHeight = 52;
            // 
            // dateBox
            // 
            this.dateBox.Caption = "Date";
            this.dateBox.Location = new System.Drawing.Point(20, 56);
            this.dateBox.Name = "dtbDate";
            this.dateBox.Size = new System.Drawing.Size(340, 22);
            this.dateBox.TabIndex = 1;
            // 
            // qtyDecimalBox
            // 
            this.qtyDecimalBox.Caption = "Quantity";
            this.qtyDecimalBox.Location = new System.Drawing.Point(20, 28);
            this.qtyDecimalBox.Name = "decQty";
            this.qtyDecimalBox.Precision = 2;
            this.qtyDecimalBox.Size = new System.Drawing.Size(340, 22);
            this.qtyDecimalBox.TabIndex = 0;
            // 
            // pnlPartDetail
            // 
            this.pnlPartDetail.Controls.Add(this.gpbPartStocktake);
            this.pnlPartDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPartDetail.Location = new System.Drawing.Point(0, 0);
            this.pnlPartDetail.Name = "pnlPartDetail";
            this.pnlPartDetail.Size = new System.Drawing.Size(410, 158);
            this.pnlPartDetail.TabIndex = 0;
            // 
            // PartStocktakeDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.pnlPartDetail);
            this.Name = "PartStocktakeDetail";
            this.Size = new System.Drawing.Size(410, 158);
            this.gpbPartStocktake.ResumeLayout(false);
            this.pnlPartDetail.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion Component Designer generated code

        #region Binding implementation
        public override void Bind(DOBase doBase)
        {
            // The as-cast turns any other DOBase into null, so the boxes keep their previous
            // values.
            DOPartStocktake ps = doBase as DOPartStocktake;

            if (ps != null)
            {
                // The quantity box shows two decimal places, as set in InitializeComponent.
                qtyDecimalBox.Value = ps.StockQty;
                dateBox.Value = ps.StockDate;
                commentTextBox.Value = ps.Comment;
            }
        }

        public override void Fill(DOBase doBase)
        {
            DOPartStocktake ps = doBase as DOPartStocktake;

            if (ps != null)
            {
                // Fill overwrites all three fields in place, so an unchanged box still writes its
                // current value back.
                ps.StockQty = qtyDecimalBox.Value;
                ps.StockDate = dateBox.Value;
                ps.Comment = commentTextBox.Value;
            }
        }
        #endregion Binding implementation
    }
}
