/*
 * Runs the data import and export against a live SQL database. The tests write .xlsx or .json
 * files to the temp folder, or export one, then start the import form's private StartImport by
 * reflection and pump window messages until its worker thread ends. Afterwards they look vehicles
 * up by VIN. Each VIN gets a fresh Guid fragment, so runs do not collide, and the tests delete the
 * rows they create and their files. Other tests reach private members of the import manager to
 * check supplier lookup and feature categories. The last test checks the close prompt against a
 * stand-by thread.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataAccess;
using GarveRo.Core.DataAccess.ConnectionAdapter.MicrosoftSql;
using GarveRo.Core.DataObjects;
using ICSharpCode.SharpZipLib.Zip;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataAccess;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.Dialog;
using Welvorio.RichClient.MC3Desktop.Tools;
using Welvorio.Utilities.BusinessUtilities.Session;
using Xunit;

namespace Dealership.Tests
{
	/// <summary>
	/// The data import (a tile's quick actions, Import) of the files its picker offers, .xlsx and
	/// .json, and the data export, whose file the import reads again.
	/// </summary>
	public class DataImportExportTests
	{
		/// <summary>
		/// The connection string is shared with another test class, so both run against the same
		/// database.
		/// </summary>
		private static readonly string ConnectionString = SqlStandInTests.ConnectionString;
		/// <summary>
		/// This id is written into the files as text. The tests expect it back as new
		/// Guid(SeedMotors) in the imported vehicles' CompanyId.
		/// </summary>
		private const string SeedMotors = "5eed0000-0000-4000-8000-000000000010";

		private static DAVehicle Database()
		{
			// The session, the adapter and DAVehicle all use one connection string, and the last
			// constructor argument is null.
			return new DAVehicle(new UserSessionContextBase("key", ConnectionString, UserInterface.Unknown), new MicrosoftSqlConnectionAdapter(ConnectionString), null);
		}

		private static ApplicationUserContext UserContext()
		{
			return new ApplicationUserContext("key", ConnectionString);
		}

		// The form's own import of the file (its worker thread), as its Import Data button starts it.
		internal static void ImportThroughForm(string file, EntityType entityType = EntityType.entElbeLioDataSet, Action whileOpen = null)
		{
			// The form is shown before the import starts and disposed only after whileOpen has
			// run.
			using (var form = new DataImportForm(UserContext(), new DOContact()))
			{
				form.Show();
				// The private overload is found by its exact parameter types. If its signature
				// changes, GetMethod returns null and the Invoke call throws.
				typeof(DataImportForm).GetMethod("StartImport", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(string), typeof(EntityType) }, null)
					.Invoke(form, new object[] { file, entityType });
				// This polls for up to 30 seconds, pumping window messages every 20 ms while the
				// worker thread runs. A hung import then fails the assertion below instead of
				// blocking the run.
				DateTime until = DateTime.Now.AddSeconds(30);
				while (form.ImportThread.IsAlive && DateTime.Now < until)
				{
					Application.DoEvents();
					System.Threading.Thread.Sleep(20);
				}
				// A last pass processes messages posted as the thread ended. whileOpen then runs
				// while windows opened by the import, such as the message dialog, are still there.
				Application.DoEvents();
				Assert.False(form.ImportThread.IsAlive);
				whileOpen?.Invoke();
			}
		}

		private static DOVehicle[] VehiclesOfVin(DAVehicle database, string vin)
		{
			// The VIN is passed as an argument to the {0} placeholder rather than joined into the
			// condition text.
			return database.SelectWhere(typeof(DOVehicle), "VIN = {0}", vin).Cast<DOVehicle>().ToArray();
		}

		// A workbook as a spreadsheet program saves one, its first sheet's cells inline: text,
		// numbers and true/false.
		private static byte[] Workbook(params object[][] rows)
		{
			// Every cell is written inline, so the package needs no shared-strings part.
			StringBuilder sheet = new StringBuilder("<worksheet xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\"><sheetData>");
			for (int r = 0; r < rows.Length; r++)
			{
				sheet.Append("<row r=\"" + (r + 1) + "\">");
				for (int c = 0; c < rows[r].Length; c++)
				{
					// The column letter is 'A' + c, so only the first 26 columns get letters. For
					// example, c = 2 in the first row gives the reference C1.
					string cell = "<c r=\"" + (char)('A' + c) + (r + 1) + "\"";
					object value = rows[r][c];
					// A bool becomes a t="b" cell holding 1 or 0. Numbers use the invariant
					// culture, so 22995.95 keeps its decimal point whatever the current culture
					// is.
					sheet.Append(value is bool ? cell + " t=\"b\"><v>" + ((bool)value ? 1 : 0) + "</v></c>"
						: value is string ? cell + " t=\"inlineStr\"><is><t>" + value + "</t></is></c>"
						: cell + "><v>" + Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture) + "</v></c>");
				}
				sheet.Append("</row>");
			}
			sheet.Append("</sheetData></worksheet>");
			string relationships = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";
			MemoryStream bytes = new MemoryStream();
			using (ZipOutputStream zip = new ZipOutputStream(bytes))
			{
				// The five parts form the chain a reader follows: content types, the root
				// relationship to the workbook, the workbook's single sheet, its relationship, and
				// then the sheet itself.
				foreach (string[] part in new[]
					{
						new[] { "[Content_Types].xml", "<Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\"><Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/><Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/><Override PartName=\"/xl/worksheets/sheet1.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/></Types>" },
						new[] { "_rels/.rels", "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"" + relationships + "/officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>" },
						new[] { "xl/workbook.xml", "<workbook xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\" xmlns:r=\"" + relationships + "\"><sheets><sheet name=\"Vehicles\" sheetId=\"1\" r:id=\"rId1\"/></sheets></workbook>" },
						new[] { "xl/_rels/workbook.xml.rels", "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"" + relationships + "/worksheet\" Target=\"worksheets/sheet1.xml\"/></Relationships>" },
						new[] { "xl/worksheets/sheet1.xml", sheet.ToString() },
					})
				{
					zip.PutNextEntry(new ZipEntry(part[0]));
					byte[] content = Encoding.UTF8.GetBytes(part[1]);
					zip.Write(content, 0, content.Length);
				}
			}
			// Disposing the zip stream writes the archive's directory and also closes the
			// MemoryStream. ToArray still returns its bytes after it is closed.
			return bytes.ToArray();
		}

		// Import of an .xlsx workbook of two vehicles: a header row of field names, then a row
		// each (no id column: each is added as a new vehicle of Seed Motors).
		[Fact]
		public void DataImportFormImportsTwoVehiclesOfAnXlsxWorkbook()
		{
			DAVehicle database = Database();
			// Ten hex characters of a new Guid make both the VINs and the file name unique to this
			// run.
			string tag = Guid.NewGuid().ToString("N").Substring(0, 10);
			string file = Path.Combine(Path.GetTempPath(), "vehicles" + tag + ".xlsx");
			File.WriteAllBytes(file, Workbook(
				new object[] { "StockNo", "VehicleClass", "VIN", "RegNo", "ManuYear", "CompanyId", "RetailPriceAmount", "Active" },
				new object[] { 911001, (int)VehicleClass.Car, "XL1" + tag, "XLS1", 2017, SeedMotors, 22995.95, true },
				new object[] { 911002, (int)VehicleClass.Car, "XL2" + tag, "XLS2", 2021, SeedMotors, 31000, true }));
			try
			{
				ImportThroughForm(file);

				DOVehicle first = VehiclesOfVin(database, "XL1" + tag).Single();
				DOVehicle second = VehiclesOfVin(database, "XL2" + tag).Single();
				// The double cell 22995.95 must come back as the decimal 22995.95m, the integer
				// class cell as the enum, and the text id as a Guid.
				Assert.Equal(new object[] { 911001, 2017, "XLS1", 22995.95m, VehicleClass.Car, new Guid(SeedMotors), true }, new object[] { first.StockNo, first.ManuYear, first.RegNo, first.RetailPriceAmount, first.VehicleClass, first.CompanyId, first.Active });
				Assert.Equal(new object[] { 911002, 2021, 31000m }, new object[] { second.StockNo, second.ManuYear, second.RetailPriceAmount });
				database.Delete(first);
				database.Delete(second);
			}
			finally
			{
				File.Delete(file);
			}
		}

		// Import of a .json file of two vehicles: an array of objects whose property names are
		// the fields (numbers, text, true/false and a date).
		[Fact]
		public void DataImportFormImportsTwoVehiclesOfAJsonFile()
		{
			DAVehicle database = Database();
			string tag = Guid.NewGuid().ToString("N").Substring(0, 10);
			string file = Path.Combine(Path.GetTempPath(), "vehicles" + tag + ".json");
			// The first date has no time and is expected back as midnight. The second keeps its
			// 09:30.
			File.WriteAllText(file, "[{\"StockNo\": 912001, \"VIN\": \"JS1" + tag + "\", \"ManuYear\": 2018, \"CompanyId\": \"" + SeedMotors + "\", \"PurchaseDate\": \"2026-12-01\", \"RetailPriceAmount\": 14990.5},"
				+ " {\"StockNo\": 912002, \"VIN\": \"JS2" + tag + "\", \"ManuYear\": 2020, \"CompanyId\": \"" + SeedMotors + "\", \"PurchaseDate\": \"2026-12-02T09:30:00\", \"RetailPriceAmount\": 18500}]");
			try
			{
				ImportThroughForm(file);

				DOVehicle first = VehiclesOfVin(database, "JS1" + tag).Single();
				DOVehicle second = VehiclesOfVin(database, "JS2" + tag).Single();
				Assert.Equal(new object[] { 912001, 2018, new DateTime(2026, 12, 1), 14990.5m, new Guid(SeedMotors) }, new object[] { first.StockNo, first.ManuYear, first.PurchaseDate, first.RetailPriceAmount, first.CompanyId });
				// The whole number 18500 must read back as the decimal 18500m.
				Assert.Equal(new object[] { 912002, 2020, new DateTime(2026, 12, 2, 9, 30, 0), 18500m }, new object[] { second.StockNo, second.ManuYear, second.PurchaseDate, second.RetailPriceAmount });
				database.Delete(first);
				database.Delete(second);
			}
			finally
			{
				File.Delete(file);
			}
		}

		// The data export's file imported again through the import form: a vehicle changed since
		// takes its exported values back, a deleted one is added again with its id and fields.
		[Fact]
		public void DataExportFileImportsAgainThroughTheImportForm()
		{
			DAVehicle database = Database();
			string tag = Guid.NewGuid().ToString("N").Substring(0, 10);
			DOVehicle changed = new DOVehicle { VehicleId = Guid.NewGuid(), StockNo = 913001, VehicleClass = VehicleClass.Car, VIN = "EX1" + tag, RegNo = "EXP1", ManuYear = 2016, RetailPriceAmount = 9990.5m, PurchaseDate = new DateTime(2026, 11, 3, 10, 15, 30), Active = true };
			// The comment holds a CRLF and double quotes, so the export has to escape them and the
			// import restore them. The field-by-field check below covers this.
			DOVehicle deleted = new DOVehicle { VehicleId = Guid.NewGuid(), StockNo = 913002, VehicleClass = VehicleClass.Motorcycle, VIN = "EX2" + tag, Comment = "line one\r\nline \"two\"", ManuYear = 2019, Active = true };
			database.Save(null, changed);
			database.Save(null, deleted);
			// The comparison copy is read back from the database, so it holds the values as stored
			// rather than as they were built in memory.
			DOVehicle stored = (DOVehicle)database.SelectById(typeof(DOVehicle), deleted.Id);
			string file = Path.Combine(Path.GetTempPath(), "export" + tag + ".json");
			try
			{
				using (var form = new DataExportForm(UserContext(), new DOContact()))
				{
					// The private Export is called by reflection without the form ever being
					// shown. It exports active records of the data set to the given file.
					typeof(DataExportForm).GetMethod("Export", BindingFlags.NonPublic | BindingFlags.Instance)
						.Invoke(form, new object[] { file, EntityType.entElbeLioDataSet, ActiveStatus.Active });
				}
				// The vehicle is reloaded before being edited, and the deleted one is removed only
				// after the export has written it.
				changed = (DOVehicle)database.SelectById(typeof(DOVehicle), changed.Id);
				changed.RegNo = "CHANGED";
				changed.RetailPriceAmount = 1m;
				database.Save(null, changed);
				database.Delete(stored);

				ImportThroughForm(file);

				changed = (DOVehicle)database.SelectById(typeof(DOVehicle), changed.Id);
				Assert.Equal(new object[] { "EXP1", 9990.5m, new DateTime(2026, 11, 3, 10, 15, 30) }, new object[] { changed.RegNo, changed.RetailPriceAmount, changed.PurchaseDate });
				DOVehicle added = (DOVehicle)database.SelectById(typeof(DOVehicle), deleted.Id);
				// Every schema field, including the id, must match the pre-delete copy. ModifiedBy
				// and ModifiedDate are left out because they can differ after the import's own
				// save.
				foreach (PropertyInfo field in DataObjectSchemaManager.GetSchema(typeof(DOVehicle)).GetFieldInfoArrayIncludingId().Where(field => field.Name != "ModifiedBy" && field.Name != "ModifiedDate"))
				{
					Assert.Equal(field.GetValue(stored, null), field.GetValue(added, null));
				}
				database.Delete(changed);
				database.Delete(added);
			}
			finally
			{
				File.Delete(file);
			}
		}

		// A column that names no field of the data set is reported, and the record's other
		// columns are imported.
		[Fact]
		public void ImportReportsAColumnThatIsNoFieldAndImportsTheOthers()
		{
			DAVehicle database = Database();
			string vin = "UN1" + Guid.NewGuid().ToString("N").Substring(0, 10);

			// The import takes the file's bytes directly and returns its messages as one string.
			// The unknown column is reported there while the rest of the record is still saved.
			string messages = new BFInterface(UserContext()).RunLocalImport(EntityType.entElbeLioDataSet, Encoding.UTF8.GetBytes("[{\"VIN\": \"" + vin + "\", \"Paint Colour\": \"Red\", \"ManuYear\": 2015}]"), null);

			// The expected text ends with Environment.NewLine, so each message is one line ending
			// in a newline.
			Assert.Equal("Paint Colour: not a field of entElbeLioDataSet, not imported." + Environment.NewLine, messages);
			DOVehicle imported = VehiclesOfVin(database, vin).Single();
			Assert.Equal(2015, imported.ManuYear);
			database.Delete(imported);
		}

		// The import's messages (a column that is no field) open in the message dialog, whose button reads Close.
		[Fact]
		public void ImportMessagesCloseWithACloseButton()
		{
			DAVehicle database = Database();
			string vin = "CL1" + Guid.NewGuid().ToString("N").Substring(0, 10);
			string file = Path.Combine(Path.GetTempPath(), vin + ".json");
			File.WriteAllText(file, "[{\"VIN\": \"" + vin + "\", \"Paint Colour\": \"Red\"}]");
			string button = null;
			try
			{
				ImportThroughForm(file, whileOpen: () =>
				{
					// Single requires exactly one message dialog to be open when the import ends.
					CustomMessageDialog dialog = Application.OpenForms.OfType<CustomMessageDialog>().Single();
					button = ((Button)dialog.AcceptButton).Text;
					dialog.Close();
				});
				Assert.Equal("Close", button);
				database.Delete(VehiclesOfVin(database, vin).Single());
			}
			finally
			{
				File.Delete(file);
			}
		}

		// An import's supplier that exists by name is found, not made again (the search asked for
		// claim reimbursement contacts, so it found none and a second supplier was made).
		[Fact]
		public void ImportFindsTheSupplierOfItsName()
		{
			// The unique name and the OurSupplier contact type make the saved company the only
			// possible match for the lookup.
			var supplier = new DOCompany { ContactId = Guid.NewGuid(), ContactType = ContactType.OurSupplier, Name = "Import supplier " + Guid.NewGuid().ToString("N"), Active = true };
			Database().Save(null, supplier);
			var manager = new Welvorio.Package.Core.BusinessRules.Import.ImportManagers.ImportManagerCSV(UserContext(), new DOImportSpec());
			// The private SelectParty is found by its seven parameter types and called with the
			// saved supplier's name.
			object found = typeof(Welvorio.Package.Core.BusinessRules.Import.ImportManagerBase).GetMethod("SelectParty", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(bool), typeof(bool), typeof(string), typeof(string), typeof(SalesStatus), typeof(bool), typeof(bool) }, null)
				.Invoke(manager, new object[] { true, true, supplier.Name, string.Empty, SalesStatus.None, false, false });
			// The null-conditional turns a missing result into a failed comparison instead of an
			// exception.
			Assert.Equal(supplier.ContactId, ((DOContactBase)found)?.Id);
		}

		// An import's feature list saves a tow bar among the vehicle's exterior features and cup holders among its
		// interior ones (the two were swapped).
		[Fact]
		public void ImportedFeaturesLandInTheirOwnCategory()
		{
			var manager = new Welvorio.Package.Core.BusinessRules.Import.ImportManagers.ImportManagerCSV(UserContext(), new DOImportSpec());
			var vehicle = new DOVehicle { VehicleId = Guid.NewGuid(), VehicleClass = VehicleClass.PassengerVehicle };
			// The features are passed as one semicolon-separated string, in the name the manager
			// uses.
			typeof(Welvorio.Package.Core.BusinessRules.Import.ImportManagerBase).GetMethod("ApplyVehilceFeatures", BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(manager, new object[] { vehicle, "Tow Bar;Cup Holders" });
			// Single requires each category to receive exactly one id, and each id must load a
			// lookup with the same name.
			Assert.Equal("Tow Bar", ((DOLookupExternal)Database().SelectById(typeof(DOLookupExternal), vehicle.ExteriorFeatureIds.Single())).Name);
			Assert.Equal("Cup Holders", ((DOLookupExternal)Database().SelectById(typeof(DOLookupExternal), vehicle.InteriorFeatureIds.Single())).Name);
		}

		// Closing the data import while its import runs asks whether to cancel the import, and Yes
		// stops it (the form closed without asking and the import ran on into its closed controls).
		[Fact]
		public void ClosingTheDataImportWhileItImportsAsksAndYesStopsTheImport()
		{
			var shown = new System.Collections.Generic.List<string>();
			// The background thread sleeps forever, standing for a running import without keeping
			// the process alive.
			var import = new System.Threading.Thread(() => System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite)) { IsBackground = true };
			Timer answer = null;
			try
			{
				using (var form = new DataImportForm(UserContext(), new DOContact()))
				{
					form.Show();
					import.Start();
					// Assigning ImportThread is what makes the form see an import in progress when
					// it is closed.
					form.ImportThread = import;
					// TestState.Answer records the prompts shown into the list and answers them
					// with Yes.
					answer = TestState.Answer(DialogResult.Yes, shown);
					form.Close();
					Assert.Equal(new[] { "Do you want to cancel the data import?" }, shown);
					// The form is expected to end the thread within 10 seconds after the Yes
					// answer.
					Assert.True(import.Join(10000));
				}
			}
			finally
			{
				// Cleanup runs even when an assertion fails: the timer is disposed, and a thread
				// still alive is aborted.
				answer?.Dispose();
				if (import.IsAlive)
					import.Abort();
			}
		}
	}
}
