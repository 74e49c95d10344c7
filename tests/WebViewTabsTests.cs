using System;
using System.Configuration;
using System.Reflection;
using System.Threading.Tasks;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Session;
using Xunit;

namespace Dealership.Tests
{
    /// <summary>
    /// The web-page tabs that Home's tab strip opens, on the WebView2 stand-in.
    /// </summary>
    public class WebViewTabsTests
    {
        private static object Field(object owner, string name)
        {
            return owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        [Fact]
        public async Task TelvaRexTabOpensTheSiteAddressOfItsSetting()
        {
            // As Home's OpenTab does: create the tab, initialize it and bind it without a record.
            using (var tab = (AppViewBase)Activator.CreateInstance(typeof(TabTelvaRex)))
            {
                tab.Initialize(new ApplicationUserContext("key", SqlStandInTests.ConnectionString));
                await tab.BindAsync(null);

                var webView = (BasWebView2)Field(Field(tab, "_telvaRexWebView"), "webView2Control");
                Assert.Equal(new Uri(ConfigurationManager.AppSettings["TelvaRexWebAddress"]), webView.Source);
            }
        }
    }
}
