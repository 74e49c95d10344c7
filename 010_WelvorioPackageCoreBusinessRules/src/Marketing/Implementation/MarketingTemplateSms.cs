using System;
#region
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Xml;
using System.Text.RegularExpressions;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataAccess;
using Welvorio.Package.Core.BusinessRules.DealerzoneService;
using Welvorio.Package.Core.BusinessRules.Marketing;
using Welvorio.Package.Core.BusinessRules.Marketing.DataObjects;
using Welvorio.Package.Core.BusinessRules.Server;
using Welvorio.Package.Core.DataAccess;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.Common.Text;
using Newtonsoft.Json;
using TransmitSMS.Standard;
using TransmitSMS.Standard.Exceptions;
using System.Net;
using System.Net.Mail;
using DOLookupInternal = Welvorio.Package.Core.DataObjects.DOLookupInternal;
#endregion
namespace Welvorio.Package.Core.BusinessRules.Marketing.Implementation
{
    public class MarketingTemplateSms : MarketingTemplateBase, IMarketingTemplateType
    {
        #region Declarations
        /// <summary>
        /// Limits the segments used when trimming, whatever count the campaign allows.
        /// </summary>
        private const int maxSmsMessages = 2;
        private int contentMaximumCharacters1Message = 160;
        /// <summary>
        /// Each part of a multi-part SMS holds 153 characters instead of 160, because part of it
        /// carries the header that joins the parts.
        /// </summary>
        private int contentMaximumCharactersConsecutiveMessages = 153;
        #endregion

        public MarketingTemplateSms(UserSessionContextBase userSession)
            : this(userSession, null) { }

        public MarketingTemplateSms(UserSessionContextBase userSession, IConnectionAdapter connectionAdapter)
            : base(userSession, connectionAdapter) {}

        public static TaskType TaskType => TaskType.MarketingSendSms;

        /// <summary>
        /// GetContainedTemplateFields returns the Template Merge Fields for the specific Workflow Task Execution
        /// It will specifically return fields based on the SMS template content of the campaign
        /// </summary>
        /// <param name="campaign"></param>
        /// <returns></returns>
        #region List<DOLookupInternal> GetContainedTemplateFields(DOCampaign campaign)
        public List<DOLookupInternal> GetContainedTemplateFields(DOCampaign campaign)
        {
            // Only the SMS template content is scanned for merge fields.
            return base.GetContainedTemplateFields(campaign.TemplateContentSms);
        }
        #endregion

        #region DOMarketingOutput PerformTemplateMerge(DOTask task, DOCampaign campaign, XmlDocument doc)
        public DOMarketingOutput PerformTemplateMerge(DOTask task, DOCampaign campaign, XmlDocument doc)
        {
            DOMarketingOutput result = new DOMarketingOutput();

            // deal with SMS output first
            if (!string.IsNullOrWhiteSpace(campaign.TemplateContentSms))
            {
                // The template content is prepared by GetParsedData before it is used as the XSL
                // for the merge.
                string finalXsl = GetParsedData(campaign.TemplateContentSms);

                // merge the data XML (see below) with the campaign template
                result.SmsOutput = GetXslTransformedData(doc.InnerXml, finalXsl);
            }
            else
            {
                // A campaign without SMS template content cannot be merged, and the task fails
                // with this exception.
                throw new Exception($"Campaign (ID:{campaign.CampaignId}) does not have required content for SMS channel. [TaskId:{task.TaskId}]");
            }

            return result;
        }


        #endregion

        #region string BuildCallbackLink(DOTask task, DOCampaign campaign)
        /// <summary>
        /// Build outgoing SMS unsubscribe link
        /// </summary>
        /// <param name="task"></param>
        /// <param name="campaign"></param>
        /// <returns></returns>
        public string BuildCallbackLink(DOTask task, DOCampaign campaign)
        {
            // Campaign reference, task id and customer id are each encrypted and URL-encoded into
            // the unsubscribe query. This requires task.Customer1.
            return $"{GetDealerzoneBaseAddressBrowse()}/link/unsubscribe?a={BuildEncryptedEncodedIdUrl(campaign.CampaignReferenceGuid)}&t={BuildEncryptedEncodedIdUrl(task.TaskId)}&c={BuildEncryptedEncodedIdUrl(task.Customer1.Id)}";
        }
        #endregion

