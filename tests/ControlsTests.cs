/*
 * Tests for the client's view controls: how the combo box binds, selects, reports changes and
 * shows inserted items; the currency tax box's detail dialog; the custom field group's Bind then
 * Fill round trip; and font encoding across cultures. Each test builds its control directly and
 * disposes it in a using block. Tests drive controls through public members, and through private
 * fields read by TestState.Field where the control exposes nothing else. The font test changes the
 * thread's culture and puts it back in a finally block, so later tests on the same thread keep
 * their culture.
 */
using System;
using GarveRo.Core.Common.Exceptions;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Xunit;

namespace Dealership.Tests
{
    public class ControlsTests
    {
        [Fact]
        public void ComboBindItemAddsOnceAndSelectsByIdAndUnknownValueThrows()
        {
            using (var combo = new AppComboBox())
            {
                var country = new DOCountry(true) { Id = Guid.NewGuid(), Name = "New Zealand" };
                // Binding the same item twice must leave one entry, and binding also selects it,
                // which the next two asserts check.
                combo.BindItem(country);
                combo.BindItem(country);

                Assert.Equal(1, combo.CountItems());
                Assert.Equal(country.Id, combo.SelectedValue.Id);
                // A value whose Id matches no bound item is refused with UserInterfaceException
                // rather than being ignored.
                Assert.Throws<UserInterfaceException>(() =>
                    combo.SelectedValue = new DOCountry(true) { Id = Guid.NewGuid() });
            }
        }

        [Fact]
        public void ComboReportsLaterChangesAfterAHandlerThrew()
        {
            using (var combo = new AppComboBox())
            {
                var first = new DOCountry(true) { Id = Guid.NewGuid(), Name = "Australia" };
                var second = new DOCountry(true) { Id = Guid.NewGuid(), Name = "Fiji" };
                combo.BindItem(new DOCountry(true) { Id = Guid.NewGuid(), Name = "New Zealand" });
                combo.BindItem(first);
                combo.BindItem(second);
                int reported = 0;
                // The handler throws only on the first report, so the second selection shows
                // whether the combo still raises ValueChanged after a handler failed.
                combo.ValueChanged += (sender, e) => { if (++reported == 1) throw new InvalidOperationException(); };

                // The handler's exception reaches the caller through the SelectedGuid setter.
                Assert.Throws<InvalidOperationException>(() => combo.SelectedGuid = first.Id);
                combo.SelectedGuid = second.Id;

                // A count of 2 means both changes were reported; 1 would mean the failure stopped
                // later notifications.
                Assert.Equal(2, reported);
            }
        }

        [Fact]
        public void ComboShowsItemInsertedAboveTheSelectionAndSelected()
        {
            // The expense's Bill to party box: <Search...> alone, picked, then the person is
            // inserted at the top and selected (PassengerVehicleExpenseAdvanced.HandleSearchSelected).
            using (var combo = new AppComboBox { IncludeSearch = true })
            {
                // With IncludeSearch set and an empty collection, the search entry is the only
                // item, at index 0.
                combo.SetItems(new DOBaseCollection());
                combo.SelectedIndex = 0;
                var person = new DOCountry(true) { Id = Guid.NewGuid(), Name = "Jane Buyer" };
                // Inserting at 0 puts the person above the search entry, which stays selected
                // until the next line.
                combo.InsertItem(0, person);
                combo.SelectedGuid = person.Id;

                // The text of the inner WinForms box is what the user sees, so it is read from the
                // private field.
                Assert.Equal("Jane Buyer", TestState.Field<System.Windows.Forms.ComboBox>(combo, "m_comboBox").Text);
            }
        }

        // The price box's detail dialog: picking the 15% rate for an amount excluding tax works out
        // its tax, and changing to Exempt then clears it, so the amount saved matches the status.
        [Fact]
        public void CurrencyTaxDialogRecalculatesTaxForTheRateAndStatusPicked()
        {
            var userContext = new Welvorio.Utilities.BusinessUtilities.Session.ApplicationUserContext("key", SqlStandInTests.ConnectionString);
            using (var box = new AppCurrencyTaxBox())
            {
                box.Initialize(userContext);
                box.CurrencyId = new Guid("5eed0000-0000-4000-8000-000000000001");
                box.TaxStatusEnum = TaxStatusEnum.Exclusive;
                box.TaxRate = 0m;
                // An exclusive amount of 200 at the 15% rate named in the comment above gives 200
                // × 0.15 = 30 tax, which the first assert expects.
                box.Value = 200m;
                using (var dialog = new Welvorio.RichClient.MC3Controls.Dialog.CurrencyTaxDialog(userContext, box))
                {
                    dialog.Show();
                    // The first item of the rate menu is taken to be the 15% rate; a change in
                    // menu order would change the expected 30.
                    TestState.Field<System.Windows.Forms.ContextMenuStrip>(dialog, "taxRateContextMenu").Items[0].PerformClick();
                    Assert.Equal(30m, TestState.Field<AppDecimalBox>(dialog, "taxAmountBox").Value);

                    TestState.Field<AppComboBox>(dialog, "lockCurrenctyStatusCombobox").SelectedGuid = new Guid("5eed0000-0000-4000-8000-000000000023");
                    Assert.Equal(0m, TestState.Field<AppDecimalBox>(dialog, "taxAmountBox").Value);
                    dialog.Close();
                }
            }
        }

        // Configuration's custom fields: saving keeps the value of a field that has been switched off.
        [Fact]
        public void CustomFieldGroupKeepsTheValueOfAnInactiveField()
        {
            var config = new DOConfigContainer();
            string trade = ((int)EntityType.Trade).ToString();
            config.CustomFields.Add(new DOLookupExternal { Code = trade, Name = "Colour", CustomFieldValue = "Red" });
            // The inactive field sits at index 1, the one the final assert reads back after Fill.
            config.CustomFields.Add(new DOLookupExternal { Code = trade, Name = "Tow bar", CustomFieldValue = "Yes", Active = false });
            config.CustomFields.Add(new DOLookupExternal { Code = trade, Name = "Km", CustomFieldValue = "100" });
            using (var group = new Welvorio.RichClient.MC3Controls.View.CustomField.CustomFieldGroup())
            {
                group.Bind(config);
                group.Fill(config);
            }

            Assert.Equal("Yes", ((DOLookupExternal)config.CustomFields[1]).CustomFieldValue);
        }

        [Fact]
        public void FontSavedUnderOneCultureReadsBackItsSizeUnderAnother()
        {
            // The user preferences' title and body fonts, saved as text and read on any machine.
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            try
            {
                // German and US cultures use different decimal separators, so 9.75 written as
                // "9,75" would be misread if Encode used the current culture.
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
                string saved;
                using (var font = new System.Drawing.Font("Verdana", 9.75f))
                {
                    saved = Welvorio.RichClient.MC3Controls.WinViewStateHelper.Encode(font);
                }

                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
                using (var read = Welvorio.RichClient.MC3Controls.WinViewStateHelper.DecodeFont(saved))
                {
                    Assert.Equal(9.75f, read.Size);
                }
            }
            finally
            {
                // Restoring the saved culture keeps the German or US setting from leaking into
                // later tests on this thread.
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }
    }
}
