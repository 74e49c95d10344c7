/*
 * Accepts queue messages as JSON text, hands the deserialized item to a lazily built BRServer and
 * returns its string result. Just before the rules object is first built, TLS 1.1 and 1.2 are
 * enabled for outgoing connections.
 */
using System.Net;
using GarveRo.Core.BusinessFacade;
using GarveRo.Core.Common.Cancellation;
using GarveRo.Core.Common.DTO;
using GarveRo.Core.Common.Session;
using Welvorio.Package.Core.BusinessRules;
using Newtonsoft.Json;

namespace Welvorio.Package.Core.BusinessFacade
{
    public class BFServer : BFBaseMarshalableByRefObject
    {
        private BRServer _brServer;

        public BFServer(UserSessionContextBase userSession) : base(userSession)
        {
        }

        private BRServer BRServer
        {
            get
            {
                if (_brServer == null)
                {
                    // ServicePointManager is static, so this affects the whole application domain;
                    // the OR adds both flags while keeping any protocols already enabled.
                    ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

                    _brServer = new BRServer(this.CurrentUserSession);
                }
                return _brServer;
            }
        }

        public string DoServerQueueProcessMessage(string queueItemData, ITokenSource cancellationToken)
        {
            // Deserialization runs before BRServer is read, so malformed JSON throws here before
            // the TLS setting or rules object is touched; only the source's Token is passed on.
            var queueItem = JsonConvert.DeserializeObject<DTOGeneralQueueItem>(queueItemData);

            return this.BRServer.DoServerQueueProcessMessage(queueItem, cancellationToken.Token);
        }
    }
}
