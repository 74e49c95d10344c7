/*
 * Edits one product family: Bind copies a DOProductFamily into the supplier combo, the reference
 * box and the product list, and Fill copies the supplier and reference back into it. Each button
 * and list handler first Fills the bound family and then raises OnCommandInvoked with a command
 * and, where one is needed, a product id, so the host acts on the current edits. Handlers do
 * nothing while IsBinding is set or before any family has been bound. Initialize picks the list's
 * view definition and Bind then loads rows into it, so Initialize comes first.
 */
using System;
using System.Windows.Forms;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Session;
using GarveRo.Core.DataObjects;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Utilities.Common.Constants;

namespace Welvorio.RichClient.MC3Controls.View.Administration
{
    public partial class ProductFamily : AppViewBase
    {
        public ProductFamily()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing
                && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only Initialize reads this, so changing it later has no effect on the list layout until
        /// Initialize runs again.
        /// </summary>
        public ProductClass CurrentProductClass {get; set;}

        public ProductSubClass CurrentProductSubClass {get; set;}

        /// <summary>
        /// The family last passed to Bind, kept so the handlers can Fill it before raising a
        /// command.
        /// </summary>
        private DOProductFamily CurrentDOProductFamily {get; set;}

        public override void Initialize(ApplicationUserContext userContext)
        {
            base.Initialize (userContext);
            // Only breakdown and payment insurance choose a product list layout here, and payment
            // insurance splits further on subclass. CurrentProductClass and CurrentProductSubClass
            // must be set before Initialize runs.
            if (CurrentProductClass == ProductClass.BreakdownInsurance)
            {
                _viewContainer.InitializeView (
                    userContext,
                    ViewDefinitionSource.ClassCode,
                    ViewDefinitions.AdminProductFamilyProductBreakdownInsurance,
                    null);
            }
            else if (CurrentProductClass == ProductClass.PaymentInsurance)
            {
                // Any payment insurance subclass other than payment protection gets the general
                // payment insurance layout.
                if (CurrentProductSubClass == ProductSubClass.PaymentProtectionInsurance)
                {
                    _viewContainer.InitializeView (
                        userContext,
                        ViewDefinitionSource.ClassCode,
                        ViewDefinitions.AdminProductFamilyProductPaymentProtectionInsurance,
                        null);
                }
                else
                {
                    _viewContainer.InitializeView (
                        userContext,
                        ViewDefinitionSource.ClassCode,
                        ViewDefinitions.AdminProductFamilyProductPaymentInsurance,
                        null);
                }
            }
        }

        public override void Bind(DOBase doBase)
        {
            // Input that is not a DOProductFamily, including null, is ignored, and the previously
            // bound family stays current.
            DOProductFamily doFamily = doBase as DOProductFamily;
            if (doFamily != null)
            {
                try
                {
                    // While this is set, handlers ignore events raised as the controls are filled;
                    // the finally block clears it even if a lookup throws.
                    IsBinding = true;
                    this.CurrentDOProductFamily = doFamily;

                    BFEnvironment bfEnvironment = this.GetBFEnvironment(this.CurrentUserContext);
                    bfEnvironment.SelectConfigGeneral();

                    BFCompany bfCompany = this.GetBFCompany(this.CurrentUserContext);
                    _prefSupplier.SetItems(
                        bfCompany.SelectSuppliers(SalesStatus.Insurance, doFamily.PrefSupplierId, true));
                    // The selection is set after SetItems, because the combo can only select an id
                    // that is already in its item list.
                    _prefSupplier.SelectedGuid = doFamily.PrefSupplierId;

                    _reference.Value = doFamily.Reference;

                    _viewContainer.RefreshView(doFamily.Products);

                    // Activate and edit cost both act on a highlighted product, so an empty
                    // Products list disables both, and a family with one product enables both.
                    if (doFamily.Products.Count > 0)
                    {
                        _btnActivate.Enabled = true;
                        _btnEditCost.Enabled = true;
                    }
                    else
                    {
                        _btnActivate.Enabled = false;
                        _btnEditCost.Enabled = false;
                    }
                }
                finally
                {
                    IsBinding = false;
                }
            }

        }

        public override void Fill(DOBase doBase)
        {
            // Only the supplier and the reference are written back; the product list is not read
            // here.
            DOProductFamily doFamily = doBase as DOProductFamily;
            if (doFamily != null)
            {
                doFamily.PrefSupplierId = _prefSupplier.SelectedGuid;
                doFamily.Reference = _reference.Value;
            }
        }

        /// <summary>
        /// Commands from the list are passed up only after the form's edits are saved into the
        /// bound family.
        /// </summary>
        void _viewContainer_CommandInvoked(object sender, CommandEventArgs args)
        {
            if (!IsBinding
                && this.CurrentDOProductFamily != null)
            {
                this.Fill (this.CurrentDOProductFamily);
                this.OnCommandInvoked (sender, args);
            }
        }

