/*
 * Enumerates three form actions; None is the zero value an unassigned field holds.
 */
using Welvorio.RichClient.MC3Controls.View.Base;
using System.Windows.Forms;

namespace Welvorio.RichClient.MC3Controls.View.Tools
{
	public enum ImportPurchasedVehiclesFormAction
	{
		None,
		RunExtenSpec,
		ProcessAdd,
	}

}
