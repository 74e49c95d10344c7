/// <summary>
/// Holder of the rich client's common hidden texts, whose resource file is not in the source:
/// every text is empty.
/// </summary>
internal static class MC3RichClientCommonTexts
{
    internal static string LBL_TEXT_BUTTON_CANCEL => string.Empty;
}
