/*
 * Business-class contact record mapped to the Company table, whose ContactClass stays Business
 * whatever is assigned to it.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using GarveRo.Core.DataObjects;

namespace Welvorio.Package.Core.DataObjects
{
    [Serializable, DatabaseTable("Company")]
    [SuppressMessage("Microsoft.StyleCop.CSharp.MaintainabilityRules", "SA1402:FileMayOnlyContainASingleClass", Justification = "Reviewed. Suppression is OK here.")]
    public sealed class DOCompany : DOContactBase
    {
        /// <summary>
        /// The {0} placeholder takes a contact type. The filter keeps rows of that type or of type
        /// 0 whose ModifiedDate equals the newest among those same rows, so equal timestamps yield
        /// several rows.
        /// </summary>
        public const string FilterLastModifiedCompanyType = "(ContactType = {0} or ContactType = 0) and ModifiedDate = (select max(ModifiedDate) from Company where ContactType = {0} or ContactType = 0)";

        public DOCompany()
            : this(true)
        {
        }

        public DOCompany(bool init)
            : base(init)
        {
            Initialize(init);
        }

        public override ContactClass ContactClass
        {
            get => ContactClass.Business;
            set
            {
                // ignore the value and always be Business
            }
        }
    }
}
