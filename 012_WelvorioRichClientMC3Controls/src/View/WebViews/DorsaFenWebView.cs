/*
 * Hosts a WebView2 browser control that shows a financing portal for the bound record and manages
 * the portal's session cookies. BindAsync subscribes the initialization handler, starts
 * initialization with a per-user data folder, and waits until that handler sets the shared
 * _webViewInitialized flag. Only then does it read the FinCentralEnabled extension spec and
 * navigate, either to a provider URL through NavigateWebView or to a default landing page. After
 * each navigation, the NavigationCompleted handler extends, replaces or deletes the access-token,
 * origin and "-tg-ls-key-user" cookies, depending on which portal page loaded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.Core.Classes.Base;
using Constants = Welvorio.RichClient.MC3Controls.Core.Classes.Base.Constants;
using Welvorio.RichClient.MC3Controls.Core.Classes.Services.WebView2;
using Welvorio.RichClient.MC3Controls.View.Base;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;

namespace Welvorio.RichClient.MC3Controls.View.WebViews
{
    public class DorsaFenWebView : AppViewBase
    {
        private Panel panel1;
        private BasWebView2 finCentralWebView;
        private IContainer components;
        /// <summary>
        /// Set by the initialization-completed handler. BindAsync clears it when CoreWebView2 is
        /// still null, so the next bind subscribes and initializes again.
        /// </summary>
        private bool _webViewInitialized;
        /// <summary>
        /// Explicit navigation target. It is set by the command overload and cleared by
        /// NavigateToUrl; when it is empty, NavigateToHost builds the provider URL instead.
        /// </summary>
        private string _navigateTo = string.Empty;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public DorsaFenWebView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The panel fills the view, and the browser is anchored on all four sides so it resizes
        /// with the panel.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.finCentralWebView = new Welvorio.RichClient.MC3Controls.View.Base.BasWebView2();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.finCentralWebView);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(850, 418);
            this.panel1.TabIndex = 2;
            // 
            // finCentralWebView
            // 
            this.finCentralWebView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.finCentralWebView.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.finCentralWebView.CreationProperties = null;
            this.finCentralWebView.Location = new System.Drawing.Point(0, 0);
            this.finCentralWebView.Name = "finCentralWebView";
            this.finCentralWebView.Size = new System.Drawing.Size(850, 418);
            this.finCentralWebView.TabIndex = 1;
            this.finCentralWebView.ZoomFactor = 1D;
            // 
            // DorsaFenWebView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.panel1);
            this.Name = "DorsaFenWebView";
            this.Size = new System.Drawing.Size(850, 418);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private DOVehicle Vehicle  { get; set; }
        private DOSale Sale { get; set; }

        public override async Task BindAsync(DOBase doBase)
        {
            await base.BindAsync(doBase);

            try
            {
                IsBinding = true;

                // Removing the handler before adding it keeps a single subscription when several
                // binds happen before initialization completes.
                if (!_webViewInitialized)
                {
                    finCentralWebView.CoreWebView2InitializationCompleted -= WebView_CoreWebView2InitializationCompleted;
                    finCentralWebView.CoreWebView2InitializationCompleted += WebView_CoreWebView2InitializationCompleted;
                }

                // Starts initialization only on the first bind; later binds skip it.
                await BindToWebViewAsync();

                // Polls every 100 ms until WebView_CoreWebView2InitializationCompleted sets the
                // flag. That handler sets it even when CoreWebView2 stayed null, so the wait also
                // ends after a failed start.
                while (!_webViewInitialized)
                {
                    Thread.Sleep(100);
                }

                // A null CoreWebView2 here means initialization produced no core, so nothing is
                // navigated.
                if (finCentralWebView != null && finCentralWebView.CoreWebView2 != null)
                {
                    finCentralWebView.CoreWebView2.Settings.IsZoomControlEnabled = true;
                    // Displays pages at 85% of normal size; users can still change it because zoom
                    // control is enabled.
                    finCentralWebView.ZoomFactor = .85;

                    var selectedInterface = GetBFInterface(CurrentUserContext);
                    var dOExtenSpec = selectedInterface.SelectExtensionSpec(ExtenSpecKey.FinCentralEnabled);

                    // An active spec routes by its default-financier text; an inactive one falls
                    // back to the default provider's landing page.
                    if (dOExtenSpec.Active)
                    {
                        await NavigateWebView(dOExtenSpec);
                    }
                    else
                    {
                        NavigateToDefaultFinanceProvider();
                    }
                }
                else
                {
                    _webViewInitialized = false;
                }
            }
            finally
            {
                // Runs even when a step throws, so IsBinding never stays true after a failed bind.
                IsBinding = false;
            }
        }

        public override async Task BindAsync(DOBase doBase, string command)
        {
            // Stored before binding so that NavigateToHost opens this target instead of the
            // provider URL.
            _navigateTo = command;
            await BindAsync(doBase);
        }

        private async Task BindToWebViewAsync()
        {
            if (!_webViewInitialized)
            {
                // On the first bind the pending target becomes the startup blank-page value,
                // replacing any command passed to the overload.
                _navigateTo = Constants.BlankPageHtmlStartup;

                Cursor.Current = Cursors.WaitCursor;

                var bfEnvironment = new BFEnvironment(CurrentUserContext);
                // The user's webview path from BFEnvironment serves as the browser's user data
                // location. The NavigationCompleted handler also compares that same text with the
                // access-token cookie value.
                await finCentralWebView.InitializeAsync(bfEnvironment.GetUserWebviewPath(), false);
            }
        }

        private async Task NavigateWebView(DOExtenSpec dOExtenSpec)
        {
            try
            {
                // The provider is chosen by whether the spec's default-financier text contains the
                // Route marker; any other text is treated as Dealerbuilt.
                if (dOExtenSpec.FinSupFinCentralDefaultFinancier.Contains(Constants.FinancialProviderRouteFsl))
                {
                    // The script is injected before each later document's own scripts. On load,
                    // and on a page shown from the back-forward cache, it moves history forward,
                    // so browser Back returns the user to the current page.
                    await finCentralWebView.CoreWebView2.AddScriptToExecuteOnDocumentCreatedAsync(@"
            function noBack() { window.history.forward(); }
            noBack();
            window.onload = noBack;
            window.onpageshow = function(evt) { if (evt.persisted) noBack(); }
            window.onunload = function() { void (0); }
        ");

                    NavigateToHost(FinCentralProviderType.Route, dOExtenSpec);
                }
                else
                {
                    NavigateToHost(FinCentralProviderType.Dealerbuilt, dOExtenSpec);
                }
            }
            catch (Exception)
            {
                // Any failure while registering the script or building and opening the provider
                // URL shows the unavailable page instead of propagating.
                FinancialProviderErrorCaptureHandling();
            }
        }

        /// <summary>
        /// Returns the resolved URL with UrlHttpsPrefix prepended unless the text already starts
        /// with it. For example, an empty result from GetRehydratedBaseUrl becomes just the prefix.
        /// </summary>
        private string GetFriendlyUiUrl(FinCentralProviderType providerType, DOExtenSpec dOExtenSpec)
        {
            string url = GetRehydratedBaseUrl(providerType, dOExtenSpec);
            if (url.StartsWith(Constants.UrlHttpsPrefix))
            {
                return url;
            }
            else
            {
                return Constants.UrlHttpsPrefix + url;
            }
        }

        private string GetBaseUrl(FinCentralProviderType providerType, DOExtenSpec dOExtenSpec)
        {
            // Same as GetFriendlyUiUrl: the prefix is added only when the stored URL lacks it.
            return GetFriendlyUiUrl(providerType, dOExtenSpec);
        }

        private string GetRehydratedBaseUrl(FinCentralProviderType providerType, DOExtenSpec dOExtenSpec)
        {
            var toReturn = string.Empty;
            // For Route, the spec's URL is replaced by FSLFinancePortalUrl when the connection
            // string contains either marker. For Dealerbuilt, the URL comes from the dealer portal
            // lookup. Any other provider value yields an empty string.
            switch (providerType)
            {
                case FinCentralProviderType.Route:
                    toReturn = dOExtenSpec.FinSupFslFinCentralUrl;

                    var connection = CurrentUserContext.ConnectionString;

                    if (connection.Contains("149424") || connection.Contains("HDC"))
                    {
                        toReturn = Constants.FSLFinancePortalUrl;
                    }

                    break;
                case FinCentralProviderType.Dealerbuilt:
                    toReturn = GetBFDealbuilder(CurrentUserContext).GetDealerPortalUrl();
                    break;
            }
            return toReturn;
        }

        private void NavigateToHost(FinCentralProviderType providerType, DOExtenSpec dOExtenSpec)
        {
            if (string.IsNullOrWhiteSpace(_navigateTo))
            {
                var url = GetFriendlyUiUrl(providerType, dOExtenSpec);

                // "deal" is appended with no separator. NavigationCompleted detects this page by
                // comparing Source with the same baseUrl + "deal" text.
                if (providerType == FinCentralProviderType.Route)
                {
                    url += "deal";
                }
                NavigateToUrl(url);
            }
            else
            {
                NavigateToUrl(_navigateTo);
            }
        }

        public override void Initialize(Welvorio.Utilities.BusinessUtilities.Session.ApplicationUserContext userContext)
        {
            base.Initialize(userContext);
        }

        public void PopulateForm()
        {
        }

        /// <summary>
        /// Subscribing after detaching keeps one subscription per handler if this event fires more
        /// than once. The flag is set whether or not a core was created, which releases BindAsync's
        /// wait loop.
        /// </summary>
        private void WebView_CoreWebView2InitializationCompleted(object sender, CoreWebView2InitializationCompletedEventArgs e)
        {
            if (finCentralWebView.CoreWebView2 != null)
            {
                finCentralWebView.CoreWebView2.AddWebResourceRequestedFilter("http*", CoreWebView2WebResourceContext.Document);
                finCentralWebView.CoreWebView2.NewWindowRequested -= CoreWebView2_NewWindowRequested;
                finCentralWebView.CoreWebView2.NewWindowRequested += CoreWebView2_NewWindowRequested;
                finCentralWebView.CoreWebView2.NavigationCompleted -= CoreWebView2_NavigationCompleted;
                finCentralWebView.CoreWebView2.NavigationCompleted += CoreWebView2_NavigationCompleted;
            }
            _webViewInitialized = true;
        }

        /// <summary>
        /// The provider and base URL are recomputed on every completed navigation from
        /// GetDefaultFinanceProvider. Only two pages trigger cookie work: the exact deal page, and
        /// pages under FinancePortalUrlPath (matched case-insensitively).
        /// </summary>
        private async void CoreWebView2_NavigationCompleted(object sender, CoreWebView2NavigationCompletedEventArgs e)
        {
            var coreWebView = sender as CoreWebView2;

            var selectedInterface = GetBFInterface(CurrentUserContext);
            var dOExtenSpec = selectedInterface.SelectExtensionSpec(ExtenSpecKey.FinCentralEnabled);

            var provider = GetBFDealbuilder(CurrentUserContext).GetDefaultFinanceProvider(dOExtenSpec);

            var baseUrl = GetFriendlyUiUrl(provider, dOExtenSpec);

            // we need to add the cookie with our friendly URL
            if (coreWebView.Source == $"{baseUrl}deal")
            {
                // let's check to see if it's there
                List<CoreWebView2Cookie> cookies = await finCentralWebView.CoreWebView2.CookieManager.GetCookiesAsync(baseUrl);
                // An empty cookie list for the base URL leaves every cookie untouched.
                if (cookies.Count > 0)
                {
                    (var previousAccessTokenCookie, var accessControlAllowOrigin, var tgUserKey) = GetAccessTokenOriginTgKeyCookies(cookies, Constants.CookieAccessToken);

                    // All creation and extension depends on the accessControlAllowOrigin cookie
                    // being present; without it, no access token is created.
                    if (accessControlAllowOrigin != null)
                    {
                        var bfEnvironment = new BFEnvironment(CurrentUserContext);

                        var userCookieText = bfEnvironment.GetUserWebviewPath();
                        var addCookie = true;
                        CoreWebView2Cookie accessTokenCookie;
                        // When the stored token's value differs from the current user's path, all
                        // three cookies are deleted and the page reloads. The reload raises this
                        // handler again, and a new token is created then only if the page has set
                        // accessControlAllowOrigin again.
                        if (previousAccessTokenCookie != null)
                        {
                            // if previous does not match the user's webview path
                            if (previousAccessTokenCookie.Value != userCookieText)
                            {
                                addCookie = false;

                                DeleteAccessTokenOriginTgKeyCookies(new CoreWebView2Cookie[] { previousAccessTokenCookie, accessControlAllowOrigin, tgUserKey });
                                finCentralWebView.CoreWebView2.Reload();
                            }
                        }
                        else
                        {
                            // The cookie domain comes from GetBaseUrl, which matches the
                            // friendly URL.
                            accessTokenCookie = finCentralWebView.CoreWebView2.CookieManager.CreateCookie(Constants.CookieAccessToken, userCookieText, GetBaseUrl(provider, dOExtenSpec), Constants.CookiePath);
                            // Cookie will expire in 7 days
                            accessTokenCookie.Expires = bfEnvironment.GetCurrentDateTime().AddDays(Constants.WebviewCookieExpirationDays);
                            // The new token holds the user's webview path, is scoped to the base
                            // URL and CookiePath, and expires WebviewCookieExpirationDays after
                            // BFEnvironment's current time.
                            finCentralWebView.CoreWebView2.CookieManager.AddOrUpdateCookie(accessTokenCookie);
                        }
                        // is false if we had an existing access token and it was out of date
                        if (addCookie)
                        {
                            // reset the cookie on each successful call
                            var futureDate = bfEnvironment.GetCurrentDateTime().AddDays(Constants.WebviewCookieExpirationDays);
                            // This is a sliding expiry: each completed load of the deal page moves
                            // the origin and user-key expiries out again. An existing matching
                            // token keeps its original expiry, because only the newly created
                            // token is written above.
                            accessControlAllowOrigin.Expires = futureDate;
                            finCentralWebView.CoreWebView2.CookieManager.AddOrUpdateCookie(accessControlAllowOrigin);
                            // The user-key cookie is optional and is extended only when it was
                            // found.
                            if (tgUserKey != null)
                            {
                                tgUserKey.Expires = futureDate;
                                finCentralWebView.CoreWebView2.CookieManager.AddOrUpdateCookie(tgUserKey);
                            }
                        }
                    }
                }
            }
            // after finance portal is loaded
            else if (coreWebView.Source.StartsWith($"{baseUrl}{Constants.FinancePortalUrlPath}", StringComparison.InvariantCultureIgnoreCase))
            {
                // Once the portal path has loaded, the three cookies are removed; slots not found
                // are null and are skipped by the delete helper.
                List<CoreWebView2Cookie> cookies = await finCentralWebView.CoreWebView2.CookieManager.GetCookiesAsync(baseUrl);
                if (cookies.Count > 0)
                {
                    (var previousAccessTokenCookie, var accessControlAllowOrigin, var tgUserKey) = GetAccessTokenOriginTgKeyCookies(cookies, Constants.CookieAccessToken);
                    // delete them not necessary
                    DeleteAccessTokenOriginTgKeyCookies(new CoreWebView2Cookie[] { previousAccessTokenCookie, accessControlAllowOrigin, tgUserKey });
                }
            }
        }

        /// <summary>
        /// Null entries are skipped, so callers can pass the tuple's unmatched slots directly.
        /// </summary>
        private void DeleteAccessTokenOriginTgKeyCookies(params CoreWebView2Cookie[] cookiesToDelete)
        {
            foreach (CoreWebView2Cookie cookieToDelete in cookiesToDelete)
            {
                if (cookieToDelete != null)
                {
                    finCentralWebView.CoreWebView2.CookieManager.DeleteCookie(cookieToDelete);
                }
            }
        }

        /// <summary>
        /// Scans the list once; a name appearing more than once resolves to its last cookie, and
        /// names not found stay null. Only the access-token name is a parameter; the other two
        /// names are fixed.
        /// </summary>
        private static (CoreWebView2Cookie accessTokenCookie, CoreWebView2Cookie accessControlAllowOrigin, CoreWebView2Cookie tgUserKey) GetAccessTokenOriginTgKeyCookies(List<CoreWebView2Cookie> cookies, string cookieName)
        {
            CoreWebView2Cookie accessTokenCookie = null;
            CoreWebView2Cookie accessControlAllowOrigin = null;
            CoreWebView2Cookie tgUserKey = null;
            foreach (CoreWebView2Cookie cookie in cookies)
            {
                if (cookie.Name == cookieName)
                {
                    accessTokenCookie = cookie;
                }
                else if (cookie.Name == "accessControlAllowOrigin")
                {
                    accessControlAllowOrigin = cookie;
                }
                else if (cookie.Name == "-tg-ls-key-user")
                {
                    tgUserKey = cookie;
                }
            }
            return (accessTokenCookie, accessControlAllowOrigin, tgUserKey);
        }

        private void CoreWebView2_NewWindowRequested(object sender, CoreWebView2NewWindowRequestedEventArgs e)
        {

            /** Any request for a new window (window.open, target="_blank", ...) ends up here.
             * We explicitly block new windows by not doing anything with e.
             * `e.NewWindow` will be null so a new window will not be opened.
             */
        }

        private void NavigateToUrl(string url)
        {
            // Navigates when the current source is the startup blank value, or when url is
            // non-empty and not already contained in the current source. For example, rebinding
            // with an empty url on an already loaded page does nothing.
            if (finCentralWebView.CoreWebView2.Source == Constants.BlankPageHtmlStartup || (!string.IsNullOrWhiteSpace(url) && !finCentralWebView.CoreWebView2.Source.Contains(url)))
            {
                // The target URL is embedded between two HTML wrapper constants and loaded as a
                // string rather than opened directly. Clearing _navigateTo makes the next bind
                // build the provider URL again.
                finCentralWebView.CoreWebView2.NavigateToString(Constants.FinancialInitialBlankPageHtmlStart + url + Constants.FinancialInitialBlankPageHtmlEnd);
                _navigateTo = string.Empty;
            }
        }

        private void FinancialProviderErrorCaptureHandling()
        {
            const string blank = "<div id=\"blank\"> One moment while our financial system loads. If this error message does not leave after 10 seconds, please close this application and restart it. </div>";
            const string errorHtml = @"<div id=""error""><h1>Temporarily Unavailable</h1><p>Our team is working to get the problem fixed. Please try again in a few minutes.</p></div>";
            // The loading notice and the error block are rendered together inside the same wrapper
            // used for normal navigation.
            finCentralWebView.CoreWebView2.NavigateToString(Constants.FinancialInitialBlankPageHtmlStart + blank + errorHtml + Constants.FinancialInitialBlankPageHtmlEnd);
        }

        private void NavigateToDefaultFinanceProvider()
        {
            var dOExtenSpec = GetBFInterface(CurrentUserContext).SelectExtensionSpec(ExtenSpecKey.FinCentralEnabled);
            // Route opens a fixed landing URL, and Dealerbuilt opens the spec's base URL plus the
            // landing path. Any other provider leaves the browser unchanged. Setting Source
            // bypasses NavigateToUrl, so _navigateTo is not cleared, and a combined text that is
            // not an absolute URI makes the Uri constructor throw out of BindAsync.
            switch (GetBFDealbuilder(CurrentUserContext).GetDefaultFinanceProvider(dOExtenSpec))
            {
                case FinCentralProviderType.Route:
                    finCentralWebView.Source = new Uri(Constants.FinCentralRouteLandingUrl, UriKind.Absolute);
                    return;
                case FinCentralProviderType.Dealerbuilt:
                    finCentralWebView.Source = new Uri(dOExtenSpec.FinSupFinCentralBaseUrl + Constants.FinCentralLandingUrlPath, UriKind.Absolute);
                    return;
            }
        }
    }
}
