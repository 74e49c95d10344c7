/*
 * Defines an enumeration of one insights member, sixty numbered members and a rotate member, each
 * with an explicit integer, so reordering the members never changes their numeric values.
 */
namespace Welvorio.Package.Core.BusinessRules.Server
{
    /// <summary>
    /// The underlying type is int, and casting any int other than 0 to 60 or 10000 gives an unnamed
    /// value that Enum.IsDefined reports as false.
    /// </summary>
    public enum FacebookAccessTokenType
    {
        /// <summary>
        /// Being zero, this is what default(FacebookAccessTokenType) and any unset field of this
        /// type hold.
        /// </summary>
        AccessTokenInsights = 0,
        /// <summary>
        /// Each numbered member equals the number in its name, so AccessToken17 casts to 17, and
        /// the range runs from 1 to 60 with no gaps.
        /// </summary>
        AccessToken1 = 1,
        AccessToken2 = 2,
        AccessToken3 = 3,
        AccessToken4 = 4,
        AccessToken5 = 5,
        AccessToken6 = 6,
        AccessToken7 = 7,
        AccessToken8 = 8,
        AccessToken9 = 9,
        AccessToken10 = 10,
        AccessToken11 = 11,
        AccessToken12 = 12,
        AccessToken13 = 13,
        AccessToken14 = 14,
        AccessToken15 = 15,
        AccessToken16 = 16,
        AccessToken17 = 17,
        AccessToken18 = 18,
        AccessToken19 = 19,
        AccessToken20 = 20,
        AccessToken21 = 21,
        AccessToken22 = 22,
        AccessToken23 = 23,
        AccessToken24 = 24,
        AccessToken25 = 25,
        AccessToken26 = 26,
        AccessToken27 = 27,
        AccessToken28 = 28,
        AccessToken29 = 29,
        AccessToken30 = 30,
        AccessToken31 = 31,
        AccessToken32 = 32,
        AccessToken33 = 33,
        AccessToken34 = 34,
        AccessToken35 = 35,
        AccessToken36 = 36,
        AccessToken37 = 37,
        AccessToken38 = 38,
        AccessToken39 = 39,
        AccessToken40 = 40,
        AccessToken41 = 41,
        AccessToken42 = 42,
        AccessToken43 = 43,
        AccessToken44 = 44,
        AccessToken45 = 45,
        AccessToken46 = 46,
        AccessToken47 = 47,
        AccessToken48 = 48,
        AccessToken49 = 49,
        AccessToken50 = 50,
        AccessToken51 = 51,
        AccessToken52 = 52,
        AccessToken53 = 53,
        AccessToken54 = 54,
        AccessToken55 = 55,
        AccessToken56 = 56,
        AccessToken57 = 57,
        AccessToken58 = 58,
        AccessToken59 = 59,
        AccessToken60 = 60,
        /// <summary>
        /// At 10000 it sits apart from the numbered range, so a loop over 1 to 60 never reaches it,
        /// and it compares greater than every other member.
        /// </summary>
        AccessTokenRotate = 10000
    }
}
