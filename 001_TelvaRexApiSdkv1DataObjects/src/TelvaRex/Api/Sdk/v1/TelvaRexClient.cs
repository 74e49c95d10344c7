using System;
using System.Collections.Generic;
using System.Net;
using TelvaRex.Api.Sdk.v1.DataObjects;
using TelvaRex.Api.Sdk.v1.DataObjects.Dealership;
using TelvaRex.Api.Sdk.v1.DataObjects.DidNotPurchaseSurvey;
using TelvaRex.Api.Sdk.v1.DataObjects.Survey;
using TelvaRex.Api.Sdk.v1.DataObjects.General;
using TelvaRex.Api.Sdk.v1.DataObjects.Reports;
using TelvaRex.Api.Sdk.v1.DataObjects.Dashboard;
using TelvaRex.Api.Sdk.v1.DataObjects.Rating;
using TelvaRex.Api.Sdk.v1.DataObjects.Workshop;
using Newtonsoft.Json;

namespace TelvaRex.Api.Sdk.v1
{
    public class TelvaRexClient
    {
        #region Properties

        private TelvaRexClientInternal _client;
        /// <summary>
        /// The internal client is created lazily from the credential properties as they stand on
        /// first use. Changing ClientId, ClientSecret or RefreshToken afterwards has no effect on
        /// the instance already built.
        /// </summary>
        private TelvaRexClientInternal Client
        {
            get
            {
                if (_client == null)
                {
                    _client = new TelvaRexClientInternal(ClientId, ClientSecret, RefreshToken);
                    // The proxy is explicitly set to null on creation. Any proxy wanted must be
                    // assigned through the Proxy property, which forces creation first and then
                    // overwrites this null.
                    _client.Proxy = null;
                }
                return _client;
            }
        }

        /// <summary>
        /// Reading or writing this property builds the internal client if it does not exist yet, so
        /// credentials must be set before the first touch.
        /// </summary>
        public IWebProxy Proxy
        {
            get { return Client.Proxy; }
            set { Client.Proxy = value; }
        }

        /// <summary>
        /// Stored here only; nothing in this class reads it or passes it to the internal client.
        /// </summary>
        public DTOAccessTokenResult AccessToken { get; set; }

        public string RefreshToken { get; set; }

        public string ClientId { get; set; }

        public string ClientSecret { get; set; }

        #endregion Properties

        /// <summary>
        /// Also triggers lazy creation of the internal client.
        /// </summary>
        public string GetClientBaseUrl()
        {
            return Client.BaseUrl;
        }
        /// <summary>
        /// Changes the base URL on the shared internal client, so every later call on this instance
        /// uses it.
        /// </summary>
        public void SetClientBaseUrl(string url)
        {
            Client.BaseUrl = url;
        }

        #region Constructor

