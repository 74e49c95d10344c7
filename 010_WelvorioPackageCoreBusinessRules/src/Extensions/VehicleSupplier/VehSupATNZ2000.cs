using GarveRo.Core.Common;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataObjects;
using GarveRo.Core.BusinessRules;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.Common.Events;
using Welvorio.Package.Core.BusinessRules.FileRetriever;
using GarveRo.Core.Common.Constants;
using GarveRo.Core.Common.Exceptions;
using System.Web.Services.Protocols;

namespace Welvorio.Package.Core.BusinessRules.Extensions.VehicleSupplier
{
	/// <summary>
	/// Adds nothing over VehSupIBCJapan. It only forwards the session, extension specification and
	/// progress handler, so all supplier behaviour comes from the base class.
	/// </summary>
	public class VehSupATNZ2000 : VehSupIBCJapan
	{

		/// <summary>
		/// Instantiate the vehicle supplier service provider for ATNZ 2000
		/// </summary>
		/// <param name="userSession">The user session context</param>
		/// <param name="extenSpec">The default provider extension specification</param>
		/// <param name="progressEventHandler">The operation progress event handler</param>
		/// <remarks>
		/// Uses the externally provided user session context, and extension header specification.
		/// </remarks>
		public VehSupATNZ2000(UserSessionContextBase userSession, DOExtenSpec extenSpec,
			ProgressEventHandler progressEventHandler)
			: base(userSession, extenSpec, progressEventHandler)
		{
		}
	}
}
