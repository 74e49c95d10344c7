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
                combo.BindItem(country);
                combo.BindItem(country);

                Assert.Equal(1, combo.CountItems());
                Assert.Equal(country.Id, combo.SelectedValue.Id);
                Assert.Throws<UserInterfaceException>(() =>
                    combo.SelectedValue = new DOCountry(true) { Id = Guid.NewGuid() });
            }
        }

        [Fact]
        public void ComboShowsItemInsertedAboveTheSelectionAndSelected()
        {
            // The expense's Bill to party box: <Search...> alone, picked, then the person is
            // inserted at the top and selected (PassengerVehicleExpenseAdvanced.HandleSearchSelected).
            using (var combo = new AppComboBox { IncludeSearch = true })
            {
                combo.SetItems(new DOBaseCollection());
                combo.SelectedIndex = 0;
                var person = new DOCountry(true) { Id = Guid.NewGuid(), Name = "Jane Buyer" };
                combo.InsertItem(0, person);
                combo.SelectedGuid = person.Id;

                Assert.Equal("Jane Buyer", TestState.Field<System.Windows.Forms.ComboBox>(combo, "m_comboBox").Text);
            }
        }
    }
}
