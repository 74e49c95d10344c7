/*
 * Two static classes hand out fixed English texts. Most are read-only properties evaluated on each
 * read, and two are constants. The formatted texts are composite format strings whose numbered
 * slots the caller fills in order.
 */
namespace Welvorio.RichClient.MC3Controls.View.Base
{
    // Texts of the document list (AppDocumentList); the resource file is not in the source, so each holds what its name says. The punctuation it joins file names with, and the mark of an Azure shared-access token in a
    // file address, are the data's own characters.
    internal static class DataObjectStrings
    {
        internal static string AppName => "Elbelio";
        /// <summary>
        /// A constant, unlike most texts here, so its value is compiled into each place that uses
        /// it.
        /// </summary>
        internal const string DocumentDataObject_AzureSASToken = "?sv=";
        internal static string DocumentDataObject_FilePath => "File path";
        internal static string Name => "Name";
        internal const string PunctuationComma = ", ";
        internal const string PunctuationDoubleQuote = "\"";
        /// <summary>
        /// Slot {2} takes a plural ending. Formatted with "Saving", 3 and PluralSuffix it reads
        /// "Saving 3 files..."; with "Saving", 1 and an empty ending it reads "Saving 1 file...".
        /// </summary>
        internal static string UserMessageNavigation_RemainingFilesSaving => "{0} {1} file{2}...";
        internal static string UserPromptMessage_Question_CloudDocumentDeleteMultiple => "Delete the {0} selected documents?";
        internal static string UserPromptMessage_Question_CloudDocumentDeleteSelected => "Delete the document {0}?";
        internal static string UserPromptMessage_Question_CloudDocumentSaveReplaceFile => "The file {0} already exists. Replace it?";
        internal static string UserPromptMessage_Question_CloudDocumentSaveReplaceFiles => "These files already exist: {0}. Replace them?";
        internal static string UserPromptMessage_Question_CloudDocumentUploadReplaceFiles => "These documents already exist: {0}. Replace them?";
        internal static string UserPromptMessage_SecurityException_CloudDocumentCannotReplaceFile => "The file cannot be replaced.";
        internal static string UserPromptMessage_SecurityException_CloudDocumentOpenDangerousFileError => "The file {0} may be harmful and cannot be opened.";
        /// <summary>
        /// Five slots, two of them plural endings. With 8, "s", 3, "s" and 10 it reads "There are 8
        /// documents; adding 3 more files would exceed the limit of 10 documents."
        /// </summary>
        internal static string UserPromptMessage_Warning_CloudDocumentCountWouldExceedLimit => "There are {0} document{1}; adding {2} more file{3} would exceed the limit of {4} documents.";
        internal static string UserPromptMessage_Warning_CloudDocumentSizeExceedsMaximum => "The file {0} is {1}, larger than the maximum of {2}.";
    }

    internal static class DataObjectPropertyStrings
    {
        internal static string Category => "Category";
        internal static string CloudDocumentQuotaDescription => "Up to {0} documents of at most {1} each";
        internal static string CreatedBy => "Created by";
        /// <summary>
        /// File-dialog filter syntax: a description, then the pattern after the bar. {0} appears in
        /// both, so ".pdf" gives "Files (*.pdf)|*.pdf".
        /// </summary>
        internal static string DocumentFilterUnknownType => "Files (*{0})|*{0}";
        internal static string DocumentOpening => "Opening";
        internal static string DocumentSaving => "Saving";
        internal static string DocumentUploading => "Uploading";
        internal static string LastModified => "Last modified";
        internal static string PluralSuffix => "s";
        internal static string Size => "Size";
        internal static string View => "View";
    }
}
