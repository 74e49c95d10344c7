namespace Welvorio.Package.Core.DataObjects
{
    public enum AdvertEditTemplate
    {
        // No member is named anywhere; a data object's field of this type starts at this value.
        None = 0,
        // The edit templates that the advert items view (012 AdvertItems) tells apart: a blank grid
        // of vehicle cells (a spec with no page template), and the page templates whose vehicle
        // places their lookup's page structure gives.
        Blank = None,
        Autofind = 14501,
        Classified = 14502,
        ReallyClassified = 14503,
        LPEZ = 14504
    }
}