        /// <summary>
        /// When the first selected product is inactive, the Deactivate entry is replaced by an
        /// Activate entry, so the menu offers the opposite of that product's state. Only
        /// selected[0] is checked, so a mixed selection follows its first row.
        /// </summary>
        void _viewContainer_CommandMenuCreated(
            ContextMenuStrip sender,
            Guid[] selected,
            Guid highlighted)
        {
            if (selected.Length > 0)
            {
                DOProduct prod = this._viewContainer.GetObject(selected[0]) as DOProduct;
                if (prod != null
                    && ! prod.Active)
                {
                    ToolStripItem item = FindMenuItem(sender.Items, AppCommand.Deactivate);
                    if (item != null)
                    {
                        // The index is kept so that the new entry goes in at the same position as
                        // the one it replaces.
                        int index = sender.Items.IndexOf(item);
                        sender.Items.RemoveAt(index);
                        AppMenuItem menuItem = new AppMenuItem(Properties.Resources.app_activateFileMenuText, AppCommand.Activate);
                        sender.Items.Insert(index, menuItem);
                    }
                }
            }
        }

        /// <summary>
        /// Keeps the activate button caption in step with the first highlighted row: an active
        /// product shows the deactivate text and an inactive one shows the activate text. With no
        /// rows, the caption stays as it was.
        /// </summary>
        void _viewContainer_RowsHighlighted(Guid[] selected)
        {
            if (selected.Length > 0)
            {
                DOProduct prod = this._viewContainer.GetObject(selected[0]) as DOProduct;
                if (prod != null)
                {
                    _btnActivate.Caption = prod.Active ? Properties.Resources.app_DeactivateText : Properties.Resources.app_activateFileMenuText;
                }
            }
        }

        /// <summary>
        /// Add carries no product id, since it does not refer to an existing row.
        /// </summary>
        void _btnAdd_Click(object sender, System.EventArgs e)
        {
            if (!this.IsBinding
                && this.CurrentDOProductFamily != null)
            {
                this.Fill (this.CurrentDOProductFamily);
                CommandEventArgs args = new CommandEventArgs (AppCommand.Add);
                this.OnCommandInvoked (sender, args);
            }
        }

        void _btnActivate_Click(object sender, System.EventArgs e)
        {
            if (!this.IsBinding
                && this.CurrentDOProductFamily != null)
            {
                this.Fill (this.CurrentDOProductFamily);
                // With no highlighted product nothing is raised, although Fill has already run.
                DOProduct doProd = _viewContainer.GetHighlightedObject() as DOProduct;
                if (doProd != null)
                {
                    // The command is the opposite of the product's current Active flag; for
                    // example, an active product sends Deactivate with its id.
                    CommandEventArgs args = new CommandEventArgs (
                        doProd.Active ? AppCommand.Deactivate : AppCommand.Activate,
                        doProd.Id);
                    this.OnCommandInvoked (sender, args);
                }
            }
        }

        void _btnSetPriceListInfo_Click(object sender, System.EventArgs e)
        {
            if (!this.IsBinding
                && this.CurrentDOProductFamily != null)
            {
                this.Fill (this.CurrentDOProductFamily);
                DOProduct doProd = _viewContainer.GetHighlightedObject() as DOProduct;
                if (doProd != null)
                {
                    // Sends SetPriceListInfo with the id of the highlighted product, using the
                    // same highlighted-object lookup as activate.
                    CommandEventArgs args = new CommandEventArgs (
                        AppCommand.SetPriceListInfo,
                        doProd.Id);
                    this.OnCommandInvoked (sender, args);
                }
            }

        }

        void _btnEditCost_Click(object sender, System.EventArgs e)
        {
            if (!this.IsBinding
                && this.CurrentDOProductFamily != null)
            {
                this.Fill (this.CurrentDOProductFamily);
                // Sends Edit with the id from GetHighlightedId directly, and does not first
                // resolve a DOProduct the way the activate and price list handlers do.
                CommandEventArgs args = new CommandEventArgs (AppCommand.Edit, _viewContainer.GetHighlightedId());
                this.OnCommandInvoked (sender, args);
            }
        }

        /// <summary>
        /// Runs when the supplier combo's add-new entry is chosen, and asks the host for
        /// AddSupplier after saving the current edits.
        /// </summary>
        void _prefSupplier_AddNewSelected(object sender, System.EventArgs e)
        {
            if (!this.IsBinding
                && this.CurrentDOProductFamily != null)
            {
                this.Fill (this.CurrentDOProductFamily);
                CommandEventArgs args = new CommandEventArgs (AppCommand.AddSupplier);
                this.OnCommandInvoked (sender, args);
            }
        }
    }
}
