/*
 * Lets the user review and edit the message sent with an electronic document signing request.
 * BindFormData shows the recipient's email and picks a caption for the documents label from the
 * request type and its sale, activity or purchase subtype. It also builds a default greeting from
 * the recipient name, the sender's legal reference and the topic; unsupported combinations throw.
 * FillFormData copies the edited message back onto the DOSigningRequest. Persist saves the
 * original and current request through BFTrade while a wait cursor is shown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.RichClient.MC3Controls.Resources;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Controls.Dialog
{
    /// <summary>
    /// Dialog used to prepare the message of a document signing request.
    /// </summary>
    public class DocumentSigningDialog : AppFormBase
    {
        #region Designer instantiated fields

        private Panel mainPanel;
        private AppButton btnCancel;
        private AppButton btnOk;
        private AppLabel labelMessageHeader;
        private AppLabel labelDocumentsHeader;
        private Panel panel1;
        private AppLabel labelMessage;
        /// <summary>
        /// Multiline with AcceptsReturn, so Enter inserts a new line instead of triggering the OK
        /// AcceptButton; MaxLength 0 removes the TextBox's default length limit.
        /// </summary>
        private TextBox textMessage;
        private AppLabel labelDocuments;
        private AppLabel labelRecipient;
        private AppLabel labelAccessCode;
        /// <summary>
        /// The designer gives this label no caption; BindFormData sets it according to the request
        /// type.
        /// </summary>
        private AppLabel labelAccessCodeCaption;

        #endregion

        #region Non-designer instantiated variables

        /// <summary>
        /// Standard Win32 Forms designer component
        /// </summary>
        private System.ComponentModel.Container components = null;

        #endregion

        #region Class Constructors

        /// <summary>
        /// Standard parameterless constructor.
        /// </summary>
        public DocumentSigningDialog() : base()
        {
            //
            // Required for Windows.Forms Class Composition Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// The signing request is passed to the AppFormBase constructor; InitializeComponentApp
        /// runs only in this constructor, after the designer controls exist.
        /// </summary>
        public DocumentSigningDialog(
            ApplicationUserContext userContext, DOSigningRequest signingRequest)
            : base(userContext, signingRequest)
        {
            //
            // Required for Windows.Forms Class Composition Designer support
            //
            InitializeComponent();
            InitializeComponentApp();
        }

        #endregion

		#region auto generated code

		#region Dispose code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing) 
			{
                if(this.components != null ) 
				{
					this.components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#endregion 

		#region Windows.Forms auto generated code
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
		    this.mainPanel = new System.Windows.Forms.Panel();
		    this.labelAccessCode = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
		    this.labelAccessCodeCaption = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
		    this.labelRecipient = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
		    this.btnCancel = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
		    this.btnOk = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
		    this.labelMessageHeader = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
		    this.textMessage = new System.Windows.Forms.TextBox();
		    this.labelMessage = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
		    this.labelDocumentsHeader = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
		    this.panel1 = new System.Windows.Forms.Panel();
		    this.labelDocuments = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
		    this.mainPanel.SuspendLayout();
		    this.SuspendLayout();
		    // 
		    // mainPanel
		    // 
		    this.mainPanel.Controls.Add(this.labelAccessCode);
		    this.mainPanel.Controls.Add(this.labelAccessCodeCaption);
		    this.mainPanel.Controls.Add(this.labelRecipient);
		    this.mainPanel.Controls.Add(this.btnCancel);
		    this.mainPanel.Controls.Add(this.btnOk);
		    this.mainPanel.Controls.Add(this.labelMessageHeader);
		    this.mainPanel.Controls.Add(this.textMessage);
		    this.mainPanel.Controls.Add(this.labelMessage);
		    this.mainPanel.Controls.Add(this.labelDocumentsHeader);
		    this.mainPanel.Controls.Add(this.panel1);
		    this.mainPanel.Controls.Add(this.labelDocuments);
		    this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
		    this.mainPanel.Location = new System.Drawing.Point(0, 0);
		    this.mainPanel.Name = "mainPanel";
		    this.mainPanel.Size = new System.Drawing.Size(574, 453);
		    this.mainPanel.TabIndex = 0;
		    // 
		    // labelAccessCode
		    // 
		    this.labelAccessCode.Caption = "This is the access code the recipient is required to use, to see the signing det" +
		        "ails.";
		    this.labelAccessCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Italic);
		    this.labelAccessCode.ImageSize = new System.Drawing.Size(0, 0);
		    this.labelAccessCode.Location = new System.Drawing.Point(155, 350);
		    this.labelAccessCode.Name = "labelAccessCode";
		    this.labelAccessCode.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
		    this.labelAccessCode.Size = new System.Drawing.Size(387, 56);
		    this.labelAccessCode.TabIndex = 7;
		    this.labelAccessCode.TabStop = false;
		    // 
		    // labelAccessCodeCaption
		    // 
		    this.labelAccessCodeCaption.ForeColor = System.Drawing.Color.DimGray;
		    this.labelAccessCodeCaption.ImageSize = new System.Drawing.Size(0, 0);
		    this.labelAccessCodeCaption.Location = new System.Drawing.Point(155, 256);
		    this.labelAccessCodeCaption.Name = "labelAccessCodeCaption";
		    this.labelAccessCodeCaption.Size = new System.Drawing.Size(387, 89);
		    this.labelAccessCodeCaption.TabIndex = 6;
		    this.labelAccessCodeCaption.TabStop = false;
		    // 
		    // labelRecipient
		    // 
		    this.labelRecipient.ForeColor = System.Drawing.Color.DimGray;
		    this.labelRecipient.ImageSize = new System.Drawing.Size(0, 0);
		    this.labelRecipient.Location = new System.Drawing.Point(155, 62);
		    this.labelRecipient.Name = "labelRecipient";
		    this.labelRecipient.Size = new System.Drawing.Size(321, 27);
		    this.labelRecipient.TabIndex = 2;
		    this.labelRecipient.TabStop = false;
		    // 
		    // btnCancel
		    // 
		    this.btnCancel.Caption = "Cancel";
		    this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		    this.btnCancel.Location = new System.Drawing.Point(446, 412);
		    this.btnCancel.Name = "btnCancel";
		    this.btnCancel.Size = new System.Drawing.Size(96, 29);
		    this.btnCancel.TabIndex = 2;
		    // 
		    // btnOk
		    // 
		    this.btnOk.Caption = "OK";
		    this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
		    this.btnOk.Location = new System.Drawing.Point(343, 412);
		    this.btnOk.Name = "btnOk";
		    this.btnOk.Size = new System.Drawing.Size(96, 29);
		    this.btnOk.TabIndex = 1;
		    // 
		    // labelMessageHeader
		    // 
		    this.labelMessageHeader.Caption = "Message";
		    this.labelMessageHeader.ImageSize = new System.Drawing.Size(0, 0);
		    this.labelMessageHeader.Location = new System.Drawing.Point(22, 253);
		    this.labelMessageHeader.Name = "labelMessageHeader";
		    this.labelMessageHeader.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
		    this.labelMessageHeader.Size = new System.Drawing.Size(133, 22);
		    this.labelMessageHeader.TabIndex = 5;
		    this.labelMessageHeader.TabStop = false;
		    // 
		    // textMessage
		    // 
		    this.textMessage.AcceptsReturn = true;
		    this.textMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
		                | System.Windows.Forms.AnchorStyles.Left)
		                | System.Windows.Forms.AnchorStyles.Right)));
		    this.textMessage.Location = new System.Drawing.Point(155, 98);
		    this.textMessage.MaxLength = 0;
		    this.textMessage.Multiline = true;
		    this.textMessage.Name = "textMessage";
		    this.textMessage.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
		    this.textMessage.Size = new System.Drawing.Size(387, 144);
		    this.textMessage.TabIndex = 0;
		    // 
		    // labelMessage
		    // 
		    this.labelMessage.Caption = "Message to include with our signing request correspondence:";
		    this.labelMessage.ImageSize = new System.Drawing.Size(0, 0);
		    this.labelMessage.Location = new System.Drawing.Point(25, 96);
		    this.labelMessage.Name = "labelMessage";
		    this.labelMessage.Size = new System.Drawing.Size(130, 39);
		    this.labelMessage.TabIndex = 3;
		    this.labelMessage.TabStop = false;
		    // 
		    // labelDocumentsHeader
		    // 
		    this.labelDocumentsHeader.Caption = "To";
		    this.labelDocumentsHeader.ImageSize = new System.Drawing.Size(0, 0);
		    this.labelDocumentsHeader.Location = new System.Drawing.Point(25, 62);
		    this.labelDocumentsHeader.Name = "labelDocumentsHeader";
		    this.labelDocumentsHeader.Size = new System.Drawing.Size(130, 22);
		    this.labelDocumentsHeader.TabIndex = 1;
		    this.labelDocumentsHeader.TabStop = false;
		    // 
		    // panel1
		    // 
		    this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		    this.panel1.ForeColor = System.Drawing.Color.Black;
		    this.panel1.Location = new System.Drawing.Point(14, 45);
		    this.panel1.Name = "panel1";
		    this.panel1.Size = new System.Drawing.Size(546, 1);
		    this.panel1.TabIndex = 2;
		    // 
		    // labelDocuments
		    // 
		    this.labelDocuments.Caption = "Documents (can be signed/approved):";
		    this.labelDocuments.ImageSize = new System.Drawing.Size(0, 0);
		    this.labelDocuments.Location = new System.Drawing.Point(12, 12);
		    this.labelDocuments.Name = "labelDocuments";
		    this.labelDocuments.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
		    this.labelDocuments.Size = new System.Drawing.Size(542, 29);
		    this.labelDocuments.TabIndex = 0;
		    this.labelDocuments.TabStop = false;
		    // 
		    // DocumentSigningDialog
		    // 
		    this.AcceptButton = this.btnOk;
		    this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
		    this.BackColor = System.Drawing.Color.White;
		    this.ClientSize = new System.Drawing.Size(574, 453);
		    this.Controls.Add(this.mainPanel);
		    this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		    this.MaximizeBox = false;
		    this.MaximumSize = new System.Drawing.Size(590, 500);
		    this.MinimizeBox = false;
		    this.MinimumSize = new System.Drawing.Size(590, 400);
		    this.Name = "DocumentSigningDialog";
		    this.RightToLeft = System.Windows.Forms.RightToLeft.No;
		    this.Text = "Electronic Signing";
		    this.mainPanel.ResumeLayout(false);
		    this.mainPanel.PerformLayout();
		    this.ResumeLayout(false);

        }
		#endregion 

		#endregion

        /// <summary>
        /// Both objects are cast to DOSigningRequest before saving, so an object of another type
        /// reaches SaveSigningRequest as null.
        /// </summary>
        protected override void Persist(DOBase originalDataObject, DOBase currentDataObject)
        {
            Cursor currentCursor = Cursor.Current;
            try
            {
                // The wait cursor covers only the save; the finally block restores the previous
                // cursor even if SaveSigningRequest throws, and the exception still propagates.
                Cursor.Current = Cursors.WaitCursor;
                BFTrade bfTrade = GetBFTrade(this.CurrentUserContext);
                bfTrade.SaveSigningRequest(originalDataObject as DOSigningRequest, currentDataObject as DOSigningRequest);
            }
            finally
            {
                Cursor.Current = currentCursor;
            }
        }

        /// <summary>
        /// Called before the form closes, once the form's DialogResult has been set.
        ///	Allows us to cancel the closure of the form.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Returns a localized Form caption for the current data object.
        /// </summary>
        /// <param name="dataObject"></param>
        /// <returns></returns>
        protected override string GetFormCaption(DOBase dataObject)
        {
            // Returns whatever Text holds at call time, which the designer sets to "Electronic
            // Signing"; the data object is not consulted.
            return this.Text;
        }

        /// <summary>
        /// An object that is not a DOSigningRequest leaves every control untouched.
        /// RecipientContact and SenderCompany are dereferenced without null checks.
        /// </summary>
        protected override void BindFormData(DOBase dataObject)
        {
            DOSigningRequest model = dataObject as DOSigningRequest;
            if (model != null)
            {
                BFEnvironment bfEnvironment = GetBFEnvironment(this.CurrentUserContext);

                //
                // the recipient / recipient mail address
                //
                this.labelRecipient.Caption = model.RecipientContact.PrimaryEmail;

                //
                // the message to the recipient
                //
                var recipientName = model.RecipientContact.GivenNameCaption;
                var senderCompany = model.SenderCompany.LegalReference;

                // Ends as 2 for a drive-out trade-in and 1 for each other supported case.
                int numVehicles = 0;
                switch (model.SigningRequestType)
                {
                    case SigningRequestType.TradeInForSale:
                        // Within TradeInForSale, only DriveOutInput and NormalInput are accepted;
                        // any other SaleType throws and the request cannot be bound.
                        switch (model.SaleType)
                        {
                            case SaleType.DriveOutInput:
                                numVehicles = 2; // 2 vehicles are exchanged
                                this.labelAccessCodeCaption.Caption = "Vendor Documents (can be signed/returned):";
                                break;
                            case SaleType.NormalInput:
                                numVehicles = 1; // 1 vehicle is exchanged (purchased by our client)
                                this.labelAccessCodeCaption.Caption = "Purchase Documents (can be signed/returned):";
                                break;
                            default:
                                throw new Exception($"Unsupported SaleType: {model.SaleType}");
                        }
                        break;
                    case SigningRequestType.Invoices:
                        // Invoice requests are supported only for DelvOut activities; any other
                        // activity type throws.
                        if(model.ActivityType == OpportunityActivityType.DelvOut)
                        {
                            numVehicles = 1;
                            this.labelAccessCodeCaption.Caption = "Invoice (can be signed/returned):";
                        }
                        else
                        {
                            throw new Exception($"Unsupported SaleType: {model.ActivityType}");
                        }
                        break;
                    case SigningRequestType.VehiclePurchaseForms:
                        // Only PurchaseForm purchases are accepted; any other purchase type
                        // throws.
                        if (model.VehiclePurchaseType == VehiclePurchaseType.PurchaseForm)
                        {
                            numVehicles = 1;
                            this.labelAccessCodeCaption.Caption = "Purchase Form (can be signed/returned):";
                        }
                        else
                        {
                            throw new Exception($"Unsupported SaleType: {model.VehiclePurchaseType}");
                        }
                        break;
                    default:
                        throw new Exception($"Unsupported SigningRequestType: {model.SigningRequestType}");
                }

                // Example: numVehicles 2 gives "s", and 1 gives an empty string.
                var pluralize = numVehicles > 1 ? "s" : string.Empty;

                // The format string references only arguments 0, 1 and 4, so numVehicles and
                // pluralize do not appear in the text. With name N, sender reference C and topic
                // T, the result is "Hi N," followed by three line breaks, then "C would like you
                // to digitally sign a document.", two line breaks and "T".
                textMessage.Text = string.Format(
                    "Hi {0}," + Environment.NewLine + Environment.NewLine + Environment.NewLine
                    + "{1} would like you to digitally sign a document."
                    + Environment.NewLine + Environment.NewLine + "{4}",
                    new object[] { recipientName, senderCompany, numVehicles, pluralize, model.Topic });
            }
        }

        /// <summary>
        /// Basic implementation of FillFormData
        /// </summary>
        /// <param name="dataObject"></param>
        protected override void FillFormData(DOBase dataObject)
        {
            // Any other object type is ignored. Only the message is copied back; recipient and
            // caption labels are display-only.
            DOSigningRequest model = dataObject as DOSigningRequest;
            if (model != null)
            {
                // A blank or whitespace-only message leaves model.Message as it was, so clearing
                // the box does not clear a stored message.
                if (!string.IsNullOrWhiteSpace(textMessage.Text))
                {
                    model.Message = textMessage.Text;
                }
            }
        }
    }
}
