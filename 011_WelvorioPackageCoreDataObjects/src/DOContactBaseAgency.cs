using System;

namespace Welvorio.Package.Core.DataObjects
{
    public abstract partial class DOContactBase
    {
        /// <summary>
        /// The user's sales role and dealership for the web opportunity round robin. No table
        /// column holds them in this version, so they are not persisted: a loaded user has role
        /// None and no dealership, and the round robin falls back to the default salesperson.
        /// </summary>
        public AgencyRole AgencyRole { get; set; }

        public Guid DealershipId { get; set; }
    }
}
