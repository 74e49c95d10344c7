/*
 * Declares an abstract ExtensionBase subclass with no members of its own, so only derived classes
 * can be instantiated.
 */
using GarveRo.Core.Common.Session;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.Common.Events;

namespace Welvorio.Package.Core.BusinessRules.Extensions.VehicleInformation
{
    public abstract class VehInfBase : ExtensionBase
    {
        /// <summary>
        /// Forwards all three arguments unchanged to ExtensionBase, adding no checks or state here.
        /// </summary>
        protected VehInfBase(UserSessionContextBase userSession, DOExtenSpec extenSpec, ProgressEventHandler progressEventHandler)
            : base(userSession, extenSpec, progressEventHandler)
        {
        }
    }
}