        #region CleanSmsData
        /// <summary>
        /// Clean Sms data to remove any content that interferes with
        /// processing on the text messaging platform
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private string CleanSmsData(string data)
        {
            string dataPostCopyClean = data;
            dataPostCopyClean = dataPostCopyClean.Replace(DcmsConstants.AscApostrophe, DcmsConstants.Empty);
            if (dataPostCopyClean.Contains(DcmsConstants.CopyrightStart))
            {
                // Keeps the text before the first marker. Because empty entries are dropped, text
                // that starts with the marker keeps the piece after it instead.
                string[] copySections = dataPostCopyClean.Split(new string[] { DcmsConstants.CopyrightStart }, StringSplitOptions.RemoveEmptyEntries);
                dataPostCopyClean = copySections[0];
            }
            if (dataPostCopyClean.Contains(DcmsConstants.CopyrightStart2))
            {
                string[] copySections = dataPostCopyClean.Split(new string[] { DcmsConstants.CopyrightStart2 }, StringSplitOptions.RemoveEmptyEntries);
                dataPostCopyClean = copySections[0];
            }

            Regex regx = new Regex(DcmsConstants.EmailBodyCursesRemovalRegex);
            dataPostCopyClean = regx.Replace(dataPostCopyClean, DcmsConstants.Empty);

            return dataPostCopyClean;
        }
        #endregion

        #region CleanString
        /// <summary>
        /// Clean the SMS text so it does not interfere with
        /// processing on the text messaging platform
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public string CleanString(string input)
        {
            string output = string.Empty;
            if (!string.IsNullOrWhiteSpace(input))
            {
                // Strip any non-ASCII characters
                output = input;
                if (!StringHelper.IsASCII(input))
                    output = StringHelper.StripUnicodeCharactersFromString(input);

                // Ampersands and plus signs are both replaced with the same AntiAliasingAmpersand
                // constant.
                output = output.Replace(DcmsConstants.Ampersand, DcmsConstants.AntiAliasingAmpersand);
                output = output.Replace(DcmsConstants.PlusSignCharacter, DcmsConstants.AntiAliasingAmpersand);
            }

            // Null or whitespace input gives an empty string, and the result is always trimmed.
            return output.Trim();
        }
        #endregion

        //----------------------------------------------------------------------------
        private string TrimSmsMessageBody(string input, int contentMaxLength)
        {
            // The length is measured with GetSmsMessageTotalCharacters, where some characters
            // count twice. The first cut by string length can therefore still be over the limit,
            // and the loop drops one character at a time until it fits. For example, with a limit
            // of 131 and a cut text holding two '{' characters, the measured length is 133, so two
            // more characters go. Text that already fits, including an empty string, is returned
            // unchanged.
            var actualMessageLength = GetSmsMessageTotalCharacters(input);

            if (actualMessageLength > contentMaxLength)
            {
                input = input.Substring(0, Math.Min(contentMaxLength, input.Length));
                actualMessageLength = GetSmsMessageTotalCharacters(input);

                while (actualMessageLength > contentMaxLength)
                {
                    input = input.Substring(0, input.Length - 1);
                    actualMessageLength = GetSmsMessageTotalCharacters(input);
                }
            }

            return input;
        }

