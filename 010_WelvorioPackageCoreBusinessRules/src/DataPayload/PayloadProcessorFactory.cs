/*
 * Picks the payload processor for a given payload version and hands it the caller's user session;
 * version 1.0 is the only one recognised, and any other version raises a validation error.
 */
using System;
using GarveRo.Core.Common.Exceptions;
using GarveRo.Core.Common.Session;
using Welvorio.Package.Core.BusinessRules.DataPayload.PayloadProcessors;

namespace Welvorio.Package.Core.BusinessRules.DataPayload
{
    public class PayloadProcessorFactory
    {

        /// <summary>
        /// Creates the payload processor.
        /// </summary> 
        public static PayloadProcessorBase CreatePayloadProcessor(UserSessionContextBase userSession, Decimal payloadVersion)
        {
            PayloadProcessorBase payLoadProc = null;

            // Decimal equality ignores scale, so 1, 1.0 and 1.000 all select this branch.
            if (payloadVersion == 1.0m)
            {
                payLoadProc = new PayloadProcessor10000(userSession);
            }
            else
            {
                throw new ValidationException(string.Format("The payload version {0} is unexpected.", payloadVersion.ToString()));
            }

            return payLoadProc;
        }
    }
}
