using System;
using System.Linq;
using GarveRo.Core.BusinessRules;
using GarveRo.Core.DataObjects;
using GarveRo.Core.DataAccess;
using Welvorio.Package.Core.DataObjects;
using GarveRo.Core.Common.Exceptions;
using Welvorio.Package.Core.DataAccess;
using GarveRo.Core.Common;
using Welvorio.Utilities.Common.Constants;
using Welvorio.Utilities.Common;
using Welvorio.Utilities.Common.Resources;
using System.Drawing;
using System.Data;

namespace Welvorio.Package.Core.BusinessRules
{
    /// <summary>
    /// A business rule component for the Environment entity.
    /// </summary>
    public partial class BREnvironment : BRBase
    {
        /// <summary>
        /// Gets a common client image 
        /// </summary>
        /// <param name="reference">The reference</param>
        /// <returns>The image</returns>
        public Byte[] GetCommonClientImage(String reference)
        {
            // A name that is missing, or refers to a resource that is not a Bitmap, gives null
            // here and ends in the DataException below.
            Bitmap bitmap = ClientImages.ResourceManager.GetObject(reference) as Bitmap;

            if (bitmap != null)
            {
                ImageConverter imageConverter = new ImageConverter();

                return (Byte[]) imageConverter.ConvertTo(bitmap, typeof (Byte[]));
            }

            throw new DataException("Unable to find specified image");
        }
        
        /// <summary>
        /// Get the current date and time
        /// </summary>
        /// <returns>The current date and time</returns>
        public DateTime GetCurrentDateTime()
        {
            return Dbe.CurrentDateTime;
        }

        /// <summary>
        /// Converts the time period count from one time period to another
        /// </summary>
        /// <param name="timePeriodCount">The time period count</param>
        /// <param name="fromTimePeriod">Time from time period</param>
        /// <param name="toTimePeriod">Time to time period</param>
        public Decimal ConvertTimePeriod(int timePeriodCount, TimePeriod fromTimePeriod, TimePeriod toTimePeriod)
        {
            // A TimePeriod value not handled below leaves the amount at zero, so the method
            // returns 0.
            Decimal fromAmount = 0;

            switch (fromTimePeriod)
            {
                case TimePeriod.Day:
                    {
                        fromAmount += timePeriodCount;
                        break;
                    }
                case TimePeriod.Week:
                    {
                        fromAmount += timePeriodCount * 7;
                        break;
                    }
                case TimePeriod.Fortnight:
                    {
                        fromAmount += timePeriodCount * 14;
                        break;
                    }
                case TimePeriod.Month:
                    {
                        // A month is taken as 364/12 days, so twelve months equal exactly one
                        // 364-day year. For example, 3 months is 91 days.
                        fromAmount += timePeriodCount * 30.333333333333333333333333333m;
                        break;
                    }
                case TimePeriod.Year:
                    {
                        // A year is 364 days, which is exactly 52 weeks or 26 fortnights, so
                        // converting between years and weeks gives whole numbers.
                        fromAmount += timePeriodCount * 364;
                        break;
                    }
            }

            Decimal toAmount = 0;

            switch (toTimePeriod)
            {
                case TimePeriod.Day:
                    {
                        // The result is a decimal and is not rounded. For example, 10 days
                        // converts to about 1.4286 weeks.
                        toAmount = fromAmount;
                         break;
                    }
                case TimePeriod.Week:
                    {
                        toAmount = fromAmount / 7;
                         break;
                    }
                case TimePeriod.Fortnight:
                    {
                        toAmount = fromAmount / 14;
                         break;
                    }
                case TimePeriod.Month:
                    {
                        toAmount += fromAmount / 30.333333333333333333333333333m;
                         break;
                    }
                case TimePeriod.Year:
                    {
                        toAmount += fromAmount / 364;
                        break;
                    }
            }

            return toAmount;
        }