        #region DOMarketingCorrespondenceResult PerformCorrespondence(DOTask task, DOCampaign campaign, DOMarketingOutput data, CancellationToken cancellationToken)
        public DOMarketingCorrespondenceResult PerformCorrespondence(DOTask task, DOCampaign campaign, DOMarketingOutput data, CancellationToken cancellationToken)
        {
            DOMarketingCorrespondenceResult result = new DOMarketingCorrespondenceResult(task);

            //************************************************************************************
            // What is within the code below is used to enforce that the Birthday SMS only goes out on
            //  the correct day. Changes will have to be made for future purposes.
            bool executeSms = true;
            if (campaign.ListDateType == CampaignListDateType.CustomerBirthday)
            {
                // Only the date parts are compared, so a birthday SMS goes out only on the task's
                // start date as given by the environment clock.
                if (task.StartDate.Date != CurrentBREnvironment.GetCurrentDateTime().Date)
                {
                    executeSms = false;
                    result.Message = "Birthday SMS is not due to go out today.";
                }                
            }
            //************************************************************************************

            string recipient = BRMarketing.GetApplicableSmsPhoneNumberFromCustomer(task.Customer1);
            // Nothing is sent when the phone number or the merged SMS text is blank, or when a
            // birthday SMS is not due. The result then keeps its defaults, and Message is set only
            // in the birthday case.
            if (!(string.IsNullOrWhiteSpace(recipient) || string.IsNullOrWhiteSpace(data.SmsOutput) || !executeSms))
            {
                string smsRecipient = CleanSmsData(recipient);
                string callbackLink = BuildCallbackLink(task, campaign);
                string smsCallbackLink = callbackLink;

                // We do not know the actual finalized sms message yet, because the opt out text has to be subtracted from the char limit.
                //  Therefore, the message body is trimmed to the limit minus the opt out text, and the opt out text is appended afterwards.
                string humanText = Environment.NewLine + "\n\r\n\rClick link to Opt Out: ";
                string finalSmsMessage = CleanString(data.SmsOutput);
                // The segment count is capped at maxSmsMessages, and the opt-out text is taken off
                // that budget. For example, a count of 3 becomes 2, giving 2 × 153 = 306. With a
                // two-character NewLine, humanText is 2 + 4 + 23 = 29 characters, so the body may
                // use 277. A count of 0 or 1 gives 160 − 29 = 131.
                var smsTotalContentMaxTotalLength = GetSmsContentMaxTotalLength(Math.Min(maxSmsMessages, campaign.TotalSmsMessageCount));
                var contentMaxTotalLength = smsTotalContentMaxTotalLength - humanText.Length;
                finalSmsMessage = TrimSmsMessageBody(finalSmsMessage, contentMaxTotalLength);
                // Appended after trimming, because its length was already taken off the limit.
                finalSmsMessage += humanText; // After calculating total message length, because this is already part of the total character limit

                DOTask newData = CurrentBRWorkflow.SelectTask(task.TaskId, false);

                // The task is re-read from storage. Outside test mode, the send goes ahead only if
                // the stored task is still Executing, its ModifiedDate equals the copy this run
                // started with, and cancellation has not been requested. Otherwise no SMS is sent
                // for a task that changed since it was loaded.
                if (CurrentUserSession.IsTestModeSession || (newData.TaskStatus.Member == (int)TaskStatus.Executing && newData.ModifiedDate == task.ModifiedDate && !cancellationToken.IsCancellationRequested))
                {
                    dynamic originalScriptSmsSendResult = PerformOriginalScriptSmsSend(finalSmsMessage, smsRecipient, smsCallbackLink);
                    dynamic smsMessage;
                    // Only an error message equal to "HTTP_ERROR" is handled as a completed send
                    // that records count, cost and output. Every other response goes to the
                    // failure branch.
                    if (originalScriptSmsSendResult.error?.message.ToString() != "HTTP_ERROR")
                    {
                        result.Success = true;

                        // The segment count is taken from the final text, including the appended
                        // opt-out text.
                        result.SmsMessageTotalSent = GetSmsMessageTotalSegmentsRequired(finalSmsMessage);
                        result.SmsMessageTotalCost = Convert.ToDecimal(originalScriptSmsSendResult.cost);

                        PerformSmsCampaignLiveNotification(campaign, recipient, finalSmsMessage);

                        result.OutputMessage = data;
                        result.OutputMessage.Recipient = smsRecipient;
                    }
                    else
                    {
                        smsMessage = originalScriptSmsSendResult.error.message.ToString();

                        // Only these two message texts flag the task for retry. Other failures are
                        // reported by email without retry.
                        if (smsMessage.Contains("Could not respond to web request") || smsMessage.Contains("SMS_RETRY_MESSAGE"))
                            result.RetryFailedTask = true;

                        PerformSmsCampaignExecutionExceptionNotification(task, campaign, recipient, $"Message : {smsMessage} {Environment.NewLine}Details :{originalScriptSmsSendResult.error.details.ToString()}");
                    }
                }
                else
                {
                    // Marks the result so this run's older copy of the task is not saved over the
                    // stored one.
                    result.DisableTaskSave = true;
                }
            }

            return result;
        }
        #endregion

