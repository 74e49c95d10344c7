namespace Welvorio.RichClient.MC3Controls.View.Base
{
    // Texts of the document list (AppDocumentList); the resource file is not in the source, so each is
    // empty. The punctuation it joins file names with, and the mark of an Azure shared-access token in a
    // file address, are the data's own characters.
    internal static class DataObjectStrings
    {
        internal static string AppName => string.Empty;
        internal const string DocumentDataObject_AzureSASToken = "?sv=";
        internal static string DocumentDataObject_FilePath => string.Empty;
        internal static string Name => string.Empty;
        internal const string PunctuationComma = ", ";
        internal const string PunctuationDoubleQuote = "\"";
        internal static string UserMessageNavigation_RemainingFilesSaving => string.Empty;
        internal static string UserPromptMessage_Question_CloudDocumentDeleteMultiple => string.Empty;
        internal static string UserPromptMessage_Question_CloudDocumentDeleteSelected => string.Empty;
        internal static string UserPromptMessage_Question_CloudDocumentSaveReplaceFile => string.Empty;
        internal static string UserPromptMessage_Question_CloudDocumentSaveReplaceFiles => string.Empty;
        internal static string UserPromptMessage_Question_CloudDocumentUploadReplaceFiles => string.Empty;
        internal static string UserPromptMessage_SecurityException_CloudDocumentCannotReplaceFile => string.Empty;
        internal static string UserPromptMessage_SecurityException_CloudDocumentOpenDangerousFileError => string.Empty;
        internal static string UserPromptMessage_Warning_CloudDocumentCountWouldExceedLimit => string.Empty;
        internal static string UserPromptMessage_Warning_CloudDocumentSizeExceedsMaximum => string.Empty;
    }

    internal static class DataObjectPropertyStrings
    {
        internal static string Category => string.Empty;
        internal static string CloudDocumentQuotaDescription => string.Empty;
        internal static string CreatedBy => string.Empty;
        internal static string DocumentFilterUnknownType => string.Empty;
        internal static string DocumentOpening => string.Empty;
        internal static string DocumentSaving => string.Empty;
        internal static string DocumentUploading => string.Empty;
        internal static string LastModified => string.Empty;
        internal static string PluralSuffix => string.Empty;
        internal static string Size => string.Empty;
        internal static string View => string.Empty;
    }
}
