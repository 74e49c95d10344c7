/*
 * Shows a sale's document-signature requests as a stack of rows, newest first. Bind takes a
 * DOSale, keeps only its sale products of class DocumentSignature, sorts them by CreatedDate
 * descending and passes them to PlaceRequests. PlaceRequests disposes the old rows and builds one
 * PassengerSaleSigningItem per product, with only the first (newest) marked as the first item.
 * Each row's CommandInvoked is routed back out through this view's OnCommandInvoked, so the host
 * handles all row commands in one place. RefreshForm rebuilds everything from the stored sale.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.RichClient.MC3Controls.View.Base;
using GarveRo.Core.DataObjects;
using Welvorio.Utilities.Common.Resources;
using Welvorio.Utilities.BusinessUtilities.Events;

namespace Welvorio.RichClient.MC3Controls.View.Sale
{
    public class PassengerSaleSigning : AppViewBase
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnl_Canvas;
        private AppGroupBox gboxClientData;
        private Panel pnlClientRequests;
        /// <summary>
        /// Sale last passed to Bind; RefreshForm rebinds from it.
        /// </summary>
        private DOSale sale;
        /*PASSENGER: A can é o fundo onde todos os pedidos de assinatura são listados*/
        #region Constructor & Destructor
        public PassengerSaleSigning()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Components Initialization
        private void InitializeComponent()
        {
            this.pnl_Canvas = new System.Windows.Forms.Panel();
            this.gboxClientData = new AppGroupBox();
            this.pnlClientRequests = new System.Windows.Forms.Panel();

            this.pnl_Canvas.SuspendLayout();
            this.gboxClientData.SuspendLayout();
            this.SuspendLayout();

            // 
            // pnl_Canvas
            // 
            this.pnl_Canvas.Controls.Add(this.gboxClientData);
            this.pnl_Canvas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_Canvas.Location = new System.Drawing.Point(0, 0);
            this.pnl_Canvas.Name = "pnl_Canvas";
            this.pnl_Canvas.Size = new System.Drawing.Size(338, 381);
            this.pnl_Canvas.TabIndex = 0;

            // 
            // gboxClientData - A caixa que contém a lista de pedidos de assinatura
            // 
            gboxClientData.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            gboxClientData.Controls.Add(this.pnlClientRequests);
            gboxClientData.ForeColor = Color.Black;
            gboxClientData.Location = new System.Drawing.Point(0, 0);
            gboxClientData.Name = "gboxClientData";
            gboxClientData.Padding = new Padding(10);
            gboxClientData.Size = new Size(338, 276);
            gboxClientData.TabIndex = 3;
            gboxClientData.TabStop = false;
            gboxClientData.Text = "List of Signature Requests from Client";

            // Painel com os pedidos de assinatura do cliente
            pnlClientRequests.AutoScroll = true;
            pnlClientRequests.BackColor = Color.White;
            pnlClientRequests.BorderStyle = BorderStyle.FixedSingle;
            pnlClientRequests.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlClientRequests.Location = new System.Drawing.Point(10, 23);
            pnlClientRequests.Name = "pnlClientRequests";
            pnlClientRequests.Size = new Size(318, 243);
            pnlClientRequests.TabIndex = 0;

            // 
            // PassengerSaleSigning
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.pnl_Canvas);
            this.Name = "PassengerSaleSigning";
            this.Size = new System.Drawing.Size(338, 381);

            this.pnl_Canvas.ResumeLayout(false);
            this.gboxClientData.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        #region Data Binding
        private DOSale Sale
        {
            get { return sale; }
            set { sale = value; }
        }

        /// <summary>
        /// Input that is not a DOSale, including null, is ignored and the current rows stay as they
        /// are.
        /// </summary>
        public override void Bind(DOBase doBase)
        {
            DOSale doItem = doBase as DOSale;
            if (doItem != null)
            {
                try
                {
                    // IsBinding stays true for the whole rebuild, and the finally block resets it
                    // even if loading or placing the rows throws.
                    this.IsBinding = true;

                    this.Sale = doItem;
                    //Carregando dados necessários
                    this.GetBFTrade(this.CurrentUserContext);

                    // Items come back as the base type, so Cast is needed before sorting; the
                    // descending sort puts the most recent request first, and that row becomes the
                    // first item.
                    List<DOSaleProduct> listAssinar = Sale.SaleProducts.GetItems<DOSaleProduct>(item => item.ProductClass == ProductClass.DocumentSignature)
                        .Cast<DOSaleProduct>()
                        .OrderByDescending(x => x.CreatedDate).ToList();

                    this.PlaceRequests(listAssinar);

                    //Carregando informação na tela
                    gboxClientData.Dock = DockStyle.Fill;
                }
                finally
                {
                    this.IsBinding = false;
                }
            }
        }
        #endregion

        #region Metodos
        private void PlaceRequests(List<DOSaleProduct> listaPedidosFirma)
        {
            var bf = this.GetBFEnvironment(CurrentUserContext);
            bf.SelectConfigGeneral();

            //PASSENGER: Cria um item para cada pedido de assinatura do cliente
            foreach (Control oldRow in pnlClientRequests.Controls.Cast<Control>().ToList())
            {
                oldRow.Dispose();
            }
            pnlClientRequests.Controls.Clear();
            // An empty list leaves the panel blank, with no placeholder row.
            if (listaPedidosFirma.Count > 0)
            {
                bool isFirstItem = true;
                foreach (DOSaleProduct item in listaPedidosFirma)
                {
                    // Only the first row gets true, which the row uses to decide whether it shows
                    // the re-sign button and the highlighted icons.
                    var passengerSaleSigningItem = new PassengerSaleSigningItem(isFirstItem);
                    isFirstItem = false;
                    passengerSaleSigningItem.CurrentUserContext = this.CurrentUserContext;
                    passengerSaleSigningItem.IsBinding = true;
                    passengerSaleSigningItem.Bind(item);
                    passengerSaleSigningItem.IsBinding = false;
                    // The handler is attached after Bind, so the row's own binding cannot raise
                    // commands to the host.
                    passengerSaleSigningItem.CommandInvoked += new CommandInvokedEventHandler(this.OnItemCommandInvokedCallback);

                    pnlClientRequests.Controls.Add(passengerSaleSigningItem);
                    // Top docking is laid out from the back of the z-order, and BringToFront moves
                    // each new row to the front, so it docks below the rows added before it and
                    // the list order stays top to bottom.
                    passengerSaleSigningItem.Dock = System.Windows.Forms.DockStyle.Top;
                    passengerSaleSigningItem.BringToFront();
                }
            }
        }

        private void OnItemCommandInvokedCallback(object sender, CommandEventArgs e)
        {
            OnCommandInvoked(sender, e);
        }

        public void RefreshForm()
        {
            // If Bind has never received a sale, Sale is null and this call does nothing.
            Bind(this.Sale);
        }
        #endregion
    }
}
