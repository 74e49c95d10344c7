namespace Welvorio.Package.Core.DataObjects
{
    public enum AdvertChannelType
    {
        None = 0,
        Google,
        Facebook,
        PribeLia,
        Needacar,
        // The best-prospect advert is the one of channel None (DOVehicleAdvertContainer); the
        // rules build it as the Autotrader advert, and the Needacar one as the Motortrader advert.
        BestProspect = None,
        BestProspecting = BestProspect,
        TapHaus = 6,
        Autotrader = BestProspect,
        Motortrader = Needacar,
        Pribelia = PribeLia
    }
}
