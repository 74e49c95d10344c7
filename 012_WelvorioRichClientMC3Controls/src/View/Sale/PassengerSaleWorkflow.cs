/*
 * Builds a WinForms view of one sale's workflow-enabled products. Bind filters the sale's products
 * through the trade facade and rebuilds the list panel through BindForms, and it shows a finance
 * box at the bottom only for the DorsaFen provider type. BindForms groups insurance-batch products
 * by contract and supplier, or, where there is no contract, by supplier and vehicle. Each group of
 * several products becomes a PassengerSaleWorkflowItemMulti, and each remaining single product
 * becomes a PassengerSaleWorkflowItem. Child commands are re-raised through this view, and
 * RefreshForm passes a refresh down to both child kinds and the finance box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Events;

namespace Welvorio.RichClient.MC3Controls.View.Sale
{
    public class PassengerSaleWorkflow : AppViewBase
    {
        #region Fields

        private Panel panel1;
        private AppGroupBox aboxSaleProducts;
        private Panel panelSaleProductList;
        private AppGroupBox aboxPaxWorkflowItem;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Finance box; its CommandInvoked is wired to the same forwarding handler as the list
        /// children.
        /// </summary>
        private PassengerSaleWorkflowFinance paxWorkflowItemFinance;

        /// <summary>
        /// Sale from the last successful Bind; Bind reads it back to pick the provider-specific
        /// layout.
        /// </summary>
        private DOSale _dOSale;

        #endregion
        #region Construction and Destruction

        public PassengerSaleWorkflow()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            panel1 = new Panel();
            aboxPaxWorkflowItem = new AppGroupBox();
            paxWorkflowItemFinance = new PassengerSaleWorkflowFinance();
            aboxSaleProducts = new AppGroupBox();
            panelSaleProductList = new Panel();

            panel1.SuspendLayout();
            aboxPaxWorkflowItem.SuspendLayout();
            aboxSaleProducts.SuspendLayout();
            SuspendLayout();

            panel1.Controls.Add(aboxPaxWorkflowItem);
            panel1.Controls.Add(aboxSaleProducts);
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new System.Drawing.Point(0, 0);
            panel1.Name = nameof(panel1);
            panel1.Size = new System.Drawing.Size(338, 381);
            panel1.TabIndex = 0;

            aboxPaxWorkflowItem.Anchor = ((AnchorStyles)((((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right))));
            aboxPaxWorkflowItem.Controls.Add(paxWorkflowItemFinance);
            aboxPaxWorkflowItem.Location = new System.Drawing.Point(0, 273);
            aboxPaxWorkflowItem.Name = nameof(aboxPaxWorkflowItem);
            aboxPaxWorkflowItem.Padding = new Padding(10);
            aboxPaxWorkflowItem.Size = new System.Drawing.Size(338, 108);
            aboxPaxWorkflowItem.TabIndex = 5;
            aboxPaxWorkflowItem.TabStop = false;
            aboxPaxWorkflowItem.Text = nameof(aboxPaxWorkflowItem);

            paxWorkflowItemFinance.AutoScroll = true;
            paxWorkflowItemFinance.BorderStyle = BorderStyle.FixedSingle;
            paxWorkflowItemFinance.Dock = DockStyle.Fill;
            paxWorkflowItemFinance.Location = new System.Drawing.Point(10, 23);
            paxWorkflowItemFinance.Name = nameof(paxWorkflowItemFinance);
            paxWorkflowItemFinance.SaleProducts = null;
            paxWorkflowItemFinance.Size = new System.Drawing.Size(318, 75);
            paxWorkflowItemFinance.TabIndex = 0;
            paxWorkflowItemFinance.CommandInvoked += CommandInvokedHandler;

            aboxSaleProducts.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right)));
            aboxSaleProducts.Controls.Add(panelSaleProductList);
            aboxSaleProducts.Location = new System.Drawing.Point(0, 0);
            aboxSaleProducts.Name = nameof(aboxSaleProducts);
            aboxSaleProducts.Padding = new Padding(10);
            aboxSaleProducts.Size = new System.Drawing.Size(338, 276);
            aboxSaleProducts.TabIndex = 3;
            aboxSaleProducts.TabStop = false;
            aboxSaleProducts.Text = nameof(aboxSaleProducts);

            panelSaleProductList.AutoScroll = true;
            panelSaleProductList.BackColor = System.Drawing.Color.White;
            panelSaleProductList.BorderStyle = BorderStyle.FixedSingle;
            panelSaleProductList.Dock = DockStyle.Fill;
            panelSaleProductList.Location = new System.Drawing.Point(10, 23);
            panelSaleProductList.Name = nameof(panelSaleProductList);
            panelSaleProductList.Size = new System.Drawing.Size(318, 243);
            panelSaleProductList.TabIndex = 0;

            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            Controls.Add(panel1);
            Name = nameof(PassengerSaleWorkflow);
            Size = new System.Drawing.Size(338, 381);
            panel1.ResumeLayout(false);
            aboxPaxWorkflowItem.ResumeLayout(false);
            aboxSaleProducts.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
        #region Methods

        /// <summary>
        /// Any argument that is not a DOSale is ignored, and the view keeps whatever it showed
        /// before.
        /// </summary>
        public override void Bind(DOBase doBase)
        {
            if (doBase is DOSale dOSale)
            {
                try
                {
                    // IsBinding stays true for the whole rebuild and is reset in the finally
                    // block, even when a facade call throws.
                    IsBinding = true;
                    this.dOSale = dOSale;
                    // Both boxes are made visible again because an earlier Bind may have hidden
                    // one of them.
                    aboxSaleProducts.Visible = true;
                    aboxPaxWorkflowItem.Visible = true;

                    var bfTrade = GetBFTrade(CurrentUserContext);
                    // Only products that the trade facade reports as workflow-enabled reach the
                    // list or the finance box.
                    var saleProducts = dOSale.SaleProducts.GetItems<DOSaleProduct>(p => bfTrade.IsWorkflowEnabled(p));

                    BindForms(saleProducts);

                    if (this.dOSale.ExternalSystemProviderType == ExtenSpecKey.DorsaFen)
                    {
                        paxWorkflowItemFinance.SaleProducts = saleProducts;
                        paxWorkflowItemFinance.Bind(this.dOSale);

                        // For DorsaFen with no workflow products, the empty list is hidden and the
                        // finance box moves to the top of the panel.
                        if (saleProducts.Count == 0)
                        {
                            aboxSaleProducts.Visible = false;
                            aboxPaxWorkflowItem.Dock = DockStyle.Top;
                        }
                    }
                    else
                    {
                        // For other providers the finance box is hidden and never bound, and the
                        // product list takes the whole panel.
                        aboxPaxWorkflowItem.Visible = false;
                        aboxSaleProducts.Dock = DockStyle.Fill;
                    }
                }
                finally
                {
                    IsBinding = false;
                }
            }
        }

        private void BindForms(DOBaseCollection saleProducts)
        {
            // SelectConfigGeneral is called before the list is built; its result is not used here.
            var bfEnvironment = GetBFEnvironment(CurrentUserContext);
            bfEnvironment.SelectConfigGeneral();
            // Old children are disposed before the clear, because Clear removes them without
            // disposing them. The ToList copy is needed because disposing a control also removes
            // it from its parent's collection during the loop.
            foreach (var control in panelSaleProductList.Controls.Cast<Control>().ToList())
            {
                control.Dispose();
            }
            panelSaleProductList.Controls.Clear();

            // Gathers the products shown one per item; they are added only after all multi-product
            // groups.
            var collection = new DOBaseCollection();

            var converted = saleProducts.Cast<DOSaleProduct>();
            // For example, three batch products that share a contract reference and a supplier
            // form one group and one multi item, while a lone product with its own contract goes
            // to the single list.
            var saleByInsPolicyBatch = from sp in converted
                                 where sp.Product.SupportsInsPolicyBatch == true &&
                                       !String.IsNullOrWhiteSpace(sp.InsContractRef)
                                 group sp by new { sp.InsContractRef, sp.SupplierId }
                into c
                                 select c;

            foreach (var contractSale in saleByInsPolicyBatch)
            {
                if (contractSale.Count() > 1)
                {
                    var child = new PassengerSaleWorkflowItemMulti(false)
                    {
                        CurrentUserContext = CurrentUserContext,
                        IsBinding = true
                    };
                    var multiSales = new DOBaseCollection() { contractSale.ToList() };
                    child.Bind(multiSales, null);
                    child.IsBinding = false;
                    child.CommandInvoked += CommandInvokedHandler;

                    panelSaleProductList.Controls.Add(child);
                    // Calling BringToFront after docking to the top places each new child below
                    // those added earlier, so the list reads top to bottom in the order children
                    // are added.
                    child.Dock = DockStyle.Top;
                    child.BringToFront();

                }
                else
                {
                    collection.Add(contractSale.ToList());
                }
            }

            // Batch products without a contract are also split by vehicle, and a VehicleId of
            // Guid.Empty marks a product with no vehicle.
            var saleByInsPolicyBatchEmptyContract = from sp in converted
                                       where sp.Product.SupportsInsPolicyBatch == true &&
                                             String.IsNullOrWhiteSpace(sp.InsContractRef)
                                       group sp by new { sp.InsContractRef, sp.SupplierId, sp.VehicleId }
                into c
                                       select c;

            // These queries are deferred, so each Count, Where and foreach below runs the grouping
            // again over the same products.
            if (saleByInsPolicyBatchEmptyContract.Count() > 0)
            {
                var group = from sg in saleByInsPolicyBatchEmptyContract
                            where sg.Key.VehicleId==Guid.Empty
                            select sg;
                var groupVehicle = from sg in saleByInsPolicyBatchEmptyContract
                            where sg.Key.VehicleId!=Guid.Empty
                            select sg;

                // The batch products that have neither a contract nor a vehicle are merged into
                // the first vehicle group of the same supplier. A supplier leaves the pending list
                // after that first merge, so later vehicle groups stay as they are.
                var pendingSuppliers = group.Select(g => g.Key.SupplierId).Distinct().ToList();

                foreach (var contractSale in groupVehicle)
                {
                    var sales = contractSale.ToList();
                    var supplierId = contractSale.Key.SupplierId;
                    if (pendingSuppliers.Contains(supplierId))
                    {
                        pendingSuppliers.Remove(supplierId);
                        // All contract-less, vehicle-less groups of this supplier are taken, even
                        // where their InsContractRef values differ, such as null and "".
                        sales.AddRange(group.Where(g => Equals(g.Key.SupplierId, supplierId)).SelectMany(g => g));
                    }

                    // For example, one product for a vehicle plus two vehicle-less products of the
                    // same supplier gives three sales and a multi item. A vehicle group that stays
                    // at one product goes to the single list instead.
                    if (sales.Count > 1)
                    {
                        var child = new PassengerSaleWorkflowItemMulti(false)
                        {
                            CurrentUserContext = CurrentUserContext,
                            IsBinding = true
                        };
                        var multiSales = new DOBaseCollection() { sales.ToList() };
                        child.Bind(multiSales, null);
                        child.IsBinding = false;
                        child.CommandInvoked += CommandInvokedHandler;

                        panelSaleProductList.Controls.Add(child);
                        child.Dock = DockStyle.Top;
                        child.BringToFront();

                    }
                    else
                    {
                        // With a count of one, First is that group's only product.
                        collection.Add(sales.First());
                    }
                }

                // Vehicle-less products whose supplier has no vehicle group are shown on their
                // own, one entry per supplier.
                foreach (var supplierId in pendingSuppliers)
                {
                    // Each supplier still pending here has no vehicle group, so all of its
                    // vehicle-less products are gathered from the grouping above.
                    var sales = group.Where(g => Equals(g.Key.SupplierId, supplierId)).SelectMany(g => g).ToList();
                    if (sales.Count > 1)
                    {
                        var child = new PassengerSaleWorkflowItemMulti(false)
                        {
                            CurrentUserContext = CurrentUserContext,
                            IsBinding = true
                        };
                        var multiSales = new DOBaseCollection() { sales.ToList() };
                        child.Bind(multiSales, null);
                        child.IsBinding = false;
                        child.CommandInvoked += CommandInvokedHandler;

                        panelSaleProductList.Controls.Add(child);
                        child.Dock = DockStyle.Top;
                        child.BringToFront();

                    }
                    else
                    {
                        collection.Add(sales.First());
                    }
                }

            }

            // Products whose SupportsInsPolicyBatch is false are always shown singly, after every
            // grouped item.
            var nsaleList = converted.Where(cv => cv.Product.SupportsInsPolicyBatch == false).ToList();

            collection.Add(nsaleList);

            // The constructor argument is true only for the last single item in the collection.
            for (var index = 0; index < collection.Count; index++)
            {
                // The cast gives null for any entry that is not a DOSaleProduct, and that null is
                // passed on to Bind.
                var saleProduct = collection[index] as DOSaleProduct;
                var child = new PassengerSaleWorkflowItem(index == collection.Count - 1)
                {
                    CurrentUserContext = CurrentUserContext,
                    IsBinding = true
                };
                child.Bind(saleProduct);
                child.IsBinding = false;
                child.CommandInvoked += CommandInvokedHandler;

                panelSaleProductList.Controls.Add(child);
                child.Dock = DockStyle.Top;
                child.BringToFront();
            }
        }

            /// <summary>
            /// Re-raises a child's command as this view's own event, keeping the child as the
            /// sender.
            /// </summary>
            private void CommandInvokedHandler(object sender, CommandEventArgs e)
            {
                OnCommandInvoked(sender, e);
            }

            /// <summary>
            /// Each list child is refreshed according to its type, and any other control is
            /// skipped. The finance box is refreshed even while hidden or unbound.
            /// </summary>
            public void RefreshForm(bool isCanceled = false)
            {
                foreach (var control in panelSaleProductList.Controls)
                {
                    if (control is PassengerSaleWorkflowItem xc)
                        xc.RefreshForm(isCanceled);

                    if (control is PassengerSaleWorkflowItemMulti x1c)
                        x1c.RefreshForm(isCanceled);
                }

                paxWorkflowItemFinance.RefreshForm();
            }

        #endregion
        #region Properties

        /// <summary>
        /// Private wrapper over _dOSale; Bind sets the sale through it and reads the provider type
        /// back from it.
        /// </summary>
        private DOSale dOSale
        {
            get { return this._dOSale; }
            set { this._dOSale = value; }
        }

        #endregion
    }
}
