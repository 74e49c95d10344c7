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
        AutotraderHomepageFeature = 100,
        FeaturedListing = 110,
        SuperListing = 120,
        TMGold = 130,
        TMPlatinum = 140,
        TMPremium = 150,
        TMSuperFeatured = 160,
        TMTopPicks = 170
    }
}
