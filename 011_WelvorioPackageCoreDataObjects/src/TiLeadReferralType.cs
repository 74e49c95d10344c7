namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Lead referral sites whose names DOSystemStat looks for in a stat's group name.
    /// </summary>
    public enum TiLeadReferralType
    {
        Cars,
        AutoTrader
    }
}
