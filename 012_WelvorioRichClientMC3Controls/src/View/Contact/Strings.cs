/*
 * Fixed English captions and messages, each an expression-bodied property returning one literal.
 * Several pairs return identical text under different names, and some return a shorter word than
 * their name.
 */
namespace Welvorio.RichClient.MC3Controls.View.Contact
{
    /// <summary>
    /// Holder of texts whose resource file is not in the source. Each string holds the plain text its name says.
    /// </summary>
    internal static class Strings
    {
        internal static string Add_1 => "Add";
        internal static string Add_New => "Add new";
        internal static string Birth_Date => "Birth date";
        internal static string Caption_1 => "Information";
        internal static string Communication => "Communication";
        internal static string Company => "Company";
        internal static string Contact => "Contact";
        internal static string Contact_Details => "Details";
        internal static string Direct_Dial => "Direct dial";
        internal static string Edit => "Edit";
        /// <summary>
        /// Edit_1 returns the same text as Edit, and Email_1 the same as Email, but they are
        /// separate literals, so changing one leaves the other as it is.
        /// </summary>
        internal static string Edit_1 => "Edit";
        internal static string Email => "Email";
        internal static string EmailMessage_Saved => "Saved";
        internal static string Email_1 => "Email";
        internal static string Email_not_specified => "Not specified";
        internal static string Employer => "Employer";
        internal static string Employment => "Employment";
        internal static string Fax => "Fax";
        internal static string Female => "Female";
        internal static string Find_Existing => "Find existing";
        /// <summary>
        /// First_Name, Middle_Name, Last_Name, Preferred_Name and Job_Title return only the first
        /// word of their names.
        /// </summary>
        internal static string First_Name => "First";
        internal static string Gender => "Gender";
        internal static string Initials => "Initials";
        internal static string Job_Title => "Job";
        internal static string Last_Name => "Last";
        internal static string License_Number => "License number";
        internal static string License_Version => "License version";
        internal static string Male => "Male";
        internal static string Marital_Status => "Marital status";
        internal static string Middle_Name => "Middle";
        internal static string Mobile => "Mobile";
        internal static string Name => "Name";
        internal static string Personal => "Personal";
        internal static string Phone => "Phone";
        internal static string Phone_not_specified => "Phone not specified";
        internal static string Preferred_Name => "Preferred";
        internal static string Referral => "Referral";
        internal static string Referral_Method => "Referral method";
        internal static string Remove => "Remove";
        internal static string SMS_Message_Saved => "SMS message saved";
        internal static string Salutation => "Salutation";
        internal static string Spouse => "Spouse";
        internal static string Telephone => "Telephone";
        internal static string Undefined => "Undefined";
        internal static string Unknown => "Unknown";
        /// <summary>
        /// {0} is the count, {1} and {2} are suffixes, and {3} names the matched fields. Formatting
        /// with 2, "s", "" and "email" gives "We found 2 records that match the email you
        /// entered...". Formatting with 1, "", "es" and "email" gives "1 record that matches".
        /// </summary>
        internal static string We_found_recordings_for_the_values_you_entered___Click_OK_if_you_are_certain_you_need_to_create_a_new_record__otherwise__please_use_the_search_r => "We found {0} record{1} that match{2} the {3} you entered. Click OK if you are certain you need to create a new record; otherwise, please use the search.";
        /// <summary>
        /// A bare plural suffix, the same text as StringSuffixMultipleItem in SSystem.
        /// </summary>
        internal static string s_ => "s";
    }
}
