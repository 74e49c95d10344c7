/*
 * Turns a campaign's letter template into a PDF and stores it as a task document.
 * PerformTemplateMerge builds an XSLT from the template, transforms the task's XML with it, and
 * passes the result through a rich-text report spec to get PDF bytes. PerformCorrespondence then
 * uploads those bytes and marks the result successful only if the task is still scheduled and
 * unchanged. The base class supplies the transform helpers and the environment, workflow, report
 * and storage services.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Xml;
using System.Threading;
using GarveRo.Core.BusinessRules;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataAccess;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessRules.DealerzoneService;
using Welvorio.Package.Core.BusinessRules.Marketing.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.Common;
using Welvorio.Utilities.Common.Constants;
using DOLookupInternal = Welvorio.Package.Core.DataObjects.DOLookupInternal;


namespace Welvorio.Package.Core.BusinessRules.Marketing.Implementation
{
  public class MarketingTemplateLetter : MarketingTemplateBase, IMarketingTemplateType
  {
    public MarketingTemplateLetter(UserSessionContextBase userSession)
      : this(userSession, null)
    {
    }

    public MarketingTemplateLetter(UserSessionContextBase userSession, IConnectionAdapter connectionAdapter)
      : base(userSession, connectionAdapter)
    {
    }

    public static TaskType TaskType
    {
      get { return TaskType.MarketingPrintLetter; }
    }

    public List<DOLookupInternal> GetContainedTemplateFields(DOCampaign campaign)
    {
      return GetContainedTemplateFields(campaign.TemplateContentLetter);
    }

    public DOMarketingOutput PerformTemplateMerge(DOTask task, DOCampaign campaign, XmlDocument doc)
    {
      var retval = new DOMarketingOutput();

      // A blank or whitespace-only letter template throws, naming the campaign and task, instead
      // of returning an empty output.
      if (!string.IsNullOrWhiteSpace(campaign.TemplateContentLetter))
      {
        string xrText = ReplaceTemplateFields(campaign.TemplateContentLetter);
        string comment = GetReportXrTransformedData(doc.InnerXml, xrText);

        DOReportSpec reportSpec = CurrentBREnvironment.SelectReportSpec(ExternalConstants.ReportSpecId_RichTextTemplate);
        // The transformed markup travels in the Comment of a second, unnamed-in-storage report
        // spec, which reaches the rich-text report as its single ReportSpec argument.
        DOReportSpec comReportSpec = new DOReportSpec();
        comReportSpec.Name = "Report";
        comReportSpec.Comment = comment;

        DOReportParam reportParam = new DOReportParam();
        reportParam.Name = "ReportSpec";
        reportParam.ParamValue = comReportSpec;

        // Clearing first leaves the selected spec with exactly this one argument; the same
        // parameter is also passed separately in the collection below.
        reportSpec.ReportArguments.Clear();
        reportSpec.ReportArguments.Add(reportParam);

        DOBaseCollection param = new DOBaseCollection();
        param.Add(reportParam);

        reportSpec.MarginBottom = 0.5m;

        byte[] result = CurrentBRReportContext.RunReportPdf(reportSpec, param);

        retval.LetterBytesOutput = result;
      }
      else
      {
        throw new Exception(string.Format("Campaign {0} does not have a Letter template defined for task {1}", campaign.CampaignId, task.TaskId));
      }
      return retval;
    }

    public DOMarketingCorrespondenceResult PerformCorrespondence(DOTask task, DOCampaign campaign, DOMarketingOutput data, CancellationToken cancellationToken)
    {
      var retval = new DOMarketingCorrespondenceResult(task);

      var filename = GetFilename();
      // The PDF goes into a folder named after the task's Id, under a timestamped file name, with
      // the campaign name passed along.
      var upload = CurrentBRAzure.UploadDocument(string.Format("CampaignMarketing/{0}", task.Id.ToString()), filename, data.LetterBytesOutput
          , DocumentCategory.DealerDocumentToElbelio, campaign.Name);

      if (!string.IsNullOrWhiteSpace(upload.Url))
      {
        var currentTask = CurrentBRWorkflow.SelectTask(task.TaskId, false);

        // Check that the status is still not sent and the last modified date is the same - a task could have been manually updated 
        var cancelled = cancellationToken.IsCancellationRequested;
        // If any of these checks fails nothing is thrown: the result stays unsuccessful and
        // without a URL, while the uploaded document stays stored.
        if (currentTask.TaskStatus.Member == (int)TaskStatus.Scheduled
          && currentTask.ModifiedDate == task.ModifiedDate
          && !cancelled)
        {
          retval.Url = upload.Url;
          retval.Success = true;
          retval.OutputMessage = data;
          // The recipient is set on the caller's own output object, since OutputMessage refers to
          // the same instance as data.
          retval.OutputMessage.Recipient = task.Customer1.PostalAddressSingleLine;
        }
        else
        {
          // stopping here to prevent overwriting the status of a task that has been cancelled and the message to get overwritten.
          retval.DisableTaskSave = true;
        }
      }
      else
      {
        // An empty or whitespace upload URL counts as a failed upload.
        throw new Exception(string.Format("Unable to create document file for the task {0}", task.TaskId));
      }

      return retval;
    }

    private string GetFilename()
    {
      // The name is a 14-digit timestamp from year down to seconds, so two letters made within the
      // same second get the same name.
      return string.Format("{0}.pdf", CurrentBREnvironment.GetCurrentDateTime().ToString("yyyyMMddHHmmss"));

    }

    private string ReplaceSpacesWithUnderlines(string text)
    {
      // The lazy group takes each token separately, so "[<<First Name>>] [<<Last Name>>]" becomes
      // "[<<First_Name>>] [<<Last_Name>>]".
      MatchCollection matches = Regex.Matches(text, @"\[<<(.*?)>>\]");

      foreach (Match match in matches)
      {
        text = text.Replace(match.Value, "[<<" + match.Groups[1].Value.Replace(" ", "_") + ">>]");
      }

      return text;
    }



    private string ReplaceTemplateFields(string text)
    {
      string selectedData = text;
      // Each matched token, already including its brackets, is searched for again wrapped in
      // another pair of [<< and >>] markers, and any such wrapped occurrence becomes N/A.
      MatchCollection matches = Regex.Matches(selectedData, @"\[<<(.*?)>>\]", RegexOptions.IgnoreCase);
      foreach (Match match in matches)
      {
        selectedData = selectedData.Replace("[<<" + match.Value + ">>]", "N/A");
      }

      selectedData = ReplaceSpacesWithUnderlines(selectedData);

      // The prepared template text is inserted into the shared XSLT shell at its #ReportXSLText#
      // placeholder.
      string merged = GetXsltTemplate().Replace("#ReportXSLText#", selectedData);

      return merged;
    }


    public string BuildCallbackLink(DOTask task, DOCampaign campaign)
    {
      // Letters get no callback link, so an empty string is always returned.
      string callbackLink = string.Empty;

      return callbackLink;
    }

    private string GetReportXrTransformedData(string xmlData, string xsltData)
    {
      // Ampersands in the stylesheet are handled before the transform; afterwards three CSS
      // fragment constants are all mapped to the same transformed break value.
      xsltData = ReplaceXslTemplateAmpersands(xsltData);
      string result = GetXslTransformedData(xmlData, xsltData)
        .Replace(XmlConstants.CssBreakInHtmlElements, XmlConstants.CssBreakInHtmlElementsTransformed)
        .Replace(XmlConstants.CssLeftInHtmlElements, XmlConstants.CssBreakInHtmlElementsTransformed)
        .Replace(XmlConstants.CssBreakWordInHtmlElements, XmlConstants.CssBreakInHtmlElementsTransformed);
      result = RemoveByteOrderMark(result);
      // After the byte order mark goes, any leading run of newline characters is trimmed so the
      // text starts at its first content.
      return result.TrimStart(Environment.NewLine.ToCharArray());
    }
  }
}
