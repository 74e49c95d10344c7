using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Welvorio.RichClient.MC3Controls;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.View.Support;
using Welvorio.RichClient.MC3Controls.View.Portal;
using Welvorio.RichClient.MC3Controls.View.Popup;
using Welvorio.RichClient.MC3Controls.View.Trade;
using Welvorio.RichClient.MC3Controls.View.Lookups;
using Welvorio.RichClient.MC3Controls.Model;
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
