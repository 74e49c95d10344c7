/*
 * Drives the purchase order inbox from one WinForms timer: the test shows the inbox and invokes
 * the search's New command, which blocks in modal loops, while each tick inspects the topmost open
 * form and acts on it. A company form gets a unique name and is accepted. An order form with no
 * supplier gets "<Add New...>" picked. An order form with a supplier gets its workflow handler
 * invoked for each step. The same handler serves two passes, first the new order's save and then
 * the reopened order's approve and cancel, with the tick count reset between them. The handler and
 * the assertions share order, statuses, seen and ticks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Accounting;
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Desktop;
using Welvorio.RichClient.MC3Desktop.Accounting;
using Welvorio.RichClient.MC3Desktop.Contact;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.Common.Constants;
using Xunit;

namespace Dealership.Tests
{
	/// <summary>
	/// The purchase order inbox as the vehicle form opens it (Transfer, Inbox): New opens an order of the vehicle whose supplier list offers Add New,
	/// which makes a supplier through Home's CreateForm; the order is saved, approved, cancelled and listed.
	/// </summary>
	public class PurchaseOrderSupplierTests
	{
		/// <summary>
		/// Yields every descendant control depth-first, each child before its own children, so
		/// OfType and Single lookups reach controls nested in panels and user controls; the parent
		/// itself is not yielded.
		/// </summary>
		private static IEnumerable<Control> AllControls(Control parent)
		{
			foreach (Control child in parent.Controls)
			{
				yield return child;
				foreach (Control grandChild in AllControls(child))
					yield return grandChild;
			}
		}

		[Fact]
		public void NewOrderWithANewSupplierIsSavedApprovedCancelledAndListed()
		{
			// A dealership administrator's session, as the seeded dealer's (the company form shows its
			// tabs by right).
			ApplicationUserContext userContext = SaleCustomerPaymentTests.Sale(out Guid saleId, out DOContact customer, out DOVehicle vehicle);
			// The GUID suffix makes the supplier name unique per run, so the supplier lookup at
			// the end can use Single on a shared database.
			string name = "Order supplier " + Guid.NewGuid().ToString("N");
			DOAccPurchaseOrder order = null;
			var statuses = new List<string>();
			var seen = new List<string>();
			int ticks = 0;
			// A WinForms timer ticks on the UI thread, including inside the modal loops that the
			// blocking reflective calls below enter, which is how the test reaches forms that have
			// not returned control.
			var timer = new Timer { Interval = 150 };
			timer.Tick += (sender, e) =>
			{
				// The last open form is taken as the topmost one; each branch acts only when its
				// form is this one, so nothing is typed into a form that sits behind another
				// dialog.
				Form top = Application.OpenForms.Cast<Form>().LastOrDefault();
				seen.Add(top == null ? "none" : top.GetType().Name + ":" + top.Text);
				// 200 ticks of 150 ms is about 30 seconds; past that, closing the forms above the
				// inbox lets the blocked call return, and the ticks assertion then fails listing
				// the forms seen.
				if (++ticks > 200)
				{
					// Stop here rather than hang: close whatever is open above the inbox.
					timer.Stop();
					foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => !(f is PurchaseOrderInboxForm)).ToList())
						open.Close();
					return;
				}
				// The company form is checked first because the order form stays open beneath it,
				// and the order branch must not run meanwhile.
				CompanyForm company = Application.OpenForms.OfType<CompanyForm>().FirstOrDefault();
				if (company != null)
				{
					if (!company.Visible || top != company)
						return;
					AllControls(company).OfType<AppTextBox>().Single(box => box.Name == "companyNameTextBox").Value = name;
					((Button)company.AcceptButton).PerformClick();
					return;
				}
				PurchaseOrderForm form = Application.OpenForms.OfType<PurchaseOrderForm>().FirstOrDefault();
				if (form == null || !form.Visible || top != form)
					return;
				order = (DOAccPurchaseOrder)form.CurrentDataObject;
				AppComboBox supplier = AllControls(form).OfType<AppComboBox>().Single(box => box.Name == "pSupplier");
				if (order.SupplierId == Guid.Empty)
				{
					// The AppComboBox holds a single inner ComboBox; the Add New entry is found by
					// its display text.
					ComboBox list = AllControls(supplier).OfType<ComboBox>().Single();
					// Picked after this tick, so the timer ticks on in the company form's modal loop.
					form.BeginInvoke((Action)(() => list.SelectedItem = list.Items.Cast<object>().Single(item => item.ToString() == "<Add New...>")));
					return;
				}
				// Stopped before the commands run so no later tick re-enters this branch; the test
				// restarts the timer for the second pass.
				timer.Stop();
				// The private workflow handler is called with the form as sender and a
				// CommandEventArgs carrying the command constant.
				MethodInfo command = typeof(PurchaseOrderForm).GetMethod("AppForm_WorkflowButtonCommandEx", BindingFlags.NonPublic | BindingFlags.Instance);
				// New: saved; opened again from the inbox: approved and cancelled.
				string[] steps = order.PersistenceStatus == ObjectPersistenceStatus.New ? new[] { CommonConstants.commSave } : new[] { CommonConstants.commApprovePurchaseOrder, CommonConstants.commCancelPurchaseOrder };
				foreach (string step in steps)
				{
					command.Invoke(form, new object[] { form, new CommandEventArgs(step) });
					// The status is read after each step; over both passes this list should read
					// Approved, Approved, Cancelled.
					statuses.Add(((DOAccPurchaseOrder)form.CurrentDataObject).OrderStatus.ToString());
				}
				// Setting DialogResult ends the order form's modal loop, which lets the blocked
				// New or row-select call return.
				form.DialogResult = DialogResult.OK;
			};

			using (var inbox = new PurchaseOrderInboxForm(userContext, vehicle))
			{
				inbox.Show();
				PurchaseOrderSearch search = AllControls(inbox).OfType<PurchaseOrderSearch>().Single();
				timer.Start();
				// Blocks until the order form closes; all interaction meanwhile happens in timer
				// ticks.
				typeof(PurchaseOrderSearch).GetMethod("HandleNewCommand", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(search, null);
				timer.Stop();

				Assert.True(ticks <= 200, string.Join(" | ", seen.Distinct()));
				Assert.NotNull(order);
				DOBase supplier = new BFCompany(userContext).SelectSuppliers(SalesStatus.All, Guid.Empty, false).Cast<DOBase>().Single(item => item.Name == name);
				Assert.Equal(supplier.Id, order.SupplierId);
				DataGridView grid = AllControls(search).OfType<DataGridView>().Single();
				// A row counts as listed when any cell's string value equals the supplier name;
				// cells that are not strings compare as empty.
				DataGridViewRow listed = grid.Rows.Cast<DataGridViewRow>().SingleOrDefault(row => row.Cells.Cast<DataGridViewCell>().Any(cell => (cell.Value as string ?? string.Empty) == name));
				Assert.True(listed != null, string.Join(" / ", grid.Rows.Cast<DataGridViewRow>().Select(row => string.Join(",", row.Cells.Cast<DataGridViewCell>().Select(c => c.Value)))));

				// With only this row selected, the row-select command reopens this order; ticks is
				// reset so the second pass gets its own 200-tick limit.
				grid.ClearSelection();
				listed.Selected = true;
				ticks = 0;
				timer.Start();
				// Runs the search's private command handler with the purchase order row-select
				// command, opening the saved order in a PurchaseOrderForm, where the timer
				// approves and cancels it.
				typeof(PurchaseOrderSearch).GetMethod("ExecuteCommand", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(search, new object[] { search, new CommandEventArgs(ViewCommandHelper.TargetObjectRowSelectCommand(NavigationContainerTargetObject.AccPurchaseOrder, NavigationContainerTargetObjectContext.None)) });
				timer.Stop();
				// Saved (with no approval limit set, the save approves it), approved, cancelled.
				Assert.Equal(new[] { "Approved", "Approved", "Cancelled" }, statuses);
				// The order is reloaded from the database, so the final check covers the stored
				// status and not only the form's object.
				DOAccPurchaseOrder saved = (DOAccPurchaseOrder)new BFAccounting(userContext).SelectPurchaseOrders(new[] { order.Id }, true).Cast<DOBase>().Single();
				Assert.Equal("Cancelled", saved.OrderStatus.ToString());
			}
		}
	}
}
