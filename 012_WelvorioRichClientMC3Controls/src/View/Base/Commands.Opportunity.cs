using Welvorio.Utilities.Common.Constants;

namespace Welvorio.RichClient.MC3Controls.View.Base
{
    public static partial class Commands
    {
        // The opportunity activity forms' (015 Opportunity/OpportunityActivityFormBase) signing menu: the
        // activity digital-signing commands of ViewCommands.
        public const string OpportunitySigningRequestNew = ViewCommands.OpportunityActivityDigitalSigningSend;
        public const string OpportunitySigningRequestResend = ViewCommands.OpportunityActivityDigitalSigningResend;
        public const string OpportunitySigningRequestCancel = ViewCommands.OpportunityActivityDigitalSigningRevoke;
        // The activity's vehicle opened for editing, and the trade-in's Dealerzone check (same forms).
        public const string OpportunityVehicleEdit = "OpportunityVehicleEdit";
        public const string OpportunityPriceMyTradeDealerzoneCheck = "OpportunityPriceMyTradeDealerzoneCheck";
    }
}
