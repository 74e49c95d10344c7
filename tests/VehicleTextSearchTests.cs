using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.Dialog;
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Session;
using Xunit;

namespace Dealership.Tests
{
	/// <summary>
	/// The vehicle form's offer text search (its export tab's Offer Texts button).
	/// </summary>
	public class VehicleTextSearchTests
	{
		// A connection string of its own keeps the rules' caches (keyed by it) apart from other tests'.
		private static readonly string ConnectionString = SqlStandInTests.ConnectionString + ";Application Name=VehicleTextSearchTests";

		private static object Field(object owner, Type type, string name)
		{
			return type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
		}

		/// <summary>
		/// An offer text saved as the vehicle form's new-offer-text command saves one (a lookup of no
		/// vehicle class) is listed by the offer text search dialog, and the row picked comes back in
		/// SelectedObjects on OK.
		/// </summary>
		[Fact]
		public void OfferTextSearchListsASavedOfferTextAndReturnsThePickedOne()
		{
			var userContext = new ApplicationUserContext("key", ConnectionString);
			var bfEnvironment = new BFEnvironment(userContext);
			DOLookupExternal offerText = bfEnvironment.CreateLookupExternal(0, LookupExternalCollection.VehicleOfferText);
			offerText.Name = "Search offer " + Guid.NewGuid().ToString("N");
			offerText.Description = "Free first service.";
			bfEnvironment.SaveLookupExternal(null, offerText);

			// The view loads on a background worker and shows the result through the UI thread's queue.
			SynchronizationContext previous = SynchronizationContext.Current;
			SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
			try
			{
				using (var dialog = new VehicleOfferTextSearchDialog(userContext, null))
				{
					dialog.Show();
					var view = (AppViewBase)Field(dialog, typeof(TextSearchDialog), "searchView");
					var results = (ViewContainer)Field(view, view.GetType(), "m_VendorDocSearchResults");
					DateTime until = DateTime.Now.AddSeconds(30);
					while (Array.IndexOf(GetRows(results), offerText.Id) < 0 && DateTime.Now < until)
					{
						Application.DoEvents();
						Thread.Sleep(20);
					}
					Assert.Contains(offerText.Id, GetRows(results));

					results.SetHighlightedItem(offerText.Id);
					((Button)dialog.AcceptButton).PerformClick();

					Assert.Equal(DialogResult.OK, dialog.DialogResult);
					DOLookupExternal picked = Assert.IsType<DOLookupExternal>(Assert.Single(dialog.SelectedObjects));
					Assert.Equal(offerText.Id, picked.Id);
					Assert.Equal("Free first service.", picked.Description);
				}
			}
			finally
			{
				SynchronizationContext.SetSynchronizationContext(previous);
			}
		}

		private static Guid[] GetRows(ViewContainer results)
		{
			return ((AppDataView)Field(results, typeof(ViewContainer), "grdView")).GetRows();
		}
	}
}
