/*
 * Hosts a WebView2 browser inside an app view and shows pages from a configured base address.
 * BindAsync sets up the control once and waits for OnInitialized to set isInit. On the first bind
 * it clears cookies, then navigates to baseUrl plus the path held in apiEnv. The handlers attached
 * in OnInitialized record the URI of each navigation. When that document answers 401, they get a
 * working API object, re-authenticating through a dialog if needed, and POST the current access
 * token to the share endpoint. Requests for new windows open in the same control, and error and
 * logged-out states are shown as inline HTML pages.
 */
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.BusinessRules;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.Dialog;
using Welvorio.RichClient.MC3Controls.Core.Classes.Services.WebView2;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.Common.Constants;
using Welvorio.Utilities.Common.Utility;
using Microsoft.Web.WebView2.Core;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Security.Authentication;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Welvorio.RichClient.MC3Controls.View.WebViews
{
    /// <summary>
    /// Displays the telvarex web page in an embedded WebView2 control.
    /// </summary>
    public class TelvaRexWebView : AppViewBase
    {
        #region Fields

        // View Controls
        private Panel panel1;
        private BasWebView2 webView2Control;

        // Core backing fields
        private IContainer components;
        private BFElbelioAPI bfAPI;
        private DOVehicle doVehicle;
        private DOSale doSale;

        /// <summary>
        /// Only OnInitialized sets this to true, and BindAsync waits for it. BindAsync sets it back
        /// to false if CoreWebView2 is still null, so the next bind initializes again.
        /// </summary>
        private bool isInit = false;
        private const string STARTURL = @"login/embeddedsplash";
        private const string WEBSITE4CLIENT = @"www.vehiclerating.example";
        /// <summary>
        /// The path appended to baseUrl. On the first bind InitializeAsync overwrites it with
        /// AppConstants.YardUrl, and _LoadURLFromString resets it to that value after each
        /// navigation.
        /// </summary>
        private string apiEnv = string.Empty;
        /// <summary>
        /// Prefix for every navigated path and for the 401 checks, read from the server settings
        /// under the TelvaRexWebAddress key.
        /// </summary>
        private string baseUrl = Package.Core.BusinessRules.Server.ServerSettings.GetServiceAddress("TelvaRexWebAddress", @"https://www.vehiclerating.example/");
        /// <summary>
        /// True until the first bind with a ready CoreWebView2 has deleted the cookies, so they are
        /// deleted once per view instance.
        /// </summary>
        private bool finish = true;
        /// <summary>
        /// Holds the URI of the latest navigation start. The 401 handler compares against it so
        /// that only a failed top-level document triggers the token share.
        /// </summary>
        private string documentUri = string.Empty;
        #endregion Fields

        #region Constructors (1)

        public TelvaRexWebView()
        {
            InitializeComponent();
        }

        #endregion Constructors

        #region Methods

        // Protected Methods (1) 

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        // Private Methods 

        private void InitializeComponent()
        {
            panel1 = new System.Windows.Forms.Panel();
            webView2Control = new BasWebView2();
            panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            panel1.Controls.Add(webView2Control);
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new System.Drawing.Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(850, 418);
            panel1.TabIndex = 2;
            // 
            // webView2Control
            // 
            webView2Control.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            webView2Control.BackColor = Color.FromArgb(238, 238, 238);
            webView2Control.CreationProperties = null;
            webView2Control.Location = new System.Drawing.Point(0, 0);
            webView2Control.Name = "webView2Control";
            webView2Control.Size = new System.Drawing.Size(850, 418);
            webView2Control.TabIndex = 1;
            webView2Control.ZoomFactor = 1;
            // 
            // TelvaRexWebView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(panel1);
            this.Name = "TelvaRexWebView";
            this.Size = new System.Drawing.Size(850, 418);
            panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Creates the API facade lazily from the current user context and reuses it for the life
        /// of the view.
        /// </summary>
        private BFElbelioAPI _BFAPIElbelio
        {
            get
            {
                if (ReferenceEquals(bfAPI, null))
                {
                    bfAPI = new BFElbelioAPI(CurrentUserContext);
                }
                return bfAPI;
            }
        }

        /// <summary>
        /// Returns a valid BFElbelioAPI object or throws an exception if not valid.
        /// </summary>
        /// <returns>BFElbelioAPI</returns>
        private BFElbelioAPI _GetValidBFAPIElbelio()
        {
            // Checks the refresh token and pings the API. An AuthenticationException or
            // UnauthorizedAccessException leads to the sign-in dialog and a reload of the cached
            // refresh token; any other exception is rethrown unchanged.
            BFElbelioAPI bfAPIMC = _BFAPIElbelio;

            //
            // Check tokens first, including refresh
            //
            try
            {
                bfAPIMC.CheckRefreshTokenIsValid();
                bfAPIMC.Ping();
            }
            catch (Exception ex)
            {
                //
                // Check if we should re-authenticate - if so do it
                //
                if (ex is AuthenticationException || ex is UnauthorizedAccessException)
                {
                    // A cancelled dialog throws AuthenticationException, which is not caught here
                    // and reaches the caller. Only UnauthorizedAccessException becomes the error
                    // page plus a general exception.
                    try
                    {
                        _AuthenticateWithElbelioAPI();
                        bfAPIMC.SetupRefreshTokenFromCache();
                    }
                    catch (UnauthorizedAccessException)
                    {
                        // No longer authorized to connect
                        _LoadErrorPage();
                        throw new Exception(@"You are not currently authorised to use this page in MC3.  Please contact the ElbeLio Helpdesk if you require access.");
                    }
                }
                else
                {
                    throw;
                }
            }

            return bfAPIMC;
        }

        private DOVehicle _SelectedVehicle
        {
            get
            {
                return doVehicle;
            }
            set
            {
                doVehicle = value;
            }
        }

        private DOSale _SelectedSale
        {
            get
            {
                return doSale;
            }
            set
            {
                doSale = value;
            }
        }

        public override async Task BindAsync(DOBase doBase)
        {
            // The base bind runs before any WebView work.
            await base.BindAsync(doBase);
            try
            {
                IsBinding = true;
                if (!isInit)
                {
                    // Removing the handler before adding it keeps repeated binds from attaching
                    // OnInitialized more than once.
                    webView2Control.CoreWebView2InitializationCompleted -= OnInitialized;
                    webView2Control.CoreWebView2InitializationCompleted += OnInitialized;
                }

                await InitializeAsync();

                // Checks every 100 ms, blocking the calling thread, and leaves the loop only once
                // OnInitialized has set isInit.
                while (!isInit)
                {
                    Thread.Sleep(100);
                }

                if (webView2Control != null && webView2Control.CoreWebView2 != null)
                {
                    // Delete Webview2 cookie (for user`s id in webview) at first call.
                    if (finish)
                    {
                        webView2Control.CoreWebView2.CookieManager.DeleteCookiesWithDomainAndPath(AppConstants.MCDomain, AppConstants.MCPath, string.Empty);
                        finish = false;
                    }

                    NavigateToRequestedPage();
                }
                else
                {
                    // CoreWebView2 is not available, so the flag is cleared to make the next bind
                    // retry initialization.
                    isInit = false;
                }
            }
            finally
            {
                // In the finally block, so IsBinding is cleared even when navigation or
                // initialization throws.
                IsBinding = false;
            }
        }

        public override async Task BindAsync(DOBase doBase, string command)
        {
            // Stores the command as the path to navigate to; on a first bind InitializeAsync
            // replaces it with YardUrl.
            apiEnv = command;
            await BindAsync(doBase);
        }

        private async Task InitializeAsync()
        {
            // Makes the WebView2 initialization happen once; later binds go straight to
            // navigation.
            if (isInit)
            {
                return;
            }

            apiEnv = AppConstants.YardUrl;

            Cursor.Current = Cursors.WaitCursor;
            // Initializes the control with the user-specific data folder from BFEnvironment;
            // completion is reported through OnInitialized.
            await webView2Control.InitializeAsync(new BFEnvironment(CurrentUserContext).GetUserWebviewPath(), false);
        }

        private void NavigateToRequestedPage()
        {
            try
            {
                // Any exception while building or setting the URL is replaced by the error page.
                RefreshURL();
            }
            catch (Exception)
            {
                _LoadErrorPage();
            }
        }

        private void RefreshURL()
        {
            string url = apiEnv;
            _LoadURLFromString(url);
        }

        private void _LoadURLFromString(string url)
        {
            string endPath = baseUrl + url;

            // Navigates only when the current page is the widget URL or apiEnv holds a path other
            // than YardUrl. A rebind with no new command, away from the widget page, therefore
            // leaves the page as it is.
            if (webView2Control.CoreWebView2.Source.ToString() == WebView2Render.WIDGETURL || !apiEnv.EndsWith(AppConstants.YardUrl))
            {
                webView2Control.Source = new Uri(endPath, UriKind.Absolute);
                // Resets the path so the next plain bind does not navigate again.
                apiEnv = AppConstants.YardUrl;
            }
        }

        public override void Initialize(ApplicationUserContext userContext)
        {
            base.Initialize(userContext);
        }

        public void PopulateForm()
        {
        }

        private void _AuthenticateWithElbelioAPI()
        {
            // Shows the logged-out page first, then opens the sign-in dialog for the contact of
            // the current owner.
            _LoadLoginInvalid();

            DOContact toCompany = GetBFCompany(CurrentUserContext).SelectContact(CurrentUserContext.OwnerId);
            APIAuthDialog cDialog = new APIAuthDialog(CurrentUserContext, toCompany);
            if (cDialog.ShowDialog(this) == DialogResult.OK)
            {
                // On OK the refresh token obtained by the dialog is loaded from the cache.
                _BFAPIElbelio.SetupRefreshTokenFromCache();
                return;
            }

            _LoadErrorPage();
            // The error page is shown before this throw, so callers only need to handle the
            // exception.
            throw new AuthenticationException(@"Sign-in was cancelled.");
        }

        private void OnInitialized(object sender, CoreWebView2InitializationCompletedEventArgs e)
        {
            // Initialization can finish without a CoreWebView2; in that case isInit is still set
            // so BindAsync stops waiting, and its null check handles the failure.
            if (webView2Control.CoreWebView2 != null)
            {
                // Restricts WebResourceRequested events to documents under BASEURL.
                webView2Control.CoreWebView2.AddWebResourceRequestedFilter(WebView2Render.BASEURL, CoreWebView2WebResourceContext.Document);
                // Each handler is removed before being added so that repeated initialization does
                // not subscribe it twice.
                webView2Control.CoreWebView2.NavigationStarting -= CoreWebView2_NavigationStarting;
                webView2Control.CoreWebView2.NavigationStarting += CoreWebView2_NavigationStarting;
                webView2Control.CoreWebView2.WebResourceResponseReceived -= CoreWebView2_WebResourceResponseReceived;
                webView2Control.CoreWebView2.WebResourceResponseReceived += CoreWebView2_WebResourceResponseReceived;
                webView2Control.CoreWebView2.NewWindowRequested -= CoreWebView2_NewWindowRequested;
                webView2Control.CoreWebView2.NewWindowRequested += CoreWebView2_NewWindowRequested;
            }

            isInit = true;
        }

        private void CoreWebView2_WebResourceResponseReceived(object sender, CoreWebView2WebResourceResponseReceivedEventArgs e)
        {
            if (e.Response != null)
            {
                // Acts only on a 401 for the document currently being navigated, under baseUrl.
                // The share endpoint itself is excluded so that its own 401 does not start another
                // share request.
                if (e.Response.StatusCode == 401 && e.Request.Uri == documentUri && e.Request.Uri.StartsWith(baseUrl, StringComparison.OrdinalIgnoreCase) && !e.Request.Uri.StartsWith(baseUrl + @"api/login/share", StringComparison.OrdinalIgnoreCase))
                {
                    BFElbelioAPI bfAPIMC;
                    try
                    {
                        // If no valid API object can be obtained, the error page replaces the 401
                        // response.
                        bfAPIMC = _GetValidBFAPIElbelio();
                    }
                    catch (Exception)
                    {
                        _LoadErrorPage();
                        return;
                    }
                    string refreshToken = bfAPIMC.GetCurrentRefreshToken();
                    BRElbelioAPI.DTOAccessToken accessToken = bfAPIMC.GetCurrentAccessToken();

                    // JSON body holding the access token and the desktop client id; the doubled
                    // braces escape literal braces in string.Format.
                    byte[] bytes = Encoding.UTF8.GetBytes(string.Format(@"{{""token"":""{0}"",""clientId"":""{1}""}}", accessToken.token, GeneralConstants.ClientId_ElbelioDesktop));
                    MemoryStream ms = new MemoryStream(bytes.Length);
                    ms.Write(bytes, 0, bytes.Length);
                    // Rewinds the stream so WebView2 reads the body from its first byte.
                    ms.Seek(0, SeekOrigin.Begin);
                    StringBuilder header = new StringBuilder();
                    header.AppendLine(AppConstants.ContentTypeHeader);

                    // POSTs the token to the share endpoint as a top-level navigation inside the
                    // control.
                    CoreWebView2WebResourceRequest request = webView2Control.CoreWebView2.Environment.CreateWebResourceRequest(baseUrl + @"api/login/share", @"POST", ms, header.ToString());
                    webView2Control.CoreWebView2.NavigateWithWebResourceRequest(request);
                }
            }
        }

        private void CoreWebView2_NewWindowRequested(object sender, CoreWebView2NewWindowRequestedEventArgs e)
        {
            // Marking the request handled stops WebView2 from opening a popup; the target loads in
            // the same control instead.
            e.Handled = true;
            ((CoreWebView2)sender).Navigate(e.Uri);
        }

        private void CoreWebView2_NavigationStarting(object sender, CoreWebView2NavigationStartingEventArgs e)
        {
            // Stores every navigation URI for the 401 check in
            // CoreWebView2_WebResourceResponseReceived.
            documentUri = e.Uri;
        }

        private void _LoadLoadingPage()
        {
            // Shows a built-in HTML string in place of the current page; no request goes to
            // baseUrl.
            webView2Control.CoreWebView2.NavigateToString(WebView2Render.LOADINGPAGE);
        }

        private void _LoadErrorPage()
        {
            // Shown when authentication, authorization or navigation fails.
            webView2Control.CoreWebView2.NavigateToString(WebView2Render.ERRORPAGE);
        }

        private void _LoadLoginInvalid()
        {
            // Shown before the sign-in dialog opens.
            webView2Control.CoreWebView2.NavigateToString(WebView2Render.LOGGEDOUTPAGE);
        }

        #endregion Methods
    }
}