        /// <summary>
        /// Returns either the gateway's response object or, for an APIException, the JSON error
        /// body parsed as dynamic. The caller reads error and cost from either shape. Other
        /// exception types are not caught here.
        /// </summary>
        private static dynamic PerformOriginalScriptSmsSend(string finalSmsMessage, string smsRecipient, string smsCallbackLink)
        {
            try
            {
                var client = new TransmitSMSClient(ServerSettings.GetSmsApiKey(), ServerSettings.GetSmsApiSecret());
                int smsExpiry = 60;

                object response = client.SMS.SendSMS("SMS_SEND_OPTION", finalSmsMessage, smsRecipient, null, null, null, "", smsCallbackLink, smsExpiry, "", false, "SMS_SEND_OPTION_2", null);

                return response;
            }
            catch (TransmitSMS.Standard.Exceptions.APIException avi)
            {
                var httpResponse = avi.HttpContext.Response as TransmitSMS.Standard.Http.Response.HttpStringResponse;
                dynamic jsonErrorResponse = JsonConvert.DeserializeObject<dynamic>(httpResponse.Body);
                return jsonErrorResponse;
            }
        }

        private static void PerformSmsCampaignExecutionExceptionNotification(DOTask task, DOCampaign campaign, string smsRecipient, string message)
        {
            {
                // Any mail error is swallowed, so reporting a failed send cannot throw out of
                // PerformCorrespondence.
                try
                {
                    using (SmtpClient sClient = GetSmtpClient())
                    using (MailMessage msg = new MailMessage())
                    {
                    msg.IsBodyHtml = false;

                    msg.To.Add("support@campaigns.example");
                    msg.ReplyToList.Add(new MailAddress("noreply@campaigns.example"));
                    msg.From = new MailAddress("notifications@campaigns.example", "SMS Processing");

                    msg.Subject = "SMS Failed to Send to " + smsRecipient;
                    msg.IsBodyHtml = true;

                    StringBuilder msgBodyContent = new StringBuilder();
                    msgBodyContent.Append("<html><head></head><body style='font-family:Helvetica;'>");
                    msgBodyContent.AppendFormat("<font color='#F97E1D'>An SMS could not be sent<br/>(DealershipID:{0}, CampaignID:{1}, TaskID:{2}).</font><br/><br/>{3}", campaign.DealershipID, campaign.CampaignId, task.TaskId, message);
                    msgBodyContent.Append("<br/></body></html>");
                    msg.Body = msgBodyContent.ToString();

                    sClient.Send(msg);
                    }
                }
                catch (Exception)
                { }
            }
        }
        #region PerformSmsCampaignLiveNotification(DOCampaign campaign, string smsRecipient, string finalSmsMessage)
        /// <summary>
        /// Notify the marketing team of an SMS sent by a production campaign
        /// </summary>
        /// <param name="campaign"></param>
        /// <param name="smsRecipient"></param>
        /// <param name="finalSmsMessage"></param>
        private void PerformSmsCampaignLiveNotification(DOCampaign campaign, string smsRecipient, string finalSmsMessage)
        {
            {
                // Any mail error is swallowed, so a failed notification never changes the send
                // result already recorded.
                try
                {
                    // let's CC the marketing team if it is a production campaign
                    if (!CurrentUserSession.IsTestModeSession)
                    {
                        // Sent only outside test mode and only when the campaign config lists BCC
                        // addresses.
                        if (!String.IsNullOrWhiteSpace(campaign.CampaignConfig?.MarketingBccAddresses))
                        {
                            using (SmtpClient sClient = GetSmtpClient())
                            {

                            // MailAddressCollection.Add takes a comma-separated list, so semicolon
                            // separators are turned into commas.
                            String reformattedBccAddresses = campaign.CampaignConfig.MarketingBccAddresses.Replace(DcmsConstants.SemicolonCharacter, DcmsConstants.Comma);

                            using (MailMessage msg = new MailMessage())
                            {
                            msg.IsBodyHtml = false;
                            msg.To.Add(reformattedBccAddresses);
                            msg.ReplyToList.Add(new MailAddress("noreply@campaigns.example"));
                            msg.From = new MailAddress("notifications@campaigns.example", "Campaign Mail Notifications");

                            msg.Subject = "Campaign Achieved Maximum SMSes - " + smsRecipient;
                            msg.IsBodyHtml = true;

                            StringBuilder msgBodyContent = new StringBuilder();
                            msgBodyContent.Append("<html><head></head><body style='font-family:Helvetica;'>");
                            msgBodyContent.Append("<font color='#F97E1D'>");
                            msgBodyContent.AppendFormat("<h3>Date Campaign Executed: {0}</h3>A campaign (show below) has reached the maximum SMS count a number of times and it may need to be disabled or their budget reviewed.</font><br/><pre>Most recent SMS recipient: <strong>{1}</strong></pre>", CurrentBREnvironment.GetCurrentDateTime().ToString("dddd, MMMM d, yyyy"), smsRecipient);
                            msgBodyContent.AppendFormat("<pre>Campaign Details: <strong>{0}{1}</strong></pre><pre>Most recent SMS text sent: <strong>{2}", "\r\n", campaign.Name, finalSmsMessage.Replace(Environment.NewLine, "\r\n"));
                            msgBodyContent.AppendFormat("</strong></pre>");
                            msgBodyContent.Append("<br/></body></html>");
                            msg.Body = msgBodyContent.ToString();

                            sClient.Send(msg);
                            }
                            }
                        }
                    }
                }
                catch (Exception)
                { }
            }
        }
        #endregion