        /// <summary>
        /// Add time period to a date
        /// </summary>
        /// <param name="startDateTime">Date to start from</param>
        /// <param name="fromTimePeriod">Time period</param>
        /// <param name="timePeriodCount">Time period count</param>
        public DateTime AddTimePeriod(DateTime startDateTime, TimePeriod fromTimePeriod, int timePeriodCount)
        {
            DateTime result = startDateTime;
            
            switch (fromTimePeriod)
            {
                case TimePeriod.Day:
                    {
                        result = result.AddDays(timePeriodCount);
                        break;
                    }
                case TimePeriod.Week:
                    {
                        result = result.AddDays(timePeriodCount * 7);
                        break;
                    }
                case TimePeriod.Fortnight:
                    {
                        result = result.AddDays(timePeriodCount * 14);
                        break;
                    }
                case TimePeriod.Month:
                    {
                        // Months and years use calendar arithmetic here, unlike the fixed day
                        // counts in ConvertTimePeriod, so adding one month to 31 January stops at
                        // the end of February.
                        result = result.AddMonths(timePeriodCount);
                        break;
                    }
                case TimePeriod.Year:
                    {
                        result = result.AddYears(timePeriodCount);
                        break;
                    }
            }

            return result;
        }

        /// <summary>
        /// Returns the first scheduled time after startDateTime: any day for Daily, only the listed
        /// days for Weekly, at one of the listed times of day. No times means midnight and a weekly
        /// schedule with no days means every day, so the result is always later than the start.
        /// </summary>
        public DateTime CalculateNextDate(DateTime startDateTime, SchedulePeriod schedulePeriod, System.Collections.Generic.List<DayOfWeek> dayOfWeekList, System.Collections.Generic.List<TimeSpan> timeList)
        {
            var times = (timeList != null && timeList.Count > 0) ? timeList : new System.Collections.Generic.List<TimeSpan> { TimeSpan.Zero };
            bool everyDay = schedulePeriod != SchedulePeriod.Weekly || dayOfWeekList == null || dayOfWeekList.Count == 0;

            // Eight days cover the rest of the start day and a whole week after it.
            for (int day = 0; day <= 7; day++)
            {
                DateTime date = startDateTime.Date.AddDays(day);
                if (!everyDay && !dayOfWeekList.Contains(date.DayOfWeek))
                {
                    continue;
                }

                DateTime? next = null;
                foreach (TimeSpan time in times)
                {
                    DateTime candidate = date.Add(time);
                    if (candidate > startDateTime && (next == null || candidate < next.Value))
                    {
                        next = candidate;
                    }
                }

                if (next != null)
                {
                    return next.Value;
                }
            }

            return startDateTime.AddDays(1);
        }

        /// <summary>
        /// Converts amount from one time period to another
        /// </summary>
        /// <param name="amount">The amount</param>
        /// <param name="fromTimePeriod">Time from time period</param>
        /// <param name="toTimePeriod">Time to time period</param>
        public Decimal ConvertTimePeriodAmount(Decimal amount, TimePeriod fromTimePeriod, TimePeriod toTimePeriod)
        {
            // Zero returns early. Because a TimePeriod not handled below gives 0, an unhandled
            // value and a zero input look the same to the caller.
            if (amount == 0)
            {
                return amount;
            }

            // Both conversions start from the 364-day year: weekValue is 52 and monthValue is 12.
            // Every amount is first turned into a weekly figure and then into the target period.
            Decimal weekValue = ConvertTimePeriod(1, TimePeriod.Year, TimePeriod.Week);
            Decimal monthValue = ConvertTimePeriod(1, TimePeriod.Year, TimePeriod.Month);

            Decimal placeAmount = 0;

            switch (fromTimePeriod)
            {
                case TimePeriod.Day :
                    {
                        placeAmount = amount * 7;
                        break;
                    }
                case TimePeriod.Week :
                    {
                        placeAmount = amount;
                        break;
                    }
                case TimePeriod.Fortnight:
                    {
                        placeAmount = amount / 2;
                        break;
                    }
                case TimePeriod.Month :
                    {
                        // A monthly amount becomes a weekly one by multiplying by 12 and dividing
                        // by 52. For example, 520 per month is 120 per week, which converts back
                        // to 520 per month.
                        placeAmount = amount * monthValue / weekValue;
                        break;
                    }
                case TimePeriod.Year :
                    {
                        placeAmount = amount / weekValue;
                        break;
                    }
            }

            Decimal resultAmount = 0;

            switch (toTimePeriod)
            {
                case TimePeriod.Day:
                    {
                        resultAmount = placeAmount / 7;
                        break;
                    }
                case TimePeriod.Week:
                    {
                        resultAmount = placeAmount;
                        break;
                    }
                case TimePeriod.Fortnight:
                    {
                        resultAmount = placeAmount * 2;
                        break;
                    }
                case TimePeriod.Month:
                    {
                        resultAmount = placeAmount * weekValue / monthValue;
                        break;
                    }
                case TimePeriod.Year:
                    {
                        resultAmount = placeAmount * weekValue;
                        break;
                    }
            }
            
            return resultAmount;
        }

