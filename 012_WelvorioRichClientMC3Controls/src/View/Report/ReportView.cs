
/*
 * Same signature as the export handler, yet a separate, incompatible delegate type.
 */
namespace Welvorio.RichClient.MC3Controls.View.Report
{
	public delegate void ReportSelectedEventHandler(object sender, Welvorio.Utilities.BusinessUtilities.Events.DataObjectEventArgs e);
}
