/*
 * Declares the export report selection handler, taking a sender and DataObjectEventArgs.
 */
namespace Welvorio.RichClient.MC3Controls.View.Export
{
	public delegate void ReportSelectedEventHandler(object sender, Welvorio.Utilities.BusinessUtilities.Events.DataObjectEventArgs e);
}
