using Welvorio.RichClient.MC3Controls.View.Tools;

namespace Welvorio.RichClient.MC3Desktop.Tools
{
    /// <summary>Captions of the tool forms.</summary>
    internal static partial class FormTitles
    {
        public const string SystemEventViewer = "System Events Log";
        public const string AccessLog = "Access Log";
        public const string Content = "Content";
    }

    /// <summary>Texts of the tool forms' messages.</summary>
    internal static partial class MessageConst
    {
        public const string OkButton = "OK";
        public const string CRLF = "\r\n";
        public const string Level = "Level: ";
        public const string User = "User: ";
        public const string DateLabel = "Date: ";
    }

    /// <summary>Commands that the tool forms' views raise.</summary>
    internal static partial class CommandConst
    {
        public const string ViewContent = SystemEventSearch.ViewContentCommand;
    }

    /// <summary>Date and time formats of the tool forms.</summary>
    internal static partial class TimeFormatConst
    {
        public const string GenericDateTimeFormat = "dd/MM/yyyy HH:mm:ss";
    }
}
