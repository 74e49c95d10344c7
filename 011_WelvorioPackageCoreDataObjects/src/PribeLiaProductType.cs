namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Zero means no product; the package entries sit beside PribeLiaPackageType but use other
    /// values.
    /// </summary>
    public enum PribeLiaProductType
    {
        None = 0,
        Featured = 10,
        Super_Featured = 20,
        SiteLink = 30,
        Subtitle = 40,
        Email_Auto_Response = 50,
        Basic_Package = 60,
        Torque_Package = 70,
        Turbo_Package = 80,
        ShowroomTopPicks = 90,
        // Members that the Autobase dialogs (012) name; those that name a product above are that
        // product (the featured, super featured and top picks listings).
        AutotraderHomepageFeature = ShowroomTopPicks,
        FeaturedListing = Featured,
        SuperListing = Super_Featured,
        TMGold = 130,
        TMPlatinum = 140,
        TMPremium = 150,
        TMSuperFeatured = Super_Featured,
        TMTopPicks = ShowroomTopPicks
    }
}
