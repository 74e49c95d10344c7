using System;
using System.Linq;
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

        // Only the box captioned Overwrite Limit Indication ticked stores that flag alone (it stored the
        // credit prices flag, and the credit prices box the limit indication flag).
        [Fact]
        public void AutobaseSyncFillReplacesEarlierFlagsWithTheTickedBoxes()
        {
            using (var view = new ContactExtensionDealershipAutobaseSync())
            {
                var dealership = new DOContactExtDealership { PribeLiaConfigSettings = PribeLiaConfigSettings.OverwritePrice };
                Tick(view, "checkBoxOverwriteLimitIndication2", false);
                Tick(view, "checkBoxOverwriteLimitIndication", true);

                view.Fill(dealership);

                Assert.Equal(PribeLiaConfigSettings.OverwriteLimitIndication, dealership.PribeLiaConfigSettings);
            }
        }

        // Dealership ad settings: each monthly budget shows beside its Monthly Budget caption (Bind put it in the
        // Cost Per Click box, and Fill saved that box as the budget the adverts take).
        [Fact]
        public void AdConnectConfigShowsEachMonthlyBudgetBesideItsCaption()
        {
            using (var view = new ContactExtensionDealershipAdConnectConfig())
            {
                view.Initialize(new Welvorio.Utilities.BusinessUtilities.Session.ApplicationUserContext("key", SqlStandInTests.ConnectionString));
                view.Bind(new DOContactExtDealership { GoogMonthBudget = 500m, GoogCPCAmount = 2m, FBMonthBudget = 300m, FBCPCAmount = 1m });

                Assert.Equal(500m, TestState.Field<AppDecimalBox>(view, "txbMonthlyBudget").Value);
                Assert.Equal(300m, TestState.Field<AppDecimalBox>(view, "txbF_BMonthlyBudget").Value);
            }
        }

        // Dealership AI vehicle text settings confirmed unchanged keep the saved mode and statuses (Bind showed
        // mode 0 and every status, which Fill saved over them).
        [Fact]
        public void VehicleTextAiApplyKeepsTheSavedMode()
        {
            using (var view = new ContactExtensionDealershipVehicleTextAiApply())
            {
                var context = new Welvorio.Utilities.BusinessUtilities.Session.ApplicationUserContext("key", SqlStandInTests.ConnectionString);
                view.Initialize(context);
                Guid status = new Welvorio.Package.Core.BusinessFacade.BFEnvironment(context).SelectLookupInternalCollection(LookupInternalCollection.VehicleStatus, Guid.Empty, false)
                    .Cast<DOLookupInternal>().First(item => item.Member != (int)VehicleStatus.WorkListVehicle).Id;
                var dealership = new DOContactExtDealership { VehicleAiDescriptionTextMode = VehicleAiDescriptionTextMode.InsertAtTop, VehicleAiDescriptionVehicleStatuses = new[] { status } };
                view.Bind(dealership);
                view.Fill(dealership);

                Assert.Equal(VehicleAiDescriptionTextMode.InsertAtTop, dealership.VehicleAiDescriptionTextMode);
                Assert.Equal(new[] { status }, dealership.VehicleAiDescriptionVehicleStatuses);
            }
        }
    }
}
