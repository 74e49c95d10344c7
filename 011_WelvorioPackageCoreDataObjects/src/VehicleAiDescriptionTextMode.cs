/*
 * Ways to place generated description text. The later members continue implicitly after
 * AppendToEnd (40) and run from 41 to 44.
 */
namespace Welvorio.Package.Core.DataObjects
{
    public enum VehicleAiDescriptionTextMode
    {
        None = 0,
        EmptyOnly = 10,
        ReplaceExisting = 20,
        InsertAtTop = 30,
        AppendToEnd = 40,
        // Members that the business rules (010) name.
        ConnectTextOnlyAndIgnoreExisting,
        LeaveAsIsTextPresent,
        LeaveAsIsTextPresentAddCompanyEssentialTextToEnd,
        LeaveAsIsTextPresentAddCompanyEssentialTextToStart
    }
}
