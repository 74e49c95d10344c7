using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Welvorio.Utilities.BusinessUtilities.Events;
using System.Reflection;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Desktop.Tools;
using Welvorio.RichClient.MC3Desktop.Vehicle;
using Welvorio.RichClient.MC3Controls.View.Vehicle;
using Welvorio.Utilities.BusinessUtilities.Session;
using Xunit;
using static Dealership.Tests.TestState;

namespace Dealership.Tests
{
    /// <summary>
    /// The vehicle jobs through the program's own forms and facades, on the SQL Server stand-in.
    /// </summary>
    public class VehicleJobsTests
    {
        private static readonly string ConnectionString = SqlStandInTests.ConnectionString;

        private static ApplicationUserContext UserContext()
        {
            return new ApplicationUserContext("key", ConnectionString);
        }

        private static object Scalar(string sql, params object[] values)
        {
            using (var connection = new SqlConnection(ConnectionString))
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

        /// <summary>
        /// Home's "vehicle taxes and fees" command opens the cost calculator for the user's own contact,
        /// on the seeded configuration (its base tax status is one the calculator offers); the total of
        /// the costs entered, in the base currency and one tax status, is their sum.
        /// </summary>
        [Fact]
        public void CostCalculatorTotalsTheCostsInTheDisplayCurrency()
        {
            ApplicationUserContext userContext = UserContext();
            using (var form = new VehicleCostCalculatorForm(userContext, new DOContact()))
            {
                // Every amount and the display take the first tax status of their lists (net of tax).
                foreach (string name in new[] { "controlEditTaxStatus", "controlEditVehicleTaxStatus", "controlEditEmissionsTaxStatus", "controlEditExtrasTaxStatus", "controlEditDocumentationTaxStatus", "controlEditHomeMarketTaxStatus" })
                {
                    Field<AppComboBox>(form, name).SelectedIndex = 0;
                }
                Field<AppDecimalBox>(form, "controlEditVehicleCost").Value = 10000m;
                Field<AppDecimalBox>(form, "controlEditEmissionsCost").Value = 0m;
                Field<AppDecimalBox>(form, "controlEditExtrasCost").Value = 500m;
                Field<AppDecimalBox>(form, "controlEditDocumentationCost").Value = 250m;
                Field<AppDecimalBox>(form, "controlEditHomeMarketCost").Value = 1000m;

                MethodInfo total = typeof(VehicleCostCalculatorForm).GetMethod("CalculateExtrasOtherCost", BindingFlags.NonPublic | BindingFlags.Instance);
                Assert.Equal(11750m, (decimal)total.Invoke(form, new object[] { true }));
                Assert.Equal(10750m, (decimal)total.Invoke(form, new object[] { false }));
            }
        }

        /// <summary>
        /// Home's profit calculator opens on the seeded configuration (it shows the profit as an untaxed
        /// amount): a domestic cost of 5,000 (a standard expense, which the rules' summary counts as its
        /// Other) against an expected price of 8,000, both net, is a profit of NZD 3,000.
        /// </summary>
        [Fact]
        public void ProfitCalculatorShowsThePriceLessTheCosts()
        {
            using (var form = new VehicleProfitCalculatorForm(UserContext(), new DOContact()))
            {
                Field<AppCurrencyTaxBox>(form, "TextBoxDomesticPurchaseCost").Value = 5000m;
                Field<AppCurrencyTaxBox>(form, "TextBoxExpense").Value = 8000m;
                Assert.Equal("NZD 3,000.00", Field<AppLabel>(form, "LabelProf").Caption.Trim());
            }
        }

        /// <summary>
        /// The vehicle form's profit command opens the calculator for a vehicle whose clean vehicle
        /// fee is included in its price: the costs' caption gains the fee line.
        /// </summary>
        [Fact]
        public void ProfitCalculatorShowsTheIncludedCleanVehicleFee()
        {
            TestState.EnsureTaxStatus(TaxStatusEnum.None);
            var vehicle = new DOVehicle { CleanVehicleText = string.Empty, CleanVehicleAmount = 1500m, AdminFlagsIsCleanVehicleFeeInclusive = true };
            vehicle.CleanVehicleType = CleanVehicleType.Fee;
            using (var form = new VehicleProfitCalculatorForm(UserContext(), vehicle))
            {
                Assert.Contains("Cvf", Field<AppLabel>(form, "LabelCostsPriceDisplay").Caption);
            }
        }

