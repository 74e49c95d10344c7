/*
 * Edits a DOConfigContainer's purchase order settings: two radio buttons pick the default status,
 * and a text box holds a reply-to email override. Bind turns status New into valueHideNull and any
 * other status into valueShowNull; Fill turns these back into New or Issued. The override text is
 * copied in both directions. As the override text box's display updates, the address is checked
 * through the business facade and the box is highlighted when the check returns an error.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.Common.Events;
using Welvorio.Utilities.Common;

namespace Welvorio.RichClient.MC3Controls.View.Administration
{
    public class ConfigPurchaseOrder : AppViewBase
    {
        #region Private Fields
        private Panel panel1;
        private AppRadioButton valueHideNull;
        private AppRadioButton valueShowNull;
        private AppLabel subtitleLabel;
        private AppTextBox replyToEmailOverride;
        private System.ComponentModel.IContainer components;
        #endregion

        #region Public Constructors

        public ConfigPurchaseOrder()
        {
            InitializeComponent();
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Cleans up the control upon destruction.
        /// </summary>
        /// <param name="disposing">True to dispose of managed resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Initializes the control views.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.replyToEmailOverride = new AppTextBox();
            this.valueShowNull = new AppRadioButton();
            this.valueHideNull = new AppRadioButton();
            this.subtitleLabel = new AppLabel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.replyToEmailOverride);
            this.panel1.Controls.Add(this.valueShowNull);
            this.panel1.Controls.Add(this.valueHideNull);
            this.panel1.Controls.Add(this.subtitleLabel);
            this.panel1.Location = new Point(3, 3);
            this.panel1.Name = MC3_RichClient_Resources.View_Panel;
            this.panel1.Size = new Size(400, 94);
            this.panel1.TabIndex = 3;
            // 
            // replyToEmailOverride
            // 
            this.replyToEmailOverride.Caption = MC3_RichClient_Resources.ViewName_PurchaseOrderReplyToEmailOverride;
            this.replyToEmailOverride.Location = new Point(3, 64);
            this.replyToEmailOverride.Name = MC3_RichClient_Resources.ViewName_PurchaseOrderReplyToEmailOverride;
            this.replyToEmailOverride.Size = new Size(357, 24);
            this.replyToEmailOverride.TabIndex = 6;
            this.replyToEmailOverride.DisplayUpdated += new BooleanEventHandler(this.ReplyToEmailOverride_DisplayUpdated);
            // 
            // valueShowNull
            // 
            this.valueShowNull.Caption = MC3_RichClient_Resources.View_ValueShowNull;
            this.valueShowNull.Location = new Point(22, 20);
            this.valueShowNull.Name = MC3_RichClient_Resources.ViewName_ValueShowNull;
            this.valueShowNull.Size = new Size(338, 18);
            this.valueShowNull.TabIndex = 2;
            // 
            // valueHideNull
            // 
            this.valueHideNull.Caption = MC3_RichClient_Resources.View_ValueHideNull;
            this.valueHideNull.Location = new Point(22, 40);
            this.valueHideNull.Name = MC3_RichClient_Resources.ViewName_ValueHideNull;
            this.valueHideNull.Size = new Size(338, 18);
            this.valueHideNull.TabIndex = 1;
            // 
            // subtitleLabel
            //  
            this.subtitleLabel.Caption = MC3_RichClient_Resources.View_PurchaseOrderDefaultStatus;
            this.subtitleLabel.ImageSize = new Size(0, 0);
            this.subtitleLabel.Location = new Point(0, 0);
            this.subtitleLabel.Name = MC3_RichClient_Resources.ViewName_PurchaseOrderDefaultStatus;
            this.subtitleLabel.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.subtitleLabel.Size = new Size(360, 17);
            this.subtitleLabel.TabIndex = 0;
            this.subtitleLabel.TabStop = false;
            // 
            // ConfigPurchaseOrder
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.Controls.Add(this.panel1);
            this.Name = MC3_RichClient_Resources.View_ConfigPurchaseOrder;
            this.Size = new Size(577, 339);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
        #region Public Methods   

        public override void Bind(DOBase doBase)
        {
            if (doBase is DOConfigContainer dataObject)
            {
                // Any status other than New selects valueShowNull. Because Fill then writes
                // Issued, a third stored status becomes Issued after a Bind/Fill round trip.
                if (dataObject.AccPurchaseOrderDefaultStatus == PurchaseOrderStatus.New)
                {
                    this.valueHideNull.Value = true;
                }
                else
                {
                    this.valueShowNull.Value = true;
                }
                //Purchase orders cannot be sent via email in MC3
                if (CachedLicense.ElbelioEdition == ElbelioEdition.MC3)
                {
                    // Disabling the whole view also locks the email override box, but the values
                    // are still bound and filled.
                    this.Enabled = false;
                }
                this.replyToEmailOverride.Value = dataObject.AccPurchaseOrderReplyToEmailOverride;
            }

        }

        public override void Fill(DOBase doBase)
        {
            if (doBase is DOConfigContainer dataObject)
            {
                // New only when valueHideNull is set; otherwise Issued, including when neither
                // radio button is set.
                if (this.valueHideNull.Value)
                {
                    dataObject.AccPurchaseOrderDefaultStatus = PurchaseOrderStatus.New;
                }
                else
                {
                    dataObject.AccPurchaseOrderDefaultStatus = PurchaseOrderStatus.Issued;
                }
                dataObject.AccPurchaseOrderReplyToEmailOverride = replyToEmailOverride.Value;
            }
        }

        /// <summary>
        /// Reports through bev.BooleanValue whether the text is invalid. Without a user context
        /// nothing is checked and bev is left unchanged.
        /// </summary>
        private void ReplyToEmailOverride_DisplayUpdated(object sender, BooleanEventArgs bev)
        {
            if (this.CurrentUserContext != null)
            {
                var bfe = GetBFEnvironment(this.CurrentUserContext);
                // Starts empty, so blank or whitespace-only text counts as valid and is not sent
                // to ValidateEmail.
                var emailerror = string.Empty;
                if (!string.IsNullOrWhiteSpace(replyToEmailOverride.Value))
                {
                    emailerror = bfe.ValidateEmail(replyToEmailOverride.Value);
                }
                // Any non-empty message from ValidateEmail counts as an error, and the box is
                // highlighted until the text validates again.
                bev.BooleanValue = !string.IsNullOrEmpty(emailerror);
                if (bev.BooleanValue)
                {
                    replyToEmailOverride.ValidationStatus = ControlValidationStatus.Highlighted;
                }
                else
                {
                    replyToEmailOverride.ValidationStatus = ControlValidationStatus.None;
                }
            }
        }

        #endregion   
    }
}
