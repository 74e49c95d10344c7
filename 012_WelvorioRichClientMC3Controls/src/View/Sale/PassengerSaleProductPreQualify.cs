/*
 * Lets the user choose which provider offers the rate for a sale product, using one combo box
 * inside two filled, padded panels. Bind builds the combo list from CurrentProviderProductTypes,
 * naming each entry by the supplier caption that BFDealerzone returns. It then selects the
 * product's current ProductRefEnum. Fill writes the selected entry's Member back into the product
 * passed to it. CurrentProviderProductTypes must be set before Bind runs, and Bind must run before
 * Fill so that the combo holds items.
 */
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Welvorio.RichClient.MC3Controls.View.Sale
{
    public class PassengerSaleProductPreQualify : AppViewBase
    {
        private System.Windows.Forms.Panel TopPanel;
        private System.Windows.Forms.Panel DescriptionPanel;
        private AppComboBox ProviderLookup;
        private IContainer components;
        private DOSaleProduct _CurrentSaleProduct;
        private DOSaleVehicle _CurrentSaleVehicle;
        private DOConfigForm _CurrentValidationReqs;
        /// <summary>
        /// Bind loops over these provider types directly, so this must hold an array, possibly
        /// empty, before Bind is called.
        /// </summary>
        private ProductRefEnum[] _CurrentProviderProductTypes;
        public PassengerSaleProductPreQualify()
        {
            InitializeComponent();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            TopPanel = new System.Windows.Forms.Panel();
            DescriptionPanel = new System.Windows.Forms.Panel();
            ProviderLookup = new AppComboBox();
            TopPanel.SuspendLayout();
            DescriptionPanel.SuspendLayout();
            SuspendLayout();
            // 
            // TopPanel
            // 
            this.TopPanel.AutoScroll = true;
            this.TopPanel.Controls.Add(this.DescriptionPanel);
            this.TopPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TopPanel.Location = new System.Drawing.Point(0, 0);
            this.TopPanel.Name = "TopPanel";
            this.TopPanel.Padding = new System.Windows.Forms.Padding(8);
            this.TopPanel.Size = new System.Drawing.Size(406, 54);
            this.TopPanel.TabIndex = 0;
            this.TopPanel.TabStop = true;
            // 
            // DescriptionPanel
            // 
            this.DescriptionPanel.Controls.Add(this.ProviderLookup);
            this.DescriptionPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DescriptionPanel.Location = new System.Drawing.Point(8, 8);
            this.DescriptionPanel.Name = "DescriptionPanel";
            this.DescriptionPanel.Size = new System.Drawing.Size(390, 38);
            this.DescriptionPanel.TabIndex = 1;
            // 
            // ProviderLookup
            // 
            this.ProviderLookup.Caption = "RATE OFFERED BY";
            this.ProviderLookup.CaptionWidth = 150;
            this.ProviderLookup.DescriptionWidth = 250;
            this.ProviderLookup.DockDescription = System.Windows.Forms.DockStyle.Right;
            this.ProviderLookup.Location = new System.Drawing.Point(5, 0);
            this.ProviderLookup.Name = "ProviderLookup";
            this.ProviderLookup.Size = new System.Drawing.Size(373, 38);
            this.ProviderLookup.TabIndex = 4;
            // 
            // PassengerSaleProductPreQualify
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.TopPanel);
            this.Name = "PassengerSaleProductPreQualify";
            this.Size = new System.Drawing.Size(406, 54);
            this.TopPanel.ResumeLayout(false);
            this.DescriptionPanel.ResumeLayout(false);
            ResumeLayout(false);

        }

        public DOSaleProduct CurrentSaleProduct
        {
            get { return _CurrentSaleProduct; }
            set { _CurrentSaleProduct = value; }
        }

        public DOSaleVehicle CurrentSaleVehicle
        {
            get { return _CurrentSaleVehicle; }
            set { _CurrentSaleVehicle = value; }
        }

        public DOConfigForm CurrentValidationReqs
        {
            get { return _CurrentValidationReqs; }
            set { _CurrentValidationReqs = value; }
        }

        public ProductRefEnum[] CurrentProviderProductTypes
        {
            get { return _CurrentProviderProductTypes; }
            set { _CurrentProviderProductTypes = value; }
        }

        public override void Bind(DOBase doBase)
        {
            var saleProduct = doBase as DOSaleProduct;
            // IsBinding is raised while the items are replaced and the selection is set, and
            // lowered at the end of the method.
            IsBinding = true;

            var collection = new System.Collections.Generic.List<DOLookupInternal>();
            // A product with no provider yet gets a None entry, so the combo can show that value
            // as selected. A product that already has a provider is offered only the configured
            // provider types.
            if (saleProduct.Product.ProductRefEnum == ProductRefEnum.None)
            {
                collection.Add(new DOLookupInternal { Member = (int)ProductRefEnum.None });
            }

            var bFDealerzone = new BFDealerzone(CurrentUserContext);
            foreach (var item in CurrentProviderProductTypes)
            {
                // Each provider type is resolved to its supplier contact, and the contact's
                // Caption becomes the entry's display name. Member holds the enum's integer value
                // so the entry can be matched and cast back later.
                var doContactBase = bFDealerzone.GetInsuranceProductSupplier(item);
                collection.Add(new DOLookupInternal
                {
                    Member = (int)item,
                    Name = doContactBase.Caption
                });
            }

            var collection2 = new DOBaseCollection();
            // Entries are sorted by Name and then copied into the DOBaseCollection that SetItems
            // takes.
            foreach (var item2 in collection.OrderBy((DOLookupInternal x) => x.Name))
            {
                collection2.Add(item2);
            }

            ProviderLookup.SetItems(collection2);
            // Selects the entry whose Member equals the product's current provider; for example, a
            // product still on None selects the None entry added above.
            ProviderLookup.SelectedMember = (int)saleProduct.Product.ProductRefEnum;

            IsBinding = false;
        }

        public override void Fill(DOBase doBase)
        {
            var saleProduct = doBase as DOSaleProduct;
            var dOLookupInternal = ProviderLookup.SelectedValue as DOLookupInternal;
            // Casts the selected Member back to ProductRefEnum, reversing the (int) cast used when
            // the list was built.
            saleProduct.Product.ProductRefEnum = (ProductRefEnum)dOLookupInternal.Member;
        }

        public void ResizeControls()
        {
        }

        /// <summary>
        /// Takes the largest Bottom among the visible Panel controls in OBox and hides GBox when
        /// that stays 0. Otherwise it changes GBox.Height by the difference from OBox's height: a
        /// lowest bottom of 120 with an OBox height of 100 adds 20, while 80 would take 20 away.
        /// </summary>
        private void MoveDownIfNeeded(System.Windows.Forms.GroupBox GBox, System.Windows.Forms.Panel OBox)
        {
            var lowestBottom = 0;
            foreach (object control in OBox.Controls)
            {
                if (control is Panel && (control as Panel).Visible && lowestBottom < (control as Panel).Bottom)
                {
                    lowestBottom = (control as Panel).Bottom;
                }
            }

            if (lowestBottom == 0)
            {
                GBox.Visible = false;
            }
            else
            {
                GBox.Visible = true;
                GBox.Height += lowestBottom - OBox.Size.Height;
            }
        }

        public void FocusControls()
        {
            // Focus goes to the outer scrolling panel rather than to the combo box.
            TopPanel.Focus();
        }
    }
}