        #region int GetSmsMessageTotalCharacters(string message)
        /// <summary>
        /// Returns the Character Length of the SMS Message Text (+ additional characters where the SMS server lists as "UCS-2" special characters)
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        public int GetSmsMessageTotalCharacters(string message)
        {
            // Each character in the list below counts as two toward the limit, so "a{b}" measures
            // 6 although its Length is 4. All other characters, including any left over from
            // non-ASCII stripping, count as one.
            int result = message.Length;

            // GSM-7 alphabet with two equal characters in GSM-7 and UCS-2
            char[] specialCharacters = new char[] { '|', '^', '€', '{', '}', '[', ']', '~' };
            foreach (char item in message)
            {
                if (specialCharacters.Contains(item))
                {
                    result++;
                }
            }

            return result;
        }
        #endregion

        #region private int GetSmsMessageTotalSegmentsRequired(string input)
        /// <summary>
        /// Returns the number of SMS Messages required for the message text
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        private int GetSmsMessageTotalSegmentsRequired(string input)
        {
            // Results are 1 up to 160, 2 up to 306, 3 up to 459 and 4 up to 612. Anything longer
            // returns 0.
            int actualMessageLength = GetSmsMessageTotalCharacters(input);
            int result = 0;

            // Max Messages (set to 4 for 4x160 length messages)
            if (actualMessageLength <= contentMaximumCharacters1Message)
            {
                result = 1;
            }
            else if (actualMessageLength <= GetSmsContentMaxTotalLength(2))
            {
                result = 2;
            }
            else if (actualMessageLength <= GetSmsContentMaxTotalLength(3))
            {
                result = 3;
            }
            else if (actualMessageLength <= GetSmsContentMaxTotalLength(4))
            {
                result = 4;
            }

            return result;
        }
        #endregion

        /// <summary>
        /// One message, or a count of zero or below, allows 160 characters. Counts from 2 to 4
        /// allow 153 per message, and counts above 4 are capped at 4. For example, 2 gives 306, 3
        /// gives 459 and 9 gives 612.
        /// </summary>
        private int GetSmsContentMaxTotalLength(int smsMessageTotal)
        {
            int result = contentMaximumCharacters1Message;
            if (smsMessageTotal > 1)
            {
                if (smsMessageTotal > 4)
                {
                    smsMessageTotal = 4;
                }
                result = smsMessageTotal * contentMaximumCharactersConsecutiveMessages;
            }

            return result;
        }

        #region private static SmtpClient GetSmtpClient()
        internal static SmtpClient GetSmtpClient()
        {
            String emailHost = ServerSettings.GetEmailHost();
            String emailUsername = ServerSettings.GetEmailUsername();
            String emailPassword = ServerSettings.GetEmailPassword();
            SmtpClient result = new SmtpClient(emailHost);
            result.Credentials = new NetworkCredential(emailUsername, emailPassword); ;
            return result;
        }
        #endregion

