/*
 * Declares a payload processor that adds no members, so all its behaviour comes from
 * PayloadProcessorBase.
 */
using GarveRo.Core.Common;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataAccess;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataAccess;
using Welvorio.Package.Core.DataObjects;

namespace Welvorio.Package.Core.BusinessRules.DataPayload.PayloadProcessors
{
    public class PayloadProcessor10000 : PayloadProcessorBase
    {
        /// <summary>
        /// Hands the user session straight to the base constructor and keeps no state of its own.
        /// </summary>
        public PayloadProcessor10000(UserSessionContextBase userSession) : base(userSession) { }
    }
}