        /// <summary>
        /// Calculate the rate based on the rate method
        /// </summary>
        /// <param name="amount">Amount</param>
        /// <param name="rateMethod">Rate method</param>
        /// <param name="rate">Rate</param>
        /// <returns>The calculated rate</returns>
        public Decimal CalculateRate(Decimal amount, RateMethod rateMethod, Decimal rate)
        {
            if (rateMethod == RateMethod.Amount)
            {
                return rate;
            }
            else if (rateMethod == RateMethod.Percent)
            {
                // The rate is a percentage of the amount. For example, an amount of 200 at rate 15
                // gives 30.
                return amount * rate / 100;
            }

            // Any other rate method gives zero and does not raise an error.
            return 0;
        }

        /// <summary>
        /// Convert meters to feet
        /// </summary>
        /// <param name="meters">Meters</param>
        /// <returns>Number of feet</returns>
        public Decimal ConvertMetersToFeet(Decimal meters)
        {
            // 3.280839895 feet per metre, which comes from 1 foot being exactly 0.3048 m. Dividing
            // by the same constant lets values convert back with only rounding differences.
            return meters * 3.280839895m;
        }

        /// <summary>
        /// Convert feet to meters 
        /// </summary>
        /// <param name="feet">Feet</param>
        /// <returns>Number of meters</returns>
        public Decimal ConvertFeetToMeters(Decimal feet)
        {
            return feet / 3.280839895m;
        }
        
