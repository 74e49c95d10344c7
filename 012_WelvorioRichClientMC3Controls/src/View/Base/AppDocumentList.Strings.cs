namespace Welvorio.RichClient.MC3Controls.View.Base
{
    // Texts of the document list (AppDocumentList); the resource file is not in the source, so each holds what its name says. The punctuation it joins file names with, and the mark of an Azure shared-access token in a
    // file address, are the data's own characters.
    internal static class DataObjectStrings
    {
        internal static string AppName => "App name";
        internal const string DocumentDataObject_AzureSASToken = "?sv=";
        internal static string DocumentDataObject_FilePath => "Document data object file path";
        internal static string Name => "Name";
        internal const string PunctuationComma = ", ";
        internal const string PunctuationDoubleQuote = "\"";
        internal static string UserMessageNavigation_RemainingFilesSaving => "User message navigation remaining files saving {0} {1} {2}";
        internal static string UserPromptMessage_Question_CloudDocumentDeleteMultiple => "Cloud document delete multiple {0}";
        internal static string UserPromptMessage_Question_CloudDocumentDeleteSelected => "Cloud document delete selected {0}";
        internal static string UserPromptMessage_Question_CloudDocumentSaveReplaceFile => "Cloud document save replace file {0}";
        internal static string UserPromptMessage_Question_CloudDocumentSaveReplaceFiles => "Cloud document save replace files {0}";
        internal static string UserPromptMessage_Question_CloudDocumentUploadReplaceFiles => "Cloud document upload replace files {0}";
        internal static string UserPromptMessage_SecurityException_CloudDocumentCannotReplaceFile => "Security exception cloud document cannot replace file";
        internal static string UserPromptMessage_SecurityException_CloudDocumentOpenDangerousFileError => "Security exception cloud document open dangerous file error {0}";
        internal static string UserPromptMessage_Warning_CloudDocumentCountWouldExceedLimit => "Warning cloud document count would exceed limit {0} {1} {2} {3} {4}";
        internal static string UserPromptMessage_Warning_CloudDocumentSizeExceedsMaximum => "Warning cloud document size exceeds maximum {0} {1} {2}";
    }

    internal static class DataObjectPropertyStrings
    {
        internal static string Category => "Category";
        internal static string CloudDocumentQuotaDescription => "Cloud document quota description {0} {1}";
        internal static string CreatedBy => "Created by";
        internal static string DocumentFilterUnknownType => "Files (*{0})|*{0}";
        internal static string DocumentOpening => "Document opening";
        internal static string DocumentSaving => "Document saving";
        internal static string DocumentUploading => "Document uploading";
        internal static string LastModified => "Last modified";
        internal static string PluralSuffix => "Plural suffix";
        internal static string Size => "Size";
        internal static string View => "View";
    }
}
