/*
 * AI text providers: None is 0, then the providers are 10 and 20.
 */
namespace Welvorio.Package.Core.DataObjects
{
    public enum VehicleAiProvider
    {
        None = 0,
        Elbelio = 10,
        DriveText = 20,
    }
}
