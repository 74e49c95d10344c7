using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.Common.Constants;

namespace Welvorio.RichClient.MC3Controls.View.Base
{
    // The purchase order report, launched by the purchase order form and search.
    public partial class AppFormBase
    {
        /// <summary>Runs the purchase order report on one order and shows it in the report viewer.</summary>
        public void CommandReportLaunchPurchaseOrder(DOReportSpec reportSpec, DOAccPurchaseOrder order)
        {
            var orders = new DOBaseCollection();
            orders.Add(order);
            CommandReportLaunchPurchaseOrder(reportSpec, orders);
        }

        /// <summary>
        /// Runs the purchase order report on the orders, handed on under the report parameter the
        /// e-mail attachments use, and shows it in the report viewer.
        /// </summary>
        public void CommandReportLaunchPurchaseOrder(DOReportSpec reportSpec, DOBaseCollection orders)
        {
            var reportParams = new DOBaseCollection();
            reportParams.Add(new DOReportParam { Name = "DOReportSpec", ParamValue = reportSpec });
            reportParams.Add(new DOReportParam { Name = ExternalConstants.ReportParam_PurchaseOrderIds, ParamValue = orders });
            OpenReport(reportSpec, reportParams);
        }
    }
}