        /// <summary>
        /// A stock vehicle's "new expense": the vehicle form creates the expense, the expense detail view
        /// takes the entries, and the vehicle is saved with it; read back, the vehicle holds the expense
        /// as entered.
        /// </summary>
        [Fact]
        public void NewExpenseEnteredInItsFormIsSavedWithTheVehicle()
        {
            ApplicationUserContext userContext = UserContext();
            BFVehicle bfVehicle = new BFVehicle(userContext);
            DOVehicle vehicle = SavedStockVehicle(bfVehicle);

            DOVehicle original = (DOVehicle)vehicle.Copy();
            DOVehicleExp expense = bfVehicle.CreateVehicleExpense(vehicle, VehicleExpenseType.StandardExpense);
            // The expense detail form opens only under a licence (it reads the edition), which the
            // stand-in has none of; its expense view takes the entries as the form has it do.
            using (var view = new PassengerVehicleExpenseDetail())
            {
                view.Initialize(userContext);
                view.Bind(expense);
                Field<AppTextBox>(view, "TxtDescription").Value = "Valet before sale";
                Field<AppTextBox>(view, "TxtReference").Value = "JOB-EXP-1";
                view.Fill(expense);
            }
            vehicle.VehicleExpenses.Add(expense);
            bfVehicle.SaveVehicle(original, vehicle);

            DOBaseCollection saved = bfVehicle.SelectVehicleExpenses(bfVehicle.SelectVehicle(vehicle.VehicleId, false), false);
            DOVehicleExp savedExpense = Assert.IsType<DOVehicleExp>(Assert.Single(saved));
            Assert.Equal("Valet before sale", savedExpense.Description);
            Assert.Equal("JOB-EXP-1", savedExpense.Reference);
        }

        private static DOVehicle SavedStockVehicle(BFVehicle bfVehicle)
        {
            // Its prices show with the None tax status, which a new database has no row for.
            TestState.EnsureTaxStatus(TaxStatusEnum.None);
            // A stock vehicle as the vehicle list holds it, under a stock number of its own.
            DOVehicle vehicle = new DOVehicle();
            vehicle.VehicleClass = VehicleClass.PassengerVehicle;
            vehicle.RecordType = VehicleRecordType.VehicleNormal;
            vehicle.StockNo = 1400000 + new Random().Next(100000);
            bfVehicle.SaveVehicle(null, vehicle);
            return bfVehicle.SelectVehicle(vehicle.VehicleId, false);
        }

