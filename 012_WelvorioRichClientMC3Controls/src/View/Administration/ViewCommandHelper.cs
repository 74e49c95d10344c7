using Welvorio.Package.Core.DataObjects;

namespace Welvorio.RichClient.MC3Controls.View.Administration
{
    /// <summary>
    /// Names the command that a list view raises when rows of a target object are opened or
    /// deleted; the host switches on these names. Null means the target has no such command.
    /// </summary>
    public static class ViewCommandHelper
    {
        public const string RowSelectCommandPrefix = "ViewRowSelect_";
        public const string RowDeleteCommandPrefix = "ViewRowDelete_";

        public static string TargetObjectRowSelectCommand(NavigationContainerTargetObject targetObject, NavigationContainerTargetObjectContext targetObjectContext)
        {
            return RowSelectCommandPrefix + targetObject;
        }

        public static string TargetObjectRowDeleteCommand(NavigationContainerTargetObject targetObject, NavigationContainerTargetObjectContext targetObjectContext)
        {
            return RowDeleteCommandPrefix + targetObject;
        }
    }
}
