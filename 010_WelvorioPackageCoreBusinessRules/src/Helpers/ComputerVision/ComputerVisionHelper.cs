/*
 * Reads driver licence images through the Azure Computer Vision client and turns the recognised
 * text into a DTIDriverLicence; it also rotates images and crops a portrait region with
 * System.Drawing. DriverLicenceOcr sends the bytes to the Read API through ExtractImageText, which
 * polls for the result. GetLicenceData then keeps the lines that follow a recognised card header,
 * picks one of two layouts, and hands the lines to DriverLicenceParser or
 * MotorVehifleLicenceParser. Both parsers walk the lines with a DataParseStages value that marker
 * or label lines move, and pass each data line to ProcessParseDataLine, which stores it in the
 * field for the current stage and picks the next stage. When no header is found or no surname
 * comes out, the image is rotated 90 degrees and read once more.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

using Microsoft.Rest;
using Microsoft.Azure.CognitiveServices.Vision.ComputerVision;
using Microsoft.Azure.CognitiveServices.Vision.ComputerVision.Models;

using Welvorio.Package.Core.DataObjects.DTI;
using Welvorio.Utilities.Common.Text;

namespace Welvorio.Package.Core.BusinessRules.Helpers.ComputerVision
{
    /// <summary>
    /// Wrapper for the Computer Vision API.
    /// </summary>
    public class ComputerVisionHelper
    {
        #region Constructors

        /// <summary>
        /// Only the key and endpoint are kept; every service call builds its own
        /// ComputerVisionClient from them, so no client is shared between calls.
        /// </summary>
        public ComputerVisionHelper(string SubscriptionKey, string Endpoint)
        {
            this.SubscriptionKey = SubscriptionKey;
            this.Endpoint = Endpoint;
        }
        #endregion

        #region Local Objects/Properties

        /// <summary>
        /// A GUID in hyphenated text form is 36 characters long (32 hex digits plus 4 hyphens). The
        /// operation id is taken as that many characters from the end of the Operation-Location
        /// value.
        /// </summary>
        private const int OPERATION_ID_LENGTH = 36;

        private string SubscriptionKey { get; set; }
        private string Endpoint { get; set; }
        #endregion

        /// <summary>
        /// Blocks the caller until the async read and its polling finish, running the work on the
        /// thread pool through Task.Run. Result hands faults to the caller wrapped in
        /// AggregateException rather than as their own type.
        /// </summary>
        public ReadOperationResult ExtractImageText(byte[] image)
        {
            return Task.Run(() => ExtractImageTextAsync(image)).Result;
        }

        private async Task<ReadOperationResult> ExtractImageTextAsync(byte[] image)
        {
            // The empty handler array adds no extra HTTP pipeline stages. The endpoint must be set
            // before any request is made.
            ComputerVisionClient computerVisionClient = new ComputerVisionClient(
                new ApiKeyServiceClientCredentials(SubscriptionKey), new System.Net.Http.DelegatingHandler[] { });
            
            computerVisionClient.Endpoint = Endpoint;

            // MemoryStream wraps the caller's array without copying it. The using block keeps the
            // stream open until both the upload and the polling below complete.
            using (Stream imageStream = new MemoryStream(image))
            {
                // Start the async process to recognize the text
                var headers = await computerVisionClient.ReadInStreamAsync(imageStream);

                // Only the Operation-Location header of the submit response is used; the overload
                // below turns it into an operation id and polls for the result.
                return await ExtractImageTextAsync(computerVisionClient, headers.OperationLocation);
            }
        }

        /// <summary>
        /// Requests the read result once, then again once a second while the service reports
        /// NotStarted or Running, for at most 10 further requests. The last result is returned
        /// whatever its status, so a caller can receive one that is still Running or has Failed.
        /// </summary>
        private async Task<ReadOperationResult> ExtractImageTextAsync(ComputerVisionClient client, string textHeaders)
        {
            // Retrieve the URI where the recognized text will be stored from the Operation-Location header.
            string operationId = textHeaders.Substring(textHeaders.Length - OPERATION_ID_LENGTH);
            Console.WriteLine("Extracting text from image...");

            // Guid.Parse throws FormatException if the trailing 36 characters of the header do not
            // form a GUID.
            ReadOperationResult results = await client.GetReadResultAsync(Guid.Parse(operationId));
            int retryCount = 0;
            int maxRetries = 10;
            // Short-circuiting means retryCount++ is evaluated only while the status is still
            // pending. It tests 0 through 9 against 10 and passes, then fails at 10, giving 10
            // re-polls at most. A finished status ends the loop without counting.
            while ((results.Status == OperationStatusCodes.Running || results.Status == OperationStatusCodes.NotStarted) && retryCount++ < maxRetries)
            {
                Console.WriteLine("READ STATUS_[{0}]_RETRY_[{1}]", results.Status, retryCount);
                await Task.Delay(1000);
                results = await client.GetReadResultAsync(Guid.Parse(operationId));
            }

            Console.WriteLine($"READ STATUS_[{results.Status}]_WHILE EXTRACTING");
            // The status is not checked here; GetLicenceData reads AnalyzeResult from whatever
            // came back.
            return results;
        }

        public ImageAnalysis AnalyzeImage(byte[] image)
        {
            // Uses the same blocking pattern as ExtractImageText: the async analysis runs under
            // Task.Run and Result waits for it.
            return Task.Run(() => AnalyzeImageAsync(image)).Result;
        }

        private async Task<ImageAnalysis> AnalyzeImageAsync(byte[] image)
        {
            ComputerVisionClient computerVisionClient = new ComputerVisionClient(
                new ApiKeyServiceClientCredentials(SubscriptionKey), new System.Net.Http.DelegatingHandler[] { });
            
            computerVisionClient.Endpoint = Endpoint;

            // Creating a list that defines the features to be extracted from the image. 

            List<VisualFeatureTypes?> features = new List<VisualFeatureTypes?>() { VisualFeatureTypes.Objects };

            using (Stream imageStream = new MemoryStream(image))
            {
                // Only the Objects feature is requested, and the null argument asks for no
                // domain-specific details. The whole ImageAnalysis is returned for CroppedImage to
                // inspect.
                ImageAnalysis results = await computerVisionClient.AnalyzeImageInStreamAsync(imageStream, features, null);

                return results;
            }
        }

        /// <summary>
        /// Reads and parses the licence text, retrying once with the image turned 90 degrees when
        /// the parse gives no surname or when GetLicenceData throws ArgumentException because no
        /// header was seen. Both retries rotate the original bytes, so the image is turned by at
        /// most 90 degrees. Returns null when the read returns null and nothing throws.
        /// </summary>
        public DTIDriverLicence DriverLicenceOcr(byte[] image)
        {
            ReadOperationResult results = null;
            DTIDriverLicence dtiLicence = null;

            try
            {
                results = ExtractImageText(image);

                if (results != null)
                {
                    dtiLicence = GetLicenceData(results);

                    // A null surname means ProcessParseDataLine never stored usable surname text,
                    // and that is the signal to try the rotated image.
                    if (dtiLicence.surname == null)
                    {
                        byte[] imgRotated = RotateImage(image, 90F);
                        results = ExtractImageText(imgRotated);
                        dtiLicence = GetLicenceData(results);
                    }
                }
            }
            catch (ArgumentException ex)
            {
                // This retry runs outside the try block, so a second ArgumentException or any
                // other failure goes straight to the caller.
                byte[] imgRotated = RotateImage(image, 90F);
                results = ExtractImageText(imgRotated);
                dtiLicence = GetLicenceData(results);
            }

            return dtiLicence;
        }

        /// <summary>
        /// Collects lines from every page of the read result and decides which card layout they
        /// belong to. Lines are kept only after a header or field label has been seen, and title
        /// lines themselves are dropped. Throws ArgumentException when no header or label appears
        /// at all, which DriverLicenceOcr treats as a cue to rotate.
        /// </summary>
        private static DTIDriverLicence GetLicenceData(ReadOperationResult computerVisionResults)
        {
            // There is one ReadResult per page, and lines from all pages are scanned in order as a
            // single sequence.
            IList<ReadResult> recognitionResults = computerVisionResults.AnalyzeResult.ReadResults;
            List<string> lstLines = new List<string>();
            bool bFoundHeader = false;
            LicenceVersion ldLicenceVersion = LicenceVersion.Unknown;
            List<string> lstFailedLines = new List<string>();
            DTIDriverLicence ret;
            foreach (ReadResult textRecognitionResult in recognitionResults)
            {
                foreach (Line line in textRecognitionResult.Lines)
                {
                    Console.WriteLine(line.Text);
                    string cleanedString = line.Text;
                    Boolean bSaveLine = true;
                    // The title tests use the line with the RegexCleanStartOfLine match removed,
                    // while the label tests further down use the raw line.Text, so a leading
                    // prefix can change which checks succeed.
                    string tmp = Regex.Replace(cleanedString, RegularExpressionsStrings.RegexCleanStartOfLine, String.Empty).Trim();
                    // A distance under 5 counts as the title, so a read off by up to 4 edits still
                    // sets bFoundHeader. Title lines are not saved, since they carry no field
                    // data.
                    if (tmp == STR_HEADER_1 || StringHelper.ComputeLevenshteinDistance(tmp, STR_HEADER_1) < 5)
                    {
                        bFoundHeader = true;
                        bSaveLine = false;
                    }

                    // Besides near matches to STR_HEADER_2, a line containing any of STR_HEADER_3
                    // to STR_HEADER_6 selects the motor vehicle layout. This test is not guarded
                    // by the Unknown check below, so it can overwrite a layout already chosen.
                    if (tmp == STR_HEADER_2 || (StringHelper.ComputeLevenshteinDistance(tmp, STR_HEADER_2) < 5) || tmp.Contains(STR_HEADER_3) || tmp.Contains(STR_HEADER_4) || tmp.Contains(STR_HEADER_5) || tmp.Contains(STR_HEADER_6))
                    {
                        ldLicenceVersion = LicenceVersion.MotorVehicleDriverLicence;
                        bFoundHeader = true;
                        bSaveLine = false;
                    }

                    // DoesLineMatch uses an inclusive allowance of 5 here. Matching lines are left
                    // out of the collected lines but do not count as a header.
                    if (DoesLineMatch(line.Text, STR_HEADER_7, 5))
                    {
                        bSaveLine = false;
                    }

                    // Field labels decide the layout only while it is still Unknown, so the first
                    // label seen wins. Each label also counts as a header and is kept in lstLines
                    // like a data line. Example: a first label 'Surname' picks the motor vehicle
                    // layout, while 'First names' picks DriverLicence.
                    if (ldLicenceVersion == LicenceVersion.Unknown)
                    {
                        if (line.Text == STR_HEADER_8_1 || StringHelper.ComputeLevenshteinDistance(line.Text, STR_HEADER_8_1) < 3)
                        {
                            ldLicenceVersion = LicenceVersion.MotorVehicleDriverLicence;
                            bFoundHeader = true;
                        }
                        else if (line.Text == STR_HEADER_8_2 || StringHelper.ComputeLevenshteinDistance(line.Text, STR_HEADER_8_2) < 3)
                        {
                            ldLicenceVersion = LicenceVersion.MotorVehicleDriverLicence;
                            bFoundHeader = true;
                        }
                        else if (line.Text == STR_HEADER_8_3 || line.Text.StartsWith(STR_HEADER_8_3) || line.Text.StartsWith(STR_HEADER_8_3_1) || StringHelper.ComputeLevenshteinDistance(line.Text, STR_HEADER_8_3) < 2)
                        {
                            // These three labels also accept a prefix in either capitalisation or
                            // a distance under 2, tighter than the under-3 allowance for Surname
                            // and Christian Names.
                            ldLicenceVersion = LicenceVersion.DriverLicence;
                            bFoundHeader = true;
                        }
                        else if (line.Text == STR_HEADER_8_4 || line.Text.StartsWith(STR_HEADER_8_4) || line.Text.StartsWith(STR_HEADER_8_4_1) || StringHelper.ComputeLevenshteinDistance(line.Text, STR_HEADER_8_4) < 2)
                        {
                            ldLicenceVersion = LicenceVersion.DriverLicence;
                            bFoundHeader = true;
                        }
                        else if (line.Text == STR_HEADER_8_5 || line.Text.StartsWith(STR_HEADER_8_5) || line.Text.StartsWith(STR_HEADER_8_5_1) || StringHelper.ComputeLevenshteinDistance(line.Text, STR_HEADER_8_5) < 2)
                        {
                            ldLicenceVersion = LicenceVersion.DriverLicence;
                            bFoundHeader = true;
                        }
                    }

                    // Every line before the first header or label is discarded.
                    if ((bSaveLine && bFoundHeader))
                    {
                        lstLines.Add(line.Text);
                    }
                }
            }

            if (!bFoundHeader)
            {
                throw new ArgumentException(STR_MSG_NO_HEADER);
            }
            // An Unknown layout falls through to the motor vehicle parser; this happens when
            // STR_HEADER_1 was the only thing recognised.
            switch (ldLicenceVersion)
            {
                case LicenceVersion.DriverLicence:
                    ret = DriverLicenceParser(lstLines);
                    break;
                case LicenceVersion.MotorVehicleDriverLicence:
                default:
                    ret = MotorVehifleLicenceParser(lstLines);
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Parses the DriverLicence layout, where fields are introduced by short numbered markers
        /// such as '1', '2', '4a' or '5b'. It starts in the Surname stage, so data before any
        /// marker is treated as the surname. Each line is either a marker that only moves the
        /// stage, or data that may first lose a marker prefix and is then handed to
        /// ProcessParseDataLine under the current stage.
        /// </summary>
        private static DTIDriverLicence DriverLicenceParser(List<string> lstLines)
        {
            DTIDriverLicence ldDriverLicence = new DTIDriverLicence();
            ldDriverLicence.version = LicenceVersion.DriverLicence;

            Console.WriteLine(STR_MSG_START_PARSE);
            DataParseStages dataParseStage = DataParseStages.Surname;
            foreach (string collectedText in lstLines)
            {
                bool bStageSet = false;
                string source = collectedText;
                // REGEX_SPACES is a plain space used with String.Replace, so only literal spaces
                // are removed; '4 a' becomes '4a'.
                string cleanedString = source.Replace(REGEX_SPACES, String.Empty).Trim();
                // Only a space-stripped line matching RegexPersonNO is tested as a marker. One
                // that matches no marker leaves bStageSet false and is parsed as data below.
                if (Regex.IsMatch(cleanedString, RegularExpressionsStrings.RegexPersonNO))
                {
                    bStageSet = true;
                    // Several spellings share a stage: '46' and '40' act as '4b', 'Sa' and 'sa' as
                    // '5a', and '56' and '50' as '5b'. 4a and 4b lead to IssueDate and ExpiryDate,
                    // which ProcessParseDataLine has no case for, so the lines after them are
                    // ignored until another marker appears.
                    switch (cleanedString)
                    {
                        case STR_LICENCE_NO_1:
                            dataParseStage = DataParseStages.Surname;
                            break;
                        case STR_LICENCE_NO_2:
                            dataParseStage = DataParseStages.FirstName;
                            break;
                        case STR_LICENCE_NO_3:
                            dataParseStage = DataParseStages.DOB;
                            break;
                        case STR_LICENCE_NO_4A:
                            dataParseStage = DataParseStages.IssueDate;
                            break;
                        case STR_LICENCE_NO_4B:
                        case STR_LICENCE_NO_4B_1:
                        case STR_LICENCE_NO_4B_2:
                            dataParseStage = DataParseStages.ExpiryDate;
                            break;
                        case STR_LICENCE_NO_5A:
                        case STR_LICENCE_NO_5A_1:
                        case STR_LICENCE_NO_5A_2:
                            dataParseStage = DataParseStages.LicenceNumber;
                            break;
                        case STR_LICENCE_NO_5B:
                        case STR_LICENCE_NO_5B_1:
                        case STR_LICENCE_NO_5B_2:
                            dataParseStage = DataParseStages.LicenceVersion;
                            break;
                        case STR_LICENCE_NO_6:
                            dataParseStage = DataParseStages.Address;
                            break;
                        case STR_LICENCE_NO_7:
                            dataParseStage = DataParseStages.Start;
                            break;
                        default:
                            bStageSet = false;
                            break;
                    }
                    Console.WriteLine(String.Format(STR_MSG_STAGE_CHANGE, (bStageSet ? STR_MSG_FIND_STAGE_CHANGE : STR_MSG_STAGE_CHANGE_ERR)));
                }

                if (!bStageSet)
                {
                    Boolean bSubStringRemoved = false;
                    // Group 1 of STR_PARSE_1 is a run of asterisks followed by up to two
                    // semicolons at the start of the line. It is trimmed and stripped of spaces
                    // and dashes before being compared with the markers.
                    String strRegexMove = STR_PARSE_1;
                    Regex regex = new Regex(strRegexMove);
                    Match match = regex.Match(source);
                    if (match.Success)
                    {
                        string strSubStringMove = match.Groups[1].Value.Trim();
                        string strNormalised = strSubStringMove.Trim().Replace(REGEX_SPACES, String.Empty).Replace(STR_DASH, String.Empty);
                        Boolean bNormalisedIsHeader = true;
                        bSubStringRemoved = true;
                        // In this prefix form, '4a', '4b' and its variants, 'ADDRESS' and '7' all
                        // reset to Start, and STR_LICENCE_NO_8 is also accepted as a
                        // LicenceVersion marker. An unmatched value clears both flags so the line
                        // is kept whole.
                        switch (strNormalised)
                        {
                            case STR_LICENCE_NO_1:
                                dataParseStage = DataParseStages.Surname;
                                break;
                            case STR_LICENCE_NO_2:
                                dataParseStage = DataParseStages.FirstName;
                                break;
                            case STR_LICENCE_NO_3:
                                dataParseStage = DataParseStages.DOB;
                                break;
                            case STR_LICENCE_NO_4A:
                            case STR_LICENCE_NO_4B:
                            case STR_LICENCE_NO_4B_1:
                            case STR_LICENCE_NO_4B_2:
                            case STR_PARSE_1_1:
                            case STR_LICENCE_NO_7:
                                dataParseStage = DataParseStages.Start;
                                break;
                            case STR_LICENCE_NO_5A:
                            case STR_LICENCE_NO_5A_1:
                            case STR_LICENCE_NO_5A_2:
                                dataParseStage = DataParseStages.LicenceNumber;
                                break;
                            case STR_LICENCE_NO_5B:
                            case STR_LICENCE_NO_5B_1:
                            case STR_LICENCE_NO_5B_2:
                            case STR_LICENCE_NO_8:
                                dataParseStage = DataParseStages.LicenceVersion;
                                break;
                            case STR_LICENCE_NO_6:
                                dataParseStage = DataParseStages.Address;
                                break;
                            default:
                                bSubStringRemoved = false;
                                bNormalisedIsHeader = false;
                                break;
                        }

                        // A recognised prefix is cut off only when it begins the raw line; the
                        // trimmed remainder is what gets parsed as data.
                        if (bNormalisedIsHeader && source.IndexOf(strSubStringMove) == 0)
                        {
                            source = source.Substring(strSubStringMove.Length).Trim();
                        }
                    }

                    // A line that still matches RegexPersonNO after prefix removal forces the
                    // LicenceNumber stage, overriding any stage set above.
                    if (Regex.IsMatch(source, RegularExpressionsStrings.RegexPersonNO))
                    {
                        dataParseStage = DataParseStages.LicenceNumber;
                        bSubStringRemoved = true;
                    }

                    if (!bSubStringRemoved)
                    {
                        // While suburb or city is being read, a line with F or M, optional
                        // whitespace and eight digits (STR_PARSE_9), such as 'M 12345678', ends
                        // the address and is stored as the postcode.
                        if (dataParseStage == DataParseStages.Suburb || dataParseStage == DataParseStages.City)
                        {
                            if (Regex.IsMatch(source, STR_PARSE_9))
                            {
                                dataParseStage = DataParseStages.Postcode;
                                bSubStringRemoved = true;
                            }
                        }
                    }

                    // While no date of birth is stored and the stage is before DOB, a line ending
                    // in a STR_PARSE_10 match is cut down to that match and parsed as the date of
                    // birth. The comparison relies on the ordered enum values.
                    if (!bSubStringRemoved && String.IsNullOrWhiteSpace(ldDriverLicence.dob) && dataParseStage < DataParseStages.DOB)
                    {
                        string postCodePattern = STR_PARSE_10;
                        match = Regex.Match(source, postCodePattern);
                        if (match.Success)
                        {
                            source = match.Value;
                            dataParseStage = DataParseStages.DOB;
                            bSubStringRemoved = true;
                        }
                    }

                    // The stage change made by ProcessParseDataLine comes back through ref and
                    // carries over to the next line.
                    ProcessParseDataLine(ref dataParseStage, ldDriverLicence, source, LicenceVersion.DriverLicence);
                }
            }

            // When only one locality line followed the address it lands in suburb. Copying it into
            // city means city is filled whenever suburb is.
            if (String.IsNullOrEmpty(ldDriverLicence.city) && !String.IsNullOrEmpty(ldDriverLicence.suburb))
            {
                ldDriverLicence.city = ldDriverLicence.suburb;
            }
            return ldDriverLicence;
        }

        /// <summary>
        /// Parses the motor vehicle layout, where each field follows a worded label such as
        /// Surname, Date of Birth or Licence No. The stage starts at Start, and every label test is
        /// guarded by 'stage &lt; target', so labels only move the stage forward; a repeated or
        /// out-of-order label falls through to the data path. Label lines are not parsed as data,
        /// apart from condition labels, whose text is stored as conditions.
        /// </summary>
        private static DTIDriverLicence MotorVehifleLicenceParser(List<string> lstLines)
        {
            DTIDriverLicence ldDriverLicence = new DTIDriverLicence();
            ldDriverLicence.version = LicenceVersion.MotorVehicleDriverLicence;

            Console.WriteLine(STR_MSG_START_PARSE);
            DataParseStages dataParseStage = DataParseStages.Start;
            foreach (string collectedText in lstLines)
            {
                string source = collectedText;
                bool bStageSet = false;

                // The Surname label gets a looser allowance of 4 edits; the other labels use
                // DoesLineMatch's default of 3.
                if (dataParseStage < DataParseStages.Surname && DoesLineMatch(source, STR_HEADER_8_1, 4))
                {
                    dataParseStage = DataParseStages.Surname;
                    bStageSet = true;
                }
                else if ((dataParseStage == DataParseStages.Surname) && DoesLineMatch(source, STR_HEADER_2))
                {
                    bStageSet = true;
                }
                else if (dataParseStage < DataParseStages.FirstName && DoesLineMatch(source, STR_HEADER_8_2))
                {
                    dataParseStage = DataParseStages.FirstName;
                    bStageSet = true;
                }
                else if (dataParseStage < DataParseStages.DOB && DoesLineMatch(source, STR_HEADER_8_8))
                {
                    dataParseStage = DataParseStages.DOB;
                    bStageSet = true;
                }
                else if (dataParseStage < DataParseStages.LicenceNumber && DoesLineMatch(source, STR_HEADER_8_7_1))
                {
                    dataParseStage = DataParseStages.LicenceNumber;
                    bStageSet = true;
                }
                else if (dataParseStage < DataParseStages.LicenceVersion && DoesLineMatch(source, STR_HEADER_8_10))
                {
                    dataParseStage = DataParseStages.LicenceVersion;
                    bStageSet = true;
                }
                else if (dataParseStage < DataParseStages.Address && DoesLineMatch(source, STR_HEADER_8_6))
                {
                    dataParseStage = DataParseStages.Address;
                    bStageSet = true;
                }
                else if (dataParseStage < DataParseStages.Address)
                {
                    // Condition-style labels match exactly or by distance, with a different
                    // allowance per spelling (under 2, 3 or 4).
                    if (source == STR_HEADER_8_11 || source == STR_HEADER_8_12 || source == STR_HEADER_8_13 || source == STR_HEADER_8_14 || source == STR_HEADER_8_15
                        || StringHelper.ComputeLevenshteinDistance(source, STR_HEADER_8_11) < 2 || StringHelper.ComputeLevenshteinDistance(source, STR_HEADER_8_12) < 3 || StringHelper.ComputeLevenshteinDistance(source, STR_HEADER_8_13) < 2
                        || StringHelper.ComputeLevenshteinDistance(source, STR_HEADER_8_14) < 4 || StringHelper.ComputeLevenshteinDistance(source, STR_HEADER_8_15) < 4)
                    {
                        // The label line is stored by switching to the Conditions stage for one
                        // call and then restoring the previous stage, so a conditions line does
                        // not interrupt the field being read. Example: 'Cunditions' read in the
                        // Surname stage goes to conditions, and the stage stays Surname.
                        DataParseStages tempDataParseStage = dataParseStage;
                        dataParseStage = DataParseStages.Conditions;
                        ProcessParseDataLine(ref dataParseStage, ldDriverLicence, source, LicenceVersion.MotorVehicleDriverLicence);
                        bStageSet = true;
                        dataParseStage = tempDataParseStage;
                    }
                }

                bool bSubStringRemoved = false;
                if (bStageSet == false)
                {
                    String strRegexMove = STR_PARSE_11;
                    Regex regex = new Regex(strRegexMove);
                    Match match = regex.Match(source);
                    if (match.Success)
                    {
                        // If group 1 is close to the Licence No, Licence Type or Address label,
                        // the stage moves forward and that text is removed from the line.
                        string strSubStringMove = match.Groups[1].Value;
                        if (dataParseStage < DataParseStages.LicenceNumber && DoesLineMatch(strSubStringMove, STR_HEADER_8_7_1))
                        {
                            dataParseStage = DataParseStages.LicenceNumber;
                            bSubStringRemoved = true;
                            // String.Replace removes every occurrence of the matched text, not
                            // only the leading one.
                            source = source.Replace(strSubStringMove, String.Empty).Trim();
                        }
                        else if (dataParseStage < DataParseStages.LicenceVersion && DoesLineMatch(strSubStringMove, STR_HEADER_8_10))
                        {
                            dataParseStage = DataParseStages.LicenceVersion;
                            bSubStringRemoved = true;
                            source = source.Replace(strSubStringMove, String.Empty).Trim();
                        }
                        else if (dataParseStage < DataParseStages.Address && DoesLineMatch(strSubStringMove, STR_HEADER_8_6))
                        {
                            dataParseStage = DataParseStages.Address;
                            bSubStringRemoved = true;
                            source = source.Replace(strSubStringMove, String.Empty).Trim();
                        }
                    }

                    if (!bSubStringRemoved)
                    {
                        // Unlike the DriverLicence parser, this does not check whether a date of
                        // birth is already stored; only the stage guard limits it.
                        if (dataParseStage < DataParseStages.DOB)
                        {
                            string postCodePattern = STR_PARSE_10;
                            match = Regex.Match(source, postCodePattern);
                            if (match.Success)
                            {
                                source = match.Value;
                                dataParseStage = DataParseStages.DOB;
                                bSubStringRemoved = true;
                            }
                        }
                    }

                    // A line with F or M, optional whitespace and eight digits (STR_PERSON_NO_2)
                    // moves the stage to LicenceNumber from any other stage.
                    if ((dataParseStage != DataParseStages.LicenceNumber) && Regex.IsMatch(source, STR_PERSON_NO_2))
                    {
                        dataParseStage = DataParseStages.LicenceNumber;
                        bSubStringRemoved = true;
                    }

                    if (!bSubStringRemoved)
                    {
                        if (dataParseStage == DataParseStages.Suburb || dataParseStage == DataParseStages.City)
                        {
                            if (Regex.IsMatch(source, STR_PARSE_9))
                            {
                                dataParseStage = DataParseStages.Postcode;
                                bSubStringRemoved = true;
                            }
                        }
                    }

                    // In the suburb or city stage, a line that starts with F or M followed by
                    // whitespace is taken as the date-of-birth line rather than more address.
                    if (!bSubStringRemoved)
                    {
                        if (dataParseStage == DataParseStages.Suburb || dataParseStage == DataParseStages.City)
                        {
                            if (Regex.IsMatch(source, STR_PARSE_12))
                            {
                                dataParseStage = DataParseStages.DOB;
                                bSubStringRemoved = true;
                            }
                        }
                    }

                    // Reached only for lines that did not set a stage outright, so label lines
                    // never arrive here.
                    ProcessParseDataLine(ref dataParseStage, ldDriverLicence, source, LicenceVersion.MotorVehicleDriverLicence);
                }
            }

            if (String.IsNullOrEmpty(ldDriverLicence.city) && !String.IsNullOrEmpty(ldDriverLicence.suburb))
            {
                ldDriverLicence.city = ldDriverLicence.suburb;
            }
            return ldDriverLicence;
        }

        /// <summary>
        /// Returns true on an exact match or when the distance is at most the allowance (default
        /// 3). For example, 'Licence N0' against 'Licence No' is one substitution apart and
        /// matches.
        /// </summary>
        private static bool DoesLineMatch(string strToCheck, string strCheckAgainst, int intLevenShtienMinimumValue = 3)
        {
            return !!(strToCheck == strCheckAgainst || CheckMatch(strToCheck, strCheckAgainst, intLevenShtienMinimumValue));
        }

        /// <summary>
        /// The test is inclusive, so a distance equal to the allowance still counts, unlike the
        /// strict &lt; comparisons written inline in GetLicenceData.
        /// </summary>
        private static bool CheckMatch(string strToCheck, string strCheckAgainst, int intLevenShtienMinimumValue)
        {
            return (StringHelper.ComputeLevenshteinDistance(strToCheck, strCheckAgainst) <= intLevenShtienMinimumValue);
        }

        /// <summary>
        /// Stores one data line into the field for the current stage and picks the next stage,
        /// updating the caller's stage through ref; the return value is that same stage. A line
        /// that is empty once RegexCleanStartOfLine is removed changes nothing. Stages with no case
        /// here (Start, IssueDate, ExpiryDate) discard the line and keep the stage.
        /// </summary>
        private static DataParseStages ProcessParseDataLine(ref DataParseStages dataParseStage, DTIDriverLicence ldDriverLicence, string strDataLine, LicenceVersion ldLicenceVersion)
        {
            string cleanedDataLine = Regex.Replace(strDataLine, RegularExpressionsStrings.RegexCleanStartOfLine, String.Empty).Trim();
            if (String.IsNullOrWhiteSpace(cleanedDataLine))
            {
                return dataParseStage;
            }

            switch (dataParseStage)
            {
                // Surname, first name, middle name, suburb and city first remove
                // RegexDLicenceStripHeadersMotorVehicleLicence2018 matches and advance only when
                // text remains, so a line holding just a label leaves the stage for the next line.
                case DataParseStages.Surname:
                    cleanedDataLine = Regex.Replace(cleanedDataLine, RegularExpressionsStrings.RegexDLicenceStripHeadersMotorVehicleLicence2018, String.Empty).Trim();
                    if (!String.IsNullOrWhiteSpace(cleanedDataLine))
                    {
                        ldDriverLicence.surname = cleanedDataLine;
                        // For DriverLicence the next line is the first name. For the motor vehicle
                        // layout the stage stays at Surname, so each further data line replaces
                        // the surname until a label moves the stage.
                        dataParseStage = (ldLicenceVersion == LicenceVersion.DriverLicence ? DataParseStages.FirstName : DataParseStages.Surname);
                    }

                    break;
                case DataParseStages.FirstName:
                    cleanedDataLine = Regex.Replace(cleanedDataLine, RegularExpressionsStrings.RegexDLicenceStripHeadersMotorVehicleLicence2018, String.Empty).Trim();
                    if (!String.IsNullOrWhiteSpace(cleanedDataLine))
                    {
                        ldDriverLicence.first_names = cleanedDataLine;
                        dataParseStage = DataParseStages.MiddleName;
                    }

                    break;
                case DataParseStages.MiddleName:
                    cleanedDataLine = Regex.Replace(cleanedDataLine, RegularExpressionsStrings.RegexDLicenceStripHeadersMotorVehicleLicence2018, String.Empty).Trim();
                    if (!String.IsNullOrWhiteSpace(cleanedDataLine))
                    {
                        ldDriverLicence.middle_names = cleanedDataLine;
                        // After the middle name the stage returns to Start, and further lines are
                        // ignored until a marker or label sets a stage.
                        dataParseStage = DataParseStages.Start;
                    }

                    break;
                // The stage returns to Start even when no date matches, so exactly one line is
                // tried as the date of birth.
                case DataParseStages.DOB:
                    CultureInfo cultureInfo = new CultureInfo(STR_CULTURE_INFO);
                    string patternToMatch = RegularExpressionsStrings.RegexDateFull;
                    string dateFormat = patternToMatch;
                    if (Regex.IsMatch(cleanedDataLine, patternToMatch))
                    {
                        // The matched line is split on '-' and its parts are written in reverse
                        // order with STR_MSG_NEW_DT, so '12-05-1980' becomes '1980-05-12'.
                        string[] arrParts = cleanedDataLine.Split('-');
                        ldDriverLicence.dob = String.Format(STR_MSG_NEW_DT, arrParts[2], arrParts[1], arrParts[0]);
                    }

                    dataParseStage = DataParseStages.Start;
                    break;
                case DataParseStages.LicenceNumber:
                    // The number is cleared first, so a later LicenceNumber line replaces an
                    // earlier result, even with an empty one.
                    ldDriverLicence.licence_no = String.Empty;
                    Match match = Regex.Match(cleanedDataLine, RegularExpressionsStrings.RegexPersonNO);
                    if (match.Success)
                    {
                        ldDriverLicence.licence_no = match.Value;
                    }
                    else if (strDataLine.Replace(STR_SPACE, STR_EMPTY).Length >= 8)
                    {
                        cleanedDataLine = strDataLine.Replace(STR_SPACE, STR_EMPTY);
                        string firstPart = cleanedDataLine.Substring(0, 8);
                        string characters = firstPart.Substring(0, 2).Replace(STR_L, STR_1).Replace(STR_I, STR_I1).Replace(STR_Il, STR_I1);
                        characters += firstPart.Substring(2, 6).Replace(STR_1, STR_L).Replace(STR_il, STR_L).Replace(STR_I1, STR_I).Replace(STR_II, STR_I).Replace(STR_Il, STR_I);
                        match = Regex.Match(characters, RegularExpressionsStrings.RegexPersonNO);
                        if (match.Success)
                        {
                            ldDriverLicence.licence_no = match.Value;
                        }
                    }

                    // Once a number is found it is removed from the line, and the rest is searched
                    // with RegexValidFullAU2 for the licence version, so one line can supply both.
                    if (!String.IsNullOrWhiteSpace(ldDriverLicence.licence_no))
                    {
                        cleanedDataLine = cleanedDataLine.Replace(ldDriverLicence.licence_no, STR_EMPTY);
                        Match match1 = Regex.Match(cleanedDataLine, RegularExpressionsStrings.RegexValidFullAU2);
                        if (match1.Success)
                        {
                            ldDriverLicence.licence_version = match1.Value;
                        }
                    }

                    // If this line gave no version, the next line is read as the version;
                    // otherwise reading returns to Start.
                    dataParseStage = DataParseStages.Start;
                    if (String.IsNullOrWhiteSpace(ldDriverLicence.licence_version))
                    {
                        dataParseStage = DataParseStages.LicenceVersion;
                    }

                    break;
                case DataParseStages.LicenceVersion:
                    // The whole line is stored first and replaced by the RegexValidFullAU2 match
                    // when there is one, so an unmatched line is still kept as the version.
                    ldDriverLicence.licence_version = cleanedDataLine;
                    Match match2 = Regex.Match(cleanedDataLine, RegularExpressionsStrings.RegexValidFullAU2);
                    if (match2.Success)
                    {
                        ldDriverLicence.licence_version = match2.Value;
                    }

                    dataParseStage = DataParseStages.Start;
                    break;
                case DataParseStages.Address:
                    ldDriverLicence.address = cleanedDataLine;
                    // Address takes exactly one line. Suburb, City and Postcode follow in that
                    // order, the first two advancing only on non-empty text.
                    dataParseStage = DataParseStages.Suburb;
                    break;
                case DataParseStages.Suburb:
                    cleanedDataLine = Regex.Replace(cleanedDataLine, RegularExpressionsStrings.RegexDLicenceStripHeadersMotorVehicleLicence2018, String.Empty).Trim();
                    if (!String.IsNullOrWhiteSpace(cleanedDataLine))
                    {
                        ldDriverLicence.suburb = cleanedDataLine;
                        dataParseStage = DataParseStages.City;
                    }

                    break;
                case DataParseStages.City:
                    cleanedDataLine = Regex.Replace(cleanedDataLine, RegularExpressionsStrings.RegexDLicenceStripHeadersMotorVehicleLicence2018, String.Empty).Trim();
                    if (!String.IsNullOrWhiteSpace(cleanedDataLine))
                    {
                        ldDriverLicence.city = cleanedDataLine;
                        dataParseStage = DataParseStages.Postcode;
                    }

                    break;
                case DataParseStages.Postcode:
                    // Postcode and conditions each take the whole cleaned line and reset the stage
                    // to Start.
                    ldDriverLicence.postcode = cleanedDataLine;
                    dataParseStage = DataParseStages.Start;
                    break;
                case DataParseStages.Conditions:
                    ldDriverLicence.conditions = cleanedDataLine;
                    dataParseStage = DataParseStages.Start;
                    break;
            }
            return dataParseStage;
        }
        #region Parse Constants

        /// <summary>
        /// Message of the ArgumentException that DriverLicenceOcr catches to retry with a rotated
        /// image.
        /// </summary>
        private const String STR_MSG_NO_HEADER = "The licence could not be parsed. This was for one of the following reasons: The scanned licence is not valid, The scanned licence is too old OR the scanned licence is corrupted or incomplete.";
        private const String STR_MSG_START_PARSE = "Collected the following lines.. now to identify data points";
        private const String STR_MSG_STAGE_CHANGE = "LL-902_Previous stage [{0}]";
        private const String STR_MSG_FIND_STAGE_CHANGE = "[attempting to find] new stage";
        private const String STR_MSG_STAGE_CHANGE_ERR = "Unnecessary to change stage";
        private const String STR_MSG_NEW_DT = "{0}-{1}-{2}";

        private const String STR_CULTURE_INFO = "en-US";
        private const String STR_SPACE = " ";
        private const String STR_EMPTY = "";
        private const String STR_DASH = "-";
        private const String REGEX_SPACES = " ";
        private const String STR_L = "L";
        private const String STR_I = "I";
        private const String STR_I1 = "I1";
        private const String STR_1 = "1";
        private const String STR_Il = "Il";
        private const String STR_il = "il";
        private const String STR_II = "II";
        /// <summary>
        /// STR_HEADER_1 only marks that a card was found, while STR_HEADER_2 to STR_HEADER_6 also
        /// select the motor vehicle layout.
        /// </summary>
        private const String STR_HEADER_1 = "NEW ZEALAND DRIVER LICENCE";
        private const String STR_HEADER_2 = "NEW ZEALAND MOTOR VEHICLE DRIVER'S LICENCE";
        private const String STR_HEADER_3 = "NEW ZEALAND MOTOR VEHICLE DRIVERS LICENCE";
        private const String STR_HEADER_4 = "NEW ZEALAND MOTOR VEHICLE DRIVERS LIGENCE";
        private const String STR_HEADER_5 = "NEW ZEALAND MOTOR VEHICLE DRIVERS Y UCENCE";
        private const String STR_HEADER_6 = "MOTOR WEHICLE DRIVERS LICENCE";
        private const String STR_HEADER_7 = "OR OTHER FORM OF IDENTIFICATION";
        /// <summary>
        /// Surname and Christian Names select the motor vehicle layout in GetLicenceData. First
        /// Names, Usual Address and District, with their variants, select DriverLicence. The
        /// remaining labels are used by MotorVehifleLicenceParser.
        /// </summary>
        private const String STR_HEADER_8_1 = "Surname";
        private const String STR_HEADER_8_2 = "Christian Names";
        private const String STR_HEADER_8_3 = "First Names";
        private const String STR_HEADER_8_3_1 = "First names";
        private const String STR_HEADER_8_4 = "Usual Address";
        private const String STR_HEADER_8_4_1 = "Usual address";
        private const String STR_HEADER_8_5 = "District";
        private const String STR_HEADER_8_5_1 = "Discict";
        private const String STR_HEADER_8_6 = "Address";
        private const String STR_HEADER_8_7_1 = "Licence No";
        private const String STR_HEADER_8_8 = "Date of Birth";
        private const String STR_HEADER_8_10 = "Licence Type";
        /// <summary>
        /// These are the spellings accepted as a conditions label, each with its own distance
        /// allowance in MotorVehifleLicenceParser.
        /// </summary>
        private const String STR_HEADER_8_11 = "Conditions";
        private const String STR_HEADER_8_12 = "Dutics";
        private const String STR_HEADER_8_13 = "Dolive";
        private const String STR_HEADER_8_14 = "Cunditions";
        private const String STR_HEADER_8_15 = "Dualice";
        /// <summary>
        /// Numbered field markers of the DriverLicence layout, compared after spaces are removed;
        /// case matters in the switch.
        /// </summary>
        private const String STR_LICENCE_NO_1 = "1";
        private const String STR_LICENCE_NO_2 = "2";
        private const String STR_LICENCE_NO_3 = "3";
        private const String STR_LICENCE_NO_4A = "4a";
        private const String STR_LICENCE_NO_4B = "4b";
        private const String STR_LICENCE_NO_4B_1 = "46";
        private const String STR_LICENCE_NO_4B_2 = "40";
        private const String STR_LICENCE_NO_5A = "5a";
        private const String STR_LICENCE_NO_5A_1 = "Sa";
        private const String STR_LICENCE_NO_5A_2 = "sa";
        private const String STR_LICENCE_NO_5B = "5b";
        private const String STR_LICENCE_NO_5B_1 = "56";
        private const String STR_LICENCE_NO_5B_2 = "50";
        private const String STR_LICENCE_NO_6 = "6";
        private const String STR_LICENCE_NO_7 = "7";
        /// <summary>
        /// Accepted only in the prefix switch, where it acts as a LicenceVersion marker.
        /// </summary>
        private const String STR_LICENCE_NO_8 = "TRANSITLICENCENO";
        private const String STR_PARSE_1 = "^(\\*+;{0,2})(\\w*)(;{0,2})";
        private const String STR_PARSE_1_1 = "ADDRESS";
        private const String STR_PARSE_9 = @"^(F|M){1}[\s\n]?\d{8}";
        /// <summary>
        /// Two copies of RegexNZPostCode joined and anchored to the end of the line. The parsers
        /// use a match to start the date-of-birth stage.
        /// </summary>
        private const String STR_PARSE_10 = RegularExpressionsStrings.RegexNZPostCode + RegularExpressionsStrings.RegexNZPostCode + "$";
        /// <summary>
        /// Same pattern as STR_PARSE_9.
        /// </summary>
        private const string STR_PERSON_NO_2 = @"^(F|M){1}[\s\n]?\d{8}";
        private const String STR_PARSE_11 = "^(\\*+)*(.*)(;)*";
        /// <summary>
        /// Same as STR_PARSE_9 without the digits: F or M followed by one whitespace character.
        /// </summary>
        private const String STR_PARSE_12 = @"^(F|M){1}[\s\n]";
        #endregion

        /// <summary>
        /// Created on first use of CurrentImageHelper and reused by this instance for later
        /// rotations and crops.
        /// </summary>
        private ImageHelper _currentImageHelper;

        public ImageHelper CurrentImageHelper
        {
            get { return _currentImageHelper ?? (_currentImageHelper = new ImageHelper()); }
        }

        /// <summary>
        /// Rotates an image.
        /// </summary>
        /// <param name="image">The image to rotate.</param>
        /// <param name="rotationAngle">The angle to rotate.</param>
        /// <remarks>
        /// https://www.c-sharpcorner.com/UploadFile/3d39b4/rotate-bitmap/
        /// </remarks>

        public byte[] RotateImage(byte[] image, float rotationAngle)
        {
            // The bitmap created below has the same width and height as the decoded input,
            // whatever the angle.
            Image img = CurrentImageHelper.ConvertBytesToImage(image);

            // Create a new empty bitmap to hold rotated image 
            Bitmap rotatedBmp = new Bitmap(img.Width, img.Height);
            // Graphics class provides canvas for drawings. 
            Graphics g = Graphics.FromImage(rotatedBmp);
            // To retore original position of the image after rotation 
            g.TranslateTransform(rotatedBmp.Width / 2F, rotatedBmp.Height / 2F);
            // actual rotation of the image 
            g.RotateTransform(rotationAngle);
            // Reset translate transform 
            g.TranslateTransform(-(float)rotatedBmp.Width / 2F, -(float)rotatedBmp.Height / 2F);
            // High quality/Bi-cubic Interpolation
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            // Drawing at (0, 0) under the centre-based transform turns the image about its centre
            // by the given number of degrees.
            g.DrawImage(img, new Point(0, 0));
            // Dispose the Graphics class object. 
            g.Dispose();

            // The encoding of the returned bytes is decided by ImageHelper.ConvertImageToBytes.
            return CurrentImageHelper.ConvertImageToBytes(rotatedBmp);

        }

        /// <summary>
        /// Gets the portrait of the image.
        /// </summary>
        /// <param name="image">The image to process.</param>
        /// <returns>Bytes of the image.</returns>
        public byte[] DriverLicencePortrait(byte[] image)
        {
            //Analyze image to find the face
            ImageAnalysis results = AnalyzeImage(image);

            //Crop image around the faces
            byte[] imgPortrait = CroppedImage(image, results);

            // Errors from the analysis or from CroppedImage, including InvalidDataException when
            // no rectangle is found, go straight to the caller.
            return imgPortrait;
        }
        #region Private Methods

        /// <summary>
        /// Crop image portion based on the Face
        /// </summary>
        /// <param name="image">The image to process.</param>
        /// <param name="imageAnalysis">Object that stores the image analysis results.</param>
        /// <returns>Byte array of the image</returns>
        private byte[] CroppedImage(byte[] image, ImageAnalysis imageAnalysis)
        {
            // The crop rectangle starts empty, is filled from the first face, and can then be
            // replaced by a detected object; the two flags record which source supplied it.
            int faceWidth = 0, faceHeight = 0, faceLeft = 0, faceTop = 0;
            bool isFaceLocated = false;
            bool isObjectLocated = false;

            //Extract the first face from the faces array
            if (imageAnalysis.Faces != null && imageAnalysis.Faces.Count > 0)
            {
                // Only the first face is used, even when more are listed.
                FaceDescription face = imageAnalysis.Faces[0];
                faceWidth = face.FaceRectangle.Width;
                faceHeight = face.FaceRectangle.Height;
                faceLeft = face.FaceRectangle.Left;
                faceTop = face.FaceRectangle.Top;

                isFaceLocated = true;
            }

            int objectLocatedWidth = 0;

            if (imageAnalysis.Objects != null)
            {
                foreach (DetectedObject detectObj in imageAnalysis.Objects)
                {
                    // With a face, the first object that starts left of and above the face and is
                    // both wider and taller replaces the rectangle and ends the search. Example: a
                    // face at (100, 80) sized 60x70 and an object at (90, 70) sized 120x150 give a
                    // crop of (90, 70) 120x150.
                    if (isFaceLocated)
                    {
                        //To make sure the detected object is not smaller than the face 
                        if (detectObj.Rectangle.X < faceLeft && detectObj.Rectangle.Y < faceTop && detectObj.Rectangle.W > faceWidth && detectObj.Rectangle.H > faceHeight)
                        {
                            faceLeft = detectObj.Rectangle.X;
                            faceTop = detectObj.Rectangle.Y;
                            faceWidth = detectObj.Rectangle.W;
                            faceHeight = detectObj.Rectangle.H;

                            isObjectLocated = true;
                            break;
                        }
                    }
                    else
                    {
                        // Without a face, the widest object wins; ties keep the earlier object
                        // because the test is strictly greater.
                        if (detectObj.Rectangle.W > objectLocatedWidth)
                        {
                            objectLocatedWidth = detectObj.Rectangle.W;
                            faceLeft = detectObj.Rectangle.X;
                            faceTop = detectObj.Rectangle.Y;
                            faceWidth = detectObj.Rectangle.W;
                            faceHeight = detectObj.Rectangle.H;
                            isObjectLocated = true;
                        }
                    }
                }
            }

            // If neither source gave a rectangle, nothing is cropped and the method throws instead
            // of returning the image.
            if (isFaceLocated || isObjectLocated)
            {
                ImageConverter converter = new ImageConverter();
                // ImageConverter decodes the bytes here, separately from the ImageHelper used for
                // rotation, and CropImage receives a Bitmap copy.
                Image uploadedImage = (Image)converter.ConvertFrom(image);
                Bitmap originalBitmap = new Bitmap(uploadedImage);

                using (Bitmap croppedBitmap = CurrentImageHelper.CropImage(originalBitmap, new Size(faceWidth, faceHeight), faceLeft, faceTop))
                {
                    using (MemoryStream memory = new MemoryStream())
                    {
                        // The crop is always re-encoded as JPEG, whatever the input format.
                        croppedBitmap.Save(memory, System.Drawing.Imaging.ImageFormat.Jpeg);
                        byte[] buffer = memory.ToArray();

                        return buffer;
                    }
                }
            }
            throw new System.IO.InvalidDataException("No geometry found while analyzing the image");
        }
        #endregion
        #region Supporting Classes

        /// <summary>
        /// The values are ordered and spaced so the parsers can use &lt; to allow only forward
        /// stage moves. MiddleName, IssueDate and ExpiryDate sit between the main steps, and
        /// Conditions is last. Start (0) means no field is being read.
        /// </summary>
        private enum DataParseStages
        {
            Start = 0,
            Surname = 10,
            FirstName = 20,
            MiddleName = 25,
            DOB = 30,
            IssueDate = 33,
            ExpiryDate = 36,
            LicenceNumber = 40,
            LicenceVersion = 50,
            Address = 60,
            Suburb = 70,
            City = 80,
            Postcode = 90,
            Conditions = 100
        }
        #endregion
    }
}
