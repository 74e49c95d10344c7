/*
 * Holds a BRMarketing rules object tied to the user session passed at construction. The private
 * property creates it on first read from CurrentUserSession and returns that same instance
 * afterwards.
 */
using GarveRo.Core.BusinessFacade;
using GarveRo.Core.Common.Session;
using Welvorio.Package.Core.BusinessRules;

namespace Welvorio.Package.Core.BusinessFacade
{
    public class BFMarketing : BFBase
    {
        private BRMarketing _brMarketing;
        public BFMarketing(UserSessionContextBase userSession) : base(userSession)
        {
        }

        private BRMarketing BRMarketing
        {
            get
            {
                if (_brMarketing == null)
                {
                    _brMarketing = new BRMarketing(this.CurrentUserSession);
                }
                return _brMarketing;
            }
        }
    }
}
