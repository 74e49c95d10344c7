namespace Welvorio.RichClient.MC3Controls.View.Tools
{
    /// <summary>
    /// The e-mail message view's control names and captions, in their own words (the same texts as the e-mail
    /// dialog's, EmailMessageDialog, where it has them).
    /// </summary>
    internal static class Message
    {
        internal const string GroupBoxAddresses = "Addresses";
        internal const string MailTo = "To";
        internal const string MailCC = "CC";
        internal const string MailBCC = "BCC";
        internal const string MailReplyTo = "Reply to";
        internal const string spbMailTo = "To";
        internal const string spbMailCC = "CC";
        internal const string spbMailBCC = "BCC";
        internal const string lblMailReplyTo = "Reply to";
        internal const string Communication = "Message";
        internal const string MailSubject = "Subject";
        internal const string MailBody = "Message";
        internal const string lblMailSubject = "Subject";
        internal const string lblMailBody = "Message";
        internal const string btnDesignerFields = "Fields";
        internal const string Files = "Attached";
        internal const string MailMessage = "MailMessage";
        internal const string WindowTitleEmail = "E-mail";
        internal const string MergeFieldSearchString = "Merge Fields";
    }

    /// <summary>The names the view gives its inner controls and menu items, and its address separator.</summary>
    internal static class GlobalMessage
    {
        internal const string ContextMenu = "ContextMenu";
        internal const string mniAddress = "Address Book...";
        internal const string mniRemove = "Remove";
        internal const string mniBrowse = "mniBrowse";
        internal const string mniFields = "mniFields";
        internal const string mniFunctions = "mniFunctions";
        internal const string MainPanel = "MainPanel";
        internal const string Pnl = "Pnl";
        internal const string Label = "Label";
        internal const string Lbl = "Lbl";
        internal const string Lb2 = "Lb2";
        internal static readonly string SeparatedByEndOfLine = "{0}" + System.Environment.NewLine;
    }

    /// <summary>The separator between recipients' addresses.</summary>
    internal static class RecipientsMessage
    {
        internal const string SEMICOLON = ";";
    }
}

namespace Welvorio.Utilities.MC3
{
    /// <summary>The e-mail message view's browse button caption.</summary>
    internal static class Message
    {
        internal const string btnBrowse = "Browse...";
    }
}
