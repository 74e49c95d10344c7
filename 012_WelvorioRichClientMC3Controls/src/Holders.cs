using System.Drawing;

namespace Welvorio.RichClient.MC3Controls
{
    /// <summary>Holder of WinViewStateHelper's hidden names; none is decoded, each is empty.</summary>
    internal static class StringConstants
    {
        internal static string ROOT => string.Empty;
    }
}

namespace Welvorio.RichClient.MC3Controls.View.Base
{
    /// <summary>Holder of the tree view's hidden command names; none is decoded, each is empty.</summary>
    internal static class MC3
    {
        internal static string EditDOBCommand => string.Empty;
        internal static string PropertiesDOBCommand => string.Empty;
    }
}

namespace Welvorio.RichClient.MC3Controls.View.Administration
{
    /// <summary>Holder of the administration views' hidden captions; none is decoded, each is empty.</summary>
    internal static class AppLocalizationConstants
    {
        internal static string FontBold => string.Empty;
        internal static string JobTitle => string.Empty;
        internal static string Mobile => string.Empty;
        internal static string Name => string.Empty;
        internal static string PrimaryEmail => string.Empty;
        internal static string Reference => string.Empty;
    }

    /// <summary>Holder of the administration views' hidden control names; none is decoded, each is empty.</summary>
    internal static class AppViewConstants
    {
        internal static string TxtName => string.Empty;
        internal static string TxtReference => string.Empty;
    }

    /// <summary>Holder of the administration views' hidden layout texts; none is decoded, each is empty.</summary>
    internal static class Provider
    {
        internal static class LayoutManager
        {
            internal static string Action_LaunchDesigner => string.Empty;
            internal static string Action_ShowMoreThenLess => string.Empty;
            internal static string Caption_QuoteReferralNotice => string.Empty;
            internal static string Caption_WarrantyRules => string.Empty;
            internal static string Entity_Address => string.Empty;
            internal static string Field_Additional => string.Empty;
            internal static string Field_Comment => string.Empty;
            internal static string Field_Description => string.Empty;
            internal static string Field_Name => string.Empty;
            internal static string Field_WorkshopAddress1 => string.Empty;
            internal static string Field_WorkshopAddress2 => string.Empty;
            internal static string Field_WorkshopCity => string.Empty;
            internal static string Field_WorkshopCountry => string.Empty;
            internal static string Field_WorkshopEmail => string.Empty;
            internal static string Field_WorkshopName => string.Empty;
            internal static string Field_WorkshopPhone => string.Empty;
            internal static string Field_WorkshopPostCode => string.Empty;
            internal static string Field_WorkshopSuburb => string.Empty;
            internal static string Field_WorkshopWebsite => string.Empty;
            internal static string Format_NEXT => string.Empty;
            internal static string Message_ConfirmProceed => string.Empty;
            internal static string Transaction_FileSize => string.Empty;
        }
    }
}

namespace Welvorio.RichClient.MC3Controls.View.Tools
{
    /// <summary>Holder of the signing item's hidden command names; none is decoded, each is empty.</summary>
    internal static class MC3Command
    {
        internal static string Revoke => string.Empty;
        internal static string Sign => string.Empty;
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
