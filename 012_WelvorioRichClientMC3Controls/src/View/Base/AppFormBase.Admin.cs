using System;
using System.Data;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;

namespace Welvorio.RichClient.MC3Controls.View.Base
{
    public partial class AppFormBase
    {
        /// <summary>Runs a list report (the list print of a ViewContainer) on the grid's rows and shows it in the report viewer.</summary>
        public void CommandReportLaunch(DOReportSpec reportSpec, DataTable dataTable, DataGridView dataView)
        {
            var reportParams = new DOBaseCollection();
            reportParams.Add(new DOReportParam { Name = "DOReportSpec", ParamValue = reportSpec });
            reportParams.Add(new DOReportParam { Name = "DataTable", ParamValue = dataTable });
            reportParams.Add(new DOReportParam { Name = "DataGridView", ParamValue = dataView });
            OpenReport(reportSpec, reportParams);
        }
    }
}
