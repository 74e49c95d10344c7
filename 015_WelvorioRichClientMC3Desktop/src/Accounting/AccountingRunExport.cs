/*
 * Lets the user review accounting export items, edit, save or exclude them, open the record behind
 * an item, and start an export into a monitor form. The invoice list, the system event search and
 * every monitor form opened from here all raise CommandInvoked into one dispatcher. That
 * dispatcher runs under a wait cursor and branches on e.Command. An export needs exactly one
 * accounting-export extension spec. The active items are checked for blank names and references
 * and, when configured, for likely duplicate vehicle expenses, and any findings must be confirmed
 * before the monitor opens. Refresh, Save and changes made in a zoomed form all reload the invoice
 * list.
 */
namespace Welvorio.RichClient.MC3Desktop.Accounting
{
	#region Imports

    using System;
    using System.ComponentModel;
    using System.Drawing;
	using System.Windows.Forms;
	using Welvorio.RichClient.MC3Controls.Dialog;
	using Welvorio.RichClient.MC3Controls.View.Accounting;
    using Welvorio.RichClient.MC3Controls.View.Base;
    using Welvorio.RichClient.MC3Controls.View.Tools;
	using GarveRo.Core.DataObjects;
	using Welvorio.Package.Core.BusinessFacade;
    using Welvorio.Package.Core.DataObjects;
    using Welvorio.Utilities.BusinessUtilities.Events;
    using Welvorio.Utilities.BusinessUtilities.Session;
    using Welvorio.Utilities.Common;

    #endregion

    public class AccountingRunExport : AppFormBase
    {
        // Constructors

        #region AccountingRunExport()

        public AccountingRunExport()
		{
			//
            // Required for Windows Forms Class Composition Designer support
			//
			InitializeComponent();
		}

		#endregion

        #region AccountingRunExport(userContext, contact)

        public AccountingRunExport(ApplicationUserContext userContext, DOContactBase contact) : base(userContext, contact)
	    {
		    //
		    // Required for Windows Forms Class Composition Designer support
		    //
		    InitializeComponent();
			// Called only once the designer controls exist.
			InitializeComponentApp();
        }

        #endregion

        // Overridden Methods

        #region OnFormClosing(e)

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
        }

		#endregion

        #region GetFormCaption(dataObject)

        /// <summary>
        /// The caption is fixed and ignores the contact the form was opened with.
        /// </summary>
        protected override string GetFormCaption(DOBase dataObject)
		{
			return MessageResourceManager.GetMessage("AccountingRunExport.Caption");
		}

		#endregion

        // Event Handling

        #region HandleRunExportCommandInvoked(sender, e)

        private void HandleRunExportCommandInvoked(object sender, CommandEventArgs e)
        {
            HandleCommandInvoked(sender, e);
        }

        #endregion

        #region HandleExportMonitorCommandInvoked(sender, e)

        private void HandleExportMonitorCommandInvoked(object sender, CommandEventArgs e)
		{
			// Monitor forms created by the export branch are wired to this handler, so their
			// commands take the same path as the list's own commands.
			HandleCommandInvoked(sender, e);
		}

		#endregion

        #region HandleSystemEventSearchCommandInvoked(sender, e)

        private void HandleSystemEventSearchCommandInvoked(object sender, CommandEventArgs e)
        {
            HandleCommandInvoked(sender, e);
        }

        #endregion

        #region HandleCommandInvoked(sender, e)

        /// <summary>
        /// The finally block restores the Default cursor even if a command throws.
        /// </summary>
        private void HandleCommandInvoked(object sender, CommandEventArgs e)
		{
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                this.OnHandleCommandInvoked(sender, e);
            }
            finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		#endregion

        #region OnHandleCommandInvoked(sender, e)