        /// <summary>
        /// Setup api client to make authenticated requests
        /// </summary>
        /// <param name="clientId">Assigned client id</param>
        /// <param name="clientSecret">Assigned client secret</param>
        /// <param name="refreshToken">Client refresh token</param>
        public TelvaRexClient(string clientId, string clientSecret, string refreshToken)
        {
            RefreshToken = refreshToken;

            ClientId = clientId;
            ClientSecret = clientSecret;
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Login user to obtain access token - this access token will be pass along
        /// </summary>
        /// <param name="Username"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        public static DTOLoginResult Login(string username, string password, string clientId, string clientSecret)
        {
            // A throwaway client with an empty refresh token, used only for this login. It shares
            // no state with any instance of this class.
            var client = new TelvaRexClientInternal(clientId, clientSecret, string.Empty);
            return client.Login(username, password);
        }

        /// <summary>
        /// Login user to obtain access token - this access token will be pass along
        /// </summary>
        /// <param name="Username"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        public static DTOLoginResult Login(string username, string password, string clientId, string clientSecret, string baseUrl)
        {
            // Same as the overload above, but the base URL is set before login so the request goes
            // to that host.
            var client = new TelvaRexClientInternal(clientId, clientSecret, string.Empty) { BaseUrl = baseUrl };
            return client.Login(username, password);
        }

        /// <summary>
        /// Check if dealership is enabled
        /// </summary>
        /// <param name="ftpUsername">FTP Username</param>
        /// <param name="DealershipCode">Dealership upload code</param>
        /// <returns></returns>
        public bool DealershipEnabled(string ftpUsername, string dealershipCode)
        {
            // The code values are concatenated into the path without escaping. A value holding
            // '/', '?' or '#' changes which route is called.
            return TryGet<bool>("TelvaRex/DealershipEnabled/" + ftpUsername + "/" + dealershipCode);
        }

        /// <summary>
        /// Check if dealership is premium
        /// </summary>
        /// <param name="ftpUsername">FTP Username</param>
        /// <param name="DealershipCode">Dealership upload code</param>
        /// <returns></returns>
        public bool DealershipPremium(string ftpUsername, string dealershipCode)
        {
            return TryGet<bool>("TelvaRex/DealershipPremium/" + ftpUsername + "/" + dealershipCode);
        }

        /// <summary>
        /// Check if dealership has any disallowed products
        /// </summary>
        /// <param name="ftpUsername">FTP Username</param>
        /// <param name="DealershipCode">Dealership upload code</param>
        /// <returns></returns>
        public TelvaRexProducts DealershipDisallowedProducts(string ftpUsername, string dealershipCode)
        {
            return TryGet<TelvaRexProducts>("TelvaRex/DealershipDisallowedProducts/" + ftpUsername + "/" + dealershipCode);
        }


        /// <summary>
        /// Create survey
        /// </summary>
        /// <param name="survey">Survey to be created</param>
        /// <returns>Final survey with generated public id</returns>
        public DTOApiResult CreateSurvey(DTONewSurvey survey)
        {
            return TryPost<DTOApiResult>("TelvaRex/CreateSurvey", survey);
        }

        /// <summary>
        /// Get survey
        /// </summary>
        /// <param name="surveyId">Public survey id</param>
        /// <returns>Saved survey</returns>
        public DTOSurveyResult GetSurvey(Guid surveyId)
        {
            return TryGet<DTOSurveyResult>(string.Format("TelvaRex/GetSurvey/{0}", surveyId));
        }

        /// <summary>
        /// Complete survey
        /// </summary>
        /// <param name="survey">Survey to be updated</param>
        /// <returns>Saved survey</returns>
        public DTOApiResult CompleteSurvey(DTOSurveySubmission survey)
        {
            return TryPost<DTOApiResult>("TelvaRex/CompleteSurvey", survey);
        }

        /// <summary>
        /// Survey customer unsubscribe
        /// </summary>
        /// <param name="surveyId">survey id</param>
        /// <returns>Api result</returns>
        public DTOApiResult SurveyUnsubscribe(Guid surveyId)
        {
            // Posts with no body; the survey id in the path is the whole request.
            return TryPost<DTOApiResult>("TelvaRex/SurveyUnsubscribe/" + surveyId.ToString(), null);
        }

        /// <summary>
        /// Cancel customer unsubscribe
        /// </summary>
        /// <param name="surveyId">survey id</param>
        /// <returns>Api result</returns>
        public DTOApiResult SurveyCancelUnsubscribe(Guid surveyId)
        {
            return TryPost<DTOApiResult>("TelvaRex/SurveyCancelUnsubscribe/" + surveyId.ToString(), null);
        }

        /// <summary>
        /// Get dealer response request
        /// </summary>
        /// <param name="dealerResponseId">public dealer response id</param>
        /// <returns>dealer response request</returns>
        public DTODealerResponseRequest GetDealerResponseRequest(Guid dealerResponseId)
        {
            return TryGet<DTODealerResponseRequest>(string.Format("TelvaRex/GetDealerResponseRequest/{0}", dealerResponseId));
        }

        /// <summary>
        /// Submit dealer response
        /// </summary>
        /// <param name="dealerResponse">dealer response</param>
        /// <returns>API Result</returns>
        public DTOApiResult SubmitDealerResponse(DTODealerResponseSubmission dealerResponse)
        {
            return TryPost<DTOApiResult>("TelvaRex/SubmitDealerResponse", dealerResponse);
        }

        /// <summary>
        /// Dealership rating for public page
        /// </summary>
        /// <param name="dealershipPublicId">dealership public id</param>
        /// <returns></returns>
        public DTODealerRating GetDealerRatingSummary(string dealershipPublicId)
        {
            return TryGet<DTODealerRating>("TelvaRex/GetDealerRating/" + dealershipPublicId);
        }

        /// <summary>
        /// Dealership rating for dashboard page
        /// </summary>
        /// <param name="ftpUsername">FTP Username</param>
        /// <param name="dealershipCode">Dealership upload code</param>
        /// <returns></returns>
        public DTODealerRatingDashboard GetDealerRatingByAccount(string ftpUsername, string dealershipCode)
        {
            // Unlike the public endpoints, the dealership code goes in the query string here, not
            // the path.
            return TryGet<DTODealerRatingDashboard>("TelvaRexDashboard/GetDealerRating/" + ftpUsername + "?dealershipCode=" + dealershipCode);
        }

        /// <summary>
        /// Dealership recognition award winners
        /// </summary>
        /// <param name="year">Awards year</param>
        /// <returns>List of DTOAwardWinnerPublic</returns>
        public List<DTOAwardWinnerPublic> GetAwardWinners(int year)
        {
            return TryGet<List<DTOAwardWinnerPublic>>(string.Format("TelvaRex/GetAwardWinners/{0}", year));
        }

        /// <summary>
        /// Dealer public summary
        /// </summary>
        /// <param name="dealershipPublicId">dealership public id</param>
        /// <returns>List of DTODealerSummary</returns>
        public DTODealerSummary GetDealerSummary(string dealershipPublicId)
        {
            return TryGet<DTODealerSummary>("TelvaRex/GetDealerSummary/" + dealershipPublicId);
        }

        /// <summary>
        /// Dealer public surveys
        /// </summary>
        /// <param name="dealershipPublicId">dealership public id</param>
        /// <param name="pageNumber">page number</param>
        /// <param name="perPage">records per page</param>
        /// <returns>List of DTOSurveyDisplay</returns>
        public List<DTOSurveyDisplay> GetDealerSurveys(string dealershipPublicId, int pageNumber, int perPage)
        {
            // Paging values are sent as given; no range check is done here for zero or negative
            // input.
            return TryGet<List<DTOSurveyDisplay>>(string.Format("TelvaRex/GetDealerSurveys/{0}?pageNumber={1}&perPage={2}", dealershipPublicId, pageNumber, perPage));
        }

        /// <summary>
        /// Dealer public surveys
        /// </summary>
        /// <param name="dealershipPublicId">dealership public id</param>
        /// <param name="pageNumber">page number</param>
        /// <param name="perPage">records per page</param>
        /// <param name="filterType">filter type</param>
        /// <param name="latestReviewMonths">latest review in last x months</param>
        /// <returns>List of DTOSurveyDisplay</returns>
        public List<DTOSurveyDisplay> GetDealerSurveys(string dealershipPublicId, int pageNumber, int perPage, TelvaRexReviewFilterType filterType, int latestReviewMonths)
        {
            // The filter enum is sent as its integer value. Renumbering TelvaRexReviewFilterType
            // members changes what the server receives.
            return TryGet<List<DTOSurveyDisplay>>(string.Format("TelvaRex/GetDealerSurveys/{0}?pageNumber={1}&perPage={2}&filterType={3}&latestReviewMonths={4}", dealershipPublicId, pageNumber, perPage, (int)filterType, latestReviewMonths));
        }

        /// <summary>
        /// Get featured dealer for private dealership directory
        /// </summary>
        /// <returns></returns>
        public DTODealerDirectoryResult GetFeaturedDealer()
        {
            return TryGet<DTODealerDirectoryResult>("TelvaRex/GetFeaturedDealer");
        }

        /// <summary>
        /// Get dealer public reviews
        /// </summary>
        /// <param name="dealershipPublicId">dealership public id</param>
        /// <param name="pageNumber">page number</param>
        /// <param name="perPage">records per page</param>
        /// <returns>List of DTODealerReviewPublic</returns>
        public List<DTODealerReviewPublic> GetDealerReviewsPublic(string dealershipPublicId, int pageNumber, int perPage)
        {
            return TryGet<List<DTODealerReviewPublic>>(string.Format("TelvaRex/GetDealerReviewsPublic/{0}?pageNumber={1}&perPage={2}", dealershipPublicId, pageNumber, perPage));
        }

        /// <summary>
        /// Dealership vehicle report public
        /// </summary>
        /// <param name="year">Year - format - YYYY</param>
        /// <param name="make">Make</param>
        /// <param name="model">Model</param>
        /// <param name="maxComments">Max comment records</param>
        /// <returns></returns>
        public DTOVehicleReport GetVehicleReportPublic(int year, string make, string model, int maxComments)
        {
            // Make and model are placed in the path unescaped. A model name containing a space or
            // '/' is sent as is.
            return TryGet<DTOVehicleReport>(string.Format("TelvaRex/VehicleReportPublic/{0}/{1}/{2}?maxComments={3}", year, make, model, maxComments));
        }

        public DTOSasToken GetDealershipRatingToken(string ftpUsername, string dealershipCode, string dealershipPublicId)
        {
            // Query values are concatenated without URL encoding. An '&' or '=' inside a value
            // splits it into extra parameters.
            return TryGet<DTOSasToken>("TelvaRex/GetDealershipRatingToken?ftpUsername=" + ftpUsername + "&dealershipCode=" + dealershipCode + "&dealershipPublicId=" + dealershipPublicId);
        }

        public DTOSasToken GetVehicleRatingToken(string ftpUsername, string dealershipCode, string dealershipPublicId)
        {
            return TryGet<DTOSasToken>("TelvaRex/GetVehicleRatingToken?ftpUsername=" + ftpUsername + "&dealershipCode=" + dealershipCode + "&dealershipPublicId=" + dealershipPublicId);
        }

        public string GetRatingAccessSignature()
        {
            return TryGet<string>("TelvaRex/GetRatingAccessSignature");
        }

        /// <summary>
        /// Active survey count
        /// </summary>
        /// <returns>Count</returns>
        public int GetActiveSurveyCount()
        {
            return TryGet<int>("TelvaRex/GetActiveSurveyCount");
        }

        /// <summary>
        /// Active dealer count
        /// </summary>
        /// <returns>Count</returns>
        public int GetActiveDealerCount()
        {
            return TryGet<int>("TelvaRex/GetActiveDealerCount");
        }

        /// <summary>
        /// Create Did Not Purchase survey
        /// </summary>
        /// <param name="survey">Survey to be created</param>
        /// <returns>Final survey with generated public id</returns>
        public DTOApiResult CreateDidNotPurchaseSurvey(DTONewDNPSurvey survey)
        {
            return TryPost<DTOApiResult>("TelvaRex/CreateDidNotPurchaseSurvey", survey);
        }

        /// <summary>
        /// Get Did Not Purchase survey
        /// </summary>
        /// <param name="surveyId">Public survey id</param>
        /// <returns>Saved survey</returns>
        public DTODNPSurveyResult GetDidNotPurchaseSurvey(Guid surveyId)
        {
            return TryGet<DTODNPSurveyResult>(string.Format("TelvaRex/GetDidNotPurchaseSurvey/{0}", surveyId));
        }

        /// <summary>
        /// Complete Did Not Purchase survey
        /// </summary>
        /// <param name="survey">Survey to be updated</param>
        /// <returns>Saved survey</returns>
        public DTOApiResult CompleteDidNotPurchaseSurvey(DTODNPSurveySubmission survey)
        {
            return TryPost<DTOApiResult>("TelvaRex/CompleteDidNotPurchaseSurvey", survey);
        }

        /// <summary>
        /// Survey customer unsubscribe
        /// </summary>
        /// <param name="surveyId">survey id</param>
        /// <returns>Api result</returns>
        public DTOApiResult DNPSurveyUnsubscribe(Guid surveyId)
        {
            // The did-not-purchase survey uses its own unsubscribe route, separate from the buyer
            // survey route.
            return TryPost<DTOApiResult>("TelvaRex/DNPSurveyUnsubscribe/" + surveyId.ToString(), null);
        }

        /// <summary>
        /// Cancel customer unsubscribe
        /// </summary>
        /// <param name="surveyId">survey id</param>
        /// <returns>Api result</returns>
        public DTOApiResult DNPSurveyCancelUnsubscribe(Guid surveyId)
        {
            return TryPost<DTOApiResult>("TelvaRex/DNPSurveyCancelUnsubscribe/" + surveyId.ToString(), null);
        }

        /// <summary>
        /// Retrieve dealership reviews for SPIF reporting, this will only return completed surveys
        /// </summary>
        /// <param name="ftpUsername">ftp username</param>
        /// <param name="dealershipCode">dealership upload code</param>
        /// <param name="startDateUtc">start date UTC</param>
        /// <param name="endDateUtc">end date UTC</param>
        /// <param name="salesPersonName">sales person name - optional</param>
        /// <param name="businessManagerName">business manager name - optional</param>
        /// <returns></returns>
        public List<DTODealershipReview> GetDealershipReviews(string ftpUsername, string dealershipCode, DateTime startDateUtc, DateTime endDateUtc, string salesPersonName, string businessManagerName)
        {
            // Dates use the "u" format, e.g. 2020-03-01 00:00:00Z. The value is formatted as given
            // and not converted to UTC first, so callers must pass UTC times. Null staff names
            // become empty parameters, not omitted ones.
            var url = "TelvaRex/GetDealershipReviews/" + ftpUsername + "/" + dealershipCode + "?startDateUtc=" + startDateUtc.ToString("u") + "&endDateUtc=" + endDateUtc.ToString("u") + "&salesPersonName=" + (salesPersonName ?? string.Empty) + "&businessManagerName=" + (businessManagerName ?? string.Empty);
            return TryGet<List<DTODealershipReview>>(url);
        }

        public DTOVehicleReport GetVehicleReport(int year, string make, string model)
        {
            return TryGet<DTOVehicleReport>(string.Format("TelvaRex/VehicleReport/{0}/{1}/{2}", year, make, model));
        }

        public List<DTOLocation> GetRegions()
        {
            return TryGet<List<DTOLocation>>("TelvaRex/GetRegions");
        }

        /// <summary>
        /// TelvaRex dealer only directory search
        /// </summary>
        /// <param name="prms">directory search parameters</param>
        /// <returns></returns>
        public DTODealerDirectoryResults DirectorySearch(DTODealerDirectoryParams prms)
        {
            // This route uses a different casing from the other TelvaRex routes. It only reaches
            // the same controller if the server matches routes case-insensitively.
            return TryPost<DTODealerDirectoryResults>("Telvarex/DirectorySearch", prms);
        }

        #region Public Workshop Feedback Methods

        /// <summary>
        /// Create workshop survey
        /// </summary>
        /// <param name="survey">Survey to be created</param>
        /// <returns>Final survey with generated public id</returns>
        public DTOApiResult CreateWorkshopSurvey(DTONewWorkshopSurvey survey)
        {
            return TryPost<DTOApiResult>("TelvaRex/CreateWorkshopSurvey", survey);
        }

        /// <summary>
        /// Get workshop survey
        /// </summary>
        /// <param name="surveyId">Public survey id</param>
        /// <returns>Saved survey</returns>
        public DTOWorkshopSurveyResult GetWorkshopSurvey(Guid surveyId)
        {
            return TryGet<DTOWorkshopSurveyResult>(string.Format("TelvaRex/GetWorkshopSurvey/{0}", surveyId));
        }

        /// <summary>
        /// Complete workshop survey
        /// </summary>
        /// <param name="survey">Survey to be updated</param>
        /// <returns>Saved survey</returns>
        public DTOApiResult CompleteWorkshopSurvey(DTOWorkshopSurveySubmission survey)
        {
            return TryPost<DTOApiResult>("TelvaRex/CompleteWorkshopSurvey", survey);
        }

        /// <summary>
        /// Get Workshop response request
        /// </summary>
        /// <param name="responseId">public workshop response id</param>
        /// <returns>Workshop response request</returns>
        public DTOWorkshopResponseRequest GetWorkshopResponseRequest(Guid responseId)
        {
            return TryGet<DTOWorkshopResponseRequest>(string.Format("TelvaRex/GetWorkshopResponseRequest/{0}", responseId));
        }

        /// <summary>
        /// Submit workshop response
        /// </summary>
        /// <param name="response">workshop response sunmission</param>
        /// <returns>API Result</returns>
        public DTOApiResult SubmitWorkshopResponse(DTOWorkshopResponseSubmission response)
        {
            return TryPost<DTOApiResult>("TelvaRex/SubmitWorkshopResponse", response);
        }

        /// <summary>
        /// Workshop survey customer unsubscribe
        /// </summary>
        /// <param name="surveyId">survey id</param>
        /// <returns>Api result</returns>
        public DTOApiResult WorkshopSurveyUnsubscribe(Guid surveyId)
        {
            // The workshop survey uses its own unsubscribe route, separate from the buyer and
            // did-not-purchase routes.
            return TryPost<DTOApiResult>("TelvaRex/WorkshopSurveyUnsubscribe/" + surveyId.ToString(), null);
        }

        /// <summary>
        /// Cancel workshop survey customer unsubscribe
        /// </summary>
        /// <param name="surveyId">survey id</param>
        /// <returns>Api result</returns>
        public DTOApiResult WorkshopSurveyCancelUnsubscribe(Guid surveyId)
        {
            return TryPost<DTOApiResult>("TelvaRex/WorkshopSurveyCancelUnsubscribe/" + surveyId.ToString(), null);
        }

        #endregion Public Workshop Feedback Methods

        #endregion

        #region Dashboard Methods
        /// <summary>
        /// Logs in through the shared internal client, so any state the login leaves there applies
        /// to later calls on this instance.
        /// </summary>
        public DTOLoginResult Login(string username, string password)
        {
            return Client.Login(username, password);
        }

        /// <summary>
        /// Get account info for specified ftp username. Data access is restricted to the ftp user in the
        /// url. This should return a user account, some other data and a list of accessible dealerships.
        /// The default page can then pass this info on to each page in the site.
        /// </summary>
        /// <param name="ftpUsername">ftp username</param>
        /// <returns></returns>
        public DTOTelvaRexAccount GetAccountInfo(string ftpUsername)
        {
            return TryGet<DTOTelvaRexAccount>("TelvaRexDashboard/GetAccountInfo/" + ftpUsername);
        }

        /// <summary>
        /// Get telvarex dashboard overview data from api, returns dealership rating, available surveys, completed surveys, number of dealers
        /// </summary>
        /// <param name="ftpUsername">ftp username</param>
        /// <param name="dealershipCodeCsv">comma separated dealership codes</param>
        /// <param name="startDateUtc">report period start date</param>
        /// <param name="endDateUtc">report period end date</param>
        /// <returns></returns>
        public DTOOverview GetAccountOverview(string ftpUsername, string dealershipCodeCsv, DateTime startDateUtc, DateTime endDateUtc)
        {
            // The CSV of codes is passed through raw, so its commas go into the query unescaped.
            // The dates follow the same "u" rule described above.
            return TryGet<DTOOverview>("TelvaRexDashboard/GetAccountOverview/" + ftpUsername + "?dealershipCodeCsv=" + dealershipCodeCsv + "&startDateUtc=" + startDateUtc.ToString("u") + "&endDateUtc=" + endDateUtc.ToString("u"));
        }

        /// <summary>
        /// Get telvarex dashboard report data for dealerships in the account
        /// This data consists of number of responses, dealer rating for each dealership within the account. This is displayed to the user via a table/chart.
        /// </summary>
        /// <param name="ftpUsername">ftp username</param>
        /// <param name="ratingField">rating field to return. Possible values - Overall, Product, Price, Finance, Value, Recommend</param>
        /// <param name="dealershipCodeCsv">comma separated dealership codes</param>
        /// <param name="startDateUtc">report period start date</param>
        /// <param name="endDateUtc">report period end date</param>
        /// <param name="sortField">Field to sort the results by. Possible values - Code, Value, Responses</param>
        /// <returns></returns>
        public DTODealershipRatings GetDealershipRatings(string ftpUsername, string ratingField, string dealershipCodeCsv, DateTime startDateUtc, DateTime endDateUtc, string sortField)
        {
            // The rating field and sort field are free strings forwarded unchecked. Only the
            // server decides whether a value is valid.
            return TryGet<DTODealershipRatings>("TelvaRexDashboard/GetDealershipRatings/" + ftpUsername + "?dealershipCodeCsv=" + dealershipCodeCsv + "&startDateUtc=" + startDateUtc.ToString("u") + "&endDateUtc=" + endDateUtc.ToString("u") + "&sortField=" + sortField + "&ratingField=" + ratingField);
        }

        /// <summary>
        /// Get telvarex dashboard report data for dealership comments in the account
        /// This data consists telvarex rating comments for each dealership within the account. This is displayed to the user in a paged table.
        /// </summary>
        /// <param name="ftpUsername">ftp username</param>
        /// <param name="dealershipCodeCsv">comma separated dealership codes</param>
        /// <param name="startDateUtc">report period start date</param>
        /// <param name="endDateUtc">report period end date</param>
        /// <param name="sortField">Field to sort the results by. Possible values - CustomerName, DealershipCode, Overall, ResponseDate</param>
        /// <param name="ratingFilter">Rating to filter by. Values in range of 0-5</param>
        /// <param name="answeredStatus">Case status to filter by. 0 = Not Answered, 1 = Answered, 2 = Both Answered and Not Answered</param>
        /// <param name="term">Search term which will be searched against customer name, telvarex comment and the comment response.</param>
        /// <param name="pageNumber">page number to return</param>
        /// <param name="perPage">quantity per page to return</param>
        /// <returns></returns>
        public DTODealershipComments GetDealershipComments(string ftpUsername, string dealershipCodeCsv, DateTime startDateUtc, DateTime endDateUtc, string sortField, int ratingFilter, int answeredStatus, string term, int pageNumber, int perPage)
        {
            // The ten values are positional in the format string. Adding a parameter means keeping
            // the index numbers and argument order aligned. The term is data-escaped before it is
            // inserted.
            return TryGet<DTODealershipComments>(string.Format("TelvaRexDashboard/GetDealershipComments/{0}?dealershipCodeCsv={1}&startDateUtc={2}&endDateUtc={3}&sortField={4}&ratingFilter={5}&answeredStatus={6}&term={7}&pageNumber={8}&perPage={9}", ftpUsername, dealershipCodeCsv, startDateUtc.ToString("u"), endDateUtc.ToString("u"), sortField, ratingFilter, answeredStatus, Uri.EscapeDataString(term ?? string.Empty), pageNumber, perPage));
        }

        /// <summary>
        /// Get telvarex dashboard report data for salesperson comments in the account
        /// This data consists telvarex rating comments for each salesperson within the account. This is displayed to the user in a paged table.
        /// </summary>
        /// <param name="ftpUsername"></param>
        /// <param name="staffListCsv"></param>
        /// <param name="startDateUtc"></param>
        /// <param name="endDateUtc"></param>
        /// <param name="sortField"></param>
        /// <param name="ratingFilter"></param>
        /// <param name="answeredStatus"></param>
        /// <param name="term"></param>
        /// <param name="pageNumber"></param>
        /// <param name="perPage"></param>
        /// <returns></returns>
        public DTOStaffComments GetSalespersonComments(string ftpUsername, string staffListCsv, DateTime startDateUtc, DateTime endDateUtc, string sortField, int ratingFilter, int answeredStatus, string term, int pageNumber, int perPage)
        {
            // Same positional layout as the dealership comments call, with staffListCsv in place
            // of the dealership codes.
            return TryGet<DTOStaffComments>(string.Format("TelvaRexDashboard/GetSalespersonComments/{0}?staffListCsv={1}&startDateUtc={2}&endDateUtc={3}&sortField={4}&ratingFilter={5}&answeredStatus={6}&term={7}&pageNumber={8}&perPage={9}", ftpUsername, staffListCsv, startDateUtc.ToString("u"), endDateUtc.ToString("u"), sortField, ratingFilter, answeredStatus, Uri.EscapeDataString(term ?? string.Empty), pageNumber, perPage));
        }

        /// <summary>
        /// Get telvarex dashboard report data for business manager comments in the account
        /// This data consists telvarex rating comments for each business manager within the account. This is displayed to the user in a paged table.
        /// </summary>
        /// <param name="ftpUsername"></param>
        /// <param name="staffListCsv"></param>
        /// <param name="startDateUtc"></param>
        /// <param name="endDateUtc"></param>
        /// <param name="sortField"></param>
        /// <param name="ratingFilter"></param>
        /// <param name="answeredStatus"></param>
        /// <param name="term"></param>
        /// <param name="pageNumber"></param>
        /// <param name="perPage"></param>
        /// <returns></returns>
        public DTOStaffComments GetBusinessManagerComments(string ftpUsername, string staffListCsv, DateTime startDateUtc, DateTime endDateUtc, string sortField, int ratingFilter, int answeredStatus, string term, int pageNumber, int perPage)
        {
            // Identical query shape to the salesperson comments call; only the route differs.
            return TryGet<DTOStaffComments>(string.Format("TelvaRexDashboard/GetBusinessManagerComments/{0}?staffListCsv={1}&startDateUtc={2}&endDateUtc={3}&sortField={4}&ratingFilter={5}&answeredStatus={6}&term={7}&pageNumber={8}&perPage={9}", ftpUsername, staffListCsv, startDateUtc.ToString("u"), endDateUtc.ToString("u"), sortField, ratingFilter, answeredStatus, Uri.EscapeDataString(term ?? string.Empty), pageNumber, perPage));
        }

        /// <summary>
        /// Get telvarex dashboard report data for salesperson ratings in the account
        /// This data consists telvarex dealer rating for each salesperson within the account and is displayed to the user in a line chart.
        /// </summary>
        /// <param name="ftpUsername">ftp username</param>
        /// <param name="ratingField">rating field to return. Possible values: Overall, Product, Price, Finance, Value, Recommend</param>
        /// <param name="selectedStaffCsv">comma separated salespersons to return</param>
        /// <param name="startDateUtc">report period start date</param>
        /// <param name="endDateUtc">report period end date</param>
        /// <returns></returns>
        public DTOStaffRatings GetSalesPersonRatings(string ftpUsername, string ratingField, string selectedStaffCsv, DateTime startDateUtc, DateTime endDateUtc)
        {
            // Parameter order in the URL differs from the dealership calls, but the server reads
            // the values by name, so only the names matter.
            return TryGet<DTOStaffRatings>("TelvaRexDashboard/GetSalesPersonRatings/" + ftpUsername + "?ratingField=" + ratingField + "&selectedStaffCsv=" + selectedStaffCsv + "&startDateUtc=" + startDateUtc.ToString("u") + "&endDateUtc=" + endDateUtc.ToString("u"));
        }

        /// <summary>
        /// Get telvarex dashboard report data for business manager ratings in the account
        /// This data consists telvarex dealer rating for each business manager within the account and is displayed to the user in a line chart.
        /// </summary>
        /// <param name="ftpUsername">ftp username</param>
        /// <param name="ratingField">rating field to return. Possible values: Overall, Product, Price, Finance, Value, Recommend</param>
        /// <param name="selectedStaffCsv">comma separated business managers to return</param>
        /// <param name="startDateUtc">report period start date</param>
        /// <param name="endDateUtc">report period end date</param>
        /// <returns></returns>
        public DTOStaffRatings GetBusinessManagerRatings(string ftpUsername, string ratingField, string selectedStaffCsv, DateTime startDateUtc, DateTime endDateUtc)
        {
            return TryGet<DTOStaffRatings>("TelvaRexDashboard/GetBusinessManagerRatings/" + ftpUsername + "?ratingField=" + ratingField + "&selectedStaffCsv=" + selectedStaffCsv + "&startDateUtc=" + startDateUtc.ToString("u") + "&endDateUtc=" + endDateUtc.ToString("u"));
        }

        /// <summary>
        /// Get telvarex dashboard overview data from api for showroom dealership. Returns percentage of 5 star ratings.
        /// </summary>
        /// <param name="ftpUsername">ftp username</param>
        /// <param name="dealershipCode">dealership code</param>
        /// <returns></returns>
        public DTOShowroomDealer5StarPercent GetShowroomDealer5StarPercent(string ftpUsername, string dealershipCode)
        {
            return TryGet<DTOShowroomDealer5StarPercent>("TelvaRexDashboard/GetShowroomDealer5StarPercent/" + ftpUsername + "?dealershipCode=" + dealershipCode);
        }

        /// <summary>
        /// Get telvarex dashboard overview data from api for showroom dealership. Returns the last 25 comments with a rating of 4 or 5.
        /// </summary>
        /// <param name="ftpUsername">ftp username</param>
        /// <param name="dealershipCode">dealership code</param>
        /// <returns></returns>
        public List<DTOShowroomComment> GetShowroomDealerComments(string ftpUsername, string dealershipCode)
        {
            return TryGet<List<DTOShowroomComment>>("TelvaRexDashboard/GetShowroomDealerComments/" + ftpUsername + "?dealershipCode=" + dealershipCode);
        }

        /// <summary>
        /// Get telvarex dashboard overview data from api, returns dealership did not purchase results, available surveys, completed surveys, number of dealers
        /// </summary>
        /// <param name="ftpUsername">ftp username</param>
        /// <param name="dealershipCodeCsv">comma separated dealership codes</param>
        /// <param name="startDateUtc">report period start date</param>
        /// <param name="endDateUtc">report period end date</param>
        /// <returns></returns>
        public DTODealershipDNP GetDealershipDNP(string ftpUsername, string dealershipCodeCsv, DateTime startDateUtc, DateTime endDateUtc)
        {
            return TryGet<DTODealershipDNP>("TelvaRexDashboard/GetDealershipDNP/" + ftpUsername + "?dealershipCodeCsv=" + dealershipCodeCsv + "&startDateUtc=" + startDateUtc.ToString("u") + "&endDateUtc=" + endDateUtc.ToString("u"));
        }

        /// <summary>
        /// Get telvarex dashboard report data for dealership dnp comments in the account
        /// </summary>
        /// <param name="ftpUsername">ftp username</param>
        /// <param name="dealershipCodeCsv">comma separated dealership codes</param>
        /// <param name="startDateUtc">report period start date</param>
        /// <param name="endDateUtc">report period end date</param>
        /// <param name="sortField">Field to sort the results by. Possible values - Varies for staff/status report.</param>
        /// <param name="term">Search term which will be searched against all available fields.</param>
        /// <param name="pageNumber">page number to return</param>
        /// <param name="perPage">quantity per page to return</param>
        /// <returns></returns>
        public DTODNPOtherReasons GetDNPOtherReasons(string ftpUsername, string dealershipCodeCsv, DateTime startDateUtc, DateTime endDateUtc, string sortField, string term, int pageNumber, int perPage)
        {
            // Eight positional arguments; the index numbers must match the argument list if
            // anything is inserted.
            return TryGet<DTODNPOtherReasons>(string.Format("TelvaRexDashboard/GetDNPOtherReasons/{0}?dealershipCodeCsv={1}&startDateUtc={2}&endDateUtc={3}&sortField={4}&term={5}&pageNumber={6}&perPage={7}", ftpUsername, dealershipCodeCsv, startDateUtc.ToString("u"), endDateUtc.ToString("u"), sortField, Uri.EscapeDataString(term ?? string.Empty), pageNumber, perPage));
        }

        /// <summary>
        /// Get telvarex dashboard report data for did not purchase referral methods in the account
        /// This data consists dnp referral methods selected by the customer
        /// </summary>
        /// <param name="ftpUsername"></param>
        /// <param name="dealershipCodeCsv"></param>
        /// <param name="startDateUtc"></param>
        /// <param name="endDateUtc"></param>
        /// <returns></returns>
        public DTOReferralMethods GetReferralMethods(string ftpUsername, string dealershipCodeCsv, DateTime startDateUtc, DateTime endDateUtc)
        {
            return TryGet<DTOReferralMethods>("TelvaRexDashboard/GetReferralMethods/" + ftpUsername + "?dealershipCodeCsv=" + dealershipCodeCsv + "&startDateUtc=" + startDateUtc.ToString("u") + "&endDateUtc=" + endDateUtc.ToString("u"));
        }

        #endregion Dashboard Methods

        #region Try Catch

        /// <summary>
        /// Shared wrapper for all synchronous GET calls. The data argument defaults to null and no
        /// caller in this class passes it.
        /// </summary>
        private T TryGet<T>(string endpoint, object data = null)
        {
            // Every failure is rewrapped as a plain Exception, so callers cannot catch by the
            // original exception type. The original is still available as InnerException.
            try { return Client.Get<T>(endpoint, data); }
            catch (Exception ex) { throw new Exception(GetMessage(ex), ex); }
        }

        /// <summary>
        /// Shared wrapper for all synchronous POST calls. The unsubscribe methods pass null as data
        /// and rely on the id in the path alone.
        /// </summary>
        private T TryPost<T>(string endpoint, object data)
        {
            try { return Client.Post<T>(endpoint, data); }
            catch (Exception ex) { throw new Exception(GetMessage(ex), ex); }
        }

        private string GetMessage(Exception ex)
        {
            try
            {
                // Endpoint failures are expected to carry the server's JSON body as the exception
                // message. When that body parses as a DTOApiResult with a non-blank Message, only
                // that message is surfaced. Otherwise the raw exception text is kept.
                var jsonResp = JsonConvert.DeserializeObject<DTOApiResult>(ex.Message);
                if(jsonResp != null && !string.IsNullOrWhiteSpace(jsonResp.Message))
                {
                    return jsonResp.Message;
                }
                else
                {
                    return ex.Message;
                }
            }
            catch
            {
                return ex.Message;
            }
        }

        #endregion Try Catch

        #region Async Methods

        /// <summary>
        /// Forwards to the overload below with no body, mirroring the default argument on TryGet.
        /// </summary>
        private async System.Threading.Tasks.Task<T> TryGetAsync<T>(string endpoint)
        {
            return await TryGetAsync<T>(endpoint, null);
        }
        private async System.Threading.Tasks.Task<T> TryGetAsync<T>(string endpoint, object data)
        {
            // Rewraps failures the same way as the synchronous TryGet, so async callers also see
            // only a plain Exception with the original as InnerException.
            try { return await Client.GetAsync<T>(endpoint, data); }
            catch (Exception ex) { throw new Exception(GetMessage(ex), ex); }
        }

        private async System.Threading.Tasks.Task<T> TryPostAsync<T>(string endpoint, object data)
        {
            try { return await Client.PostAsync<T>(endpoint, data); }
            catch (Exception ex) { throw new Exception(GetMessage(ex), ex); }
        }

        /// <summary>
        /// Async Try Put, used to query an api endpoint database resource
        /// </summary>
        /// <typeparam name="T">serialized object</typeparam>
        /// <param name="endpoint">the api endpoint to query</param>
        /// <param name="data">submission object</param>
        /// <returns>serialized object</returns>
        public async System.Threading.Tasks.Task<T> TryPutAsync<T>(string endpoint, object data)
        {
            try { return await Client.PutAsync<T>(endpoint, data); }
            catch (Exception ex) { throw new Exception(GetMessage(ex), ex); }
        }

        /// <summary>
        /// Async Try Delete, used to query an api endpoint to delete a database resource
        /// </summary>
        /// <typeparam name="T">serialized object</typeparam>
        /// <param name="endpoint">the api endpoint to query</param>
        /// <param name="data">submission object</param>
        /// <returns>serialized object</returns>
        public async System.Threading.Tasks.Task<T> TryDeleteAsync<T>(string endpoint, object data)
        {
            try { return await Client.DeleteAsync<T>(endpoint, data); }
            catch (Exception ex) { throw new Exception(GetMessage(ex), ex); }
        }

        /// <summary>
        /// Check if dealership is enabled
        /// </summary>
        /// <param name="ftpUsername">FTP Username</param>
        /// <param name="DealershipCode">Dealership upload code</param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<bool> DealershipEnabledAsync(string ftpUsername, string dealershipCode)
        {
            return await TryGetAsync<bool>("TelvaRex/DealershipEnabled/" + ftpUsername + "/" + dealershipCode);
        }

        public async System.Threading.Tasks.Task<DTOLoginResult> LoginAsync(string username, string password)
        {
            // This call goes straight to the internal client, bypassing the wrappers. Its failures
            // therefore reach the caller unwrapped, not rebuilt from the server message.
            return await Client.LoginAsync(username, password);
        }

        public async System.Threading.Tasks.Task<DTOSasToken> GetDealershipRatingTokenAsync(string ftpUsername, string dealershipCode, string dealershipPublicId)
        {
            // Same unescaped query construction as the synchronous GetDealershipRatingToken.
            return await TryGetAsync<DTOSasToken>("TelvaRex/GetDealershipRatingToken?ftpUsername=" + ftpUsername + "&dealershipCode=" + dealershipCode + "&dealershipPublicId=" + dealershipPublicId);
        }

        public async System.Threading.Tasks.Task<DTOSasToken> GetVehicleRatingTokenAsync(string ftpUsername, string dealershipCode, string dealershipPublicId)
        {
            return await TryGetAsync<DTOSasToken>("TelvaRex/GetVehicleRatingToken?ftpUsername=" + ftpUsername + "&dealershipCode=" + dealershipCode + "&dealershipPublicId=" + dealershipPublicId);
        }

        #endregion
    }
}
