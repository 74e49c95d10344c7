// Stand-in for the WebView2 browser core (see WebView2.csproj): it keeps the address it is sent to, its
// settings and its cookies; it loads no page, so no navigation completes and no resource is received.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace Microsoft.Web.WebView2.Core
{
    public enum CoreWebView2WebResourceContext
    {
        Document
    }

    public class CoreWebView2EnvironmentOptions
    {
        public CoreWebView2EnvironmentOptions(string additionalBrowserArguments = null, string language = null,
            string targetCompatibleBrowserVersion = null, bool allowSingleSignOnUsingOSPrimaryAccount = false)
        {
            AdditionalBrowserArguments = additionalBrowserArguments;
        }

        public string AdditionalBrowserArguments { get; set; }
    }

    public class CoreWebView2Environment
    {
        public string UserDataFolder { get; private set; }

        public static Task<CoreWebView2Environment> CreateAsync(string browserExecutableFolder = null, string userDataFolder = null,
            CoreWebView2EnvironmentOptions options = null)
        {
            // browserExecutableFolder and options are ignored and a null userDataFolder stays
            // null, whereas WebView2 picks a default folder.
            return Task.FromResult(new CoreWebView2Environment { UserDataFolder = userDataFolder });
        }

        public CoreWebView2WebResourceRequest CreateWebResourceRequest(string uri, string method, Stream postData, string headers)
        {
            return new CoreWebView2WebResourceRequest { Uri = uri, Method = method, Content = postData, Headers = headers };
        }
    }

    public class CoreWebView2WebResourceRequest
    {
        public string Uri { get; set; }
        public string Method { get; set; }
        public Stream Content { get; set; }
        public string Headers { get; set; }
    }

    public class CoreWebView2Settings
    {
        public bool IsStatusBarEnabled { get; set; } = true;
        public bool IsZoomControlEnabled { get; set; } = true;
        public bool AreDefaultContextMenusEnabled { get; set; } = true;
        public bool AreDevToolsEnabled { get; set; } = true;
        public bool IsPasswordAutosaveEnabled { get; set; }
        public bool IsScriptEnabled { get; set; } = true;
    }

    public class CoreWebView2Cookie
    {
        public string Name { get; set; }
        public string Value { get; set; }
        public string Domain { get; set; }
        public string Path { get; set; }
        public DateTime Expires { get; set; }
    }

    /// <summary>The browser's cookies, kept in memory for the control's life.</summary>
    public class CoreWebView2CookieManager
    {
        private readonly List<CoreWebView2Cookie> cookies = new List<CoreWebView2Cookie>();

        public CoreWebView2Cookie CreateCookie(string name, string value, string domain, string path)
        {
            return new CoreWebView2Cookie { Name = name, Value = value, Domain = domain, Path = path };
        }

        public void AddOrUpdateCookie(CoreWebView2Cookie cookie)
        {
            DeleteCookie(cookie);
            cookies.Add(cookie);
        }

        public void DeleteCookie(CoreWebView2Cookie cookie)
        {
            cookies.RemoveAll(c => c.Name == cookie.Name && c.Domain == cookie.Domain && c.Path == cookie.Path);
        }

        public void DeleteCookiesWithDomainAndPath(string name, string domain, string path)
        {
            cookies.RemoveAll(c => c.Name == name && c.Domain == domain && (string.IsNullOrEmpty(path) || c.Path == path));
        }

        /// <summary>The cookies whose domain the address holds.</summary>
        public Task<List<CoreWebView2Cookie>> GetCookiesAsync(string uri)
        {
            // A cookie matches when its domain appears anywhere in the address; WebView2 matches
            // by host and path, and returns all cookies for an empty or null address, where this
            // gives none.
            return Task.FromResult(cookies.Where(c => !string.IsNullOrEmpty(c.Domain) && (uri ?? string.Empty).Contains(c.Domain)).ToList());
        }
    }

    public class CoreWebView2
    {
        /// <summary>The address a fresh browser shows.</summary>
        private const string BlankPage = "about:blank";
        private readonly List<string> scripts = new List<string>();
        private readonly List<Tuple<string, CoreWebView2WebResourceContext>> requestFilters = new List<Tuple<string, CoreWebView2WebResourceContext>>();

        public CoreWebView2(CoreWebView2Environment environment)
        {
            Environment = environment;
        }

        public CoreWebView2Environment Environment { get; private set; }
        public CoreWebView2Settings Settings { get; } = new CoreWebView2Settings();
        public CoreWebView2CookieManager CookieManager { get; } = new CoreWebView2CookieManager();
        public string Source { get; private set; } = BlankPage;

        public event EventHandler<CoreWebView2NewWindowRequestedEventArgs> NewWindowRequested;
        public event EventHandler<CoreWebView2NavigationCompletedEventArgs> NavigationCompleted;
        public event EventHandler<CoreWebView2NavigationStartingEventArgs> NavigationStarting;
        public event EventHandler<CoreWebView2WebResourceResponseReceivedEventArgs> WebResourceResponseReceived;

        public void Navigate(string uri)
        {
            GoTo(uri);
        }

        /// <summary>A page given as text has no address of its own.</summary>
        public void NavigateToString(string htmlContent)
        {
            GoTo(BlankPage);
        }

        public void NavigateWithWebResourceRequest(CoreWebView2WebResourceRequest request)
        {
            GoTo(request.Uri);
        }

        /// <summary>Navigates again to the address the view shows.</summary>
        public void Reload()
        {
            GoTo(Source);
        }

        /// <summary>The address becomes the view's source unless a NavigationStarting handler cancels it.</summary>
        private void GoTo(string uri)
        {
            var starting = new CoreWebView2NavigationStartingEventArgs { Uri = uri };
            // NavigationStarting is raised within the call, Source changes at once and
            // NavigationCompleted is never raised, whereas WebView2 navigates asynchronously and
            // loads the page.
            NavigationStarting?.Invoke(this, starting);
            if (!starting.Cancel)
            {
                Source = uri;
            }
        }

        public Task<string> AddScriptToExecuteOnDocumentCreatedAsync(string javaScript)
        {
            scripts.Add(javaScript);
            // The script is only stored and never runs; WebView2 runs it in each new document.
            return Task.FromResult(scripts.Count.ToString());
        }

        public void AddWebResourceRequestedFilter(string uri, CoreWebView2WebResourceContext resourceContext)
        {
            requestFilters.Add(Tuple.Create(uri, resourceContext));
        }
    }

    public class CoreWebView2InitializationCompletedEventArgs : EventArgs
    {
        /// <summary>
        /// Initialization always reports success here, whereas WebView2 can report failure with its
        /// exception.
        /// </summary>
        public bool IsSuccess => true;
        public Exception InitializationException => null;
    }

    public class CoreWebView2NavigationCompletedEventArgs : EventArgs
    {
        public bool IsSuccess { get; set; }
    }

    public class CoreWebView2NavigationStartingEventArgs : EventArgs
    {
        public string Uri { get; set; }
        public bool Cancel { get; set; }
    }

    public class CoreWebView2NewWindowRequestedEventArgs : EventArgs
    {
        public string Uri { get; set; }
        public CoreWebView2 NewWindow { get; set; }
        public bool Handled { get; set; }
    }

    public class CoreWebView2WebResourceResponseView
    {
        public int StatusCode { get; set; }
    }

    public class CoreWebView2WebResourceResponseReceivedEventArgs : EventArgs
    {
        public CoreWebView2WebResourceRequest Request { get; set; }
        public CoreWebView2WebResourceResponseView Response { get; set; }
    }

    public class CoreWebView2ProcessFailedEventArgs : EventArgs
    {
    }
}
