using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Welvorio.RichClient.MC3Controls;
using Welvorio.RichClient.MC3Controls.View.Base;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.Common.Exceptions;
using Welvorio.Utilities.BusinessUtilities;
using Welvorio.Utilities.BusinessUtilities.Events;

namespace Welvorio.RichClient.MC3Controls.View.Sale
{
	public partial class PassengerSaleProductQualify : AppViewBase
	{
	}
}
