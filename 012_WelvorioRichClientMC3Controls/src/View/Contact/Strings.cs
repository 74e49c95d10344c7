namespace Welvorio.RichClient.MC3Controls.View.Contact
{
    /// <summary>
    /// Holder of hidden texts whose resource file is not in the source. Nothing is supplied: every string is empty.
    /// </summary>
    internal static class Strings
    {
        internal static string Add_1 => string.Empty;
        internal static string Add_New => string.Empty;
        internal static string Birth_Date => string.Empty;
        internal static string Caption_1 => string.Empty;
        internal static string Communication => string.Empty;
        internal static string Company => string.Empty;
        internal static string Contact => string.Empty;
        internal static string Contact_Details => string.Empty;
        internal static string Direct_Dial => string.Empty;
        internal static string Edit => string.Empty;
        internal static string Edit_1 => string.Empty;
        internal static string Email => string.Empty;
        internal static string EmailMessage_Saved => string.Empty;
        internal static string Email_1 => string.Empty;
        internal static string Email_not_specified => string.Empty;
        internal static string Employer => string.Empty;
        internal static string Employment => string.Empty;
        internal static string Fax => string.Empty;
        internal static string Female => string.Empty;
        internal static string Find_Existing => string.Empty;
        internal static string First_Name => string.Empty;
        internal static string Gender => string.Empty;
        internal static string Initials => string.Empty;
        internal static string Job_Title => string.Empty;
        internal static string Last_Name => string.Empty;
        internal static string License_Number => string.Empty;
        internal static string License_Version => string.Empty;
        internal static string Male => string.Empty;
        internal static string Marital_Status => string.Empty;
        internal static string Middle_Name => string.Empty;
        internal static string Mobile => string.Empty;
        internal static string Name => string.Empty;
        internal static string Personal => string.Empty;
        internal static string Phone => string.Empty;
        internal static string Phone_not_specified => string.Empty;
        internal static string Preferred_Name => string.Empty;
        internal static string Referral => string.Empty;
        internal static string Referral_Method => string.Empty;
        internal static string Remove => string.Empty;
        internal static string SMS_Message_Saved => string.Empty;
        internal static string Salutation => string.Empty;
        internal static string Spouse => string.Empty;
        internal static string Telephone => string.Empty;
        internal static string Undefined => string.Empty;
        internal static string Unknown => string.Empty;
        internal static string We_found_recordings_for_the_values_you_entered___Click_OK_if_you_are_certain_you_need_to_create_a_new_record__otherwise__please_use_the_search_r => string.Empty;
        internal static string s_ => string.Empty;
    }
}
