namespace GarveRo.Presentation
{
    /// <summary>
    /// The record commands a list item raises and its host compares (the document signing form,
    /// 015 Tools/DocumentSigningForm, on the signing request items of 012 DocumentSigningItem).
    /// Create and Update are the item's sign again ("Sign"), Delete its delete command; View its
    /// own name.
    /// </summary>
    public static class Commands
    {
        public const string Create = "Sign";
        public const string Update = "Sign";
        public const string Delete = "MC3_DigSign_Delete";
        public const string View = "View";
    }
}
