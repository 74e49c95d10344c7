namespace GarveRo.Core.Common.Session;

/// <summary>
/// The user interface or host that owns a user session.
/// </summary>
public enum UserInterface
{
    None,
    Unknown,
    ElbeLioDesktop,
    WindowsNET,
    SmartClient,
    WorkflowServicesNET,
    Server,
    serverAPI,
    API,
    WebApi,
    MarketingApi,
    BrinoTraAPI,
    ElbelioXapiOEM,
    BDCPortal,
    XamarinShowroom,
    Android,
    Ios,
    Batch,
    Loader,
    Queue,
}
