using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GarveRo.Core.DataAccess.ConnectionAdapter.MicrosoftSql;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataAccess;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.Wizard;
using Welvorio.RichClient.MC3Desktop.Administration.ExportText;
using Welvorio.Utilities.BusinessUtilities.Session;
using Xunit;
using static Dealership.Tests.TestState;

namespace Dealership.Tests
{
	/// <summary>
	/// The vehicle lookup wizards of the administration (export texts, body styles, ...): a new
	/// entry added from the list and saved by the edit step's forward button.
	/// </summary>
	public class LookupWizardsTests
	{
		private static readonly string ConnectionString = SqlStandInTests.ConnectionString;

		[Fact]
		public void ExportTextWizardSavesANewExportText()
		{
			string name = "Export text " + Guid.NewGuid().ToString("N");
			using (var wizard = new WizardExportText(new ApplicationUserContext("key", ConnectionString), VehicleClass.None))
			{
				wizard.Show();
				ListAction list = AllControls(wizard).OfType<ListAction>().Single();
				AllControls(list).OfType<Button>().Single(button => button.Name == "btnAdd").PerformClick();

				AllControls(wizard).OfType<AppTextBox>().Single(box => box.Name == "txtMemberText").Value = name;
				AllControls(wizard).OfType<AppTextBox>().Single(box => box.Name == "txtMemberDescription").Value = "Imported, full service history";
				AllControls(wizard).OfType<Button>().Single(button => button.Name == "btnNext").PerformClick();

				// OK goes back to the list, which shows the new text highlighted.
				ListAction shown = AllControls(wizard).OfType<ListAction>().Single();
				Assert.Equal(name, ((DOLookupExternal)shown.SelectedObject).Name);

				// Delete asks about the text by its name (answered No).
				var asked = new List<string>();
				using (Answer(DialogResult.No, asked))
				{
					AllControls(shown).OfType<Button>().Single(button => button.Name == "btnDelete").PerformClick();
				}
				Assert.Equal(new[] { "Delete '" + name + "'?" }, asked);
			}

			var database = new DAEnvironment(new UserSessionContextBase("key", ConnectionString, UserInterface.Unknown), new MicrosoftSqlConnectionAdapter(ConnectionString), null);
			var saved = (DOLookupExternal)database.SelectWhereSingleObject(typeof(DOLookupExternal), "name = {0}", name);
			Assert.Equal(LookupExternalCollection.VehicleExportText, saved.Collection);
			Assert.Equal("Imported, full service history", saved.Description);
		}
	}
}
