using System;
using GarveRo.Core.Common.Exceptions;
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
    }
}
