/*
 * Lets the user pick a vehicle make, model and variant from those the dealer's products cover,
 * using three cascading combo boxes. Bind loads the makes for the sale product and tries to
 * preselect all three levels from the sale's vehicle. Choosing a manufacturer rebuilds the model
 * list, and choosing a model rebuilds the variant list; both lists come from BFDealerzone queries
 * that use CurrentSaleProduct. Fill copies the three selections into the Selected properties,
 * which a hosting form reads after the dialog closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
namespace Welvorio.RichClient.MC3Controls.View.Sale
{
    public class PassengerSaleProductQualifyVehicleMake: AppViewBase
    {
        private AppComboBox Manufacturer;
        private AppLabel ManufacturerLabel;
        private AppComboBox Model;
        private AppComboBox Variant;
        private IContainer components;
        private DOLookupExternal _SelectedManufacturer;
        private DOLookupExternal _SelectedModel;
        private DOLookupExternal _SelectedVariant;
        /// <summary>
        /// The sale product that the model and variant queries run against; Bind assigns it before
        /// loading the make list.
        /// </summary>
        private DOSaleProduct _CurrentSaleProduct;
        public PassengerSaleProductQualifyVehicleMake()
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
            Manufacturer = new AppComboBox();
            ManufacturerLabel = new AppLabel();
            Model = new AppComboBox();
            Variant = new AppComboBox();
            SuspendLayout();
            // 
            // Manufacturer
            // 
            Manufacturer.Caption = "Manufacturer";
            Manufacturer.Location = new System.Drawing.Point(3, 27);
            Manufacturer.Name = "Manufacturer";
            Manufacturer.Size = new System.Drawing.Size(340, 22);
            Manufacturer.TabIndex = 1;
            Manufacturer.ValueChanged += Manufacturer_ValueChanged;
            // 
            // ManufacturerLabel
            // 
            ManufacturerLabel.Caption = "DEALER HAS THE FOLLOWING PROVIDERS SETUP:";
            ManufacturerLabel.Location = new System.Drawing.Point(3, 3);
            ManufacturerLabel.Name = "CaptionLabel";
            ManufacturerLabel.Size = new System.Drawing.Size(337, 18);
            ManufacturerLabel.TabIndex = 0;
            ManufacturerLabel.TabStop = false;
            // 
            // Model
            // 
            Model.Caption = "Model";
            Model.Location = new System.Drawing.Point(3, 55);
            Model.Name = "Model";
            Model.Size = new System.Drawing.Size(340, 22);
            Model.TabIndex = 2;
            Model.ValueChanged += Model_ValueChanged;
            // 
            // Variant
            // 
            Variant.Caption = "Variant";
            Variant.Location = new System.Drawing.Point(3, 83);
            Variant.Name = "Variant";
            Variant.Size = new System.Drawing.Size(340, 22);
            Variant.TabIndex = 3;
            // 
            // PassengerSaleProductQualifyVehicleMake
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            Controls.Add(Variant);
            Controls.Add(Model);
            Controls.Add(ManufacturerLabel);
            Controls.Add(Manufacturer);
            Name = "PassengerSaleProductQualifyVehicleMake";
            Size = new System.Drawing.Size(577, 339);
            ResumeLayout(false);
        }

        public DOLookupExternal SelectedManufacturer
        {
            get { return _SelectedManufacturer; }
            set { _SelectedManufacturer = value; }
        }

        public DOLookupExternal SelectedModel
        {
            get { return _SelectedModel; }
            set { _SelectedModel = value; }
        }

        public DOLookupExternal SelectedVariant
        {
            get { return _SelectedVariant; }
            set { _SelectedVariant = value; }
        }

        public DOSaleProduct CurrentSaleProduct
        {
            get { return _CurrentSaleProduct; }
            set { _CurrentSaleProduct = value; }
        }

        public override void Bind(DOBase doBase)
        {
            var saleProduct = doBase as DOSaleProduct;
            if (saleProduct != null)
            {
                // This is stored before the makes are loaded, because selecting a manufacturer
                // below can lead to LoadModelList, which queries with this product.
                CurrentSaleProduct = saleProduct;
                try
                {
                    IsBinding = true;

                    var productMakes = GetBFDealerzone(CurrentUserContext).GetProductMakes(saleProduct);
                    if (productMakes != null && productMakes.Count > 0)
                    {
                        ManufacturerLabel.Caption = "PLEASE SELECT THE VEHICLE MAKE, MODEL AND VARIANT TO PROCEED";
                        Manufacturer.SetItems(productMakes);

                        Manufacturer.Enabled = true;
                        Model.Enabled = true;
                        Variant.Enabled = true;
     
                        // Prefers the sale vehicle whose VehicleId matches the product's
                        // VehicleId. With no match it falls back to the sale's primary vehicle,
                        // and in that case AltModel and AltVariant are never consulted.
                        var matchingSaleVehicle = CurrentSaleProduct.Sale.SaleVehicles.GetFirstItem((DOSaleVehicle x) => x.VehicleId == CurrentSaleProduct.VehicleId);
                        var doVehicle = matchingSaleVehicle != null ? matchingSaleVehicle.Vehicle : CurrentSaleProduct.Sale.PrimarySaleVehicle;
                        if (doVehicle != null)
                        {
                            // Preselection goes level by level by caption and stops at the first
                            // caption not found. For example, a known make with an unknown model
                            // leaves Model and Variant unselected by this code.
                            var item = Manufacturer.GetItem(doVehicle.ManuCaption);
                            if (item != null)
                            {
                                Manufacturer.SelectedValue = item;
                                var text = doVehicle.ModelCaption;
                                // A non-blank AltModel on the matching sale vehicle overrides the
                                // vehicle's own model caption. AltVariant does the same for the
                                // variant below.
                                if (matchingSaleVehicle != null && !string.IsNullOrWhiteSpace(matchingSaleVehicle.AltModel))
                                {
                                    text = matchingSaleVehicle.AltModel;
                                }

                                // This lookup can only succeed once Model holds the chosen
                                // manufacturer's models, which LoadModelList builds when
                                // Manufacturer raises ValueChanged.
                                var item2 = Model.GetItem(text);
                                if (item2 != null)
                                {
                                    Model.SelectedValue = item2;
                                    var text2 = doVehicle.VariantCaption;
                                    if (matchingSaleVehicle != null && !string.IsNullOrWhiteSpace(matchingSaleVehicle.AltVariant))
                                    {
                                        text2 = matchingSaleVehicle.AltVariant;
                                    }

                                    var item3 = Variant.GetItem(text2);
                                    if (item3 != null)
                                    {
                                        Variant.SelectedValue = item3;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // With no makes available, all three combos are disabled and no
                        // preselection is attempted.
                        ManufacturerLabel.Caption = "THE DEALER HAS NO PRODUCTS FOR THIS VEHICLE";
                        Manufacturer.Enabled = false;
                        Model.Enabled = false;
                        Variant.Enabled = false;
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
            if (doBase is DOSaleProduct)
            {
                // The direct casts throw if a combo holds another type. If Model or Variant sits
                // on the blank first entry, that entry, with an empty Id, is what gets stored.
                SelectedManufacturer = (DOLookupExternal)Manufacturer.SelectedValue;
                SelectedModel = (DOLookupExternal)Model.SelectedValue;
                SelectedVariant = (DOLookupExternal)Variant.SelectedValue;
            }
        }

        private void Manufacturer_ValueChanged(object sender, System.EventArgs e)
        {
            LoadModelList(Guid.Empty);
        }

        private void Model_ValueChanged(object sender, System.EventArgs e)
        {
            LoadVariantList(Guid.Empty);
        }

        /// <summary>
        /// A blank entry with Guid.Empty always comes first in the list. The selected
        /// manufacturer's models, looked up by its Name, are appended only when a manufacturer with
        /// a non-empty Id is selected, so a blank manufacturer yields a one-entry list.
        /// </summary>
        private void LoadModelList(Guid keptId)
        {
            var doBaseCollection = new DOBaseCollection();
            doBaseCollection.Add(new DOLookupExternal
            {
                Name = string.Empty,
                Id = Guid.Empty
            });

            var dOLookupExternal = Manufacturer.SelectedValue as DOLookupExternal;
            if (dOLookupExternal != null && dOLookupExternal.Id != Guid.Empty)
            {
                var list = GetBFDealerzone(CurrentUserContext).GetProductModels(CurrentSaleProduct, dOLookupExternal.Name);
                doBaseCollection.Add(list);
            }

            Model.SetItems(doBaseCollection);
            // Index 0 is the blank entry, so a new manufacturer never keeps the previous model
            // selected.
            Model.SelectedIndex = 0;
        }

        private void LoadVariantList(Guid keptId)
        {
            var doBaseCollection = new DOBaseCollection();
            doBaseCollection.Add(new DOLookupExternal
            {
                Name = string.Empty,
                Id = Guid.Empty
            });

            var dOLookupExternal = Manufacturer.SelectedValue as DOLookupExternal;
            var dOLookupExternal2 = Model.SelectedValue as DOLookupExternal;
            // Variants are queried only when both the manufacturer and the model are real entries,
            // and their Names are passed rather than their Ids. Otherwise only the blank entry is
            // offered.
            if (dOLookupExternal != null && dOLookupExternal.Id != Guid.Empty && dOLookupExternal2 != null && dOLookupExternal2.Id != Guid.Empty)
            {
                var list = GetBFDealerzone(CurrentUserContext).GetProductVariants(CurrentSaleProduct, dOLookupExternal.Name, dOLookupExternal2.Name);
                doBaseCollection.Add(list);
            }

            Variant.SetItems(doBaseCollection);
            Variant.SelectedIndex = 0;
        }
    }
}
