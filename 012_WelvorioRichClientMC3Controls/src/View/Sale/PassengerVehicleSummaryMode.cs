/*
 * Offers a choice of tax mode for a vehicle's expense summary. When the user changes it, the
 * VehicleExpenseSummary command is raised so the host can redraw that summary, reading the choice
 * from SelectedTaxStatusEnum.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Events;

namespace Welvorio.RichClient.MC3Controls.View.Sale
{
    /// <summary>
    /// The tax mode picker above the vehicle form's expense summary (the vehicle's counterpart of
    /// PassengerSaleSummaryMode): a change asks the host to show the summary in the chosen mode
    /// (UIMenuItems.VehicleExpenseSummary).
    /// </summary>
    public class PassengerVehicleSummaryMode : AppViewBase
    {
        private AppComboBox cboSummaryMode;

        private Panel pnlBottom;

        public PassengerVehicleSummaryMode()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            cboSummaryMode = new AppComboBox();
            pnlBottom = new Panel();
            pnlBottom.SuspendLayout();
            SuspendLayout();
            cboSummaryMode.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            cboSummaryMode.Caption = "Taxes";
            cboSummaryMode.CaptionWidth = 120;
            cboSummaryMode.Location = new Point(3, 0);
            cboSummaryMode.Name = "cboSummaryMode";
            cboSummaryMode.Size = new Size(228, 24);
            cboSummaryMode.TabIndex = 0;
            cboSummaryMode.ValueChanged += OnComboBoxChanged;
            pnlBottom.Controls.Add(cboSummaryMode);
            pnlBottom.Dock = DockStyle.Top;
            pnlBottom.Name = "pnlBottom";
            pnlBottom.Size = new Size(234, 26);
            AutoScaleDimensions = new SizeF(6F, 14F);
            Controls.Add(pnlBottom);
            Name = "PassengerVehicleSummaryMode";
            Size = new Size(234, 26);
            pnlBottom.ResumeLayout(false);
            ResumeLayout(false);
        }

        public override void Bind(DOBase doBase)
        {
            // Only a DOVehicle fills the list; any other object leaves it as it was.
            if (doBase is DOVehicle)
            {
                BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);
                DOConfigGeneral doGeneral = bfEnvironment.SelectConfigGeneral();
                // The list comes from the environment, built from the configured base tax status
                // and the Exclusive and Inclusive modes, and the base status is selected first.
                cboSummaryMode.SetItems(bfEnvironment.SelectTaxStatusCollection(doGeneral.BaseTaxStatusId, TaxStatusEnum.Exclusive, TaxStatusEnum.Inclusive));
                cboSummaryMode.SelectedGuid = doGeneral.BaseTaxStatusId;
            }
        }

        /// <summary>
        /// The chosen mode; None while nothing is chosen.
        /// </summary>
        public TaxStatusEnum SelectedTaxStatusEnum => cboSummaryMode.SelectedValue is DOTaxStatus taxStatus ? taxStatus.TaxStatusEnum : TaxStatusEnum.None;

        private void OnComboBoxChanged(object sender, EventArgs e)
        {
            // Changes made while IsBinding is set raise no command.
            if (!IsBinding)
            {
                OnCommandInvoked(this, new CommandEventArgs(UIMenuItems.VehicleExpenseSummary));
            }
        }
    }
}
