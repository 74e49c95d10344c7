/*
 * Gives forms and views the same eighteen protected getters, each constructing a new business
 * facade bound to the user context passed in. Nothing is cached: every call returns a fresh
 * instance, so two calls give two separate objects, and any state a facade holds lasts only as
 * long as the caller keeps it. Both classes are partial, so these getters join the rest of
 * AppFormBase and AppViewBase. A facade listed in only one of the two sets is reachable only from
 * that kind of screen.
 */
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Controls.View.Base
{
    // The facade getters the forms and views call: each returns a facade for the given user context.
    public partial class AppFormBase
    {
        /// <summary>
        /// The context is a parameter rather than a field, so a caller can build a facade for any
        /// context it holds, not only its own.
        /// </summary>
        protected BFAccounting GetBFAccounting(ApplicationUserContext userContext) { return new BFAccounting(userContext); }
        protected BFAzure GetBFAzure(ApplicationUserContext userContext) { return new BFAzure(userContext); }
        protected BFBrinoTraAPI GetBFBrinoTraAPI(ApplicationUserContext userContext) { return new BFBrinoTraAPI(userContext); }
        protected BFCompany GetBFCompany(ApplicationUserContext userContext) { return new BFCompany(userContext); }
        protected BFDealbuilder GetBFDealbuilder(ApplicationUserContext userContext) { return new BFDealbuilder(userContext); }
        protected BFDealerzone GetBFDealerzone(ApplicationUserContext userContext) { return new BFDealerzone(userContext); }
        protected BFElbelioAPI GetBFElbelioAPI(ApplicationUserContext userContext) { return new BFElbelioAPI(userContext); }
        protected BFEnvironment GetBFEnvironment(ApplicationUserContext userContext) { return new BFEnvironment(userContext); }
        protected BFIntelligence GetBFIntelligence(ApplicationUserContext userContext) { return new BFIntelligence(userContext); }
        protected BFInterface GetBFInterface(ApplicationUserContext userContext) { return new BFInterface(userContext); }
        protected BFLicensing GetBFLicensing(ApplicationUserContext userContext) { return new BFLicensing(userContext); }
        protected BFMarketing GetBFMarketing(ApplicationUserContext userContext) { return new BFMarketing(userContext); }
        protected BFPart GetBFPart(ApplicationUserContext userContext) { return new BFPart(userContext); }
        protected BFReportContext GetBFReportContext(ApplicationUserContext userContext) { return new BFReportContext(userContext); }
        protected BFScriptContext GetBFScriptContext(ApplicationUserContext userContext) { return new BFScriptContext(userContext); }
        /// <summary>
        /// The product family views call this getter in Fill to reach PopulateProduct.
        /// </summary>
        protected BFTrade GetBFTrade(ApplicationUserContext userContext) { return new BFTrade(userContext); }
        protected BFVehicle GetBFVehicle(ApplicationUserContext userContext) { return new BFVehicle(userContext); }
        protected BFWorkflow GetBFWorkflow(ApplicationUserContext userContext) { return new BFWorkflow(userContext); }
    }

    public partial class AppViewBase
    {
        /// <summary>
        /// These are the same getters as the form base, one for one and in the same order. Views
        /// pass their own CurrentUserContext, as the product family views do.
        /// </summary>
        protected BFAccounting GetBFAccounting(ApplicationUserContext userContext) { return new BFAccounting(userContext); }
        protected BFAzure GetBFAzure(ApplicationUserContext userContext) { return new BFAzure(userContext); }
        protected BFBrinoTraAPI GetBFBrinoTraAPI(ApplicationUserContext userContext) { return new BFBrinoTraAPI(userContext); }
        protected BFCompany GetBFCompany(ApplicationUserContext userContext) { return new BFCompany(userContext); }
        protected BFDealbuilder GetBFDealbuilder(ApplicationUserContext userContext) { return new BFDealbuilder(userContext); }
        protected BFDealerzone GetBFDealerzone(ApplicationUserContext userContext) { return new BFDealerzone(userContext); }
        protected BFElbelioAPI GetBFElbelioAPI(ApplicationUserContext userContext) { return new BFElbelioAPI(userContext); }
        protected BFEnvironment GetBFEnvironment(ApplicationUserContext userContext) { return new BFEnvironment(userContext); }
        protected BFIntelligence GetBFIntelligence(ApplicationUserContext userContext) { return new BFIntelligence(userContext); }
        protected BFInterface GetBFInterface(ApplicationUserContext userContext) { return new BFInterface(userContext); }
        protected BFLicensing GetBFLicensing(ApplicationUserContext userContext) { return new BFLicensing(userContext); }
        protected BFMarketing GetBFMarketing(ApplicationUserContext userContext) { return new BFMarketing(userContext); }
        protected BFPart GetBFPart(ApplicationUserContext userContext) { return new BFPart(userContext); }
        protected BFReportContext GetBFReportContext(ApplicationUserContext userContext) { return new BFReportContext(userContext); }
        protected BFScriptContext GetBFScriptContext(ApplicationUserContext userContext) { return new BFScriptContext(userContext); }
        /// <summary>
        /// Each Fill that calls this builds its own trade facade, so nothing carries over from one
        /// Fill to the next through the facade.
        /// </summary>
        protected BFTrade GetBFTrade(ApplicationUserContext userContext) { return new BFTrade(userContext); }
        protected BFVehicle GetBFVehicle(ApplicationUserContext userContext) { return new BFVehicle(userContext); }
        protected BFWorkflow GetBFWorkflow(ApplicationUserContext userContext) { return new BFWorkflow(userContext); }
    }
}
