using Framework = GarveRo;
using System;
using Welvorio.RichClient.MC3Controls.View.Base;

namespace Welvorio.RichClient.MC3Controls.View.Sale
{
    using Resources = Welvorio.RichClient.MC3Controls.Properties.Resources;
    public class PassengerSaleSummaryMode : AppViewBase
    {
        private System.ComponentModel.IContainer components = null;
        private Welvorio.RichClient.MC3Controls.View.Base.AppComboBox cboSummaryMode;
        private System.Windows.Forms.Panel pnlBottom;

        public PassengerSaleSummaryMode()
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
            this.cboSummaryMode = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // cboSummaryMode
            // 
            this.cboSummaryMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboSummaryMode.Caption = "Taxes";
            this.cboSummaryMode.CaptionWidth = 120;
            this.cboSummaryMode.Location = new System.Drawing.Point(3, 0);
            this.cboSummaryMode.Name = "cboSummaryMode";
            this.cboSummaryMode.Size = new System.Drawing.Size(228, 24);
            this.cboSummaryMode.TabIndex = 26;
            this.cboSummaryMode.ValueChanged += new System.EventHandler(this.OnComboBoxChanged);
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.cboSummaryMode);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBottom.Location = new System.Drawing.Point(0, 0);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(234, 26);
            this.pnlBottom.TabIndex = 24;
            // 
            // PassengerSaleSummaryMode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.Controls.Add(this.pnlBottom);
            this.Name = "PassengerSaleSummaryMode";
            this.Size = new System.Drawing.Size(234, 74);
            this.Controls.SetChildIndex(this.pnlBottom, 0);
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        public override void Bind(Framework.Core.DataObjects.DOBase doBase)
        {
            if (doBase is Package.Core.DataObjects.DOSale)
            {
                Package.Core.BusinessFacade.BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);
                Package.Core.DataObjects.DOConfigGeneral doGeneral = bfEnvironment.SelectConfigGeneral();

                cboSummaryMode.SetItems(bfEnvironment.SelectTaxStatusCollection(doGeneral.BaseTaxStatusId,
                    Package.Core.DataObjects.TaxStatusEnum.Exclusive, Package.Core.DataObjects.TaxStatusEnum.Inclusive));
                cboSummaryMode.SelectedGuid = doGeneral.BaseTaxStatusId;
            }
        }

        public Package.Core.DataObjects.TaxStatusEnum SelectedTaxStatusEnum => ((Package.Core.DataObjects.DOTaxStatus)cboSummaryMode.SelectedValue).TaxStatusEnum;

        private void OnComboBoxChanged(object sender, EventArgs e)
        {
            if (!IsBinding)
            {
                Utilities.BusinessUtilities.Events.CommandEventArgs commandEventArgs = new Utilities.BusinessUtilities.Events.CommandEventArgs(Resources.PassengerSaleSummaryMode_ComboBoxChanged_AppCommandEventHandler);
                OnCommandInvoked(this, commandEventArgs);
            }
        }
    }
}
