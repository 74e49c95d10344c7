using System;
using System.Reflection;
using GarveRo.Core.DataObjects;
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
	/// The accounting export's account codes (the configuration form's account codes
	/// form), on the stand-in database.
	/// </summary>
	public class AccountCodesTests
	{
		// An account code typed into a category's dialog (as the account codes form opens it on the
		// configuration's own categories) is saved with the configuration, and the accounting export
		// reads it from its category list.
		[Fact]
		public void AccountCodeOfACategoryIsSavedWithTheConfigurationForTheExport()
		{
			var context = new ApplicationUserContext("key", SqlStandInTests.ConnectionString);
			var environment = new BFEnvironment(context);
			DOLookupExternal category = environment.CreateLookupExternal(VehicleClass.None, LookupExternalCollection.AccExportCategory);
			category.LookupExternalId = Guid.NewGuid();
			category.Code = ((int)AccExportCategory.BuyTransport).ToString();
			category.Name = "Account transport " + category.LookupExternalId.ToString("N");
			category.Active = true;
			environment.SaveLookupExternal(null, category);
			try
			{
				environment.ReloadConfigContainer();
				DOConfigContainer config = environment.SelectConfigContainer(true);
				var original = (DOConfigContainer)config.Copy();
				var listed = (DOLookupExternal)config.AccExportCategories.Get(category.Id);
				Assert.NotNull(listed);

				using (var dialog = new ConfigurationAccountCodeForm(context, listed))
				{
					Field<AppTextBox>(Field<AccountingExportCategory>(dialog, "categoryView"), "txtName").Value = "6200-code";
					dialog.Save();
				}
				environment.SaveConfigContainer(original, config, false);

				var exported = (DOLookupExternal)environment.SelectLookupExternalCollectionAdmin(VehicleClass.None, LookupExternalCollection.AccExportCategory).Get(category.Id);
				Assert.Equal("6200-code", exported.CustomField1);
				Assert.True(exported.AccExportActive);
			}
			finally
			{
				environment.DeleteLookupExternal((DOLookupExternal)environment.SelectLookupExternal(category.Id) ?? category);
			}
		}
	}
}
