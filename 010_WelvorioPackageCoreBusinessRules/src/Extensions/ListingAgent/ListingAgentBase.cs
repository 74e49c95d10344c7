/*
 * Abstract base for listing agent extensions; it adds no members and only forwards the session,
 * extension spec and progress handler to ExtensionBase.
 */
using GarveRo.Core.BusinessRules;
using GarveRo.Core.Common.Session;
using Welvorio.Utilities.Common.Events;

namespace Welvorio.Package.Core.BusinessRules.Extensions.ListingAgent
{
	public abstract class ListingAgentBase : ExtensionBase
	{
		protected ListingAgentBase( UserSessionContextBase userSession, DataObjects.DOExtenSpec extenSpec, ProgressEventHandler progressEventHandler ) : base(userSession, extenSpec, progressEventHandler)
		{
			
		}
	}
}
