using System;
using System.Collections.Generic;
using System.Linq;
using GarveRo.Core.BusinessRules;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataAccess;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataAccess;
using Welvorio.Package.Core.DataObjects;

namespace Welvorio.Package.Core.BusinessRules
{
    public partial class BRIntelligence : BRBase
    {
        public BRIntelligence(UserSessionContextBase userSession)
            : this(userSession, null)
        {
        }

        public BRIntelligence(UserSessionContextBase userSession, IConnectionAdapter connectionAdapter)
            : base(userSession, connectionAdapter)
        {
        }
    }
}
