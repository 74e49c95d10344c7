/*
 * Provides a shared base for marketing template logic. It gives derived classes lazily built
 * business-rule helpers and text utilities for merge fields, XSLT output and encrypted ids. Each
 * helper property builds its object on first use with this instance's session and connection
 * adapter, copies the current CacheMode and OperatingMode, then returns that same object on every
 * later call. Merge fields are found by scanning text for %%...%% tokens and matching them against
 * the marketing replacement lookups from the environment helper. For XSL output,
 * ReplaceXslTemplateAmpersands can prepare a template before GetXslTransformedData applies it, and
 * RemoveByteOrderMark can strip the mark that the UTF-8 writer may put at the start of the result.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;
using GarveRo.Core.BusinessRules;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataAccess;
using Welvorio.Package.Core.BusinessRules.Server;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.Common.Cryptography;

namespace Welvorio.Package.Core.BusinessRules.Marketing.Implementation;

/// <summary>
/// Abstract, so only derived classes are built; the session and optional connection adapter go to
/// BRBase.
/// </summary>
public abstract class MarketingTemplateBase : BRBase
{
    public const string Url_Dealerzone_Marketing = "/public/mcmkt.aspx";
    /// <summary>
    /// Accepts one or more four-character groups of letters, digits, + and /, where the last group
    /// may end in one or two '=' characters; "QUJD" and "QUI=" match, while an empty string or
    /// "QUJ" does not.
    /// </summary>
    public const string Regex_Base64LikeString = "^([A-Za-z0-9+/]{4})*([A-Za-z0-9+/]{4}|[A-Za-z0-9+/]{3}=|[A-Za-z0-9+/]{2}==)$";
    internal const string ReplacementMarker = "[ReplaceMe1]";

    private BRWorkflow _workflow;
    private BREnvironment _environment;
    private BRInterface _interface;
    private BRVehicle _vehicle;
    private BRDealerzone _dealerzone;
    private BRCompany _company;
    private BRReportContext _reportContext;
    private BRAzure _azure;
    private BRMarketing _marketing;
    private BRTrade _trade;

    /// <summary>
    /// The UTF-8 preamble decoded back into text, so RemoveByteOrderMark can compare it character
    /// by character against the start of a decoded string.
    /// </summary>
    protected readonly string BYTE_ORDER_MARK_UTF8 = Encoding.UTF8.GetString(Encoding.UTF8.GetPreamble());

    /// <summary>
    /// A backslash, the platform newline, then another backslash; it is virtual, so derived classes
    /// may supply another value.
    /// </summary>
    internal virtual string SubstituteSlash => @"\" + Environment.NewLine + @"\";

    //*** Constructor Methods ***

    public MarketingTemplateBase(UserSessionContextBase userSession) : this(userSession, null)
    {
    }

    /// <summary>
    /// The one-argument constructor forwards here with a null connection adapter, which is passed
    /// unchanged to BRBase.
    /// </summary>
    public MarketingTemplateBase(UserSessionContextBase userSession, IConnectionAdapter connectionAdapter) : base(userSession, connectionAdapter)
    {
    }


    //*** Workflow Integration Methods ***

    #region Workflow Integration

    protected BRWorkflow CurrentBRWorkflow
    {
        get
        {
            if (_workflow == null)
            {
                // The helper gets the same session and connection adapter as this object. The
                // modes are copied only at creation, so later changes to this object's CacheMode
                // or OperatingMode do not reach a helper that is already built.
                _workflow = new BRWorkflow(CurrentUserSession, CurrentConnectionAdapter);
                _workflow.CacheMode = CacheMode;
                _workflow.OperatingMode = OperatingMode;
            }
            return _workflow;
        }
    }

    #endregion


    //*** Environment Integration Methods ***

    #region Environment Integration

    public BREnvironment CurrentBREnvironment
    {
        get
        {
            if (_environment == null)
            {
                _environment = new BREnvironment(CurrentUserSession, CurrentConnectionAdapter);
                _environment.CacheMode = CacheMode;
                _environment.OperatingMode = OperatingMode;
            }
            return _environment;
        }
    }

    #endregion


    //*** Interface Integration Methods ***

    #region Interface Integration

    internal BRInterface CurrentBRInterface
    {
        get
        {
            if (_interface == null)
            {
                _interface = new BRInterface(CurrentUserSession, CurrentConnectionAdapter);
                _interface.CacheMode = CacheMode;
                _interface.OperatingMode = OperatingMode;
            }
            return _interface;
        }
    }

    #endregion


    //*** Vehicle Integration Methods ***

    #region Vehicle Integration

    private BRVehicle CurrentBRVehicle
    {
        get
        {
            if (_vehicle == null)
            {
                _vehicle = new BRVehicle(CurrentUserSession, CurrentConnectionAdapter);
                _vehicle.CacheMode = CacheMode;
                _vehicle.OperatingMode = OperatingMode;
            }
            return _vehicle;
        }
    }

    #endregion


    //*** Dealerzone Integration Methods ***

    #region Dealerzone Integration

    internal BRDealerzone CurrentBRDealerzone
    {
        get
        {
            if (_dealerzone == null)
            {
                _dealerzone = new BRDealerzone(CurrentUserSession, CurrentConnectionAdapter);
                _dealerzone.CacheMode = CacheMode;
                _dealerzone.OperatingMode = OperatingMode;
            }
            return _dealerzone;
        }
    }

    #endregion


    //*** Company Integration Methods ***

    #region Company Integration

    internal BRCompany CurrentBRCompany
    {
        get
        {
            if (_company == null)
            {
                _company = new BRCompany(CurrentUserSession, CurrentConnectionAdapter);
                _company.CacheMode = CacheMode;
                _company.OperatingMode = OperatingMode;
            }
            return _company;
        }
    }

    #endregion


    //*** Report Context Integration Methods ***

    #region Report Context Integration

    public BRReportContext CurrentBRReportContext
    {
        get
        {
            if (_reportContext == null)
            {
                _reportContext = new BRReportContext(CurrentUserSession, CurrentConnectionAdapter);
                _reportContext.CacheMode = CacheMode;
                _reportContext.OperatingMode = OperatingMode;
            }
            return _reportContext;
        }
    }

    #endregion

    //*** Azure Integration Methods ***

    #region Azure Integration

    public BRAzure CurrentBRAzure
    {
        get
        {
            if (_azure == null)
            {
                // Reading this property also builds the dealerzone helper if needed, because the
                // marketing storage container token comes from it; the token is fixed once the
                // Azure helper exists.
                _azure = new BRAzure(CurrentUserSession, CurrentConnectionAdapter, CurrentBRDealerzone.GetStorageContainerTokenMarketing());
                _azure.CacheMode = CacheMode;
                _azure.OperatingMode = OperatingMode;
            }
            return _azure;
        }
    }

    #endregion

    //*** Marketing Integration Methods ***

    #region Marketing Integration

    public BRMarketing CurrentBRMarketing
    {
        get
        {
            if (_marketing == null)
            {
                _marketing = new BRMarketing(CurrentUserSession, CurrentConnectionAdapter);
                _marketing.CacheMode = CacheMode;
                _marketing.OperatingMode = OperatingMode;
            }
            return _marketing;
        }
    }

    #endregion


    //*** Trade Integration Methods ***

    #region Trade Integration

    internal BRTrade CurrentBRTrade
    {
        get
        {
            if (_trade == null)
            {
                _trade = new BRTrade(CurrentUserSession, CurrentConnectionAdapter);
                _trade.CacheMode = CacheMode;
                _trade.OperatingMode = OperatingMode;
            }
            return _trade;
        }
    }

    #endregion

    //*** Utility Methods ***

    internal List<DOLookupInternal> GetLookups(string itemString, List<DOLookupInternal> lookups)
    {
        if (lookups == null)
        {
            lookups = new List<DOLookupInternal>();
        }

        // The match is lazy, so "%%A%% and %%B%%" yields "%%A%%" and "%%B%%", not one span from
        // the first %% to the last. Each match keeps its %% delimiters, so lookup References are
        // compared with the delimiters included.
        var matches = Regex.Matches(itemString, "%%(.+?)%%");
        // The full replacement lookup set is fetched again on every call.
        var lookUpInternals = CurrentBREnvironment.SelectLookupInternalCollection(LookupInternalCollection.MarketingItemReplacement, Guid.Empty, false).Cast<DOLookupInternal>().ToList();
        foreach (Match match in matches)
        {
            var foundLookup = lookUpInternals.FirstOrDefault(p => p.Reference.Equals(match.Value, StringComparison.InvariantCultureIgnoreCase));
            // A token with no matching lookup is ignored, and a lookup already in the list, as
            // judged by List.Contains, is not added twice, so "%%X%% %%X%%" adds one entry. A list
            // passed in is extended in place and then returned.
            if (foundLookup != null && !lookups.Contains(foundLookup))
            {
                lookups.Add(foundLookup);
            }
        }
        return lookups;
    }

    /// <summary>
    /// Starts the search from a new empty list.
    /// </summary>
    internal List<DOLookupInternal> GetLookups(string itemString)
    {
        return GetLookups(itemString, null);
    }

    /// <summary>
    /// The merge fields that a template's content names.
    /// </summary>
    protected List<DOLookupInternal> GetContainedTemplateFields(string templateContent)
    {
        return GetLookups(templateContent);
    }

    protected string GetDealerzoneBaseAddressBrowse()
    {
        return CurrentBRDealerzone.GetDealerzoneBaseAddressBrowse();
    }

    // The XSL templates that the letter and SMS merges fill in are resources that are not in the
    // sources; each is empty here.
    protected static readonly string _baseTemplateBodyTop = string.Empty;

    protected string GetXsltTemplate()
    {
        return string.Empty;
    }

    public string BuildEncryptedEncodedIdUrl(Guid id)
    {
        // The same server key must be used to decrypt the value, or the id cannot be recovered.
        var ek = ServerSettings.GetServerEncryptionKey();
        // The Guid is encrypted in its default hyphenated text form, and the result is URL-encoded
        // so that any reserved characters in the ciphertext can sit in a query string.
        return HttpUtility.UrlEncode(Hashing.Encrypt(id.ToString(), ek));
    }

    /// <summary>
    /// Compiles the XSL from a string, applies it to the XML source and returns the output decoded
    /// from UTF-8.
    /// </summary>
    protected static string GetXslTransformedData(string xmlSourceData, string xslTemplate)
    {
        string result = string.Empty;
        XslCompiledTransform xslCompiledTransform = new XslCompiledTransform();
        // The XSLT document() function and embedded script blocks are turned off.
        XsltSettings xsltSettings = new XsltSettings(false, false);

        // A DTD in the template is parsed, but because the resolver is null, no external entity is
        // fetched.
        XmlReaderSettings settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Parse, XmlResolver = null };
        XsltArgumentList argumentList = new XsltArgumentList();
        XsltExtensions xsltExtensions = new XsltExtensions();

        // A stylesheet reaches the XsltExtensions methods by binding a prefix to the
        // urn:XsltExtensions namespace.
        argumentList.AddExtensionObject("urn:XsltExtensions", xsltExtensions);

        using (XmlReader streamReader = XmlReader.Create(new StringReader(xslTemplate), settings))
        {
            // No stylesheet resolver is given, so external imports and includes are not resolved.
            xslCompiledTransform.Load(streamReader, xsltSettings, null);
            XPathDocument input = new XPathDocument(new StringReader(xmlSourceData));
            using (var memoryStream = new MemoryStream())
            {
                using (var xmlTextWriter = new XmlTextWriter(memoryStream, Encoding.UTF8))
                {
                    xslCompiledTransform.Transform(input, argumentList, xmlTextWriter);
                    memoryStream.Position = 0;
                    // The whole buffer is decoded. Because the writer uses Encoding.UTF8, the text
                    // can begin with the byte order mark character.
                    result = Encoding.UTF8.GetString(memoryStream.ToArray());
                }
            }
        }

        return result;
    }

    protected string ReplaceXslTemplateAmpersands(string xslTemplate)
    {
        // Escape the ampersands found in the template.
        var allAmpersands = Regex.Matches(xslTemplate, @"&.*?(?=;)", RegexOptions.IgnoreCase)
            .OfType<Match>()
            .GroupBy(x => x.Value);
        // Matches are grouped by text, so each distinct sequence is handled once. The template is
        // then rewritten in a single pass, so inserted text is not escaped again.
        var ampersandKeys = new HashSet<string>();
        foreach (var ampersand in allAmpersands)
        {
            // Numeric character references are left alone, unless they contain xA.
            if (!ampersand.Key.Contains("xA") && ampersand.Key.Contains("&#"))
            {
                // The xA test is case-sensitive. "&#xa;" is left as it is, while "&#xA;" is
                // escaped.
                continue;
            }

            ampersandKeys.Add(ampersand.Key);
        }

        // For example, "&nbsp;" matches "&nbsp" and becomes "&amp;nbsp;", "&#160;" stays, and
        // "&#xA;" becomes "&amp;#xA;". A match runs from & to just before the next ; on the same
        // line, so "a & b;" escapes "& b". An & with no later ; on its line is not matched and is
        // left unchanged.
        xslTemplate = Regex.Replace(xslTemplate, @"&.*?(?=;)",
            m => ampersandKeys.Contains(m.Value) ? m.Value.Replace("&", "&amp;") : m.Value,
            RegexOptions.IgnoreCase);

        return xslTemplate;
    }

    /// <summary>
    /// Removes the leading characters only when every character of the decoded mark matches the
    /// start of result. A string shorter than the mark, including an empty one, comes back
    /// unchanged.
    /// </summary>
    protected string RemoveByteOrderMark(string result)
    {
        var matchBOM = true;
        var csBOM = BYTE_ORDER_MARK_UTF8.ToCharArray();
        for (var i = 0; i < csBOM.Length; i++)
        {
            // The length check keeps a short result from being indexed past its end. The loop
            // continues after a mismatch, but the flag stays false.
            if (i >= result.Length || result[i] != csBOM[i])
            {
               matchBOM = false;
            }
        }

        if (matchBOM)
        {
            // This means that we found the byte order markings at the beginning of the result - strip them off
            result = result.Remove(0, BYTE_ORDER_MARK_UTF8.Length);
        }

        return result;
    }
}