        /// <summary>
        /// Validates an email address
        /// </summary>
        /// <param name="emailAddress">The email address</param>
        /// <returns>String not empty if they email address is not valid</returns>
        public String ValidateEmail(String emailAddress)
        {
            // Any exception not caught inside, such as the FormatException thrown by MailAddress,
            // is returned as a message and not rethrown. An empty string always means the address
            // is valid.
            try
            {
                Boolean isValid = true;

                // Check the email address is not empty
                String trimmedEmailAddress = emailAddress;
                
                if (String.IsNullOrEmpty(trimmedEmailAddress))
                {
                    isValid = false;
                }

                // Check the email address is in the correct format
                if (isValid)
                {
                    // The object is created only so that MailAddress can reject a badly formed
                    // address by throwing. It is not used afterwards.
                    System.Net.Mail.MailAddress mailAddress = new System.Net.Mail.MailAddress(trimmedEmailAddress);
                }

                // NOTE: Normalise to Pure ASCII for internationalised email address matching
                if (isValid)
                {
                    try
                    {
                        // The timeout limits how long a hostile input can keep the regex busy. An
                        // ArgumentException from the domain mapping, for example an invalid IDN
                        // name, makes the address invalid.
                        trimmedEmailAddress = System.Text.RegularExpressions.Regex.Replace(trimmedEmailAddress, @"(@)(.+)$", DomainMapper, System.Text.RegularExpressions.RegexOptions.None, TimeSpan.FromMilliseconds(200));
                    }
                    catch (System.Text.RegularExpressions.RegexMatchTimeoutException)
                    {
                        isValid = false;
                    }
                    catch (ArgumentException)
                    {
                        isValid = false;
                    }
                }

                // Check the email address is in valid format
                if (isValid)
                {
                    String domainName = @"(?:[^;<@]+\.[a-z]{2,})";
                    String ipv4address = @"(?:[^;<@]+\.[a-z]{2,}|\[(\d{1,3}\.){3}\d{1,3}\])";
                    String userName = @"(?:[^;<@]+|\""[^;]+\"")";
                    String userNameOrDomainName = @"(?:[^\.;<@]+(\.[^\.;<@]+)*|[^;<@]+)";

                    try
                    {
                        // The address passes if it is either a plain user@domain with a top-level
                        // domain of at least two letters, or a display name followed by an address
                        // in angle brackets. The match ignores case.
                        isValid = System.Text.RegularExpressions.Regex.IsMatch(trimmedEmailAddress, @"^" + userName + @"@" + domainName + @"$|" + userNameOrDomainName + @"<" + userName + @"@" + ipv4address + @">$", System.Text.RegularExpressions.RegexOptions.IgnoreCase, TimeSpan.FromMilliseconds(250));
                    }
                    catch (System.Text.RegularExpressions.RegexMatchTimeoutException)
                    {
                        isValid = false;
                    }
                }

                if (!isValid)
                {
                    return "Not a valid email address";
                }
            
                return String.Empty;
            }
            catch (Exception exception)
            {
                return "Not an email address, error details : " + exception.Message;
            }
        }

        /// <summary>
        /// Converts the domain part of a matched address to its ASCII (punycode) form.
        /// </summary>
        private static string DomainMapper(System.Text.RegularExpressions.Match match)
        {
            var idn = new System.Globalization.IdnMapping();
            return match.Groups[1].Value + idn.GetAscii(match.Groups[2].Value);
        }

        /// <summary>
        /// Send an email
        /// </summary>
        /// <param name="from">Sender address</param>
        /// <param name="to">Receiver address</param>
        /// <param name="cc">CC address</param>
        /// <param name="bcc">BBC address</param>
        /// <param name="subject">Subject</param>
        /// <param name="body">Body</param>
        public void SendEmail(String from, String to, String cc, String bcc, String subject, String body)
        {
            SendEmail(from, to, cc, bcc, subject, body, null);
        }

        /// <summary>
        /// Each key of the dictionary found in the subject or body is replaced by its value.
        /// </summary>
        public void SendEmail(String from, String to, String cc, String bcc, String subject, String body, System.Collections.SortedList dictionary)
        {
            SendEmail(from, to, cc, bcc, subject, body, dictionary, (System.Collections.Generic.List<System.Net.Mail.Attachment>)null);
        }

        public void SendEmail(String from, String to, String cc, String bcc, String subject, String body, System.Collections.SortedList dictionary, System.Net.Mail.Attachment attachment)
        {
            SendEmail(from, to, cc, bcc, subject, body, dictionary, attachment == null ? null : new System.Collections.Generic.List<System.Net.Mail.Attachment> { attachment });
        }

        public void SendEmail(String from, String to, String cc, String bcc, String subject, String body, System.Collections.SortedList dictionary, System.Collections.Generic.List<System.Net.Mail.Attachment> attachments)
        {
            SendEmail(SelectConfigGeneral(), from, to, cc, bcc, subject, body, dictionary, attachments);
        }

        public void SendEmail(DOConfigGeneral configGeneral, String replyTo, String to, String cc, String bcc, String subject, String body, System.Collections.SortedList dictionary, System.Collections.Generic.List<System.Net.Mail.Attachment> attachments)
        {
            SendEmail(configGeneral, replyTo, to, cc, bcc, subject, body, dictionary, attachments, false, null);
        }

