using System;
using GarveRo.Core.BusinessRules;

namespace Welvorio.Package.Core.BusinessRules
{
	public partial class BREnvironment : BRBase
	{
		/// <summary>
		/// Sends a text message through the Dealerzone service; replies go to fromEmail.
		/// </summary>
		public void SendSMS(string fromEmail, Guid toContactId, string toMobile, string body)
		{
			this.Dzone.SendSMS(toContactId, toMobile, fromEmail, body);
		}
	}
}
