/*
 * Runs scripts by forwarding each call to a BRScriptContext built from the base class's session on
 * first use and reused afterwards. The two ExecuteCustomScript overloads choose the script by
 * reference string or by Guid. The SortedList is handed over by reference, so entries the rules
 * change in it are visible to the caller.
 */
using GarveRo.Core.BusinessFacade;
using GarveRo.Core.Common.Session;
using Welvorio.Package.Core.BusinessRules;
using Welvorio.Package.Core.DataObjects;
using System;
using System.Collections;

namespace Welvorio.Package.Core.BusinessFacade
{
    public class BFScriptContext : BFBase
    {
        #region constructor...
        public BFScriptContext(UserSessionContextBase userSession) : base(userSession) { }
        #endregion

        private BRScriptContext scriptContextRules;
        /// <summary>
        /// Creates the rules object on first call and returns the same one afterwards.
        /// </summary>
        BRScriptContext BR()
        {
            if (scriptContextRules == null)
            {
                scriptContextRules = new BRScriptContext(base.CurrentUserSession);
            }

            return scriptContextRules;
        }

        #region Exectue Scripts...

        public void ExecuteScript(DOTask task)
        {
            BR().ExecuteScript(task);
        }

        public void ExecuteCustomScript(string customScriptReference, SortedList inputOutput)
        {
            BR().ExecuteCustomScript(customScriptReference, inputOutput);
        }

        public void ExecuteCustomScript(Guid customScriptId, SortedList inputOutput)
        {
            BR().ExecuteCustomScript(customScriptId, inputOutput);
        }

        #endregion
    }
}
