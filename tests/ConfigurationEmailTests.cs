using System;
using System.Reflection;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Session;
using Xunit;
using static Dealership.Tests.TestState;

namespace Dealership.Tests
{
	/// <summary>
	/// The configuration form's Sale and Opportunity tabs and the e-mail check, on the stand-in database.
	/// </summary>
	public class ConfigurationEmailTests
	{
		private static ApplicationUserContext UserContext()
		{
			return new ApplicationUserContext("key", SqlStandInTests.ConnectionString);
		}

		// Saves the configuration as the configuration form does, after change, and reads it afresh.
		private static DOConfigContainer SaveAndReopen(BFEnvironment environment, Action<DOConfigContainer> change)
		{
			environment.ReloadConfigContainer();
			DOConfigContainer config = environment.SelectConfigContainer(true);
			var original = (DOConfigContainer)config.Copy();
			change(config);
			environment.SaveConfigContainer(original, config, false);
			environment.ReloadConfigContainer();
			return environment.SelectConfigContainer(true);
		}

		// The Sale tab's Volume box, ticked and saved, is ticked on reopen, and the finance profit
		// flags the configuration held (the first commit's, 127 by default) are kept.
		[Fact]
		public void SaleTickBoxIsKeptOnReopenWithTheOtherFinanceProfitSettings()
		{
			ApplicationUserContext context = UserContext();
			var environment = new BFEnvironment(context);
			environment.ReloadConfigContainer();
			int before = environment.SelectConfigContainer(true).ConfigSaleFinanceProfitMode;
			try
			{
				DOConfigContainer reopened = SaveAndReopen(environment, config =>
				{
					var sale = new ConfigSale { CurrentUserContext = context };
					sale.Bind(config);
					Field<AppCheckBox>(sale, "chkVolume").Value = true;
					sale.Fill(config);
				});

				var again = new ConfigSale { CurrentUserContext = context };
				again.Bind(reopened);
				Assert.True(Field<AppCheckBox>(again, "chkVolume").Value);
				Assert.Equal(before | (int)SaleFinanceProfitMode.Volume, reopened.ConfigSaleFinanceProfitMode);
			}
			finally
			{
				SaveAndReopen(environment, config => config.ConfigSaleFinanceProfitMode = before);
			}
		}

		// The General tab opens on a configuration whose time zone this computer doesn't list (one saved
		// on another computer), with the blank entry chosen.
		[Fact]
		public void GeneralTabOpensOnATimeZoneThisComputerDoesNotList()
		{
			ApplicationUserContext context = UserContext();
			var environment = new BFEnvironment(context);
			environment.ReloadConfigContainer();
			DOConfigContainer config = (DOConfigContainer)environment.SelectConfigContainer(true).Copy();
			config.ConfigGeneral.BaseTimeZone = "Unlisted Standard Time";

			var general = new ConfigGeneral { CurrentUserContext = context };
			general.Bind(config);
			Assert.Equal("", Field<AppComboBox>(general, "timeZoneComboBox").SelectedValue.Name);
		}

		// The Opportunity tab's default salesperson offers the none entry; picked and saved, it is
		// none again on reopen.
		[Fact]
		public void DefaultSalespersonCanStayNone()
		{
			ApplicationUserContext context = UserContext();
			var environment = new BFEnvironment(context);
			environment.ReloadConfigContainer();
			Guid before = environment.SelectConfigContainer(true).OpportWebDefaultSalespersonId;
			try
			{
				DOConfigContainer reopened = SaveAndReopen(environment, config =>
				{
					var opportunity = new ConfigOpportunity { CurrentUserContext = context };
					opportunity.Bind(config);
					Field<AppComboBox>(opportunity, "ddlSalesPerson").SelectedGuid = Guid.Empty;
					opportunity.Fill(config);
				});

				Assert.Equal(Guid.Empty, reopened.OpportWebDefaultSalespersonId);
				var again = new ConfigOpportunity { CurrentUserContext = context };
				again.Bind(reopened);
				Assert.Equal(Guid.Empty, Field<AppComboBox>(again, "ddlSalesPerson").SelectedGuid);
			}
			finally
			{
				SaveAndReopen(environment, config => config.OpportWebDefaultSalespersonId = before);
			}
		}

		// A plain address and one with a display name pass; no @, or no top-level domain, fails.
		[Fact]
		public void EmailCheckPassesUsualAddressesOnly()
		{
			var environment = new BFEnvironment(UserContext());

			Assert.Equal(string.Empty, environment.ValidateEmail("a@b.co"));
			Assert.Equal(string.Empty, environment.ValidateEmail("Seed Motors <dealer@seedmotors.example>"));
			Assert.NotEqual(string.Empty, environment.ValidateEmail("nope"));
			Assert.NotEqual(string.Empty, environment.ValidateEmail("a@b"));
			Assert.NotEqual(string.Empty, environment.ValidateEmail("Seed Motors <dealer@seedmotors>"));
		}
	}
}
