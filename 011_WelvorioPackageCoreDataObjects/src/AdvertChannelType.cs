namespace Welvorio.Package.Core.DataObjects
{
    public enum AdvertChannelType
    {
        None = 0,
        Google,
        Facebook,
        PribeLia,
        Needacar,
        BestProspect,
        BestProspecting = BestProspect,
        TapHaus,
        Autotrader,
        Motortrader,
        Pribelia = PribeLia
    }
}
