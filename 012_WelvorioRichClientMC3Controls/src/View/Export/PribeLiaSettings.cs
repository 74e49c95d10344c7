/*
 * Edits two PribeLia fields of a DOVehicleAttrib: the listing duration, chosen from a lookup
 * combo, and an end date that only counts for the Date duration. Initialize must run before Bind,
 * since it fills the combo that the binding selects from. Bind copies the attribute into the
 * controls under IsBinding and Fill copies them back. The combo's ValueChanged handler keeps the
 * date box enabled only while Date is chosen.
 */
using System;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Controls.View.Export
{
    /// <summary>
    /// A vehicle's own PribeLia listing settings (PribeLiaSettingsForm's view over a DOVehicleAttrib): the listing
    /// duration and, for the Date duration, its end date, as the PribeLia listing agent reads them. The durations are
    /// DurationLookups when set, else the ExportVehicleDuration lookups.
    /// </summary>
    public class PribeLiaSettings : AppViewBase
    {
        private AppComboBox cboDuration;
        private AppDateTimeBox dtbEndDate;

        public PribeLiaSettings()
        {
            InitializeComponent();
        }

        public DOBaseCollection DurationLookups { get; set; }

        public override void Initialize(ApplicationUserContext userContext)
        {
            base.Initialize(userContext);
            // The ExportVehicleDuration lookups are loaded only when no caller has set
            // DurationLookups first, so a caller that already holds them avoids the query.
            if (DurationLookups == null)
                DurationLookups = GetBFEnvironment(userContext).SelectLookupInternalCollection(LookupInternalCollection.ExportVehicleDuration, Guid.Empty, false);
            cboDuration.SetItems(DurationLookups);
        }

        public override void Bind(DOBase doBase)
        {
            if (!(doBase is DOVehicleAttrib vehicleAttrib))
                return;
            // IsBinding stays true while the controls are set, and the finally block resets it
            // even if an assignment throws.
            IsBinding = true;
            try
            {
                cboDuration.SelectedMember = (int)vehicleAttrib.PribeLiaExportVehicleDuration;
                dtbEndDate.Value = vehicleAttrib.PribeLiaEndDate;
                dtbEndDate.Enabled = vehicleAttrib.PribeLiaExportVehicleDuration == ExportVehicleDuration.Date;
            }
            finally
            {
                IsBinding = false;
            }
        }

        public override void Fill(DOBase doBase)
        {
            // With no duration selected, the attribute is left as it is.
            if (!(doBase is DOVehicleAttrib vehicleAttrib) || cboDuration.SelectedValue == null)
                return;
            vehicleAttrib.PribeLiaExportVehicleDuration = (ExportVehicleDuration)cboDuration.SelectedMember;
            // The end date is written only for Date; any other duration keeps whatever
            // PribeLiaEndDate the attribute held before.
            if (vehicleAttrib.PribeLiaExportVehicleDuration == ExportVehicleDuration.Date)
                vehicleAttrib.PribeLiaEndDate = dtbEndDate.Value;
        }

        private void cboDuration_ValueChanged(object sender, EventArgs e)
        {
            // This applies the same rule as Bind, plus a null check, so with nothing selected the
            // date box is disabled.
            dtbEndDate.Enabled = cboDuration.SelectedValue != null && cboDuration.SelectedMember == (int)ExportVehicleDuration.Date;
        }

        private void InitializeComponent()
        {
            this.cboDuration = new AppComboBox();
            this.dtbEndDate = new AppDateTimeBox();
            this.SuspendLayout();
            // 
            // cboDuration
            // 
            this.cboDuration.Caption = "Listing Duration:";
            this.cboDuration.Location = new System.Drawing.Point(12, 12);
            this.cboDuration.Name = "cboDuration";
            this.cboDuration.Size = new System.Drawing.Size(360, 24);
            this.cboDuration.TabIndex = 0;
            this.cboDuration.ValueChanged += new EventHandler(this.cboDuration_ValueChanged);
            // 
            // dtbEndDate
            // 
            this.dtbEndDate.Caption = "End Date:";
            this.dtbEndDate.Format = DateTimePickerFormat.Short;
            this.dtbEndDate.Location = new System.Drawing.Point(12, 42);
            this.dtbEndDate.Name = "dtbEndDate";
            this.dtbEndDate.Size = new System.Drawing.Size(360, 24);
            this.dtbEndDate.TabIndex = 1;
            // 
            // PribeLiaSettings
            // 
            this.Controls.Add(this.dtbEndDate);
            this.Controls.Add(this.cboDuration);
            this.Name = "PribeLiaSettings";
            this.Size = new System.Drawing.Size(554, 262);
            this.ResumeLayout(false);
        }
    }
}
