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
    public partial class BRMarketing : BRBase
    {
        public BRMarketing(UserSessionContextBase userSession)
            : this(userSession, null)
        {
        }

        public BRMarketing(UserSessionContextBase userSession, IConnectionAdapter connectionAdapter)
            : base(userSession, connectionAdapter)
        {
        }

        /// <summary>
        /// What a marketing task generation run covers: its run time and which car checks it performs.
        /// </summary>
        public class DOMarketingConfig
        {
            public DOMarketingConfig(DateTime runTime)
            {
                RunTime = runTime;
            }

            public DateTime RunTime { get; private set; }
            public bool PerformCarChecksForLicenseExpiry { get; set; }
            public bool PerformCarChecksForWofExpiry { get; set; }
        }
    }
}
