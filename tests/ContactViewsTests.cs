using System.Reflection;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.View.Contact;
using Xunit;

namespace Dealership.Tests
{
    /// <summary>Contact and dealership views of the controls (012 View/Contact).</summary>
    public class ContactViewsTests
    {
        private static void Tick(object view, string checkBox, bool value)
        {
            var box = (AppCheckBox)view.GetType().GetField(checkBox, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);
            box.Value = value;
        }

        [Fact]
        public void AutobaseSyncFillReplacesEarlierFlagsWithTheTickedBoxes()
        {
            using (var view = new ContactExtensionDealershipAutobaseSync())
            {
                var dealership = new DOContactExtDealership { PribeLiaConfigSettings = PribeLiaConfigSettings.OverwritePrice };
                Tick(view, "checkBoxOverwriteLimitIndication2", true);
                Tick(view, "checkBoxOverwriteLimitIndication", false);

                view.Fill(dealership);

                Assert.Equal(PribeLiaConfigSettings.OverwriteLimitIndication, dealership.PribeLiaConfigSettings);
            }
        }
    }
}