        public void SendEmail(DOConfigGeneral configGeneral, String replyTo, String to, String cc, String bcc, String subject, String body, System.Collections.SortedList dictionary, System.Collections.Generic.List<System.Net.Mail.Attachment> attachments, bool internalEmail, String fromFriendlyName)
        {
            SendEmail(configGeneral, replyTo, to, cc, bcc, subject, body, dictionary, attachments, internalEmail, fromFriendlyName, false);
        }

        /// <summary>
        /// Merges the dictionary into the subject and body, and with replaceNewLines sends the body as
        /// HTML with its line breaks turned into breaks. An internal email, or a configuration that
        /// uses the internal settings, goes through the Dealerzone mail service; any other through the
        /// configured mail server, from its from address and with its BCC added. The reply-to is the
        /// address given, or the from address when none is.
        /// </summary>
        public void SendEmail(DOConfigGeneral configGeneral, String replyTo, String to, String cc, String bcc, String subject, String body, System.Collections.SortedList dictionary, System.Collections.Generic.List<System.Net.Mail.Attachment> attachments, bool internalEmail, String fromFriendlyName, bool replaceNewLines)
        {
            subject = subject ?? String.Empty;
            body = body ?? String.Empty;
            if (dictionary != null)
            {
                foreach (System.Collections.DictionaryEntry entry in dictionary)
                {
                    String key = Convert.ToString(entry.Key);
                    if (key.Length > 0)
                    {
                        subject = subject.Replace(key, Convert.ToString(entry.Value));
                        body = body.Replace(key, Convert.ToString(entry.Value));
                    }
                }
            }
            if (replaceNewLines)
            {
                body = body.Replace("\r\n", "\n").Replace("\n", "<br/>");
            }
            String replyToAddress = ResolveReplyToField(configGeneral, replyTo);

            if (internalEmail || configGeneral.OutgoingMailFlagsUseInternalSettings)
            {
                this.Dzone.SendEmail(fromFriendlyName, to, cc, bcc, replyToAddress, subject, body, replaceNewLines, attachments);
                return;
            }

            using (var message = new System.Net.Mail.MailMessage())
            using (var client = new System.Net.Mail.SmtpClient(configGeneral.OutgoingMailServer))
            {
                message.From = new System.Net.Mail.MailAddress(configGeneral.OutgoingMailFrom, fromFriendlyName ?? String.Empty);
                // Address lists may be separated by semicolons, as BuildAddressField writes them.
                message.To.Add(to.Replace(';', ','));
                if (!String.IsNullOrWhiteSpace(cc)) message.CC.Add(cc.Replace(';', ','));
                if (!String.IsNullOrWhiteSpace(bcc)) message.Bcc.Add(bcc.Replace(';', ','));
                if (!String.IsNullOrWhiteSpace(configGeneral.OutgoingMailBCC)) message.Bcc.Add(configGeneral.OutgoingMailBCC.Replace(';', ','));
                if (!String.IsNullOrWhiteSpace(replyToAddress)) message.ReplyToList.Add(replyToAddress);
                message.Subject = subject;
                message.Body = body;
                message.IsBodyHtml = replaceNewLines;
                if (attachments != null)
                {
                    foreach (System.Net.Mail.Attachment attachment in attachments)
                    {
                        message.Attachments.Add(attachment);
                    }
                }
                client.EnableSsl = configGeneral.OutgoingMailFlagsEnableSSL;
                if (!String.IsNullOrWhiteSpace(configGeneral.OutgoingMailServerUsername))
                {
                    client.Credentials = new System.Net.NetworkCredential(configGeneral.OutgoingMailServerUsername, configGeneral.OutgoingMailServerPassword);
                }
                client.Send(message);
            }
        }


    }
}
