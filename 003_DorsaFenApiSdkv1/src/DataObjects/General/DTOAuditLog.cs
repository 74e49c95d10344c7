/*
 * Records one property change as old and new string values, with the contact who made it and an
 * action type.
 */
using static DorsaFen.Api.Sdk.v1.DataObjects.General.Enums;

namespace DorsaFen.Api.Sdk.v1.DataObjects.General
{
    public class DTOAuditLog : DTOBase
    {
        public string PropertyName { get; set; }

        public string OldValue { get; set; }

        public string NewValue { get; set; }

        public DTOContact CreatedByUser { get; set; }

        public AuditLogActionType ActionType { get; set; }
    }
}
