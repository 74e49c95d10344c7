using System.Drawing;

namespace Welvorio.RichClient.MC3Controls
{
    /// <summary>Holder of WinViewStateHelper's names; each holds what its name says.</summary>
    internal static class StringConstants
    {
        internal static string ROOT => "Root";
    }
}

namespace Welvorio.RichClient.MC3Controls.View.Base
{
    /// <summary>Holder of the tree view's command names; each holds what its name says.</summary>
    internal static class MC3
    {
        internal static string EditDOBCommand => "EditDOBCommand";
        internal static string PropertiesDOBCommand => "PropertiesDOBCommand";
    }
}

namespace Welvorio.RichClient.MC3Controls.View.Administration
{
    /// <summary>Holder of the administration views' captions; each holds what its name says.</summary>
    internal static class AppLocalizationConstants
    {
        internal static string FontBold => "Microsoft Sans Serif";
        internal static string JobTitle => "Job";
        internal static string Mobile => "Mobile";
        internal static string Name => "Name";
        internal static string PrimaryEmail => "Primary email";
        internal static string Reference => "Reference";
    }

    /// <summary>Holder of the administration views' control names; each holds what its name says.</summary>
    internal static class AppViewConstants
    {
        internal static string TxtName => "Name";
        internal static string TxtReference => "Reference";
    }

    /// <summary>Holder of the administration views' layout texts; each holds what its name says.</summary>
    internal static class Provider
    {
        internal static class LayoutManager
        {
            internal static string Action_LaunchDesigner => "Launch designer";
            internal static string Action_ShowMoreThenLess => "Action show more then less";
            internal static string Caption_QuoteReferralNotice => "Quote referral notice";
            internal static string Caption_WarrantyRules => "Warranty rules";
            internal static string Entity_Address => "Entity address";
            internal static string Field_Additional => "Additional";
            internal static string Field_Comment => "Comment";
            internal static string Field_Description => "Description";
            internal static string Field_Name => "Name";
            internal static string Field_WorkshopAddress1 => "Workshop address 1";
            internal static string Field_WorkshopAddress2 => "Workshop address 2";
            internal static string Field_WorkshopCity => "Workshop city";
            internal static string Field_WorkshopCountry => "Workshop country";
            internal static string Field_WorkshopEmail => "Workshop email";
            internal static string Field_WorkshopName => "Workshop name";
            internal static string Field_WorkshopPhone => "Workshop phone";
            internal static string Field_WorkshopPostCode => "Workshop post code";
            internal static string Field_WorkshopSuburb => "Workshop suburb";
            internal static string Field_WorkshopWebsite => "Workshop website";
            internal static string Format_NEXT => "Next";
            internal static string Message_ConfirmProceed => "Do you want to continue?";
            internal static string Transaction_FileSize => "File size";
        }
    }
}

namespace Welvorio.RichClient.MC3Controls.View.Tools
{
    /// <summary>Holder of the signing item's command names; each holds what its name says.</summary>
    internal static class MC3Command
    {
        internal static string Revoke => "Revoke";
        internal static string Sign => "Sign";
    }

    /// <summary>Holder of the signing item's menu button images; none is embedded, each is null.</summary>
    internal static class WinResources
    {
        internal static Image AppBtnDownClick => null;
        internal static Image AppBtnDownDisabled => null;
        internal static Image AppBtnDownFocus => null;
        internal static Image AppBtnDownHighlight => null;
        internal static Image AppBtnDownHover => null;
    }
}
