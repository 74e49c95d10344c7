/*
 * Renders one document-signature request as a row: a title with its creation time in São Paulo
 * time, a status line and icon, a re-sign split button with cancel options, and a retry button.
 * Bind stores the DOSaleProduct and calls RefreshForm. RefreshForm derives every caption, colour,
 * icon and enabled or visible flag from isFirstItem, Active, WorkflowStatusEnum,
 * DocumentSignatureQueueStatus and bracketed markers in Comment. The menu items and the retry
 * button raise CommandInvoked with an AppCommandConstants command and the product, and the parent
 * view forwards that to its host. isFirstItem is fixed when the row is constructed.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.Common.Resources;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.RichClient.MC3Controls.View.Base;
using GarveRo.Core.DataObjects;
using Welvorio.Utilities.BusinessUtilities.Events;
using System.ComponentModel;

namespace Welvorio.RichClient.MC3Controls.View.Sale
{
    /// <summary>
    /// Esta classe é responsável por trazer um único item na tela PassengerSaleSigning 
    /// </summary>
    public class PassengerSaleSigningItem : AppViewBase
    {
        #region Properties
        public DOSaleProduct SaleProduct
        {
            get { return this.saleProduct; }
            set { this.saleProduct = value; }
        }
        #endregion

        #region Constructor & Destructor
        public PassengerSaleSigningItem()
        {
            this.InitializeComponent();
        }
        /// <summary>
        /// Used by the parent list, which passes true only for the newest request.
        /// </summary>
        public PassengerSaleSigningItem(bool isFirstItem)
            : this()
        {
            this.isFirstItem = isFirstItem;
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
            this.components = new System.ComponentModel.Container();
            this.line = new Panel();
            this.pnl_Canvas = new Panel();
            this.pnl_solicitacoes = new Panel();
            this.pnl_DatasAssinatura = new Panel();
            this.lbl_check = new AppLabel();
            this.tardy_label = new AppLabel();
            this.pnl_botoes = new Panel();
            this.btnTryAgain = new AppButton();
            this.btn_assinar = new AppSplitButton();
            this.cms_OptionsPA = new ContextMenuStrip(this.components);
            this.cancelarPedidoAssinaturaMenuItem = new ToolStripMenuItem();
            this.cancelarTodosPedidosAssinaturaMenuItem = new ToolStripMenuItem();
            this.pnl_imagem = new Panel();
            this.picture = new Panel();

            this.pnl_Canvas.SuspendLayout();
            this.pnl_solicitacoes.SuspendLayout();
            this.pnl_DatasAssinatura.SuspendLayout();
            this.pnl_botoes.SuspendLayout();
            this.cms_OptionsPA.SuspendLayout();
            this.pnl_imagem.SuspendLayout();
            this.SuspendLayout();
            // 
            // line
            //             
            this.line.BorderStyle = BorderStyle.FixedSingle;
            this.line.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.line.ForeColor = Color.Black;
            this.line.Location = new System.Drawing.Point(0, 79);
            this.line.Name = "line";
            this.line.Size = new System.Drawing.Size(386, 1);
            this.line.TabIndex = 13;
            // 
            // pnl_Canvas
            // 
            this.pnl_Canvas.Controls.Add(this.pnl_solicitacoes);
            this.pnl_Canvas.Controls.Add(this.pnl_imagem);
            this.pnl_Canvas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_Canvas.Location = new System.Drawing.Point(0, 0);
            this.pnl_Canvas.Name = "pnl_Canvas";
            this.pnl_Canvas.Size = new System.Drawing.Size(386, 79);
            this.pnl_Canvas.TabIndex = 0;
            // 
            // pnl_solicitacoes
            // 
            this.pnl_solicitacoes.Controls.Add(this.pnl_DatasAssinatura);
            this.pnl_solicitacoes.Controls.Add(this.pnl_botoes);
            this.pnl_solicitacoes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_solicitacoes.Location = new System.Drawing.Point(46, 0);
            this.pnl_solicitacoes.Name = "pnl_solicitacoes";
            this.pnl_solicitacoes.Size = new System.Drawing.Size(340, 79);
            this.pnl_solicitacoes.TabIndex = 1;
            // 
            // pnl_DatasAssinatura
            // 
            this.pnl_DatasAssinatura.Controls.Add(this.lbl_check);
            this.pnl_DatasAssinatura.Controls.Add(this.tardy_label);
            this.pnl_DatasAssinatura.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_DatasAssinatura.Location = new System.Drawing.Point(0, 0);
            this.pnl_DatasAssinatura.Name = "pnl_DatasAssinatura";
            this.pnl_DatasAssinatura.Padding = new System.Windows.Forms.Padding(4);
            this.pnl_DatasAssinatura.Size = new System.Drawing.Size(340, 44);
            this.pnl_DatasAssinatura.TabIndex = 2;
            // 
            // lbl_check
            // 
            this.lbl_check.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbl_check.Location = new System.Drawing.Point(4, 24);
            this.lbl_check.Name = "lbl_check";
            this.lbl_check.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.lbl_check.Size = new System.Drawing.Size(332, 20);
            this.lbl_check.TabIndex = 1;
            this.lbl_check.TabStop = false;
            // 
            // tardy_label
            // 
            this.tardy_label.Dock = System.Windows.Forms.DockStyle.Top;
            this.tardy_label.Location = new System.Drawing.Point(4, 4);
            this.tardy_label.Name = "tardy_label";
            this.tardy_label.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.tardy_label.Size = new System.Drawing.Size(332, 20);
            this.tardy_label.TabIndex = 0;
            this.tardy_label.TabStop = false;
            // 
            // pnl_botoes
            // 
            this.pnl_botoes.Controls.Add(this.btnTryAgain);
            this.pnl_botoes.Controls.Add(this.btn_assinar);
            this.pnl_botoes.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnl_botoes.Location = new System.Drawing.Point(0, 44);
            this.pnl_botoes.Name = "pnl_botoes";
            this.pnl_botoes.Size = new System.Drawing.Size(340, 35);
            this.pnl_botoes.TabIndex = 1;
            // 
            // btnTryAgain
            //
            this.btnTryAgain.AutoSize = true;
            this.btnTryAgain.Caption = "Tentar novamente";
            this.btnTryAgain.Location = new System.Drawing.Point(89, 3);
            this.btnTryAgain.Name = "FaceImageButton";
            this.btnTryAgain.Size = new System.Drawing.Size(78, 23);
            this.btnTryAgain.TabIndex = 9;
            this.btnTryAgain.Click += new System.EventHandler(this.OnBtnTryAgainClicked);
            // 
            // btn_assinar
            // 
            this.btn_assinar.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btn_assinar.ClickedImage = global::Welvorio.RichClient.MC3Controls.Properties.Resources.simple_signing_clicked;
            this.btn_assinar.ContextMenuStrip = this.cms_OptionsPA;
            this.btn_assinar.DisabledImage = global::Welvorio.RichClient.MC3Controls.Properties.Resources.simple_signing_disbaled;
            this.btn_assinar.FocusedImage = global::Welvorio.RichClient.MC3Controls.Properties.Resources.simple_signing_focused;
            this.btn_assinar.HoverImage = global::Welvorio.RichClient.MC3Controls.Properties.Resources.simple_signing_hover;
            this.btn_assinar.ImageAlign = ContentAlignment.MiddleRight;
            this.btn_assinar.ImageKey = "simple_btn_signing";
            this.btn_assinar.Location = new System.Drawing.Point(6, 3);
            this.btn_assinar.Name = "btn_assinar";
            this.btn_assinar.NormalImage = global::Welvorio.RichClient.MC3Controls.Properties.Resources.simple_btn_signing;
            this.btn_assinar.Size = new System.Drawing.Size(77, 23);
            this.btn_assinar.TabIndex = 0;
            this.btn_assinar.Text = "Reassinar";
            this.btn_assinar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_assinar.TextImageRelation = TextImageRelation.TextBeforeImage;
            this.btn_assinar.UseVisualStyleBackColor = true;
            this.btn_assinar.ButtonClick += new System.EventHandler(this.OnButtonClick);
            // 
            // cms_OptionsPA
            // 
            this.cms_OptionsPA.Items.AddRange(new ToolStripItem[] { this.cancelarPedidoAssinaturaMenuItem, this.cancelarTodosPedidosAssinaturaMenuItem });
            this.cms_OptionsPA.Name = "contextMenuStrip1";
            this.cms_OptionsPA.Size = new System.Drawing.Size(155, 48);
            // 
            // cancelarPedidoAssinaturaMenuItem
            // 
            this.cancelarPedidoAssinaturaMenuItem.Name = "cancelarPedidoAssinaturaMenuItem";
            this.cancelarPedidoAssinaturaMenuItem.Size = new System.Drawing.Size(154, 22);
            this.cancelarPedidoAssinaturaMenuItem.Text = "Cancelar pedido";
            this.cancelarPedidoAssinaturaMenuItem.Click += new System.EventHandler(this.OnCancelThisRequestClicked);
            // 
            // cancelarTodosPedidosAssinaturaMenuItem
            // 
            this.cancelarTodosPedidosAssinaturaMenuItem.Name = "cancelarTodosPedidosAssinaturaMenuItem";
            this.cancelarTodosPedidosAssinaturaMenuItem.Size = new System.Drawing.Size(154, 22);
            this.cancelarTodosPedidosAssinaturaMenuItem.Text = "Cancelar pedidos";
            this.cancelarTodosPedidosAssinaturaMenuItem.Click += new System.EventHandler(this.OnCancelAllTheRequestsClicked);
            // 
            // pnl_imagem
            // 
            this.pnl_imagem.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pnl_imagem.Controls.Add(this.picture);
            this.pnl_imagem.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnl_imagem.Location = new System.Drawing.Point(0, 0);
            this.pnl_imagem.Name = "pnl_imagem";
            this.pnl_imagem.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.pnl_imagem.Size = new System.Drawing.Size(46, 79);
            this.pnl_imagem.TabIndex = 0;
            this.picture.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picture.Dock = System.Windows.Forms.DockStyle.Top;
            this.picture.Location = new System.Drawing.Point(0, 8);
            this.picture.Name = "picture";
            this.picture.Size = new System.Drawing.Size(46, 30);
            this.picture.TabIndex = 1;
            // 
            // PassengerSaleSigningItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.pnl_Canvas);
            this.Controls.Add(this.line);
            this.Name = "PassengerSaleSigningItem";
            this.Size = new System.Drawing.Size(386, 80);
            this.pnl_Canvas.ResumeLayout(false);
            this.pnl_solicitacoes.ResumeLayout(false);
            this.pnl_DatasAssinatura.ResumeLayout(false);
            this.pnl_botoes.ResumeLayout(false);
            this.pnl_botoes.PerformLayout();
            this.cms_OptionsPA.ResumeLayout(false);
            this.pnl_imagem.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        //Declaração de variáveis do layout
        private IContainer components;
        private Panel pnl_solicitacoes;
        private Panel pnl_DatasAssinatura;
        private AppLabel tardy_label;
        private AppLabel lbl_check; /*Segundo label */
        private Panel pnl_botoes;
        private AppSplitButton btn_assinar;
        private ContextMenuStrip cms_OptionsPA;
        private ToolStripMenuItem cancelarPedidoAssinaturaMenuItem;
        private Panel pnl_imagem;
        private AppButton btnTryAgain;
        private Panel pnl_Canvas;
        private Panel line;
        private Panel picture;
        /// <summary>
        /// Set once in the constructor; RefreshForm reads it on every refresh to pick highlighted
        /// or grey icons and whether re-signing is offered.
        /// </summary>
        private bool isFirstItem;
        private DOSaleProduct saleProduct;
        private ToolStripMenuItem cancelarTodosPedidosAssinaturaMenuItem;

        private void OnButtonClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The menu item is enabled only in the Pending branch of RefreshForm and for revoked or
        /// expired rows, so the two non-Pending commands come from those rows. The command is
        /// picked by workflow status first and then by sale type.
        /// </summary>
        private void OnCancelThisRequestClicked(object sender, EventArgs e)
        {
            if(this.saleProduct.WorkflowStatusEnum == WorkflowStatus.Pending)
            {
                CommandEventArgs workflowUpdateArgs = new CommandEventArgs(AppCommandConstants.PassengerCancelSignSale, this.SaleProduct);
                OnCommandInvoked(this, workflowUpdateArgs);
            }
            else if (this.saleProduct.DocumentSignatureSaleType == SaleType.Counter)
            {
                CommandEventArgs workflowUpdateArgs = new CommandEventArgs(AppCommandConstants.RefreshPassengerSaleSigningOnNR, this.SaleProduct);
                OnCommandInvoked(this, workflowUpdateArgs);
            }
            else
            {
                CommandEventArgs workflowUpdateArgs = new CommandEventArgs(AppCommandConstants.PassengerDigitalSign, this.SaleProduct);
                OnCommandInvoked(this, workflowUpdateArgs);
            }
        }

        /// <summary>
        /// Sends RemoveSale with this row's product; the handling of the whole sale is left to
        /// whoever receives the command.
        /// </summary>
        private void OnCancelAllTheRequestsClicked(object sender, EventArgs e)
        {
            CommandEventArgs workflowUpdateArgs = new CommandEventArgs(AppCommandConstants.RemoveSale, this.SaleProduct);
            OnCommandInvoked(this, workflowUpdateArgs);
        }

        private void OnBtnTryAgainClicked(object sender, EventArgs e)
        {
            OnCommandInvoked(this, new CommandEventArgs(AppCommandConstants.TryAgainReactDigitalSign, this.saleProduct));

        }

        #region Data Binding
        /// <summary>
        /// Non-DOSaleProduct input is ignored; otherwise the product replaces the current one and
        /// the row is redrawn at once.
        /// </summary>
        public override void Bind(DOBase doBase)
        {
            DOSaleProduct doItem = doBase as DOSaleProduct;
            if (doItem != null)
            {
                try
                {
                    this.IsBinding = true;
                    this.SaleProduct = doItem;

                    this.RefreshForm();
                }
                finally
                {
                    this.IsBinding = false;
                }
            }
        }
        #endregion

        /// <summary>
        /// Tries the IANA zone id first and falls back to the Windows id when it is not found. If
        /// neither exists, the exception propagates out of RefreshForm.
        /// </summary>
        private static TimeZoneInfo GetSaoPauloTimeZone()
        {
            try
            {
                return TimeZoneInfo.FindSystemTimeZoneById("America/Sao_Paulo");
            }
            catch (TimeZoneNotFoundException)
            {
                return TimeZoneInfo.FindSystemTimeZoneById("E. South America Standard Time");
            }
        }

        public void RefreshForm()
        {
            DateTime timeUTC = this.saleProduct.CreatedDate;
            // ToUniversalTime treats a CreatedDate of unspecified kind as local time and leaves a
            // UTC value unchanged. For example, with a UTC-3 offset, 15:00 UTC is shown as 12:00.
            timeUTC = TimeZoneInfo.ConvertTimeFromUtc(timeUTC.ToUniversalTime(), GetSaoPauloTimeZone());
            // Produces day/month/year, the literal "às", then 24-hour hours and minutes.
            var gmtTime = timeUTC.ToString("dd/MM/yyyy 'às' HH:mm");

            this.tardy_label.Caption = 
                (this.saleProduct.DocumentSignatureSaleType == SaleType.Counter
                    ? "Pedido de Assinatura Balcão"
                    : "Pedido de Assinatura Online")
                + " em " + gmtTime.ToString()
                + " ";
                this.tardy_label.Font = this.GetFont(FontStyle.Bold, 1.0f);

            this.lbl_check.Caption = this.SaleProduct.Comment;

            //Caso o pedido seja o único pedido de assinatura, ele ficará acima destacado
            //Portanto, o botão de ver mais opções deverá ser visível para solicitação de assinatura
            this.btn_assinar.Enabled = this.isFirstItem;
            this.btn_assinar.Visible = this.isFirstItem;
            this.cancelarPedidoAssinaturaMenuItem.Visible = true;
            this.cancelarPedidoAssinaturaMenuItem.Enabled = false;
            this.cancelarTodosPedidosAssinaturaMenuItem.Visible = true;
            this.cancelarTodosPedidosAssinaturaMenuItem.Enabled = false;
            this.btnTryAgain.Visible = false;
            this.btnTryAgain.Enabled = true;

            // Inactive requests start grey; the branches below may still override the status line
            // colour.
            this.tardy_label.ForeColor = this.SaleProduct.Active == true ? Color.Black : Color.Gray;
            this.lbl_check.ForeColor = this.SaleProduct.Active == true ? Color.Black : Color.Gray;

            //Caso o pedido de assinatura esteja completo e seja o primeiro item da lista
            //Todas as opções para assinatura deverão ser exibidas	
            if (this.isFirstItem && this.SaleProduct.Active == true && this.saleProduct.WorkflowStatusEnum == WorkflowStatus.Complete)
            {
                this.lbl_check.Caption = "Assinado digitalmente por signer@mail.example";
                this.lbl_check.ForeColor = System.Drawing.Color.Green;
                /*Inserida a imagem do check, indicando que o pedido de assinatura esta completo*/
                this.picture.BackgroundImage = ClientImages.IconDigSignCompleteLarge;
                /*Habilita o botão de assinar novamente*/
                this.btn_assinar.Enabled = true;
                this.cancelarTodosPedidosAssinaturaMenuItem.Enabled = true;
                this.cancelarPedidoAssinaturaMenuItem.Enabled = false;/*Desabilita cancelar este pedido*/
                // The retry button is shown next to the re-sign button. For completed requests,
                // cancelling only this one stays disabled and only cancel-all is offered.
                this.btnTryAgain.Visible = true;
                // Retry takes the slot at (89,3), beside the re-sign button.
                this.btnTryAgain.Location = new System.Drawing.Point(89, 3);
            }
            //Caso o pedido de assinatura esteja aguardando e seja o primeiro item da lista
            //Todas as opções para assinatura deverão ser exibidas		
            else if (this.isFirstItem && this.SaleProduct.WorkflowStatusEnum == WorkflowStatus.Pending)
            {
                this.lbl_check.Caption = "Aguardando a assinatura do cliente...";
                this.lbl_check.ForeColor = System.Drawing.Color.Orange;
                //Inserida a imagem da espera
                this.picture.BackgroundImage = ClientImages.IconDigSignWaitingLarge;
                /*Habilita o botão de assinar novamente*/
                this.btn_assinar.Enabled = true;
                this.cancelarTodosPedidosAssinaturaMenuItem.Enabled = true;
                this.cancelarPedidoAssinaturaMenuItem.Enabled = true; /*Habilita cancelar este pedido*/
            }
            //Caso o pedido de assinatura não esteja ativo 
            //Todas as opções para assinatura serão removidas	
            else if (this.SaleProduct.Active == false)
            {
                this.lbl_check.Caption = "Pedido Cancelado";
                this.picture.BackgroundImage =
                    this.isFirstItem
                    ? ClientImages.IconDigSignCancelledLarge
                    : ClientImages.IconDigSignCancelledGreyLarge;
                this.lbl_check.ForeColor =
                    this.isFirstItem
                    ? Color.Black
                    : Color.Gray;
                this.btn_assinar.Enabled = false;

                // The generic cancelled text is replaced when the cancelling contact is known.
                if (this.SaleProduct.ModifiedByContact != null)
                {
                    this.lbl_check.Caption = "Pedido cancelado pelo colaborador: " + this.SaleProduct.ModifiedByContact.Caption + " ";
                }

                // Only these two queue error states get a more specific caption. The REVOKED and
                // RE-ISSUED markers are checked before EXPIRED, so a comment carrying both shows
                // as revoked.
                if (this.SaleProduct.DocumentSignatureQueueStatus == DocumentSignatureQueueStatus.ReactCommunicationError
                    || this.SaleProduct.DocumentSignatureQueueStatus == DocumentSignatureQueueStatus.ReactSignatureError)
                {
                    if (this.SaleProduct.Comment.Contains("[REVOKED]") || this.SaleProduct.Comment.Contains("[RE-ISSUED]"))
                    {
                        this.lbl_check.Caption = "Assinatura digital revogada.";
                        this.cancelarPedidoAssinaturaMenuItem.Enabled = true;
                        this.btn_assinar.Enabled = this.isFirstItem;
                        this.picture.BackgroundImage =
                            this.isFirstItem
                            ? ClientImages.IconDigSignRevokedLarge
                            : ClientImages.IconDigSignRevokedGreyLarge;
                    }
                    else if (this.SaleProduct.Comment.Contains("[EXPIRED]"))
                    {
                        this.lbl_check.Caption = "Assinatura digital expirada.";
                        this.cancelarPedidoAssinaturaMenuItem.Enabled = true;
                        this.btn_assinar.Enabled = this.isFirstItem;
                        this.picture.BackgroundImage =
                            this.isFirstItem
                            ? ClientImages.IconDigSignExpiredLarge
                            : ClientImages.IconDigSignExpiredGreyLarge;
                    }
                    else if (this.SaleProduct.WorkflowStatusEnum == WorkflowStatus.Complete 
                        && this.SaleProduct.Comment.Contains("[pending cancellation]"))
                    {
                        this.btnTryAgain.Visible = true;
                        this.btnTryAgain.Location = new System.Drawing.Point(6, 3);
                        this.btn_assinar.Visible = false;
                    }
                }

            }
            else
            {
                this.picture.BackgroundImage = null;
                this.btn_assinar.Enabled = false;
                this.btnTryAgain.Enabled = false;

            }
        }

    }
}
