/*
 * Individual-class contact record mapped to the Contact table; its ContactClass getter returns
 * Individual regardless of assignments.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects
{
    [Serializable, DatabaseTable("Contact")]
    [SuppressMessage("Microsoft.StyleCop.CSharp.MaintainabilityRules", "SA1402:FileMayOnlyContainASingleClass", Justification = "Reviewed. Suppression is OK here.")]
    public sealed class DOContact : DOContactBase
    {
        /// <summary>
        /// Picks rows whose ModifiedDate equals the newest in the whole Contact table; equal
        /// timestamps return several rows, and an empty table returns none.
        /// </summary>
        public const string FilterLastModified = "ModifiedDate = (select max(ModifiedDate) from Contact)";

        public DOContact()
            : this(true)
        {
        }

        public DOContact(bool init)
            : base(init)
        {
            Initialize(init);
        }

        public override ContactClass ContactClass
        {
            get => ContactClass.Individual;
            set
            {
                // ignore the value and always be Individual
            }
        }
    }
}
