// Stand-in for the WebView2 WinForms control (see WebView2.csproj): a plain control that shows nothing.
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;

namespace Microsoft.Web.WebView2.WinForms
{
    /// <summary>Creation settings of the control; none is used here.</summary>
    public class CoreWebView2CreationProperties
    {
    }

    public class WebView2 : Control
    {
        public CoreWebView2CreationProperties CreationProperties { get; set; }

        public double ZoomFactor { get; set; } = 1;

        public CoreWebView2 CoreWebView2 { get; private set; }

        public event EventHandler<CoreWebView2InitializationCompletedEventArgs> CoreWebView2InitializationCompleted;

        /// <summary>Raised by the core before each navigation it is sent on; a handler may cancel it.</summary>
        public event EventHandler<CoreWebView2NavigationStartingEventArgs> NavigationStarting;

        /// <summary>The address shown: before the core exists it is kept and sent once the core is made.</summary>
        public Uri Source
        {
            get { return CoreWebView2 == null ? source : new Uri(CoreWebView2.Source, UriKind.RelativeOrAbsolute); }
            set
            {
                source = value;
                if (CoreWebView2 != null)
                {
                    CoreWebView2.Navigate(value.AbsoluteUri);
                }
            }
        }
        private Uri source;

        public void NavigateToString(string htmlContent)
        {
            CoreWebView2.NavigateToString(htmlContent);
        }

        public async Task EnsureCoreWebView2Async(CoreWebView2Environment environment = null)
        {
            if (CoreWebView2 == null)
            {
                CoreWebView2 = new CoreWebView2(environment ?? await CoreWebView2Environment.CreateAsync());
                CoreWebView2.NavigationStarting += (sender, e) => NavigationStarting?.Invoke(this, e);
                if (source != null)
                {
                    CoreWebView2.Navigate(source.AbsoluteUri);
                }
            }
            CoreWebView2InitializationCompleted?.Invoke(this, new CoreWebView2InitializationCompletedEventArgs());
        }
    }
}
