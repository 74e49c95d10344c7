namespace Welvorio.RichClient.MC3Desktop
{
    /// <summary>
    /// Holder of the desktop forms' captions and messages (empty) and of the command names they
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
        public const string ERROR_T = "";
        public const string FC_QUICK_ERROR_URL_VALIDATE = "";
        public const string FC_QUICK_FORM_HD_TITLE_BEG = "";
        public const string FC_QUICK_FORM_HD_TITLE_END = "";
        public const string FC_QUICK_FORM_HD_TITLE_FULL = "";
        public const string FC_QUICK_FORM_HD_TITLE_QUICK = "";
        public const string FC_QUICK_LOOKUP_EXTERNAL_DESC = "";
        public const string FC_QUICK_LOOKUP_EXTERNAL_NAME = "";
        public const string MONEY_OUTSTANDING_FORM_CAPTION = "";
        public const string MONEY_OUTSTANDING_FORM_OUTSTANDING = "";
        public const string MONEY_OUTSTANDING_FORM_REF = "";
        public const string MONEY_OUTSTANDING_FORM_WARN = "";
        public const string MY_TASKS_FORM_CAPTION = "";
        public const string TASK_VIEWER_FORM_TASKS = "";
        public const string WARNING_T = "";
    }
}
