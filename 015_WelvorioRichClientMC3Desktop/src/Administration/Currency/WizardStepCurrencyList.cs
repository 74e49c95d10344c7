/*
 * Shows every administrable currency except the configured base currency in a ListAction control
 * and turns list actions into wizard navigation or business calls. WizardOpening loads the view
 * definition, the rows and the selection, and the control's LoadList event reloads the rows.
 * ClickEdit and the edit command put the chosen currency into the shared wizard context and move
 * to step 1, while ClickActivate flips the currency's active flag through BFEnvironment. The
 * designer setup hides the add and delete buttons, and the ij() command is ignored, so this step
 * creates and removes no currencies.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Welvorio.RichClient.MC3Controls.Wizard;
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.BusinessUtilities.Events;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.RichClient.MC3Controls;
using Resources;

namespace Welvorio.RichClient.MC3Desktop.Administration.Currency {
    public class WizardStepCurrencyList : AppWizardStepBase<DOCurrency> {
        private Welvorio.RichClient.MC3Controls.Wizard.ListAction ctlListCurrency;
        private System.ComponentModel.Container components = null;

        public WizardStepCurrencyList() {
            InitializeComponent();
        }
        public WizardStepCurrencyList(ApplicationUserContext userContext, WizardContextCurrency wizContextCurrency)
            : base(userContext, wizContextCurrency) {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent() {
            this.ctlListCurrency = new Welvorio.RichClient.MC3Controls.Wizard.ListAction();
            this.SuspendLayout();
            // 
            // ctlListCurrency
            // 
            this.ctlListCurrency.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlListCurrency.Location = new System.Drawing.Point(0, 0);
            this.ctlListCurrency.Name = "ctlListCurrency";
            this.ctlListCurrency.Size = new System.Drawing.Size(400, 208);
            this.ctlListCurrency.TabIndex = 0;
            this.ctlListCurrency.ShowAdd = false;
            this.ctlListCurrency.ShowDelete = false;
            this.ctlListCurrency.ClickEdit += new Welvorio.Utilities.BusinessUtilities.Events.DataObjectEventHandler(this.OnClickEdit);
            this.ctlListCurrency.LoadList += new Welvorio.Utilities.BusinessUtilities.Events.DataObjectEventHandler(this.OnLoadList);
            this.ctlListCurrency.ClickActivate += new Welvorio.Utilities.BusinessUtilities.Events.DataObjectEventHandler(this.OnClickActivate);
            this.ctlListCurrency.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.OnCommandInvoked);
            // 
            // WizardContextCurrencyList
            // 
            this.Controls.Add(this.ctlListCurrency);
            this.Name = "WizardContextCurrencyList";
            this.Size = new System.Drawing.Size(400, 208);
            this.ResumeLayout(false);
        }
        #endregion

        #region StepTitle
        public override string StepTitle {
            get {
                return StringTable.CachedString1758();
            }
        }
        #endregion
        #region WizardOpening
        /// <summary>
        /// The view is initialized before RefreshList feeds it rows. The selection is set last,
        /// after the rows exist, so the context's CurrentEntity is matched against the freshly
        /// loaded list.
        /// </summary>
        public override void WizardOpening(AppWizardButton vizWizardButton) {
            this.ctlListCurrency.InitializeView(this.CurrentUserContext, ViewDefinitionSource.ClassCode, Welvorio.Utilities.Common.Constants.ViewDefinitions.AdminCurrency, null);
            this.RefreshList();
            this.ctlListCurrency.SelectedObject = this.WizContext.CurrentEntity;
        }
        #endregion
        #region WizardOpened
        /// <summary>
        /// Next is hidden because moving on happens only through the edit handlers below, which
        /// navigate directly. Cancel gets its caption from the string table.
        /// </summary>
        public override void WizardOpened(AppWizardButton vizWizardButton) {
            this.WizContext.OnWizardButtonSetVisible(AppWizardButton.Next, false);
            this.WizContext.OnWizardButtonSetCaption(AppWizardButton.Cancel, StringTable.fG());
        }
        #endregion
        #region RefreshList
        /// <summary>
        /// Rebuilds the row set on every call. The config is read once, and then each currency from
        /// SelectCurrenciesAdmin whose CurrencyId differs from BaseCurrencyId is copied into a new
        /// collection. For example, if the query returns EUR, USD and CHF and the base currency is
        /// EUR, only USD and CHF reach the view, so the base currency can't be edited or toggled
        /// here.
        /// </summary>
        private void RefreshList() {
            BFEnvironment bfEnvironment = this.GetBFEnvironment(this.CurrentUserContext);
            DOConfigGeneral doConfigGeneral = bfEnvironment.SelectConfigGeneral();
            DOBaseCollection collCurrency = bfEnvironment.SelectCurrenciesAdmin();
            DOBaseCollection collection = new DOBaseCollection();
            foreach (DOCurrency doCurrency in collCurrency) {
                if (doCurrency.CurrencyId != doConfigGeneral.BaseCurrencyId){
                    collection.Add(doCurrency);
                }
            }
            this.ctlListCurrency.RefreshView(collection);
        }
        #endregion
        #region OnClickEdit
        /// <summary>
        /// CurrentEntity is set before navigating so the target step binds this currency.
        /// CurrentOperationId 1 is the value the product list also uses for existing records; it
        /// uses 0 for newly created ones.
        /// </summary>
        private void OnClickEdit(DOCurrency doCurrency) {
            this.WizContext.CurrentEntity = doCurrency;
            this.WizContext.CurrentOperationId = 1;
            this.WizContext.OnNavigateWizardStep(1);
        }

        /// <summary>
        /// Events whose DataObject is null or not a DOCurrency are ignored.
        /// </summary>
        private void OnClickEdit(object sender, DataObjectEventArgs e) {
            DOCurrency doCurrency = e.DataObject as DOCurrency;
            if (doCurrency != null) {
                this.OnClickEdit(doCurrency);
            }
        }
        #endregion

        /// <summary>
        /// The negation of the current Active flag is passed, so each click toggles the flag: an
        /// active currency is deactivated and an inactive one is activated.
        /// </summary>
        private void OnClickActivate(DOCurrency doCurrency) {
            this.GetBFEnvironment(this.CurrentUserContext).SetActiveCurrency(doCurrency, !doCurrency.Active);
        }

        private void OnClickActivate(object sender, DataObjectEventArgs e) {
            DOCurrency doCurrency = e.DataObject as DOCurrency;
            if (doCurrency != null) {
                this.OnClickActivate(doCurrency);
            }
        }
        #region OnLoadList
        private void OnLoadList(object sender, DataObjectEventArgs e) {
            this.RefreshList();
        }
        #endregion
        #region OnCommandInvoked
        /// <summary>
        /// A command equal to the ij() string returns here without any action. Otherwise, a
        /// non-empty Id loads the currency through SelectCurrency before the command is compared,
        /// so any command that carries an Id costs one lookup. Only the CachedString1158() command
        /// goes on to the edit path.
        /// </summary>
        private void OnCommandInvoked(object sender, CommandEventArgs e) {
            if (e.Command.Equals(StringTable.ij())) {
                return;
            }
            else if (e.Id != Guid.Empty) {
                DOCurrency doCurrency = this.GetBFEnvironment(this.CurrentUserContext).SelectCurrency(e.Id);
                if (e.Command.Equals(StringTable.CachedString1158())) {
                    this.OnClickEdit(doCurrency);
                }
            }
        }
        #endregion
    }
}
