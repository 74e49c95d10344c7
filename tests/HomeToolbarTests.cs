using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Welvorio.RichClient.MC3Controls.Dialog.LookupExternalBasic;
using Welvorio.RichClient.MC3Desktop;
using Welvorio.Utilities.BusinessUtilities.Session;
using Xunit;

namespace Dealership.Tests
{
	/// <summary>
	/// Home's tool strips reach the administration forms: a button's click runs its handler, which
	/// opens the form owned by Home.
	/// </summary>
	public class HomeToolbarTests
	{
		// The "Add External Lookup" split button of Home's first tool strip opens the external
		// lookup wizard as Home's dialog. A timer on the dialog's message loop notes and closes it.
		[Fact]
		public void AddExternalLookupButtonOpensTheLookupWizardFromHome()
		{
			var userContext = new ApplicationUserContext("key", SqlStandInTests.ConnectionString);

			using (var home = new Home { CurrentUserContext = userContext })
			{
				var strip = (ToolStrip)typeof(Home).GetField("aed", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(home);
				Form opened = null;
				var closeDialog = new Timer { Interval = 100 };
				closeDialog.Tick += (sender, e) =>
				{
					opened = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Owner == home);
					opened?.Close();
				};
				closeDialog.Start();
				strip.Items["ptsb_AddExternalLookup"].PerformClick();
				closeDialog.Stop();

				Assert.IsType<WizardLookupExternalBasic>(opened);
			}
		}
	}
}
