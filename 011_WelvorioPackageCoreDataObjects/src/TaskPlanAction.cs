/*
 * Actions a task plan can take. The first block copies TaskType's numbers by cast, so an (int)
 * conversion between the two enums keeps those meanings; for example, SendEmail is 20010 in both.
 * TaskType's SendSMS, PhoneCall and Meeting have no counterpart here, so casting one of them to
 * this enum gives an unnamed value.
 */
namespace Welvorio.Package.Core.DataObjects
{
    public enum TaskPlanAction
    {
        None = 0,
        CreateGeneralTask = (int)TaskType.GeneralTask,   // 10010 
        SendEmail = (int)TaskType.SendEmail,             // 20010
        PrintLetter = (int)TaskType.PrintLetter,         // 30010
        RunExport = (int)TaskType.RunExport,             // 40010
        MarketingSendEmail = (int)TaskType.MarketingSendEmail,   // 50010
        MarketingPrintLetter = (int)TaskType.MarketingPrintLetter,   // 50020
        MarketingSendSms = (int)TaskType.MarketingSendSms,   // 50030
        MarketingError = (int)TaskType.MarketingError, // 59000

        ExecuteScript = (int)TaskType.ExecuteScript,     // 1000010
        // Members that the business rules (010) name.
        CustomTask1,
        Email,
        ImportVehicleArrival,
        ImportVehicleCOFExpiry,
        ImportVehiclePurchase,
        ImportVehicleRegExpiry,
        Notification,
        Null,
        RemoteNotification,
        Report,
        ServerEmail,
        ServerExportSpec,
        ServerNotification,
        ServerPrint,
        ServerSms,
        WorkflowPath,
        // Members that the administration views (012) name.
        ApplyForFinancing,
        CreateNote,
        CreateWorkOrder,
        NoAction,
        OpenMarketingTab,
        // Members that the task plan finish view (012 TaskPlanFinish) names.
        FinanceContractChecklist,
        ServiceChecklist
    }
}
