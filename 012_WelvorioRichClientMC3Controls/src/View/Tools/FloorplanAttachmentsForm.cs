/*
 * Defines the callback signature for attachment selection, handing each handler the sender and an
 * ObjectEventArgs from the business utilities.
 */
using Welvorio.RichClient.MC3Controls.Base;
using Welvorio.RichClient.MC3Controls.View.Base;

using GarveRo.Core.DataObjects;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities;

namespace Welvorio.RichClient.MC3Controls.View.Tools
{
	public delegate void AttachmentSelectedEventHandler(object sender, ObjectEventArgs e);
}
