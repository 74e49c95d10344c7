/*
 * Groups string constants that other code uses as shared identifiers: error codes for a dealer car
 * check, field names for marketing list conditions, a text library SMS key and multi-factor
 * authentication status codes.
 */
namespace Welvorio.Utilities.Common.Constants
{
    public class UserInterfaceConstants
    {
        /// <summary>
        /// Each value here drops the prefix of its constant's name, so the string held is
        /// TrainingNotCompleted, not DealerzoneCarCheckError_TrainingNotCompleted.
        /// </summary>
        public const string DealerzoneCarCheckError_TrainingNotCompleted = "TrainingNotCompleted";
        public const string DealerzoneCarCheckError_TraderAcquisitionRequired = "TraderAcquisitionRequired";
        public const string DealerzoneCarCheckError_TraderAcquisitionPending = "TraderAcquisitionPending";

        public const string MarketingListCondition_IncludeGroups = "IncludeGroups";
        public const string MarketingListCondition_GroupIds = "GroupIds";
        public const string MarketingListCondition_StartDateMode = "StartDateMode";
        public const string MarketingListCondition_StartDate = "StartDate";
        public const string MarketingListCondition_EndDate = "EndDate";
        public const string MarketingListCondition_ActivityType = "ActivityType";

        public const string TextLibrary_SMS_VehicleRegistrationWithSale = "VehicleRegistrationWithSale";

        /// <summary>
        /// Unlike the groups above, these values keep the MFA_ prefix inside the string itself.
        /// </summary>
        public const string MFA_MultiFactorAuthenticationRequired = "MFA_MultiFactorAuthenticationRequired";
        public const string MFA_MultiFactorAuthenticationFailed = "MFA_MultiFactorAuthenticationFailed";
        public const string MFA_EmailAuthenticationRequired = "MFA_EmailAuthenticationRequired";
        public const string MFA_SetupRequired = "MFA_SetupRequired";
        public const string MFA_SetupConfirmationFailed = "MFA_SetupConfirmationFailed";
    }
}
