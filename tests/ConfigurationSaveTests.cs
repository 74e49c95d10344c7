using System;
using System.Collections.Generic;
using System.Linq;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Desktop.Administration.Options;
using Welvorio.Utilities.BusinessUtilities.Session;
using Xunit;
using static Dealership.Tests.TestState;

namespace Dealership.Tests
{
	/// <summary>
	/// The system configuration's save (Home's Configuration button), on the stand-in database.
	/// </summary>
	public class ConfigurationSaveTests
	{
		// A setting the database does not hold yet starts at the rules' default; changed as the
		// configuration form's contact tab changes it and saved as ConfigurationForm.Persist saves,
		// its change is logged by name and the configuration read afresh holds the new value.
		[Fact]
		public void ChangedSettingIsSavedAndReadBack()
		{
			var environment = new BFEnvironment(new ApplicationUserContext("key", SqlStandInTests.ConnectionString));
			string code = ((int)SystemSettings.ContactEmailValidationMode).ToString();
			try
			{
				environment.ReloadConfigContainer();
				DOConfigContainer config = environment.SelectConfigContainer(true);
				var original = (DOConfigContainer)config.Copy();
				Assert.Equal(ContactEmailValidationMode.Default, config.ContactEmailValidationMode);

				config.ContactEmailValidationMode = ContactEmailValidationMode.None;
				environment.SaveConfigContainer(original, config, false);

				environment.ReloadConfigContainer();
				Assert.Equal(ContactEmailValidationMode.None, environment.SelectConfigContainer(true).ContactEmailValidationMode);
			}
			finally
			{
				foreach (DOLookupExternal setting in environment.SelectLookupExternalCollectionAdmin(VehicleClass.None, LookupExternalCollection.SystemSettings).Cast<DOLookupExternal>().Where(s => s.Code == code).ToList())
				{
					environment.DeleteLookupExternal(setting);
				}
				environment.ReloadConfigContainer();
			}
		}

		// The opportunity tab's Save Changes: the test drive duration typed there is stored, and the
		// configuration read afresh holds it. The form's save stores every tab's settings (the purchase
		// order default status among them, which later purchase order tests read), so each setting it
		// added is taken out again.
		[Fact]
		public void OpportunityTabSaveChangesStoresTheTab()
		{
			var context = new ApplicationUserContext("key", SqlStandInTests.ConnectionString);
			var environment = new BFEnvironment(context);
			Func<IEnumerable<DOLookupExternal>> settings = () => environment.SelectLookupExternalCollectionAdmin(VehicleClass.None, LookupExternalCollection.SystemSettings).Cast<DOLookupExternal>();
			var before = new HashSet<Guid>(settings().Select(s => s.Id));
			try
			{
				using (var form = new ConfigurationForm(context))
				{
					form.Show();
					ConfigOpportunity tab = Field<ConfigOpportunity>(form, "configOpportunity");
					Field<AppDecimalBox>(tab, "txtTestDriveDuration").Value = 47;
					Invoke(tab, "OnBtnSaveClick", tab, System.EventArgs.Empty);
				}

				environment.ReloadConfigContainer();
				Assert.Equal(47, environment.SelectConfigContainer(true).OpportTestDriveDurationMins);
			}
			finally
			{
				foreach (DOLookupExternal setting in settings().Where(s => !before.Contains(s.Id)).ToList())
				{
					environment.DeleteLookupExternal(setting);
				}
				environment.ReloadConfigContainer();
			}
		}

		// The events tab's Open Data Override (012 ConfigEntityOtherScripts) opens the custom script
		// wizard, the scripts that override data.
		[Fact]
		public void OpenDataOverrideOpensTheCustomScriptWizard()
		{
			var context = new ApplicationUserContext("key", SqlStandInTests.ConnectionString);
			bool opened = false;
			try
			{
				using (var form = new ConfigurationForm(context))
				{
					form.Show();
					ConfigEntityOtherScripts tab = Field<ConfigEntityOtherScripts>(form, "configEntityOtherScripts");
					WhileOpen<Welvorio.RichClient.MC3Desktop.Administration.CustomScript.WizardCustomScript>(
						() => Invoke(tab, "_buttonOpenScriptOverrideEditor_Click", tab, EventArgs.Empty),
						wizard => { opened = true; wizard.Close(); });
				}
			}
			finally
			{
				new BFEnvironment(context).ReloadConfigContainer();
			}
			Assert.True(opened);
		}
	}
}
