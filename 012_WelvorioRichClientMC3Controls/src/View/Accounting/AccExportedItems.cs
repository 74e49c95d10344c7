/*
 * Lists the accounting export items for one vehicle or one sale in a grid container. Initialize
 * sets up the container from a view definition named by a string token. Bind records which object
 * is current, and PopulateForm asks the accounting facade for that object's export items and hands
 * them to the container. Commands raised inside the container are passed on to the base view with
 * their original sender.
 */
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Controls.View.Accounting {
    public class AccExportedItems : AppViewBase {
        # region Attributes

        private AppGroupBox gbExportedItems;
        private Panel pnlContent;
        private Panel pnlExportedItems;
        private Administration.ViewContainer viewContainerMT;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Current vehicle; Bind keeps at most one of this field and m_oDOSale set.
        /// </summary>
        private DOVehicle m_oDOBoat;
        private DOSale m_oDOSale;

        # endregion Attributes

        #region Constructor/Destructor

        public AccExportedItems() {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion


        # region Methods

        private void InitializeComponent() {
            this.gbExportedItems = new AppGroupBox();
            this.pnlExportedItems = new Panel();
            this.viewContainerMT = new Administration.ViewContainer();
            this.pnlContent = new Panel();
            this.gbExportedItems.SuspendLayout();
            this.pnlExportedItems.SuspendLayout();
            this.pnlContent.SuspendLayout();
            this.SuspendLayout();

            this.gbExportedItems.Controls.Add(this.pnlExportedItems);
            this.gbExportedItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbExportedItems.Location = new System.Drawing.Point(0, 0);
            this.gbExportedItems.Name = "gbFlow1";
            this.gbExportedItems.Size = new System.Drawing.Size(850, 450);
            this.gbExportedItems.TabIndex = 0;
            this.gbExportedItems.TabStop = false;
            this.gbExportedItems.Text = "Exported Items";
            // 
            // pnlExportedItems
            // 
            this.pnlExportedItems.Controls.Add(this.viewContainerMT);
            this.pnlExportedItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExportedItems.Location = new System.Drawing.Point(3, 18);
            this.pnlExportedItems.Name = "pnlExportedItems";
            this.pnlExportedItems.Padding = new System.Windows.Forms.Padding(3);
            this.pnlExportedItems.Size = new System.Drawing.Size(844, 429);
            this.pnlExportedItems.TabIndex = 0;
            // 
            // viewContainerMT
            // 
            this.viewContainerMT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.viewContainerMT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewContainerMT.Location = new System.Drawing.Point(3, 3);
            this.viewContainerMT.MultiSelect = true;
            this.viewContainerMT.Name = "viewContainerMT";
            this.viewContainerMT.Size = new System.Drawing.Size(838, 423);
            this.viewContainerMT.TabIndex = 0;
            this.viewContainerMT.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.OnCommandInvoked);
            // 
            // Documents
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.Controls.Add(this.pnlContent);
            this.Name = "Documents";
            this.Size = new System.Drawing.Size(850, 450);
            this.pnlContent.Controls.Add(this.gbExportedItems);
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.Location = new System.Drawing.Point(0, 0);
            this.pnlContent.Name = "pnlMain";
            this.pnlContent.Size = new System.Drawing.Size(850, 450);
            this.pnlContent.TabIndex = 2;
            this.gbExportedItems.ResumeLayout(false);
            this.pnlExportedItems.ResumeLayout(false);
            this.pnlContent.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        # endregion Methods

        # region Properties

        private DOVehicle DOVehicle
        {
            get { return m_oDOBoat; }
            set { m_oDOBoat = value; }
        }
        private DOSale DOSale
        {
            get { return m_oDOSale; }
            set { m_oDOSale = value; }
        }

        # endregion

        # region Overriden Methods

        public override void Initialize(ApplicationUserContext userContext)
        {
            base.Initialize(userContext);

            // The container is set up once here from a file-based definition; PopulateForm
            // afterwards only refreshes it with data.
            viewContainerMT.InitializeView(userContext, ViewDefinitionSource.File, StringTokenConstants.ACCOUNTING_EXPORTED_ITEMS, null);

        }

        /// <summary>
        /// A vehicle is checked before a sale, and binding one clears the other, so the list
        /// always shows the items of the most recently bound vehicle or sale.
        /// </summary>
        public override void Bind(DOBase doBase)
        {
            try
            {
                // IsBinding stays true for the whole reload and is reset in finally even if the
                // facade call throws.
                IsBinding = true;
                var doVehicle = doBase as DOVehicle;
                var doSale = doBase as DOSale;
                if (doVehicle != null)
                {
                    DOVehicle = doVehicle;
                    DOSale = null;
                }
                else if (doSale != null)
                {
                    DOSale = doSale;
                    DOVehicle = null;
                }
                // An object that is neither a vehicle nor a sale keeps the previous selection and
                // just reloads its items.
                PopulateForm();
            }
            finally
            {
                IsBinding = false;
            }
        }

        # endregion

        /// <summary>
        /// Public, so callers can reload the list without rebinding; with neither object set,
        /// collection stays null and is still passed to RefreshView.
        /// </summary>
        public void PopulateForm()
        {
            BFAccounting oBFAccounting = GetBFAccounting(CurrentUserContext);
            DOBaseCollection collection = null;

            if (DOVehicle != null)
            {
                collection = oBFAccounting.SelectAccExportItems(DOVehicle);
            }
            else if(DOSale != null)
            {
                collection = oBFAccounting.SelectAccExportItems(DOSale);
            }
            viewContainerMT.RefreshView(collection);
        }

        /// <summary>
        /// Relays commands from viewContainerMT unchanged, keeping the sender the container
        /// supplied.
        /// </summary>
        private void OnCommandInvoked(object sender, CommandEventArgs commandArgs)
        {
            base.OnCommandInvoked(sender, commandArgs);
        }
    }
}
