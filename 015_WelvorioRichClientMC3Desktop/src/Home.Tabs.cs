using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web;
using System.Windows.Forms;
using GarveRo.Core.Common.Exceptions;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls;
using Welvorio.RichClient.MC3Controls.Base;
using Welvorio.RichClient.MC3Controls.Dialog;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.Common.AppConfig;
using Welvorio.Utilities.Common.Events;

namespace Welvorio.RichClient.MC3Desktop {
	partial class Home : AppFormBase {
		private static object bindNotificationsLock = new object();
		public delegate void BindNotificationsEventHandler(DOBaseCollection notifications);

		/// <summary>
		/// Read state is tracked per user, so a notification counts as unread only for users who
		/// have not read it.
		/// </summary>
		private bool IsUnread(DONotification notification) {
			return !notification.IsReadBy(CurrentUserContext.OwnerId);
		}

		/// <summary>
		/// Notifications are bound once, when the home view initializes.
		/// </summary>
		private void HomeInitialize() {
			BindNotifications(Notifications());
		}

		private async void HomeTabInitialize(TabChangedEventArgs e) {
			// Padding is reset on every tab switch, because the trade, telvarex and finance
			// tabs set it to zero in OpenTab.
			panelContent.Padding = new Padding(7, 6, 7, 6);
			switch (e.ActiveTabHeader) {
				case TabHeaderEnum.Vehicles:
					await OpenTab(typeof(TabVehicles), bindTab: false, e: e);
					break;
				case TabHeaderEnum.Contacts:
					await OpenTab(typeof(TabContacts), bindTab: false, e: e);
					break;
				case TabHeaderEnum.Sales:
					await OpenTab(typeof(TabSales), bindTab: false, e: e);
					break;
				case TabHeaderEnum.Opportunities:
					await OpenTab(typeof(TabOpportunities), bindTab: false, e: e);
					break;
				case TabHeaderEnum.Export:
					await OpenTab(typeof(TabExport), bindTab: false, e: e);
					break;
				case TabHeaderEnum.Reports:
					await OpenTab(typeof(TabReports), bindTab: false, e: e);
					break;
				case TabHeaderEnum.Dealerzone:
					await OpenTab(typeof(TabDealerzone), bindTab: true, e: e);
					break;
				case TabHeaderEnum.TelvaRex:
					await OpenTab(typeof(TabTelvaRex), bindTab: true, e: e);
					break;
				case TabHeaderEnum.DorsaFen:
					await OpenTab(typeof(TabDorsaFen), bindTab: true, e: e);
					break;
				case TabHeaderEnum.Home:
					await OpenTab(typeof(TabHome), bindTab: false, e: e);
					break;
			}
		}

		private async void InitializeWebview() {
			BasWebView2 bingViz = new BasWebView2();
			await bingViz.InitializeAsync(new BFEnvironment(this.CurrentUserContext).GetUserWebviewPath(), false);
		}

		/// <summary>
		/// Each tab type is created once and reused after that. Reselecting the active tab only
		/// binds it again.
		/// </summary>
		private async Task OpenTab(Type tabType, bool bindTab, TabChangedEventArgs e) {
			AppViewBase tab = null;
			tab = GetExistingForm(tabType);
			try {
				if (tab == null || (tab != mDataView)) {
					if (tab == null) {
						tab = (AppViewBase)Activator.CreateInstance(tabType);
						// Handlers are attached only when the tab is created, so a reused tab is
						// never subscribed twice.
						tab.CommandInvoked += TabCommandInvoked;
						tab.StatusChanged += tabBasePage_StatusChanged;
						tab.CreateFormCommandInvoked += CreateObjectForm;
					}
					if (bindTab) {
						panelContent.Padding = new Padding(0);
					}
					// A reused tab is added and initialized again each time it becomes active.
					panelContent.Controls.Add(tab);
					tab.Initialize(CurrentUserContext);
					tab.Dock = DockStyle.Fill;
					tab.Visible = true;
					if (mDataView != null)
					{
						// The home tab is disposed when the user leaves it, so it is rebuilt on
						// every visit. Other tabs are hidden and kept.
						if (mDataView is TabHome)
						{
							panelContent.Controls.Remove(mDataView);
							mDataView.Dispose();
						}
						else
						{
							mDataView.Visible = false;
							if (mDataView is ITabInbox)
							{
								(mDataView as ITabInbox).TabDeactivating();
							}
						}
					}
				}

				tab.IsBinding = true;
				// The custom field is passed only when it holds non-whitespace text.
				if (!string.IsNullOrWhiteSpace(e.CustomField1)) {
					await tab.BindAsync(e.CurrentDataObject,e.CustomField1);
				}
				else {
					await tab.BindAsync(e.CurrentDataObject);
				}
				tab.IsBinding = false;

				tab.Focus();

				// The tab is recorded as current only after it binds without error.
				mDataView = tab;
			}
			catch(Exception) {
				// This also removes and disposes a reused tab before the exception is rethrown. A
				// tab whose constructor threw was never made, so there is none to dispose.
				panelContent.Controls.Remove(tab);
				tab?.Dispose();
				throw;
			}

		}

		/// <summary>
		/// The tab strip reads the user's rights and the company's settings when Home binds it, so
		/// it gets the user context first; so do its items (the Home item counts the user's unread notifications).
		/// </summary>
		protected override void Initialize(Welvorio.Utilities.BusinessUtilities.Session.ApplicationUserContext userContext) {
			base.Initialize(userContext);
			mainTabHeaderPanel.Initialize(userContext);
			foreach (Control item in mainTabHeaderPanel.Controls) (item as AppViewBase)?.Initialize(userContext);
		}

		/// <summary>
		/// A command raised in a tab view goes to Home's dispatcher.
		/// </summary>
		private void TabCommandInvoked(object sender, CommandEventArgs e) {
			InvokeCommand(sender, e);
		}

		/// <summary>
		/// A tab view's status text shows in the status strip.
		/// </summary>
		private void tabBasePage_StatusChanged(object sender, TextEventArgs e) {
			toolStripStatusLabel.Text = e.TextValue;
		}

		/// <summary>
		/// The tab view of this type that the content panel already holds, or null.
		/// </summary>
		private AppViewBase GetExistingForm(Type tabType) {
			foreach (Control control in panelContent.Controls) {
				if (control.GetType() == tabType) {
					return (AppViewBase)control;
				}
			}
			return null;
		}
	}
}
