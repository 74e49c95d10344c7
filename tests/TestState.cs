using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Transactions;
using GarveRo.Core.Common.Cryptography;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataAccess.ConnectionAdapter.MicrosoftSql;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataAccess;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.BusinessUtilities.Session;
using Application = System.Windows.Forms.Application;
using Control = System.Windows.Forms.Control;
using Form = System.Windows.Forms.Form;
using Timer = System.Windows.Forms.Timer;

namespace Dealership.Tests
{
	/// <summary>
	/// State that the tests of one run share: the rules' caches, rows that a job needs in any database,
	/// and the test thread's ambient transaction. Tests call these so that each sees the same state
	/// alone, after any other test, and on a new database.
	/// </summary>
	internal static class TestState
	{
		// A form's or view's controls at any depth, and a control's private field and method by name: how
		// the tests reach what a user clicks and types into.
		internal static IEnumerable<Control> AllControls(Control parent)
		{
			foreach (Control child in parent.Controls)
			{
				yield return child;
				foreach (Control grandChild in AllControls(child))
				{
					yield return grandChild;
				}
			}
		}

		internal static T Field<T>(object owner, string name)
		{
			return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
		}

		internal static object Invoke(object owner, string name, params object[] args)
		{
			return owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args);
		}

		// Runs open; the dialog of type T it opens is handed to answer on the tick after its load
		// bound it.
		internal static void WhileOpen<T>(Action open, Action<T> answer) where T : Form
		{
			var timer = new Timer { Interval = 200 };
			T seen = null;
			timer.Tick += (sender, e) =>
			{
				T dialog = Application.OpenForms.OfType<T>().FirstOrDefault();
				if (dialog == null || dialog != seen)
				{
					seen = dialog;
					return;
				}
				timer.Stop();
				answer(dialog);
			};
			timer.Start();
			open();
			timer.Dispose();
		}