        /// <summary>
        /// A photo imported into the vehicle's image list: the list asks its host for a new image
        /// (as the vehicle form does, through BFVehicle.CreateVehicleImage), fills the thumbnail and the
        /// full image from the file and hands it back; saved with the vehicle, the image reads back.
        /// </summary>
        [Fact]
        public void ImageImportedIntoTheAttachmentListIsSavedWithTheVehicle()
        {
            if (Scalar("select count(*) from ConfigImage where Active = 1").ToString() == "0")
            {
                Scalar("insert into ConfigImage (ConfigImageId, DefImageFormat, DefImageExt, DefThumbWidth, DefThumbHeight, DefFullWidth, DefFullHeight, VehImageLimit, CreatedBy, ModifiedBy, Name, Reference, Comment, Description, CreatedDate, ModifiedDate, Active, Deleted, [Lock], [Version]) values (@p0, @p1, '.jpg', 120, 90, 800, 600, 50, @p2, @p2, '', '', '', '', @p3, @p3, 1, 0, 0, 0)",
                    new Guid("14141414-0000-4000-8000-00000000c1a9"), ImageFormat.Jpeg.Guid, Guid.Empty, new DateTime(2000, 1, 1));
            }
            // Storage on (the seed's): its user keeps the Dealerzone login that hands out the public container.
            ApplicationUserContext userContext = ListingAgentsTests.SessionWithDealerzoneLogin();
            BFVehicle bfVehicle = new BFVehicle(userContext);
            DOVehicle vehicle = SavedStockVehicle(bfVehicle);
            // The vehicle form loads the images before it shows the list (InitializeViewAttachments).
            bfVehicle.PopulateVehicleImages(vehicle);
            DOVehicle original = (DOVehicle)vehicle.Copy();

            string file = Path.Combine(Path.GetTempPath(), "vehicle-front-" + Guid.NewGuid().ToString("N") + ".png");
            using (var photo = new Bitmap(400, 300))
            {
                photo.Save(file, ImageFormat.Png);
            }
            try
            {
                using (var list = new AppAttachmentList())
                {
                    list.Initialize(userContext);
                    // The vehicle form's handling of the list's commands (VehicleFormBase.InvokeAttachmentCommand).
                    list.AttachmentCommandInvoked += (sender, e) =>
                    {
                        if (e.AttachmentCommand == AttachmentCommandEnum.LinkCreate)
                        {
                            e.Attachment = bfVehicle.CreateVehicleImage(vehicle, e.PosterId);
                        }
                        else if (e.AttachmentCommand == AttachmentCommandEnum.ImageAdd)
                        {
                            vehicle.VehicleImages.Add(e.Attachment);
                            list.AddItem(e.Attachment);
                        }
                    };
                    typeof(AppAttachmentList).GetMethod("ImportFile", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(string) }, null).Invoke(list, new object[] { file });
                }
            }
            finally
            {
                File.Delete(file);
            }
            bfVehicle.SaveVehicle(original, vehicle);
            TestState.ClearAmbientTransaction();

            DOVehicle saved = bfVehicle.SelectVehicle(vehicle.VehicleId, false);
            bfVehicle.PopulateVehicleImages(saved);
            var image = Assert.IsType<DOVehicleAttachment>(Assert.Single(saved.VehicleImages));
            // Kept in storage, its name is cut at the extension (BRVehicle.TrimAttachmentFileName).
            Assert.StartsWith(Path.GetFileNameWithoutExtension(file), image.FileName);
            Assert.NotEmpty(image.Attachment);
        }

        /// <summary>
        /// A supplier expense invoice as its entry form (VehicleExpenseInvoiceForm2) saves it: the invoice
        /// comes from the facade with its untouched copy, a line with a vehicle is entered, and the form's
        /// save call keeps the line on the vehicle; a line without a vehicle is not kept.
        /// </summary>
        [Fact]
        public void SupplierExpenseInvoiceSavesTheLinesWithAVehicle()
        {
            ApplicationUserContext userContext = UserContext();
            BFVehicle bfVehicle = new BFVehicle(userContext);
            DOVehicle vehicle = SavedStockVehicle(bfVehicle);

            DOVehicleExpInvoice invoice = bfVehicle.CreateVehicleExpenseInvoice();
            DOVehicleExpInvoice original = (DOVehicleExpInvoice)invoice.Copy();
            DOVehicleExp line = bfVehicle.CreateVehicleExpense(vehicle, VehicleExpenseType.StandardExpense);
            line.Vehicle = vehicle;
            line.VehicleId = vehicle.VehicleId;
            line.Description = "Supplier invoice line";
            line.Reference = "JOBS-INV-1";
            invoice.VehicleExpenses.Add(line);
            invoice.VehicleExpenses.Add(new DOVehicleExp());
            bfVehicle.SaveVehicleExpenseInvoice(original, invoice);

            DOBaseCollection saved = bfVehicle.SelectVehicleExpenses(bfVehicle.SelectVehicle(vehicle.VehicleId, false), false);
            DOVehicleExp savedLine = Assert.IsType<DOVehicleExp>(Assert.Single(saved));
            Assert.Equal("Supplier invoice line", savedLine.Description);
            Assert.Equal("JOBS-INV-1", savedLine.Reference);
        }
    }
}
