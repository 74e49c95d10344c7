/*
 * Serializable holder for one flag, SetAtSupplier, stored in a private field with no checks or
 * side effects.
 */
#region Using

using System;
using GarveRo.Core.DataObjects;

#endregion

namespace Welvorio.Package.Core.DataObjects
{
    [System.Serializable]
    public class DOAccPurchaseOrderWorkflow
    {
        private bool setAtSupplier;

        public bool SetAtSupplier
        {
            get { return setAtSupplier; }
            set { setAtSupplier = value; }
        }
    }
}
