using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.Dialog;
using Welvorio.RichClient.MC3Controls.Dialog.AdvertText;
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.RichClient.MC3Controls.View.Advert;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Desktop.Tools;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;
using Xunit;

namespace Dealership.Tests
{
	/// <summary>
	/// The advert spec's advert text search (the advert spec wizard's Vehicle Fields button).
	/// </summary>
	public class AdvertTextSearchTests
	{
		// A connection string of its own keeps the rules' caches (keyed by it) apart from other tests'.
		private static readonly string ConnectionString = SqlStandInTests.ConnectionString + ";Application Name=AdvertTextSearchTests";

		private static object Field(object owner, Type type, string name)
		{
			return type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
		}

		/// <summary>
		/// An advert text saved as the advert spec's Add saves one is listed by the advert text
		/// search dialog, and the row picked comes back in SelectedObjects on OK.
		/// </summary>
		[Fact]
		public void AdvertTextSearchListsASavedAdvertTextAndReturnsThePickedOne()
		{
			var userContext = new ApplicationUserContext("key", ConnectionString);
			var bfEnvironment = new BFEnvironment(userContext);
			DOLookupExternal advertText = bfEnvironment.CreateLookupExternal(VehicleClass.None, LookupExternalCollection.VehicleAdvertText);
			advertText.Name = "Search advert " + Guid.NewGuid().ToString("N");
			advertText.Description = "Comes with 3 months warranty.";
			bfEnvironment.SaveLookupExternal(null, advertText);

			// The view loads on a background worker and shows the result through the UI thread's queue.
			SynchronizationContext previous = SynchronizationContext.Current;
			SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
			try
			{
				using (var dialog = new VehicleAdvertTextSearchDialog(userContext, null))
				{
					dialog.Show();
					var view = (AppViewBase)Field(dialog, typeof(TextSearchDialog), "searchView");
					var results = (ViewContainer)Field(view, view.GetType(), "CategoryContainer");
					DateTime until = DateTime.Now.AddSeconds(30);
					while (Array.IndexOf(GetRows(results), advertText.Id) < 0 && DateTime.Now < until)
					{
						Application.DoEvents();
						Thread.Sleep(20);
					}
					Assert.Contains(advertText.Id, GetRows(results));

					results.SetHighlightedItem(advertText.Id);
					((Button)dialog.AcceptButton).PerformClick();

					Assert.Equal(DialogResult.OK, dialog.DialogResult);
					DOLookupExternal picked = Assert.IsType<DOLookupExternal>(Assert.Single(dialog.SelectedObjects));
					Assert.Equal(advertText.Id, picked.Id);
					Assert.Equal("Comes with 3 months warranty.", picked.Description);
				}
			}
			finally
			{
				SynchronizationContext.SetSynchronizationContext(previous);
			}
		}

		/// <summary>
		/// An advert's item text: a custom text added from within the advert text search (its Add)
		/// goes into the item's description, and OK on the search keeps it (the description read
		/// before the search opened was written back over it).
		/// </summary>
		[Fact]
		public void CustomAdvertTextAddedInTheSearchIsKeptOnOk()
		{
			var userContext = new ApplicationUserContext("key", ConnectionString);
			var advert = new DOAdvert { AdvertSpec = new DOAdvertSpec { EditTemplate = AdvertEditTemplate.Blank } };
			var item = new DOAdvertItem { Description = "Low km." };
			string custom = "Custom text " + new Random().Next(100000000).ToString("D8") + ". ";

			SynchronizationContext previous = SynchronizationContext.Current;
			SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
			try
			{
				using (var form = new AdvertForm(userContext, advert))
				using (var cell = new AdvertItemCellType())
				{
					form.Show();
					cell.Initialize(userContext);
					cell.Bind(item);
					var command = new CommandEventArgs(Commands.EmptyAdvertItem, item) { CustomField1 = "0" };
					TestState.WhileOpen<VehicleAdvertTextSearchDialog>(() => TestState.Invoke(form, "MainView_CommandInvoked", cell, command), search =>
					{
						TestState.WhileOpen<EditAdvertTextDialog>(() => Button(search, "addButton").PerformClick(), edit =>
						{
							TestState.AllControls(edit).OfType<AppTextBox>().Single(box => box.Name == "TitleName").Value = "Custom advert " + Guid.NewGuid().ToString("N");
							TestState.AllControls(edit).OfType<AppTextBox>().Single(box => box.Name == "TitleDescription").Value = custom;
							TestState.Field<AppButton>(edit, "buttonOk").PerformClick();
						});
						Assert.StartsWith(custom, item.Description);
						Button(search, "okButton").PerformClick();
					});
					Assert.Contains(custom + "Low km.", item.Description);
				}
			}
			finally
			{
				SynchronizationContext.SetSynchronizationContext(previous);
			}
		}

		private static AppButton Button(Form dialog, string name)
		{
			return TestState.AllControls(dialog).OfType<AppButton>().Single(button => button.Name == name);
		}

		private static Guid[] GetRows(ViewContainer results)
		{
			return ((AppDataView)Field(results, typeof(ViewContainer), "grdView")).GetRows();
		}
	}
}