		// Pumps the thread's messages (a debounced change's timer, a message box, a list's search) until done,
		// for at most the given seconds.
		internal static void PumpUntil(Func<bool> done, int seconds = 10)
		{
			DateTime until = DateTime.Now.AddSeconds(seconds);
			while (!done() && DateTime.Now < until)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(50);
			}
		}

		// A search dialog's view searched as a user searches it (the text typed into its box, then Enter: the
		// view's search button, the dialog's AcceptButton) until its list shows the one row id; that row picked with OK.
		internal static void SearchAndPick(Form dialog, string text, Guid id)
		{
			AllControls(dialog).OfType<Welvorio.RichClient.MC3Controls.View.Base.AppTextBox>().Single().Value = text;
			((System.Windows.Forms.Button)dialog.AcceptButton).PerformClick();
			var results = AllControls(dialog).OfType<Welvorio.RichClient.MC3Controls.View.Administration.ViewContainer>().Single();
			PumpUntil(() => results.GetIds().SequenceEqual(new[] { id }), 30);
			Xunit.Assert.Equal(new[] { id }, results.GetIds());
			results.SetHighlightedItem(id);
			AllControls(dialog).OfType<System.Windows.Forms.Button>().Single(button => button.Text == "OK").PerformClick();
		}

		// Answers each message box that opens with answer and keeps its text in shown.
		internal static Timer Answer(System.Windows.Forms.DialogResult answer, List<string> shown)
		{
			var timer = new Timer { Interval = 100 };
			timer.Tick += (sender, e) =>
			{
				Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.GetType().Name == "MessageBoxForm" && form.Visible);
				if (box == null)
					return;
				shown.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
				box.DialogResult = answer;
			};
			timer.Start();
			return timer;
		}

		// The rules keep lookups, currencies, tax statuses and the configuration rows in static caches
		// (BRBase, for every session of the process); rows that a test writes past the rules are seen
		// only once these are dropped.
		internal static void InvalidateCaches()
		{
			new BFEnvironment(SignedIn(new ApplicationUserContext("key", SqlStandInTests.ConnectionString))).InvalidateCache();
		}

		// Signed in at the Elbelio stand-in as the start signs in after its login (Program's APIAuthDialog);
		// the address and company boxes' look-ups ask it (cached by the session's connection string).
		internal static ApplicationUserContext SignedIn(ApplicationUserContext context)
		{
			new BFElbelioAPI(context).SetupRefreshToken(Welvorio.Utilities.Common.Constants.GeneralConstants.ClientId_ElbelioDesktop, 1001, "dealer", "dealer-password", "device-1", string.Empty, MfaType.Undefined, false);
			return context;
		}

		// A system administrator of a dealership of the test's own (both named from name), with the Dealerzone
		// stand-in's login (through which the rules reach the storage containers), logged in as the program
		// logs in; the seed's configuration.
		internal static ApplicationUserContext LogInAdministrator(string name)
		{
			var database = new DAEnvironment(new UserSessionContextBase("key", SqlStandInTests.ConnectionString, UserInterface.Unknown), new MicrosoftSqlConnectionAdapter(SqlStandInTests.ConnectionString), null);
			string suffix = Guid.NewGuid().ToString("N");
			var dealership = new DOCompany { ContactId = Guid.NewGuid(), ContactType = ContactType.Dealership, Name = name + " " + suffix, LegalReference = name + " " + suffix, Active = true };
			dealership.ParentId = dealership.ContactId;
			database.Save(null, dealership);
			var user = new DOContact { ContactId = Guid.NewGuid(), ContactType = ContactType.User, ParentId = dealership.ContactId, Username = name.ToLowerInvariant() + suffix, Password = Hashing.ComputeHash("S3cret"), Name = name, IsSysAdmin = true, Active = true };
			user.DZUsername = Welvorio.Utilities.Common.Cryptography.Hashing.Encrypt("dealer", "key");
			user.DZPassword = Welvorio.Utilities.Common.Cryptography.Hashing.Encrypt("dealer-password", "key");
			database.Save(null, user);
			InvalidateCaches();
			EnsureTaxStatus(TaxStatusEnum.None);
			UserSessionContextBase session = new BFCompany(new ApplicationUserContext("key", SqlStandInTests.ConnectionString)).Login(user.Username, "S3cret", "domain", "person", "machine", UserInterface.ElbeLioDesktop, Guid.NewGuid());
			var userContext = new ApplicationUserContext(session, UserInterface.ElbeLioDesktop);
			userContext.OwnerContact = new BFCompany(userContext).SelectContact(userContext.OwnerId);
			userContext.OwnerCompany = new BFCompany(userContext).SelectCompany(userContext.OwnerCompanyId);
			return userContext;
		}

		// Stores row as the single row that the rules read with "itemid = 1" (the column's default), as
		// the version and general configuration rows are; gives back the rows it replaced.
		internal static DOBaseCollection ReplaceSingleRow(DAEnvironment database, DOBase row)
		{
			DOBaseCollection replaced = database.SelectWhere(row.GetType(), "itemid = 1");
			foreach (DOBase old in replaced)
			{
				database.Delete(old);
			}
			database.Save(null, row);
			InvalidateCaches();
			return replaced;
		}

		// Puts back the rows that ReplaceSingleRow replaced (the seed's, on a new database), for the
		// tests and program starts after this one.
		internal static void RestoreSingleRow(DAEnvironment database, DOBase row, DOBaseCollection replaced)
		{
			database.Delete(row);
			foreach (DOBase old in replaced)
			{
				DOBase again = old.Copy(true);
				again.Id = old.Id;
				database.Save(null, again);
			}
			InvalidateCaches();
		}

		// A vehicle saved with no tax statuses shows its prices with the display string of the None
		// status, which a new database has no row for.
		internal static void EnsureTaxStatus(TaxStatusEnum status)
		{
			var database = new DAEnvironment(new UserSessionContextBase("key", SqlStandInTests.ConnectionString, UserInterface.Unknown), new MicrosoftSqlConnectionAdapter(SqlStandInTests.ConnectionString), null);
			if (database.SelectWhere(typeof(DOTaxStatus), "TaxStatusEnum = {0}", (int)status).Count == 0)
			{
				database.Save(null, new DOTaxStatus { TaxStatusId = Guid.NewGuid(), TaxStatusEnum = status, Name = status.ToString(), Active = true });
			}
			InvalidateCaches();
		}

		// A notification category (named by its ExternalConstants constant), which a database made before the
		// seed held them has no row for.
		internal static void EnsureNotificationCategory(Guid id, string name)
		{
			var database = new DAEnvironment(new UserSessionContextBase("key", SqlStandInTests.ConnectionString, UserInterface.Unknown), new MicrosoftSqlConnectionAdapter(SqlStandInTests.ConnectionString), null);
			if (database.SelectById(typeof(DOLookupExternal), id) == null)
			{
				database.Save(null, new DOLookupExternal { LookupExternalId = id, Collection = LookupExternalCollection.NotificationCategory, Name = name, Active = true });
			}
			InvalidateCaches();
		}

		// An active part of its own (a fresh id in its name), saved: what the parts tests list and use.
		internal static DOPart SavePart(BFPart parts, string name)
		{
			DOPart part = parts.CreatePart();
			part.PartId = Guid.NewGuid();
			part.Name = name + " " + part.PartId.ToString("N");
			part.Active = true;
			parts.SavePart(null, part);
			return part;
		}

		// Mono's WCF (the Dealerzone client's WSHttpBinding) opens a transaction scope with its channel
		// factory and never disposes it, leaving an ambient transaction on the thread: every later
		// SqlConnection.Open on it enlists there (uncommitted, or refused by the stand-in). Rolled back
		// and cleared after a test that reaches the service.
		internal static void ClearAmbientTransaction()
		{
			Transaction ambient = Transaction.Current;
			if (ambient != null)
			{
				Transaction.Current = null;
				try
				{
					ambient.Rollback();
				}
				catch (ObjectDisposedException)
				{
					// Mono's SqlClient rolls the enlisted connection back first, then trips over its
					// own clone of the transaction while detaching it.
				}
			}
		}
	}
}
