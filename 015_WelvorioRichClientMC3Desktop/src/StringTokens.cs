/*
 * Holds the desktop forms' captions, messages and command names as public constants, with no
 * state. Being const, their values are compiled into every caller. Most command names equal their
 * identifiers.
 */
namespace Welvorio.RichClient.MC3Desktop
{
    /// <summary>
    /// Holder of the desktop forms' captions and messages (what their callers show) and of the command names they
    /// send and compare (each its own name).
    /// </summary>
    public static class StringTokens
    {
        public const string CMD_CONTACT_VIEW = "CMD_CONTACT_VIEW";
        public const string CMD_MULTIPLE_SALE_ADD_PAYMENT = "CMD_MULTIPLE_SALE_ADD_PAYMENT";
        public const string CMD_OPPORTUNITY_VIEW = "CMD_OPPORTUNITY_VIEW";
        public const string CMD_SALE_ADD_PAYMENT = "CMD_SALE_ADD_PAYMENT";
        public const string CMD_SALE_VIEW = "CMD_SALE_VIEW";
        public const string CMD_VEHICLE_VIEW = "CMD_VEHICLE_VIEW";
        /// <summary>
        /// Its value is "Bind_Summary", not the constant's name, so a workspace selection change is
        /// matched by that text.
        /// </summary>
        public const string CMD_WORKSPACE_SELECTION_CHANGED = "Bind_Summary";
        public const string ERROR_T = "Error";
        public const string FC_QUICK_ERROR_URL_VALIDATE = "The finance provider's link is not valid.";
        /// <summary>
        /// The title pieces join in order as BEG, then FULL or QUICK, then END. For example,
        /// "Finance " + "quick" + " application" gives "Finance quick application".
        /// </summary>
        public const string FC_QUICK_FORM_HD_TITLE_BEG = "Finance ";
        public const string FC_QUICK_FORM_HD_TITLE_END = " application";
        public const string FC_QUICK_FORM_HD_TITLE_FULL = "full";
        public const string FC_QUICK_FORM_HD_TITLE_QUICK = "quick";
        public const string FC_QUICK_LOOKUP_EXTERNAL_DESC = "Open this link in your browser:";
        public const string FC_QUICK_LOOKUP_EXTERNAL_NAME = "Finance application link";
        public const string MONEY_OUTSTANDING_FORM_CAPTION = "Money outstanding";
        /// <summary>
        /// {0:N2} formats a number with group separators and two decimals. Under an English
        /// culture, 1234.5 shows as "Outstanding: 1,234.50".
        /// </summary>
        public const string MONEY_OUTSTANDING_FORM_OUTSTANDING = "Outstanding: {0:N2}";
        public const string MONEY_OUTSTANDING_FORM_REF = "Money outstanding form ref";
        public const string MONEY_OUTSTANDING_FORM_WARN = "Mark the {0} selected payments as received?";
        public const string MY_TASKS_FORM_CAPTION = "My tasks";
        public const string TASK_VIEWER_FORM_TASKS = "Tasks - {0}";
        public const string WARNING_T = "Warning";
    }
}
