using System.Linq;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.BusinessUtilities.Session;
using Xunit;

namespace Dealership.Tests
{
	/// <summary>
	/// The system configuration's save (issue 16, Home's Configuration button), on the stand-in database.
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
	}
}
