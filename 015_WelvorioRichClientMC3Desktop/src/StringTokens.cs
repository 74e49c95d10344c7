namespace Welvorio.RichClient.MC3Desktop
{
    /// <summary>
    /// Holder of the desktop forms' captions and messages (what their names say) and of the command names they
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
        public const string CMD_WORKSPACE_SELECTION_CHANGED = "CMD_WORKSPACE_SELECTION_CHANGED";
        public const string ERROR_T = "Error t";
        public const string FC_QUICK_ERROR_URL_VALIDATE = "FC quick error URL validate";
        public const string FC_QUICK_FORM_HD_TITLE_BEG = "FC quick form hd title beg";
        public const string FC_QUICK_FORM_HD_TITLE_END = "FC quick form hd title end";
        public const string FC_QUICK_FORM_HD_TITLE_FULL = "FC quick form hd title full";
        public const string FC_QUICK_FORM_HD_TITLE_QUICK = "FC quick form hd title quick";
        public const string FC_QUICK_LOOKUP_EXTERNAL_DESC = "FC quick lookup external desc";
        public const string FC_QUICK_LOOKUP_EXTERNAL_NAME = "FC quick lookup external";
        public const string MONEY_OUTSTANDING_FORM_CAPTION = "Money outstanding form";
        public const string MONEY_OUTSTANDING_FORM_OUTSTANDING = "Money outstanding form outstanding {0}";
        public const string MONEY_OUTSTANDING_FORM_REF = "Money outstanding form ref";
        public const string MONEY_OUTSTANDING_FORM_WARN = "Money outstanding form warn {0}";
        public const string MY_TASKS_FORM_CAPTION = "My tasks form";
        public const string TASK_VIEWER_FORM_TASKS = "Task viewer form tasks {0}";
        public const string WARNING_T = "Warning t";
    }
}
