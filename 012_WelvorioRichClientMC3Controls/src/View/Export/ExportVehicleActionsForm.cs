/*
 * Lists the vehicles that an export spec selects at this moment, one row per vehicle, in a
 * read-only window titled with the spec's name. The constructor builds a details-view list and a
 * Close button, then hands over to the base form. BindFormData later queries BFInterface with the
 * spec and fills the rows, and Persist writes nothing back.
 */
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Controls.View.Export
{
    /// <summary>
    /// The vehicles of an export spec, which the spec editor's Edit button shows (no file held it):
    /// the vehicles the spec selects now (BFInterface.SelectExportVehicles), by stock number, year,
    /// make and model, registration and VIN/chassis.
    /// </summary>
    public class ExportVehicleActionsForm : AppFormBase
    {
        /// <summary>
        /// Details view with full-row selection; the five columns added in the constructor follow
        /// the same order as the subitems each row supplies.
        /// </summary>
        private readonly ListView lvwVehicles = new ListView { Dock = DockStyle.Fill, View = System.Windows.Forms.View.Details, FullRowSelect = true };

        public ExportVehicleActionsForm(ApplicationUserContext userContext, DOExportSpec exportSpec)
            : base(userContext, exportSpec)
        {
            var btnClose = new Button { Text = "Close", Dock = DockStyle.Bottom, DialogResult = DialogResult.Cancel };
            this.lvwVehicles.Columns.Add("Stock No", 70);
            this.lvwVehicles.Columns.Add("Year", 50);
            this.lvwVehicles.Columns.Add("Make/Model", 200);
            this.lvwVehicles.Columns.Add("Reg No", 80);
            this.lvwVehicles.Columns.Add("VIN/Chassis", 150);
            // The fill-docked list is added before the bottom-docked button, so WinForms docks the
            // button first and the list takes the space left above it.
            this.Controls.Add(this.lvwVehicles);
            this.Controls.Add(btnClose);
            // With both DialogResult.Cancel and CancelButton set, the button and the Escape key
            // each close the form.
            this.CancelButton = btnClose;
            this.Size = new System.Drawing.Size(600, 400);
            this.Text = exportSpec.Name;
            InitializeComponentApp();
        }

        protected override void BindFormData(DOBase dataObject)
        {
            DOExportSpec exportSpec = dataObject as DOExportSpec;
            // The list is cleared before the null check, so binding anything other than a
            // DOExportSpec leaves an empty list rather than stale rows.
            this.lvwVehicles.Items.Clear();
            if (exportSpec == null) return;
            BFInterface bfInterface = new BFInterface(CurrentUserContext);
            foreach (DOBase item in bfInterface.SelectExportVehicles(exportSpec))
            {
                DOVehicle vehicle = item as DOVehicle;
                // Items that are not DOVehicle are skipped and get no row.
                if (vehicle == null) continue;
                this.lvwVehicles.Items.Add(new ListViewItem(new[] { vehicle.StockNo.ToString(), vehicle.ManuYear.ToString(), vehicle.ManuModelCaption, vehicle.RegNo, vehicle.VINChassisCode }));
            }
        }

        protected override void Persist(DOBase originalDataObject, DOBase currentDataObject)
        {
        }
    }
}
