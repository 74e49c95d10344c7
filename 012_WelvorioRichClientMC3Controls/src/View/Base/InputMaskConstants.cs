namespace Welvorio.RichClient.MC3Controls.View.Base
{
    /// <summary>
    /// Characters of the phone search input of the contacts tab (TabContacts): the placeholder that
    /// an unfilled position of a masked text box shows (MaskedTextBox's prompt character), and the
    /// wildcard it is swapped for before the search.
    /// </summary>
    internal static class InputMaskConstants
    {
        internal const char PhonePlaceholder = '_';
        internal const char MaskCharacter = '%';
    }
}
