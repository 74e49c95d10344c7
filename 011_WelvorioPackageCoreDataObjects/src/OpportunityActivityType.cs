namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// No member is zero, so default of this enum is not a valid activity type.
    /// </summary>
    public enum OpportunityActivityType
    {
        /// <summary>
        /// The values are spread out, such as 1200 and 1600, to leave room for more types.
        /// </summary>
        FinanceCalc = 1200,
        FinanceApp = 1600,
        Quote = 2000,
        TestDrive = 4000,
        Enquiry = 6000,
        Feedback = 8000,
        Sale = 10000,
        FollowUp = 12000,
        PriceMyTrade = 13000,
        /// <summary>
        /// Note starts the 20000 block, which holds messages in and out.
        /// </summary>
        Note = 20000,
        OutgoingEmail = 21000,
        IncomingEmail = 22000,
        VehicleWanted = 24000,
        OutgoingSMS = 25000,
        IncomingSMS = 26000,
        // Members that the business rules (010) name.
        AgreementCurrent,
        AgreementProspect,
        Appointment,
        Approach,
        Call,
        ConfirmSale,
        Conquest,
        Consultation,
        CurrentPurchase,
        CurrentSublet,
        DealSubmitSale,
        DenyDoc,
        EditMCMessage,
        EmailIn = IncomingEmail,
        FDLiveSale = 26015,
        FinanceApplication,
        FinanceApproval,
        Follow,
        Handover,
        IncomingCall,
        InspectionClean,
        Inventorize,
        LockSales,
        MktgOutbound,
        MktgOutgoingSms,
        OvSales,
        Prospect,
        ProspectiveSale,
        Refinance,
        RegistrationWebsiteEnquiry,
        ReservationOffer,
        ServiceBooking,
        ServicePickup,
        SmsIn = IncomingSMS,
        TradeAppraisal = 26035,
        TradePreApproval,
        Viewing,
        WalkIn,
        WorkshopJob,
        // Members that Home (015) names.
        Undefined,
        Meeting,
        ProductSale,
        ProductCreation,
        ProductServe,
        Price,
        Stock,
        // Home's "other" activity: the note the contact form also calls Other.
        None = Note,
        // Members that the sale views (012 PassengerSaleVehicles) and the signing dialog name.
        InyptApprovedNotificationSent = 15500,
        DelvOut = 15501,
        // Members that the sale forms (015 Sale) name.
        PriceMyTradeQuote = PriceMyTrade,
        // Members that the contact and company forms (015 Contact/*) name for the activities they log:
        // other names of the activity types above that an activity form handles.
        Other = Note,
        InboundScheduledCall = FollowUp,
        InboundScheduledDelivery = Feedback,
        InboundScheduledEmail = IncomingEmail,
        InboundScheduledService = Feedback,
        InboundScheduledAppraisal = PriceMyTrade,
        InboundScheduledVisit = FollowUp,
        InboundUnscheduledCall = Enquiry,
        InboundUnscheduledVisit = Enquiry,
        OutboundScheduledCall = FollowUp,
        OutboundScheduledDelivery = Feedback,
        OutboundScheduledEmail = OutgoingEmail,
        Telephone = Enquiry,
        Visit = Enquiry,
        Email = OutgoingEmail,
        Mobile = OutgoingSMS,
        Valuation = PriceMyTrade,
        RequestForCallback = FollowUp,
        RetailAccessory = Enquiry,
        Information = Enquiry
    }
}