        private void OnHandleCommandInvoked(object sender, CommandEventArgs e)
		{
            if (e.Command == CommandNames.AccountingRunExport)
			{
                #region Export Accounting Items

                // items is everything the list sent. The checks below look only at the active
                // subset, but the monitor is later given the full items collection.
                DOBaseCollection items = e.DataObjects;

                DOBaseCollection exportableItems = items.GetActiveItems();

                DOBaseCollection extenSpecs = this.GetBFInterface(this.CurrentUserContext).SelectExtensionSpecs(ExtenSpecType.AccountingExport, false);

                // The export needs exactly one spec. Zero specs and more than one spec each stop
                // the export with a different error text.
                if (extenSpecs.Count == 0)
				{
                    this.ShowMessage(MessageResourceManager.GetMessage("AccountingRunExport.MessageBoxCaption"), MessageResourceManager.GetMessage("AccountingRunExport.MessageBoxText"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    
                    return;
				}
                else if (extenSpecs.Count > 1)
				{
                    this.ShowMessage(MessageResourceManager.GetMessage("AccountingRunExport.MessageBoxCaption"), MessageResourceManager.GetMessage("AccountingRunExport.MessageBoxText2"), MessageBoxButtons.OK, MessageBoxIcon.Error);

                    return;
				}

                DOExtenSpec extenSpec = (DOExtenSpec)extenSpecs.First;

                #region Find Items With Empty Fields

                // These are counted independently, so one item can add to all three counters.
                int itemsWithEmptyAccountName = 0;

                int itemsWithEmptyPartyName = 0;

                int itemsWithEmptyPartyReference = 0;

                foreach (DOAccExportItem item in exportableItems)
                {
                    // Trim makes names made only of whitespace count as empty.
                    if (item.AccountName.Trim().Length == 0)
                    {
                        itemsWithEmptyAccountName++;
                    }

                    if (item.PartyName.Trim().Length == 0)
                    {
                        itemsWithEmptyPartyName++;
                    }

                    if (item.PartyReference.Trim().Length == 0)
                    {
                        itemsWithEmptyPartyReference++;
                    }

                    #endregion
                }

                #region Find Duplicate Vehicle Expenses

                // The configured method decides whether duplicate detection runs and which fields
                // must match.
                VehicleExpenseDuplicateDetectionMethod vehicleExpenseDuplicateDetectionMethod = this.GetBFEnvironment(this.CurrentUserContext).SelectConfigContainer().VehicleExpenseDuplicateDetectionMethod;

                DOBaseCollection itemsWithDuplicateExpenses = new DOBaseCollection();

                if (vehicleExpenseDuplicateDetectionMethod != VehicleExpenseDuplicateDetectionMethod.NoDuplicateDetection)
                {
                    #region For (int i = 0; i < exportedItems.Count; ++i)

                    // Each unordered pair is compared once, with j starting after i. For example,
                    // three items that all match give three pairs: (0,1), (0,2) and (1,2). So the
                    // duplicate count is a count of pairs, not of items.
                    for (int i = 0; i < exportableItems.Count; ++i)
                    {
                        DOAccExportItem firstExportedItem = (DOAccExportItem)exportableItems[i];

                        #region For (int j = i + 1; j < exportedItems.Count; ++j)

                        for (int j = i + 1; j < exportableItems.Count; ++j)
                        {
                            DOAccExportItem otherExportedItem = (DOAccExportItem)exportableItems[j];

                            // Two items are compared only when they share both VehicleId and
                            // SaleId.
                            if (firstExportedItem.VehicleId == otherExportedItem.VehicleId &&
                                firstExportedItem.SaleId == otherExportedItem.SaleId)
                            {
                                bool possibleDuplicate = false;

                                // MatchSupplier needs the same Category and PartyId.
                                // MatchSupplierAndAmount also needs an equal ItemAmount. Any other
                                // non-disabled method value flags nothing.
                                if (vehicleExpenseDuplicateDetectionMethod == VehicleExpenseDuplicateDetectionMethod.MatchSupplier)
                                {
                                    if (firstExportedItem.Category == otherExportedItem.Category &&
                                        firstExportedItem.PartyId == otherExportedItem.PartyId)
                                    {
                                        possibleDuplicate = true;
                                    }
                                }
                                else if (vehicleExpenseDuplicateDetectionMethod == VehicleExpenseDuplicateDetectionMethod.MatchSupplierAndAmount)
                                {
                                    if (firstExportedItem.Category == otherExportedItem.Category &&
                                        firstExportedItem.PartyId == otherExportedItem.PartyId &&
                                        firstExportedItem.ItemAmount == otherExportedItem.ItemAmount)
                                    {
                                        possibleDuplicate = true;
                                    }
                                }

                                if (possibleDuplicate)
                                {
                                    // Each flagged pair becomes one lookup whose Name holds the
                                    // formatted date, reference, description, party and amount of
                                    // both items. Only Name is read later.
                                    DOLookupExternal item = new DOLookupExternal();
                                    item.Name = String.Format(MessageResourceManager.GetMessage("AccountingRunExport.DuplicateExpense.Name"), 
                                        firstExportedItem.ItemDate, firstExportedItem.Reference, firstExportedItem.Description, firstExportedItem.PartyName, firstExportedItem.ItemAmount,
                                        otherExportedItem.ItemDate, otherExportedItem.Reference, otherExportedItem.Description, otherExportedItem.PartyName, otherExportedItem.ItemAmount);

                                    itemsWithDuplicateExpenses.Add(item);
                                }
                            }
                        }

                        #endregion
                    }

                    #endregion

                }

                #endregion

                #region Prompt User

                // Each finding appends a part to the prompt. When no part is added, the export
                // goes ahead without asking.
                string prompt = String.Empty;

                if (itemsWithEmptyAccountName > 0)
				{
                    prompt += String.Format(MessageResourceManager.GetMessage("AccountingRunExport.MissingAccountPromptPart"), itemsWithEmptyAccountName);
				}

                if (itemsWithEmptyPartyName > 0)
				{
                    prompt += String.Format(MessageResourceManager.GetMessage("AccountingRunExport.MissingPartyPromptPart"), itemsWithEmptyPartyName);
				}

                if (itemsWithDuplicateExpenses.Count > 0)
                {
                    prompt += String.Format(MessageResourceManager.GetMessage("AccountingRunExport.DuplicateExpensesPromptPart"), itemsWithDuplicateExpenses.Count);

                    // At most five pair descriptions are listed. For example, with 7 pairs the
                    // prompt shows the count 7 and five descriptions, then adds the "more" part
                    // because 7 > 5.
                    int maximumNumberOfDuplicateDisplays = 5;

                    for (int i = 0; i < itemsWithDuplicateExpenses.Count && i < maximumNumberOfDuplicateDisplays; ++i)
                    {
                        DOLookupExternal item = (DOLookupExternal) itemsWithDuplicateExpenses[i];

                        prompt += String.Format(MessageResourceManager.GetMessage("AccountingRunExport.DuplicateExpensesExportablePromptPart"), item.Name);
                    }

                    if (itemsWithDuplicateExpenses.Count > maximumNumberOfDuplicateDisplays)
                    {
                        prompt += MessageResourceManager.GetMessage("AccountingRunExport.DuplicateExpensesMorePromptPart");
                    }
                }

                // Missing party references only matter when the spec's ExtenKey, compared as an
                // int, equals CheckForMissingIds. The counter is computed either way.
                if ((int) extenSpec.ExtenKey == (int) AccExportSystemEventSubject.CheckForMissingIds && itemsWithEmptyPartyReference > 0)
				{
                    prompt += String.Format(MessageResourceManager.GetMessage("AccountingRunExport.MissingReferenceExportPromptPart"), itemsWithEmptyPartyReference);
				}

                if (prompt.Length > 0)
				{
					// Any answer other than Yes returns before the monitor is opened.
					if (this.ShowMessage(MessageResourceManager.GetMessage("AccountingRunExport.MessageBoxCaption"), prompt + MessageResourceManager.GetMessage("AccountingRunExport.MessageBoxText3"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
					{
						return;
					}
                }

                #endregion

                #region Open Monitor

                // If the containing form is not an AppFormBase, the export does nothing and shows
                // no message.
                AppFormBase mdiParentForm = this.FindForm() as AppFormBase;

                if (mdiParentForm != null)
                {
                    // The full items collection from the event, including inactive items, is
                    // stored on the spec before the lookup.
                    extenSpec.DataItems.Set(items);

                    // A monitor already open for this spec is reused instead of a second one being
                    // created.
                    AppFormBase monitorForm = mdiParentForm.FindForm(typeof(AccExportMonitorForm), extenSpec);

                    if (monitorForm == null)
                    {
                        monitorForm = new AccExportMonitorForm(this.CurrentUserContext, extenSpec);
                        // The handler is attached only to a newly created monitor, so reusing a
                        // monitor does not subscribe it twice.
                        monitorForm.CommandInvoked += HandleExportMonitorCommandInvoked;
                    }

                    mdiParentForm.LaunchForm(monitorForm, extenSpec);
                }

                #endregion

                return;

                #endregion
            }
            else if (e.Command == CommandNames.Refresh)
			{
				// Reloads the invoice list from its source.
				this._AccExportInvoices.PopulateForm();
			}
			else if (e.Command == CommandNames.Save)
			{
                #region Save

                // Null or empty selections save nothing and skip the reload.
                if (e.DataObjects != null && e.DataObjects.Count > 0)
				{
					this.GetBFAccounting(this.CurrentUserContext).SaveAccExportItems(null, e.DataObjects);

					this._AccExportInvoices.PopulateForm();
				}

                return;

				#endregion
			}

            #region Zoom

			else if (e.Command == CommandNames.Zoom)
			{
                // Zoom acts only on a DOAccExportItem; any other data object falls through and
                // nothing happens.
                DOAccExportItem item = e.DataObject as DOAccExportItem;

                if (item != null)
                {
                    BFAccounting BFAccounting = this.GetBFAccounting(this.CurrentUserContext);
                    // Loads item.OriginEntity, which the casts below test.
                    BFAccounting.SetOriginEntity(item, false);

                    DOVehicleExp vehicleExpense = item.OriginEntity as DOVehicleExp;
                    DOSaleFinance saleFinance = item.OriginEntity as DOSaleFinance;
                    DOSaleProduct saleProduct = item.OriginEntity as DOSaleProduct;
                    DOSaleVehicle saleVehicle = item.OriginEntity as DOSaleVehicle;
                    DOAccPurchaseInvoiceItem accPurchaseInvoiceItem = item.OriginEntity as DOAccPurchaseInvoiceItem;
                    DOAccSaleInvoiceItem accSaleInvoiceItem = item.OriginEntity as DOAccSaleInvoiceItem;
                    DOAccSaleInvoice accSaleInvoice = item.OriginEntity as DOAccSaleInvoice;

                    DOVehicle vehicle = null;

                    DOSale sale = null;

                    DOAccPurchaseInvoice accPurchaseInvoice = null;

                    // The first non-null origin in this order decides which record is loaded.
                    // Vehicle expenses load their vehicle, and sale finance, product and vehicle
                    // lines load their sale.
                    if (vehicleExpense != null)
                    {
                        vehicle = this.GetBFVehicle(this.CurrentUserContext).SelectVehicle(vehicleExpense.VehicleId, true);
                    }
                    else if (saleFinance != null)
                    {
                        sale = this.GetBFTrade(this.CurrentUserContext).SelectSale(saleFinance.SaleId, true);
                    }
                    else if (saleProduct != null)
                    {
                        sale = this.GetBFTrade(this.CurrentUserContext).SelectSale(saleProduct.SaleId, true);
                    }
                    else if (saleVehicle != null)
                    {
                        sale = this.GetBFTrade(this.CurrentUserContext).SelectSale(saleVehicle.SaleId, true);
                    }
                    else if (accPurchaseInvoiceItem != null)
                    {
                        accPurchaseInvoice = BFAccounting.SelectPurchaseInvoice(accPurchaseInvoiceItem.AccPurchaseInvoiceId, true);
                    }
                    else if (accSaleInvoiceItem != null)
                    {
                        accSaleInvoice = BFAccounting.SelectSaleInvoice(accSaleInvoiceItem.AccSaleInvoiceId, true);
                    }
                    else if (accSaleInvoice != null)
                    {
                        // When the origin is a sale invoice itself, it is reloaded by its own id.
                        accSaleInvoice = BFAccounting.SelectSaleInvoice(accSaleInvoice.AccSaleInvoiceId, true);
                    }

                    AppFormBase form = null;

                    // The form is chosen in the order vehicle, sale, purchase invoice, sale
                    // invoice. If no origin matched, no form is shown.
                    if (vehicle != null)
                    {
                        // Uses the factory to pick the vehicle form type.
                        form = Welvorio.RichClient.MC3Desktop.Vehicle.VehicleFormBase.CreateVehicleForm(this.CurrentUserContext, vehicle);
                    }
                    else if (sale != null)
                    {
                        form = new Welvorio.RichClient.MC3Desktop.Sale.PassengerSaleForm(this.CurrentUserContext, sale);
                    }
                    else if (accPurchaseInvoice != null)
                    {
                        form = new PurchaseInvoiceForm(this.CurrentUserContext, accPurchaseInvoice, true);
                    }
                    else if (accSaleInvoice != null)
                    {
                        form = new SaleInvoiceForm(this.CurrentUserContext, accSaleInvoice, true);
                    }

                    if (form != null)
                    {
                        // Only a Clean item hooks ObjectChanged. An item with pending changes
                        // therefore does not reload the list when the opened form changes its
                        // object.
                        if (item.PersistenceStatus == ObjectPersistenceStatus.Clean)
                        {
                            form.ObjectChanged += new DataObjectEventHandler(this.delegateForm_ObjectChanged);
                        }

                        try
                        {
                            form.ShowDialog(this);
                        }
                        finally
                        {
                            // The form is disposed after the modal dialog closes, even if showing
                            // it throws.
                            form.Dispose();
                        }
                    }

                    return;
                }
            }

            #endregion

            #region Exclude

            else if (e.Command == CommandNames.ExcludeFromExport)
			{
                // The list is refreshed only when ExcludeItems returns true. Nothing here persists
                // the exclusion.
                if (e.DataObjects != null && e.DataObjects.Count > 0)
                {
                    if (this._AccExportInvoices.ExcludeItems(e.DataObjects))
                    {
                        this._AccExportInvoices.RefreshItems();
                    }

                    return;
                }
			}
			else if (e.Command == CommandNames.Apply)
			{
                if (e.DataObjects != null && e.DataObjects.Count > 0)
				{
                    // Works like Exclude but also saves the items before refreshing, so the
                    // exclusion is persisted.
                    if (this._AccExportInvoices.ExcludeItems(e.DataObjects))
                    {
                        this.GetBFAccounting(this.CurrentUserContext).SaveAccExportItems(null, e.DataObjects);

                        this._AccExportInvoices.RefreshItems();
                    }

                    return;
                }
            }

            #endregion

            #region View Errors

            else if (e.Command == CommandNames.ViewErrors)
			{
                // Only a DOSystemEvent is shown; other data objects are ignored.
                DOSystemEvent systemEvent = e.DataObject as DOSystemEvent;

                if (systemEvent != null)
                {
                    DOLookupExternal lookupExternal = new DOLookupExternal();
                    lookupExternal.Name = MessageResourceManager.GetMessage("Common.Errors");
                    lookupExternal.Description = MessageResourceManager.GetMessage("Common.Close");

                    using (CustomMessageDialog customMessageDialog = new CustomMessageDialog(this.CurrentUserContext, lookupExternal))
                    {
                        customMessageDialog.AddMessage(systemEvent.Description);
                        // Uses a fixed height so that long error descriptions get a larger dialog.
                        customMessageDialog.Height = 300;
                        customMessageDialog.ShowDialog(this);
                    }
                }
            }

            #endregion

		}

		#endregion

        #region delegateForm_ObjectChanged(sender, e)

        /// <summary>
        /// Raised by a zoomed form opened for a Clean item. It reloads the list so the change is
        /// visible.
        /// </summary>
        private void delegateForm_ObjectChanged(object sender, DataObjectEventArgs e)
		{
            this._AccExportInvoices.PopulateForm();
        }

		#endregion

		#region Dispose(disposing)

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
                if (components != null)
                {
                    components.Dispose();
                }
			}
			base.Dispose(disposing);
		}

		#endregion

		// Component Designer Generated Code

		#region Private Members

		private IContainer components;

        /// <summary>
        /// Invoice list whose commands (export, refresh, save, zoom, exclude, apply) all route to
        /// the dispatcher.
        /// </summary>
        private AccExportInvoices _AccExportInvoices;
		
		private TabControl _tpc;
		
		private TabPage _tbsInvoice;

        private TabPage _tbsMonitor;

		/// <summary>
		/// Filters system events to the AccountingPackage category by default.
		/// </summary>
		private SystemEventSearch _SystemEventSearch;
        
		#endregion

		#region InitializeComponent()

		/// <summary>
		/// Builds the invoice and monitor tabs and wires both controls' CommandInvoked to their
		/// handlers.
		/// </summary>
		private void InitializeComponent()
		{
            this._AccExportInvoices = new Welvorio.RichClient.MC3Controls.View.Accounting.AccExportInvoices();
            this._tpc = new System.Windows.Forms.TabControl();
            this._tbsInvoice = new System.Windows.Forms.TabPage();
            this._tbsMonitor = new System.Windows.Forms.TabPage();
            this._SystemEventSearch = new Welvorio.RichClient.MC3Controls.View.Tools.SystemEventSearch();
            this._tpc.SuspendLayout();
            this._tbsInvoice.SuspendLayout();
            this._tbsMonitor.SuspendLayout();
            this.SuspendLayout();
            
            this._AccExportInvoices.Dock = System.Windows.Forms.DockStyle.Fill;
            this._AccExportInvoices.Location = new System.Drawing.Point(3, 3);
            this._AccExportInvoices.Name = "_AccExportInvoices";
            this._AccExportInvoices.Size = new System.Drawing.Size(864, 483);
            this._AccExportInvoices.TabIndex = 0;
            this._AccExportInvoices.CommandInvoked += new CommandInvokedEventHandler(this.HandleRunExportCommandInvoked);
            
            this._tpc.Controls.Add(this._tbsInvoice);
            this._tpc.Controls.Add(this._tbsMonitor);
            this._tpc.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tpc.Location = new System.Drawing.Point(3, 3);
            this._tpc.Name = "_tpc";
            this._tpc.SelectedIndex = 0;
            this._tpc.Size = new System.Drawing.Size(878, 516);
            this._tpc.TabIndex = 1;
            
            this._tbsInvoice.Controls.Add(this._AccExportInvoices);
            this._tbsInvoice.Location = new System.Drawing.Point(4, 23);
            this._tbsInvoice.Name = "_tbsInvoice";
            this._tbsInvoice.Padding = new System.Windows.Forms.Padding(3);
            this._tbsInvoice.Size = new System.Drawing.Size(870, 489);
            this._tbsInvoice.TabIndex = 0;
            this._tbsInvoice.Text = "Invoices";
            this._tbsInvoice.UseVisualStyleBackColor = true;

            this._tbsMonitor.Controls.Add(this._SystemEventSearch);
            this._tbsMonitor.Location = new System.Drawing.Point(4, 23);
            this._tbsMonitor.Name = "_tbsMonitor";
            this._tbsMonitor.Padding = new System.Windows.Forms.Padding(3);
            this._tbsMonitor.Size = new System.Drawing.Size(870, 489);
            this._tbsMonitor.TabIndex = 1;
            this._tbsMonitor.Text = "Monitor";
            this._tbsMonitor.UseVisualStyleBackColor = true;
            
            this._SystemEventSearch.DefaultSystemEventCategory = Welvorio.Package.Core.DataObjects.SystemEventCategory.AccountingPackage;
            this._SystemEventSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this._SystemEventSearch.Location = new System.Drawing.Point(3, 3);
            this._SystemEventSearch.Name = "_SystemEventSearch";
            this._SystemEventSearch.Size = new System.Drawing.Size(864, 483);
            this._SystemEventSearch.TabIndex = 1;
            this._SystemEventSearch.CommandInvoked += new CommandInvokedEventHandler(this.HandleSystemEventSearchCommandInvoked);
            
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 522);
            this.Controls.Add(this._tpc);
            this.Name = "_AccountingRunExport";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Text = "Accounting Export";
            this._tpc.ResumeLayout(false);
            this._tbsInvoice.ResumeLayout(false);
            this._tbsMonitor.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#endregion

	}

}
