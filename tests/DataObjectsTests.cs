using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Xunit;

namespace Dealership.Tests
{
    public class DataObjectsTests
    {
        // The vehicle, sale and opportunity forms each show the custom fields the configuration
        // holds for their own entity; a field is found by its exact name.
        [Fact]
        public void ConfigContainerGivesEachFormOnlyItsOwnCustomFields()
        {
            var vehicleField = new DOLookupExternal { Name = "Colour", Code = ((int)EntityType.Vehicle).ToString() };
            var saleField = new DOLookupExternal { Name = "Colour", Code = ((int)EntityType.Sale).ToString() };
            var fields = new DOBaseCollection();
            fields.Add(vehicleField);
            fields.Add(saleField);
            var container = new DOConfigContainer();
            container.CustomFields.Set(fields);

            var vehicleFields = container.GetCustomFields(EntityType.Vehicle);

            Assert.Same(vehicleField, Assert.Single(vehicleFields));
            Assert.Same(saleField, container.GetCustomField(EntityType.Sale, "Colour"));
            Assert.Null(container.GetCustomField(EntityType.Sale, "colour"));
        }
    }
}
