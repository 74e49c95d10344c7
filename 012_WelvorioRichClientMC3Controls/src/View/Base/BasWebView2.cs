/*
 * Wraps the WinForms WebView2 control so callers can start its browser engine with its own user
 * data folder in the temp directory and fixed browser settings, optionally with scripting off.
 * InitializeAsync must be awaited before CoreWebView2 is used, because that property is only set
 * once EnsureCoreWebView2Async completes.
 */
using Microsoft.Web.WebView2.Core;
using System;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Welvorio.RichClient.MC3Controls.View.Base
{
    public class BasWebView2 : Microsoft.Web.WebView2.WinForms.WebView2
    {
        public BasWebView2()
                : base()
        {
        }

        public async Task InitializeAsync(string userWebviewPath, bool disableJavaScript = false)
        {
            CoreWebView2EnvironmentOptions options = null;

            var userName = string.Concat(baa.bij.LF(), userWebviewPath, baa.bij.Lf());
            // The first constructor argument is the extra browser command-line arguments, so
            // userWebviewPath is passed there between two baa.bij values.
            options = new CoreWebView2EnvironmentOptions(userName, null, null, false);

            // Each userWebviewPath gets its own user data folder under temp and product name,
            // keeping cookies and cache apart; baa.bij.Bb() stands in when ProductName is null.
            var tempPath = System.IO.Path.Combine(System.IO.Path.GetTempPath(),
                System.Windows.Forms.Application.ProductName ?? baa.bij.Bb(), userWebviewPath);

            // A null browser folder makes WebView2 use the installed runtime.
            var env = await CoreWebView2Environment.CreateAsync(null, tempPath, options);
            await EnsureCoreWebView2Async(env);

            CoreWebView2.Settings.IsStatusBarEnabled = false;
            CoreWebView2.Settings.IsZoomControlEnabled = false;
            CoreWebView2.Settings.AreDefaultContextMenusEnabled = true;
            CoreWebView2.Settings.AreDevToolsEnabled = false;
            CoreWebView2.Settings.IsPasswordAutosaveEnabled = true;

            if (disableJavaScript)
            {
                 CoreWebView2.Settings.IsScriptEnabled = false;
            }
        }

        private void WebView_ProcessFailed(object sender, CoreWebView2ProcessFailedEventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
    }
}
