using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataAccess.ConnectionAdapter.MicrosoftSql;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataAccess;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.RichClient.MC3Desktop.Accounting;
using Xunit;
using static Dealership.Tests.TestState;

namespace Dealership.Tests
{
    /// <summary>
    /// The procedures that named strings give: new vehicles numbered in turn by the counter procedure,
    /// the counter's refusal past its maximum, and the purchase order inbox's search.
    /// </summary>
    public class NamedProceduresTests
    {
        private static ApplicationUserContext UserContext()
        {
            return new ApplicationUserContext("key", SqlStandInTests.ConnectionString);
        }

        [Fact]
        public void NewVehiclesAreNumberedInTurn()
        {
            TestState.EnsureTaxStatus(TaxStatusEnum.None);
            BFVehicle bfVehicle = new BFVehicle(UserContext());
            // In the seed's dealership, Seed Motors, as the dealership dialog gives it.
            Guid dealershipId = new Guid("5eed0000-0000-4000-8000-000000000010");
            DOVehicle first = bfVehicle.CreateVehicle(VehicleClass.PassengerVehicle, VehiclePurchaseType.ReceivedIn, dealershipId);
            bfVehicle.SaveVehicle(null, first);
            DOVehicle second = bfVehicle.CreateVehicle(VehicleClass.PassengerVehicle, VehiclePurchaseType.ReceivedIn, dealershipId);
            bfVehicle.SaveVehicle(null, second);

            Assert.True(second.StockNo > first.StockNo);
            Assert.Equal(first.StockNo, bfVehicle.SelectVehicle(first.VehicleId, false).StockNo);
            Assert.Equal(second.StockNo, bfVehicle.SelectVehicle(second.VehicleId, false).StockNo);
            // New vehicles are flagged for every export; these two, with no colour, are taken out of the listing feeds
            // that other tests run on the shared database.
            Scalar("update Vehicle set Deleted = 1 where VehicleId in (@p0, @p1)", first.VehicleId, second.VehicleId);
        }

        /// <summary>
        /// A vehicle counter at the largest number refuses to give it (the procedure's maximum message reaches the
        /// caller unchanged, not as the counter set-up error); the counter is put back after.
        /// </summary>
        [Fact]
        public void CounterAtItsMaximumRefusesANewNumber()
        {
            object next = Scalar("select NextValue from ConfigCounter where CounterType = 1 and Active = 1");
            Scalar("update ConfigCounter set NextValue = 2147483647 where CounterType = 1 and Active = 1");
            try
            {
                BFVehicle bfVehicle = new BFVehicle(UserContext());
                Exception refused = Assert.ThrowsAny<Exception>(() => bfVehicle.CreateVehicle(VehicleClass.PassengerVehicle, VehiclePurchaseType.ReceivedIn, Guid.Empty));
                Assert.IsType<SqlException>(refused);
                Assert.Contains("maximum value", refused.Message);
                Assert.Equal("2147483647", Scalar("select NextValue from ConfigCounter where CounterType = 1 and Active = 1").ToString());
            }
            finally
            {
                Scalar("update ConfigCounter set NextValue = @p0 where CounterType = 1 and Active = 1", next);
            }
        }

        /// <summary>
        /// A purchase order drawn a number and saved is listed by the purchase order inbox as Home opens it, with its
        /// supplier's name.
        /// </summary>
        [Fact]
        public void PurchaseOrderInboxListsASavedOrder()
        {
            ApplicationUserContext userContext = UserContext();
            string mark = "Order" + Guid.NewGuid().ToString("N");
            var supplier = new DOCompany { ContactId = Guid.NewGuid(), ContactType = ContactType.Supplier, Name = "Supplier " + mark, Active = true };
            BFCompany company = new BFCompany(userContext);
            company.SaveCompany(null, supplier);
            userContext.OwnerContact = company.SelectContact(userContext.OwnerId);
            BFAccounting accounting = new BFAccounting(userContext);
            DOAccPurchaseOrder order = accounting.CreatePurchaseOrder(null, supplier);
            var part = new DOPart { PartId = Guid.NewGuid(), Name = "Part " + mark, Active = true };
            new DAEnvironment(new UserSessionContextBase("key", SqlStandInTests.ConnectionString, UserInterface.Unknown), new MicrosoftSqlConnectionAdapter(SqlStandInTests.ConnectionString), null).Save(null, part);
            order.PartId = part.PartId;
            order.Description = mark;
            accounting.SavePurchaseOrder(null, order, null);

            using (var form = new PurchaseOrderInboxForm(userContext, userContext.OwnerContact))
            {
                form.Show();
                ViewContainer results = AllControls(form).OfType<ViewContainer>().First();
                DOAccPurchaseOrderResult listed = Assert.IsType<DOAccPurchaseOrderResult>(results.GetObjects().Get(order.Id));
                Assert.True(listed.OrderNo > 0);
                Assert.Equal(supplier.Name, listed.SupplierCaption);
            }
        }

        private static object Scalar(string sql, params object[] values)
        {
            using (var connection = new SqlConnection(SqlStandInTests.ConnectionString))
            using (var command = new SqlCommand(sql, connection))
            {
                for (int i = 0; i < values.Length; i++)
                {
                    command.Parameters.AddWithValue("@p" + i, values[i]);
                }
                connection.Open();
                return command.ExecuteScalar();
            }
        }
    }
}
