namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Members of the ClassificationSeriesBuildConfiguration internal lookup: the unit an engine
    /// output or size is given in.
    /// </summary>
    public enum SeriesBuildConfiguration
    {
        None = 0,
        HorseePower,
        KiloWatt,
        PicturdeMoteur,
        CC,
        CI
    }
}
