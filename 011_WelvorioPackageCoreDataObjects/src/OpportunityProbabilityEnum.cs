/*
 * Star probabilities stored as 0 to 100 in steps of 20; Wow follows FiveStars at 101, and the
 * uppercase names alias the star members.
 */
namespace Welvorio.Package.Core.DataObjects
{
    public enum OpportunityProbabilityEnum
    {
        NoStars = 0,
        OneStar = 20,
        TwoStars = 40,
        ThreeStars = 60,
        FourStars = 80,
        FiveStars = 100,
        // Members that the business rules (010) name.
        Wow,
        NONE = NoStars,
        VERY_LOW = OneStar,
        LOW = TwoStars,
        MEDIUM = ThreeStars,
        HIGH = FourStars,
        VERY_HIGH = FiveStars
    }
}
