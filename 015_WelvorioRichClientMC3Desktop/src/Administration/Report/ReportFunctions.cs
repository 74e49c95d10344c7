using Welvorio.Package.Core.DataObjects;

namespace Welvorio.RichClient.MC3Desktop.Administration.Report
{
    /// <summary>
    /// Report functions that the report wizard names to choose its settings page
    /// (WizardContextReport.HasReportSettings1). Of the two labels this program's
    /// ReportSpecFunction has the window (Monroney) label; the vehicle label is another edition's
    /// and no report spec here has it (-1).
    /// </summary>
    internal enum ReportSpec9120
    {
        VehicleLabelFunc = -1,
        WindowLabelFunc = ReportSpecFunction.VehicleMonroneyLabel
    }

    /// <summary>
    /// Warranty and full-details forms of another edition that the report wizard names; no report
    /// spec of this program has these functions (-1).
    /// </summary>
    internal enum ReportSpecFunc
    {
        CertifiedAftermarketWarrantyRegistrationForm = -1,
        CpoWarrantyRegisteration = -1,
        SaleDealWarranty = -1,
        VehicleFullDetailsSpecification = -1
    }
}
