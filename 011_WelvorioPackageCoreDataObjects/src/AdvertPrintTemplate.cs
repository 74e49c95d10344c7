namespace Welvorio.Package.Core.DataObjects
{
    public enum AdvertPrintTemplate
    {
    }
}
