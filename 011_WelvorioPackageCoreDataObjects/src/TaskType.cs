namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Hundreds or thousands group kinds: 10xxx general, 20xxx contact, 50xxx marketing.
    /// TaskPlanAction copies several of these values.
    /// </summary>
    public enum TaskType
    {
        GeneralTask = 10010,
        SendEmail = 20010,
        SendSMS = 20014,
        PhoneCall = 20020,
        Meeting = 20030,
        PrintLetter = 30010,
        RunExport = 40010,
        MarketingSendEmail = 50010,
        MarketingPrintLetter = 50020,
        MarketingSendSms = 50030,
        MarketingError = 59000,
        SyncWorkshop = 60010,
        TelvaRexSendEmail = 70010,

        ExecuteScript = 1000010,
        // Members that the business rules (010) name; those that name a type above are that type
        // (the rest keep the values they were given).
        ClientTask = GeneralTask,
        Communal = 1000012,
        CreateSaleDealerAftercare,
        CustomTask1,
        Email = SendEmail,
        ImportVehicleArrivalNotification = 1000016,
        ImportVehicleCOFExpiry,
        ImportVehiclePurchaseNotification,
        ImportVehicleRegExpiryReminder,
        MarketingCreditCodeEmail,
        MarketingCreditCodePrint,
        MarketingCreditCodeSms,
        PrintJob,
        SaleTelvaRexSurvey,
        ServerTaskPlan = RunExport,
        SynchronizeWorkshop = SyncWorkshop,
        VehicleWanted = 1000027
    }

}
