/*
 * Names the ways a data object can be shown in lists; each DOBase starts at None.
 */
namespace GarveRo.Core.DataObjects
{
    /// <summary>
    /// Values follow declaration order from zero, so None is zero.
    /// </summary>
    public enum DisplayOptions { None, Bold, Dark, ShowName, ShowIdentity, ShowHyphen, Italic, Expense, Standard };
}
