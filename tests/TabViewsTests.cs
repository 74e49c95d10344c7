using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using GarveRo.Core.Common.Cryptography;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataAccess.ConnectionAdapter.MicrosoftSql;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataAccess;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.Base;
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Session;
using Xunit;
using static Dealership.Tests.TestState;

namespace Dealership.Tests
{
	/// <summary>
	/// Browse and search stock: the Vehicles tab, opened for a logged-in user as Home opens it, lists a
	/// saved stock vehicle in its grid.
	/// </summary>
	public class TabViewsTests
	{
		// A connection string of its own keeps the rules' caches (keyed by it) apart from other tests'.
		private static readonly string ConnectionString = SqlStandInTests.ConnectionString + ";Application Name=TabViewsTests";

		[Fact]
		public void VehiclesTabListsASavedStockVehicle()
		{
			var database = new DAEnvironment(new UserSessionContextBase("key", ConnectionString, UserInterface.Unknown), new MicrosoftSqlConnectionAdapter(ConnectionString), null);
			var currency = new DOCurrency { CurrencyId = Guid.NewGuid(), ExchangeRate = 1m };
			var taxStatus = new DOTaxStatus { TaxStatusId = Guid.NewGuid() };
			database.Save(null, currency);
			database.Save(null, taxStatus);
			var config = new DOConfigGeneral { ConfigGeneralId = Guid.NewGuid(), BaseCurrencyId = currency.Id, BaseTaxStatusId = taxStatus.Id, Licence = "<Licence version=\"0\" />" };
			DOBaseCollection replaced = TestState.ReplaceSingleRow(database, config);
			try
			{
			string suffix = Guid.NewGuid().ToString("N");
			var dealership = new DOCompany { ContactId = Guid.NewGuid(), ContactType = ContactType.Dealership, Name = "Tabs " + suffix, LegalReference = "Tabs " + suffix, Active = true };
			dealership.ParentId = dealership.ContactId;
			database.Save(null, dealership);
			var user = new DOContact { ContactId = Guid.NewGuid(), ContactType = ContactType.User, ParentId = dealership.ContactId, Username = "tabs" + suffix, Password = Hashing.ComputeHash("S3cret"), Name = "Tabs", SalesStatusIncludeGroups = true, Active = true };
			database.Save(null, user);
			TestState.InvalidateCaches();
			TestState.EnsureTaxStatus(TaxStatusEnum.None);

			UserSessionContextBase session = new BFCompany(new ApplicationUserContext("key", ConnectionString)).Login(user.Username, "S3cret", "domain", "person", "machine", UserInterface.ElbeLioDesktop, Guid.NewGuid());
			var userContext = TestState.SignedIn(new ApplicationUserContext(session, UserInterface.ElbeLioDesktop));
			var company = new BFCompany(userContext);
			userContext.OwnerContact = company.SelectContact(userContext.OwnerId);
			userContext.OwnerCompany = company.SelectCompany(userContext.OwnerCompanyId);

			var bfVehicle = new BFVehicle(userContext);
			var vehicle = new DOVehicle { VehicleClass = VehicleClass.PassengerVehicle, RecordType = VehicleRecordType.VehicleNormal, StockNo = 1200000 + new Random().Next(100000), CompanyId = dealership.ContactId, PurchaseDate = DateTime.Today, Active = true };
			bfVehicle.SaveVehicle(null, vehicle);

			// The tab loads on a background worker and shows the result through the UI thread's queue.
			SynchronizationContext previous = SynchronizationContext.Current;
			SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
			try
			{
				using (var form = new Form())
				using (var tab = new TabVehicles())
				{
					// Home adds the tab to its content panel before initializing it.
					form.Controls.Add(tab);
					tab.Initialize(userContext);
					tab.Bind(null);
					// The user picks the vehicle's dealership and searches.
					Field<AppComboBox>(tab, "cboDealership").SelectedGuid = dealership.ContactId;
					typeof(TabVehicles).GetMethod("cbtnSearch_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tab, new object[] { null, EventArgs.Empty });
					var grid = Field<ViewContainer>(tab, "mViewVehicles");
					PumpUntil(() => grid.HasItem(vehicle.VehicleId), 60);
					Assert.True(grid.HasItem(vehicle.VehicleId));
				}
			}
			finally
			{
				SynchronizationContext.SetSynchronizationContext(previous);
			}
			}
			finally
			{
				TestState.RestoreSingleRow(database, config, replaced);
			}
		}

		// Notification inbox: Home's tab shows a notification of the user, and opening it (Home's go-to command,
		// its form closed with Cancel) marks it read and keeps it listed.
		[Fact]
		public void HomeTabShowsANotificationWhichOpeningMarksRead()
		{
			ApplicationUserContext userContext = LogInAdministrator("Inbox");
			var workflow = new BFWorkflow(userContext);
			string title = "Inbox " + Guid.NewGuid().ToString("N");
			workflow.SaveNotification(title, "Seed Motors", string.Empty, "Service due", null, NotificationContentType.Html, "<p>Book it in</p>", NotificationGroup.Opportunity, new[] { userContext.OwnerId }, Guid.Empty, DateTime.Now.AddDays(-1), DateTime.Now.AddDays(7), new DONotification.Action[0], 0, string.Empty, false);
			DONotification notification = workflow.SearchNotifications().Cast<DONotification>().Single(item => item.Name == title);

			using (var form = new Form())
			using (var tab = new TabHome())
			{
				form.Controls.Add(tab);
				tab.Initialize(userContext);
				tab.Bind((DOBase)null);
				Control item = AllControls(Field<Panel>(tab, "rightPanel")).Single(control => control.GetType().Name == "NotificationHeaderItem");
				Assert.True(item.Height > 0);
			}
			using (var home = new Welvorio.RichClient.MC3Desktop.Home { CurrentUserContext = userContext })
			{
				WhileOpen<Welvorio.RichClient.MC3Controls.View.Notification.NotificationForm>(() => Invoke(home, "InvokeCommand", home, new Welvorio.Utilities.BusinessUtilities.Events.CommandEventArgs(Welvorio.RichClient.MC3Desktop.Constants.CommandNotificationGoto) { DataObject = notification }), viewer => viewer.DialogResult = DialogResult.Cancel);
			}
			DONotification listed = workflow.SearchNotifications().Cast<DONotification>().Single(item => item.Name == title);
			Assert.True(listed.IsReadBy(userContext.OwnerId));
		}

		// Home's inbox bound again with a listed notification changed (its title): its item shows the new title
		// (the tab took the changed list but kept the item, which showed the old one).
		[Fact]
		public void HomeTabShowsAChangedNotificationsNewTitle()
		{
			ApplicationUserContext userContext = LogInAdministrator("Inbox");
			var workflow = new BFWorkflow(userContext);
			string title = "Inbox " + Guid.NewGuid().ToString("N");
			workflow.SaveNotification(title, "Seed Motors", string.Empty, "Service due", null, NotificationContentType.Html, "<p>Book it in</p>", NotificationGroup.Opportunity, new[] { userContext.OwnerId }, Guid.Empty, DateTime.Now.AddDays(-1), DateTime.Now.AddDays(7), new DONotification.Action[0], 0, string.Empty, false);

			using (var form = new Form())
			using (var tab = new TabHome())
			{
				form.Controls.Add(tab);
				tab.Initialize(userContext);
				tab.Bind(workflow.SearchNotifications(), null);
				DOBaseCollection changed = workflow.SearchNotifications();
				changed.Cast<DONotification>().Single(item => item.Name == title).Name = title + " renamed";
				tab.Bind(changed, null);
				string[] shown = AllControls(Field<Panel>(tab, "rightPanel")).OfType<AppNotificationListItem>().Select(item => item.Title).ToArray();
				Assert.Contains(title + " renamed", shown);
			}
		}

		// A notification stored with the first commit's EmbeddedHTML (as the server's licence expiry job writes it)
		// opens from Home's inbox in the notification viewer and is marked read (Home compared only the added Html).
		[Fact]
		public void HomeOpensAnEmbeddedHtmlNotificationAndMarksItRead()
		{
			ApplicationUserContext userContext = LogInAdministrator("Inbox");
			var workflow = new BFWorkflow(userContext);
			string title = "Inbox " + Guid.NewGuid().ToString("N");
			workflow.SaveNotification(title, "Seed Motors", string.Empty, "Licence expiry", null, NotificationContentType.EmbeddedHTML, "The licence expires soon.", NotificationGroup.Opportunity, new[] { userContext.OwnerId }, Guid.Empty, DateTime.Now.AddDays(-1), DateTime.Now.AddDays(7), new DONotification.Action[0], 0, string.Empty, false);
			DONotification notification = workflow.SearchNotifications().Cast<DONotification>().Single(item => item.Name == title);
			bool opened = false;
			using (var home = new Welvorio.RichClient.MC3Desktop.Home { CurrentUserContext = userContext })
			{
				WhileOpen<Welvorio.RichClient.MC3Controls.View.Notification.NotificationForm>(() => Invoke(home, "InvokeCommand", home, new Welvorio.Utilities.BusinessUtilities.Events.CommandEventArgs(Welvorio.RichClient.MC3Desktop.Constants.CommandNotificationGoto) { DataObject = notification }), viewer => { opened = true; viewer.DialogResult = DialogResult.Cancel; });
			}
			Assert.True(opened);
			Assert.True(workflow.SearchNotifications().Cast<DONotification>().Single(item => item.Name == title).IsReadBy(userContext.OwnerId));
		}

		// A notification of the user's opened from Home's inbox: Exclude › Always exclude all notifications › Yes keeps
		// its category among the user's excluded ones (the form took the user from the cached users, read without
		// their user extension, and saved nothing).
		[Fact]
		public void HomeNotificationExcludeAllKeepsItsCategoryExcluded()
		{
			ApplicationUserContext userContext = LogInAdministrator("Exclude");
			Guid category = Welvorio.Utilities.Common.Constants.ExternalConstants.NotificationGroupId_VX;
			EnsureNotificationCategory(category, "VX");
			var company = new BFCompany(userContext);
			DOContact user = company.SelectContact(userContext.OwnerId);
			company.CreateContactExtUser(user);
			company.SaveContact(null, user);
			var workflow = new BFWorkflow(userContext);
			string title = "Exclude " + Guid.NewGuid().ToString("N");
			workflow.SaveNotification(title, "Seed Motors", string.Empty, "Service due", null, NotificationContentType.Html, "<p>Book it in</p>", NotificationGroup.Opportunity, new[] { userContext.OwnerId }, category, DateTime.Now.AddDays(-1), DateTime.Now.AddDays(7), new DONotification.Action[0], 0, string.Empty, false);
			DONotification notification = workflow.SearchNotifications().Cast<DONotification>().Single(item => item.Name == title);
			var shown = new System.Collections.Generic.List<string>();
			using (var home = new Welvorio.RichClient.MC3Desktop.Home { CurrentUserContext = userContext })
			using (Answer(DialogResult.Yes, shown))
			{
				WhileOpen<Welvorio.RichClient.MC3Controls.View.Notification.NotificationForm>(() => Invoke(home, "InvokeCommand", home, new Welvorio.Utilities.BusinessUtilities.Events.CommandEventArgs(Welvorio.RichClient.MC3Desktop.Constants.CommandNotificationGoto) { DataObject = notification }), viewer => Field<ToolStripMenuItem>(viewer, "uxExcludeFromAllTypes").PerformClick());
			}
			Assert.Equal(new[] { "Exclude notifications of type VX?" }, shown);
			Assert.Equal(new[] { category }, company.SelectContact(userContext.OwnerId).ContactExtUser.ExclNotificationIds);
		}

		// Home's minute refresh (a notification saved while Home stays open) hands the user's notifications to the
		// tab strip, whose Home item badges the unread ones for the signed-in user (the item had no user context: the
		// refresh threw, and Home and its badge showed the notification only after another tab and Home again).
		[Fact]
		public void HomeMinuteRefreshBadgesANewNotificationOnTheHomeItem()
		{
			ApplicationUserContext userContext = LogInAdministrator("Inbox");
			var workflow = new BFWorkflow(userContext);
			// Saved first: on a form's thread the save's queued push (sync over async) would wait for that thread.
			workflow.SaveNotification("Inbox " + Guid.NewGuid().ToString("N"), "Seed Motors", string.Empty, "Service due", null, NotificationContentType.Html, "<p>Book it in</p>", NotificationGroup.Opportunity, new[] { userContext.OwnerId }, Guid.Empty, DateTime.Now.AddDays(-1), DateTime.Now.AddDays(7), new DONotification.Action[0], 0, string.Empty, false);
			using (var home = new Welvorio.RichClient.MC3Desktop.Home(userContext))
			{
				Invoke(home, "BindReminders", workflow.SearchNotifications());
				var item = Field<TabHeaderItem>(Field<TabHeaderStrip>(home, "mainTabHeaderPanel"), "miHome");
				Assert.NotNull(Field<Panel>(item, "pnlGreenCircle").BackgroundImage);
			}
		}

		// Notifications bound while Home's tab is hidden (another tab open) and shown on coming back: each header item,
		// docked to the panel's width, takes only its height from its paint (it took the paint's width too, which the
		// docking undid, and each undoing resized it again: Home hung). A resize counter stops such a loop by throwing.
		[Fact]
		public void ShownHomeTabSizesANotificationOnce()
		{
			ApplicationUserContext userContext = LogInAdministrator("Inbox");
			for (int i = 0; i < 4; i++)
				new BFWorkflow(userContext).SaveNotification("Inbox " + Guid.NewGuid().ToString("N"), "Seed Motors", string.Empty, "Service due", null, NotificationContentType.Html, "<p>Book it in</p>", NotificationGroup.Opportunity, new[] { userContext.OwnerId }, Guid.Empty, DateTime.Now.AddDays(-1), DateTime.Now.AddDays(7), new DONotification.Action[0], 0, string.Empty, false);
			using (var form = new Form { Width = 900, Height = 600 })
			using (var tab = new TabHome { Dock = DockStyle.Fill })
			{
				form.Controls.Add(tab);
				form.Show();
				tab.Initialize(userContext);
				int resizes = 0;
				Field<Panel>(tab, "rightPanel").ControlAdded += (sender, e) => e.Control.SizeChanged += (s, a) => { if (++resizes > 50) throw new InvalidOperationException("resized without end"); };
				tab.Visible = false;
				tab.Bind((DOBase)null);
				tab.Visible = true;
				Application.DoEvents();
				Assert.Contains(AllControls(Field<Panel>(tab, "rightPanel")), control => control.GetType().Name == "NotificationHeaderItem" && control.Height > 0);
			}
		}
	}
}
