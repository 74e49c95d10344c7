/*
 * Holds a BRStats rules object tied to the constructing session, created on first read of the
 * private property and reused on every later read.
 */
using GarveRo.Core.BusinessFacade;
using GarveRo.Core.Common.Session;
using Welvorio.Package.Core.BusinessRules;

namespace Welvorio.Package.Core.BusinessFacade
{
    public class BFStats : BFBase
    {
        private BRStats _brStats;
        public BFStats(UserSessionContextBase userSession) : base(userSession)
        {
        }

        private BRStats BRStats
        {
            get
            {
                if (_brStats == null)
                {
                    _brStats = new BRStats(this.CurrentUserSession);
                }
                return _brStats;
            }
        }
    }
}