        /// <summary>
        ///  For every Link found, wrap it in the temporarily modified angle bracket, so it's readable by the XSLTransform
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        private string WrapLinksOfText(string input)
        {
            MatchCollection queryDeep = Regex.Matches(input, RegeXStrings.AALink, RegexOptions.None);
            foreach (Match element in queryDeep)
            {
                // Only links enclosed in LessThan/GreaterThan are swapped to the AntiAliasing
                // brackets. Replace changes every occurrence, so a repeated link is handled on its
                // first match.
                input = input.Replace($"{DcmsConstants.LessThan}{element.Value}{DcmsConstants.GreaterThan}",
                            $"{DcmsConstants.AntiAliasingLessThan}{element.Value}{DcmsConstants.AntiAliasingGreaterThan}");
            }
            return input;
        }

        /// <summary>
        /// GetParsedData is used to make the SMS template content ready for the XSL transform.
        /// </summary>
        /// <param name="_data">SMS template content</param>
        /// <returns></returns>
        #region string GetParsedData(string _data)
        private string GetParsedData(string _data)
        {
            // The steps run in order: remove the AARemover-matched tags, turn carriage returns and
            // line breaks into the placeholder, wrap links, then insert the result into
            // _baseTemplateBodyTop at StaticTextHeader. GetXslTransformedData restores the
            // carriage-return placeholder after the transform.
            string transformedData = _data;
            //Handle XE AAdelete tags - required for email templates but these tags break RTF text boxes in SMS templates
            MatchCollection matches = Regex.Matches(transformedData, RegeXStrings.AARemover, RegexOptions.IgnoreCase);

            foreach (Match match in matches)
            {
                transformedData = transformedData.Replace($"{DcmsConstants.LessThan}{match.Value}{DcmsConstants.GreaterThan}", DcmsConstants.Empty);
            }

            //Handle Textboxes inside RTF body - Carriage Returns
            transformedData = transformedData.Replace(DcmsConstants.CarriageReturn, DcmsConstants.AntiAliasingCarriageReturn);
            transformedData = transformedData.Replace(DcmsConstants.LineBreak, DcmsConstants.AntiAliasingCarriageReturn);

            transformedData = WrapLinksOfText(transformedData);

            //generate the final view
            string result = _baseTemplateBodyTop.Replace(DcmsConstants.StaticTextHeader, transformedData);

            return result;
        }
        #endregion

        /// <summary>
        /// TransformedData is the string the will be sent to the SMS Text Message
        ///     NOTE: The following variables are rejected by the transform (being removed from the final text being sent)
        ///         - AA. AA is used to delete an element from the XML so it won't get merged, if it has been used, it has to be removed before sending.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="xslTransform"></param>
        /// <returns></returns>
        #region string GetXslTransformedData(string data, string xslTransform)
        private string GetXslTransformedData(string data, string xslTransform)
        {
            // Undoes the escaping after the transform. The AscAmpersand and AscApostrophe forms
            // are turned back into ampersands and apostrophes, and carriage-return placeholders become real
            // carriage returns again.
            string postXslTemplateNamespaceAmpersands = ReplaceXslTemplateAmpersands(xslTransform);
            string transformedData = MarketingTemplateBase.GetXslTransformedData(data, postXslTemplateNamespaceAmpersands)
                .Replace(DcmsConstants.AscLeftAngleBracket, DcmsConstants.HtmlLeftAngleBracket) // re-apply any escaped left angle brackets
                .Replace(DcmsConstants.AscAmpersand, DcmsConstants.Ampersand)
                .Replace(DcmsConstants.AscApostrophe, "'")
                .Replace(DcmsConstants.AntiAliasingCarriageReturn, DcmsConstants.CarriageReturn);
            // The byte order mark is removed before the leading trim, so newlines behind a BOM are
            // also trimmed. TrimStart drops any leading run of '\r' and '\n' characters in any
            // order.
            transformedData = RemoveByteOrderMark(transformedData);
            // Remove carriage returns and line feeds from start of body
            return transformedData.TrimStart(Environment.NewLine.ToCharArray());
        }
        #endregion
    }
}
