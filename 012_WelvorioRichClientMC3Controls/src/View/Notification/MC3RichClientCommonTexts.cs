/// <summary>
/// Holder of the rich client's common texts, whose resource file is not in the source:
/// every text holds what its name says.
/// </summary>
internal static class MC3RichClientCommonTexts
{
    internal static string LBL_TEXT_BUTTON_CANCEL => "Cancel";
}
