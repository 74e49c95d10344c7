/*
 * Hosts a sale-workflow control in a fixed-size dialog and turns the commands it raises into
 * business-facade calls. Each command goes from passengerSaleWorkflow1_CommandInvoked to
 * CommandInvokedHandler, which shows a wait cursor, and then to HandleCommand. HandleCommand picks
 * a path by the type of e.DataObject and then by the command string: printing, registering or
 * cancelling sale products, finance application status, or adding application documents.
 * Registration runs RegisterSaleProducts, which may open a wizard. The wizard's handler sets
 * IsLeadRegistered, and HandleCommand then reads it to decide whether to save the sale's
 * customers, vehicles and the sale itself.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Welvorio.RichClient.MC3Controls;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.View.Sale;
using Welvorio.RichClient.MC3Controls.Dialog;
using Welvorio.RichClient.MC3Desktop.Administration.SaleProduct;
using GarveRo.Core.DataObjects;
using GarveRo.Core.Common.Exceptions;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.DataObjects.DTI;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Utilities.Common.Constants;
using Welvorio.Utilities.Common;
using System.Linq;
using System.IO;
using System.Diagnostics;

namespace Welvorio.RichClient.MC3Desktop.Sale
{
    /// <summary>
    /// Dialog around the embedded sale-workflow control. Only the constructor that takes a user
    /// context and a sale also calls InitializeComponentApp.
    /// </summary>
    public class PassengerSaleWorkflow : AppFormBase
    {        
		#region Constructors

        /// <summary>
        /// Builds the controls only. Unlike the other constructor, it passes nothing to the base
        /// and does not call InitializeComponentApp.
        /// </summary>
        public PassengerSaleWorkflow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The controls are built first, so they already exist when InitializeComponentApp runs.
        /// </summary>
        public PassengerSaleWorkflow(ApplicationUserContext userContext, DOSale sale) 
            : base(userContext, sale)
        {
            InitializeComponent();
            this.InitializeComponentApp();
        }
        #endregion
       
		#region Protected Methods

        /// <summary>
        /// The caption is the same resource string for every data object; the argument is not used.
        /// </summary>
        protected override string GetFormCaption(DOBase dataObject)
        {
            return Strings.PassengerSaleWorkflow_WindowsAppForm_PassengerSaleWorkflow;
        }

        /// <summary>
        /// Has an empty body, so anything the base form routes through this override writes
        /// nothing. The writes made from this form are the facade calls in HandleCommand and
        /// SaveSaleCustomerAndVehicle.
        /// </summary>
        protected override void Persist(DOBase originalDataObject, DOBase currentDataObject)
        {
        }

        protected override void BindFormData(DOBase dataObject)
        {
            // Any data object that is not a DOSale is ignored, and the form is left as built.
            DOSale sale = dataObject as DOSale;
            if (sale != null)
            {
				// The split button is hidden for every sale, whether or not the sale is read-only.
				AppSplitButton1.Visible = false;
                var bfTrade = this.GetBFTrade(CurrentUserContext);
                // For a read-only sale, the embedded control and the split button are disabled and
                // the form is set read-only.
                if (bfTrade.IsSaleReadOnly(sale))
                {
                    passengerSaleWorkflow1.Enabled = false;
                    AppSplitButton1.Enabled = false;
                    SetReadOnly();
                }
            }
        }

        /// <summary>
        /// Wired to the embedded control's CommandInvoked event in InitializeComponent.
        /// </summary>
        private void passengerSaleWorkflow1_CommandInvoked(object sender, CommandEventArgs e)
        {
            CommandInvokedHandler(sender, e);
        }

        private void CommandInvokedHandler(object sender, CommandEventArgs e)
        {
            // The finally block restores the cursor even when HandleCommand throws, for example
            // the ValidationException raised for a product that cannot be printed.
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                HandleCommand(sender, e);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        
        /// <summary>
        /// A DOSaleProduct is checked before a DOSale. A data object that is neither, or a command
        /// string that matches no branch, returns without doing anything.
        /// </summary>
        private void HandleCommand(object sender, CommandEventArgs e)
        {
            var saleProduct = e.DataObject as DOSaleProduct;
            var sale = e.DataObject as DOSale;
            if(saleProduct != null)
            {
                if (e.Command == Strings.PassengerSaleWorkflow_PrintCommand)
                {
                    // These three service-plan products print through a report specification
                    // looked up by a fixed id. They are not fetched from cloud storage.
                    if (saleProduct.Product.ProductRefEnum == ProductRefEnum.Pit_stop_Auto_Service_Plan
                        || saleProduct.Product.ProductRefEnum == ProductRefEnum.Pit_Stop_Premium_New
                        || saleProduct.Product.ProductRefEnum == ProductRefEnum.Pit_Stop_Premium_Auto_Service_Plan_New)
                    {
                        var bfEnvironment = this.GetBFEnvironment(CurrentUserContext);
                        var reportSpecification = bfEnvironment.SelectReportSpec(ExternalConstants.ReportSpecId_PitStopAutoServicePlan);
                        CommandReportLaunch(reportSpecification, saleProduct);
                    }
                    else if(saleProduct.Product.ProductRefEnum == ProductRefEnum.sss_AltWorksAdhesive2
                            || saleProduct.Product.ProductRefEnum == ProductRefEnum.sss_AltWorksAdhesive3
                            || saleProduct.Product.ProductRefEnum == ProductRefEnum.sss_AltWorksAdhesive4
                            || saleProduct.Product.ProductRefEnum == ProductRefEnum.sss_AltWorksAdhesive5
                            || saleProduct.Product.ProductRefEnum == ProductRefEnum.sss_AltWorksAdhesive6
                            || saleProduct.Product.ProductRefEnum == ProductRefEnum.sss_AltWorksAdhesive36
                            || saleProduct.Product.ProductRefEnum == ProductRefEnum.sss_AltWorksAdhesive72
                            || saleProduct.Product.ProductRefEnum == ProductRefEnum.sss_AltWorksAdhesive120
                            || saleProduct.Product.ProductRefEnum == ProductRefEnum.sss_AltWorksAdhesive180
                            || saleProduct.Product.ProductRefEnum == ProductRefEnum.sss_AltWorksAdhesive240
                            || saleProduct.Product.ProductRefEnum == ProductRefEnum.Altworks_Adhesive_2
                            || saleProduct.Product.ProductRefEnum == ProductRefEnum.Altworks_Adhesive_3
                            || saleProduct.Product.ProductRefEnum == ProductRefEnum.Altworks_Adhesive_4
                            || saleProduct.Product.ProductRefEnum == ProductRefEnum.Altworks_Adhesive_5
                            || saleProduct.Product.ProductRefEnum == ProductRefEnum.Altworks_Adhesive_6
                            || saleProduct.Product.ProductRefEnum == ProductRefEnum.Altworks_Adhesive_3_Year_30K
                            || saleProduct.Product.ProductRefEnum == ProductRefEnum.Altworks_Adhesive_6_Year_60K
                            || saleProduct.Product.ProductRefEnum == ProductRefEnum.Altworks_Adhesive_10_Year_100K
                            || saleProduct.Product.ProductRefEnum == ProductRefEnum.Altworks_Adhesive_10_Year_150K
                            || saleProduct.Product.ProductRefEnum == ProductRefEnum.Altworks_Adhesive_10_Year_200K
                            || saleProduct.Product.ProductRefEnum == ProductRefEnum.Altworks_Adhesive_Premium_2
                            || saleProduct.Product.ProductRefEnum == ProductRefEnum.Altworks_Adhesive_Premium_3
                            )
                    {
                        // The adhesive products print a stored document. Its name comes from the
                        // dealer-zone facade, and it is downloaded from cloud storage.
                        var bfDealerzone = this.GetBFDealerzone(CurrentUserContext);
                        string fileName = string.Empty;
                        // When several items are selected, one combined retail document name is
                        // used. A null collection gives a null Count, which is not greater than 0,
                        // so the single-product name is used instead.
                        if (e.DataObjects?.Count > 0)
                        {
                            fileName = bfDealerzone.GetSaleProductsDocumentName(e.DataObjects, ProductOrderDocumentType.RetailDocument);
                        }
                        else
                        {
                            fileName = bfDealerzone.GetSaleProductDocumentName(saleProduct);
                        }

                        var bfAzure = this.GetBFAzure(CurrentUserContext);
                        var directoryReference = bfAzure.GetDirectoryReference(saleProduct.Sale);
                        DOCloudDocument cloudDocument = bfAzure.DownloadDocument(directoryReference, fileName);
                        if (cloudDocument != null)
                        {                            
                            // Only the file name part of the blob path is kept, so the file lands
                            // directly in the temp folder. File.WriteAllBytes overwrites any file
                            // of that name already there. Process.Start then opens it with the
                            // shell's default program for its extension.
                            var filePath = Path.Combine(Path.GetTempPath(), Path.GetFileName(cloudDocument.BlobFilePath));
                            File.WriteAllBytes(filePath, cloudDocument.FileContent);
                            Process.Start(filePath);
                        }
                        else
                        {
                            // No document was found, so the user is told, and the sale product's
                            // text is inserted into the message.
                            this.ShowMessage(Strings.PassengerSaleWorkflow_PrintAdhesiveMessageBox_Print_Error_Title, 
                                string.Format(Strings.PassengerSaleWorkflow_PrintAdhesiveMessageBox_Print_Error_Message, saleProduct), 
                                MessageBoxButtons.OK, 
                                MessageBoxIcon.Hand);
                        }
                    }
                    else
                    {
                        // Any other product cannot be printed from here. CommandInvokedHandler's
                        // finally still resets the cursor when this throws.
                        throw new ValidationException(Strings.PassengerSaleWorkflow_PrintCommand_NotSupportedMessage);
                    }
                }
                else if (e.Command == Strings.PassengerSaleWorkflow_SaleProductRegisterCommand)
                {
                    // Registration goes ahead only when CheckDealerzoneRegistration returns true;
                    // otherwise the command does nothing.
                    if (this.CheckDealerzoneRegistration())
                    {
                        try
                        {
                            Cursor.Current = Cursors.WaitCursor;

                            // True means registration stopped early, because the wizard was not
                            // confirmed or a general message was shown. False means it ran to the
                            // end.
                            bool isException = RegisterSaleProducts(e.DataObjects);
                            if (!isException)
                            {
                                //Fill in for all the WorkflowStatusEnums for all the SaleProducts
                                foreach (DOSaleProduct dataObject in e.DataObjects)
                                {
                                    // Statuses are changed only in memory, and only after a
                                    // registration that did not stop. The clicked product is set
                                    // as well as those in the collection.
                                    dataObject.WorkflowStatusEnum = WorkflowStatus.Registered;
                                }
                                saleProduct.WorkflowStatusEnum = WorkflowStatus.Registered;
                            }
                            
                            // This check sits outside the isException test, so lead data is saved
                            // even when registration stopped, as long as the wizard reported a
                            // lead update.
                            if (IsLeadRegistered)
                            {
                                SaveSaleCustomerAndVehicle(saleProduct.Sale);
                            }

                            // isException is passed on to the control's refresh.
                            this.passengerSaleWorkflow1.RefreshForm(isException);
                        }
                        finally
                        {
                            Cursor.Current = Cursors.Default;
                        }
                    }
                }
                else if (e.Command == Strings.PassengerSaleWorkflow_SaleProductCancelCommand)
                {
                    // Builds one formatted line per selected product, with Environment.NewLine
                    // passed as a format argument. TrimEnd then removes the trailing CR/LF
                    // characters before the list goes into the confirmation message.
                    string itemTextList = string.Empty;
                    //Step 1 - add the products
                    foreach (DOSaleProduct dataObject in e.DataObjects)
                    {
                        itemTextList += string.Format(Strings.PassengerSaleWorkflow_CancelSaleProductMessageBox_ItemText, dataObject, Environment.NewLine);
                    }
                    DialogResult yesResult = this.ShowMessage(Strings.PassengerSaleWorkflow_CancelSaleProductMessageBox_Title,
                        string.Format(Strings.PassengerSaleWorkflow_CancelSaleProductMessageBox_Message, itemTextList.TrimEnd(Environment.NewLine.ToCharArray())),
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    // Only a Yes answer leads on to asking for a cancellation reason.
                    if (yesResult == DialogResult.Yes)
                    {
                        using (CustomTextDialog customTextDialog = new CustomTextDialog(Strings.PassengerSaleWorkflow_CustomTextDialog_Title,
                                Strings.PassengerSaleWorkflow_CustomTextDialog_Message, string.Empty))
                        {
                            // The reason may not be blank and is limited to 1024 characters.
                            customTextDialog.DisableBlankValues = true;
                            customTextDialog.MaxCharCount = 1024;
                            DialogResult textDialogResult = customTextDialog.ShowDialog(this);
                            // The dealer-zone registration check runs only after the user has
                            // entered a reason and pressed OK.
                            if (textDialogResult == DialogResult.OK && this.CheckDealerzoneRegistration())
                            {
                                try
                                {
                                    Cursor.Current = Cursors.WaitCursor;
                                    BFDealerzone bfDealerzone = this.GetBFDealerzone(CurrentUserContext);
                                    foreach (DOSaleProduct sp in e.DataObjects)
                                    {
                                        // Reason and Canceled status are set on every product
                                        // before the cancel call, so that call receives them.
                                        sp.CancellationReason = customTextDialog.TextValue;
                                        sp.WorkflowStatusEnum = WorkflowStatus.Canceled;
                                    }
                                    saleProduct.CancellationReason = customTextDialog.TextValue;
                                    saleProduct.WorkflowStatusEnum = WorkflowStatus.Canceled;

                                    // If this call throws, the products keep the Canceled status
                                    // and reason in memory, but their contract references are not
                                    // cleared.
                                    bfDealerzone.RegisterSaleProducts(e.DataObjects, WorkflowAction.Cancel);
                                    // After the cancel call succeeds, each contract reference is
                                    // cleared, including the clicked product's.
                                    foreach (DOSaleProduct sp in e.DataObjects)
                                    {
                                        sp.InsContractRef = string.Empty;
                                    }

                                    saleProduct.InsContractRef = string.Empty;
                                    passengerSaleWorkflow1.RefreshForm(false);
                                }
                                finally
                                {
                                    Cursor.Current = Cursors.Default;
                                }
                            }
                        }
                    }
                }
                #region FinanceApplication
                else if(e.Command == Strings.PassengerSaleWorkflow_FinanceApplicationSubmit)
                {
                    // Submitting a finance application for a DealerZone sale marks the finance
                    // workflow Canceled and refreshes. For other providers this command does
                    // nothing.
                    if(saleProduct.Sale.ExternalSystemProviderType == ExtenSpecKey.MerchantData_DealerZone)
                    {
                        saleProduct.Sale.FinanceWorkflowStatusEnum = WorkflowStatus.Canceled;
                        passengerSaleWorkflow1.RefreshForm(false);
                        return;
                    }
                }
                else if(e.Command == Strings.PassengerSaleWorkflow_FinanceApplicationRecheckCommand)
                {
                    // For a DealerZone sale, a recheck only refreshes the control.
                    if (saleProduct.Sale.ExternalSystemProviderType == ExtenSpecKey.MerchantData_DealerZone)
                    {
                        passengerSaleWorkflow1.RefreshForm(false);
                        return;
                    }
                }
                #endregion
            }
            else if (sale != null)
            {
                // The only command handled for a whole sale. It needs the same dealer-zone
                // registration check as product registration.
                if (e.Command == Strings.PassengerSaleWorkflow_FinanceApplicationAddDocuments)
                {
                    if (this.CheckDealerzoneRegistration())
                    {
                        try
                        {
                            Cursor.Current = Cursors.WaitCursor;

                            BFDealbuilder bfDealbuilder = this.GetBFDealbuilder(CurrentUserContext);
                            bfDealbuilder.AddApplicationDocuments(sale);
                            // The finance status becomes Registered only after
                            // AddApplicationDocuments returns. If that call throws, the status is
                            // left unchanged.
                            sale.FinanceWorkflowStatusEnum = WorkflowStatus.Registered;
                            passengerSaleWorkflow1.RefreshForm(false);
                        }
                        finally
                        {
                            Cursor.Current = Cursors.Default;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Set by the wizard handler when a lead update is reported, and read after registration.
        /// Nothing in this class sets it back to false.
        /// </summary>
        private bool isLeadRegistered;
        private bool IsLeadRegistered { get { return this.isLeadRegistered; } set { this.isLeadRegistered = value; } }

        /// <summary>
        /// Collects the validation requirements of every product into one DOConfigForm, then
        /// registers in one of three ways: through the wizard, by a direct call, or one product at
        /// a time. Returns true when it stops early.
        /// </summary>
        private bool RegisterSaleProducts(DOBaseCollection dataObjects)
        {
            BFDealerzone bfDealerzone = this.GetBFDealerzone(CurrentUserContext);
            DOConfigForm validationRequirements = new DOConfigForm();
            foreach (DOSaleProduct dataObject in dataObjects)
            {
                DOConfigForm configForm = bfDealerzone.GetValidationRequirements(dataObject, WorkflowAction.Register);
                // Config fields and related product refs from each product are merged, so the
                // checks below look at the whole selection.
                validationRequirements.ConfigFields.Add(configForm.ConfigFields);
                validationRequirements.RelatedProductRefEnums.AddRange(configForm.RelatedProductRefEnums);
            }
            // With no config fields at all, the else branch registers each product singly, with no
            // wizard and no referral handling.
            if (validationRequirements.ConfigFields.Count > 0)
            {
                // The wizard opens unless every product is already Referred. For example, with 3
                // products of which 2 are Referred, 2 != 3, so the wizard is shown.
                if (dataObjects.Count(c => ((DOSaleProduct)c).WorkflowStatusEnum == WorkflowStatus.Referred) != dataObjects.Count)
                {
                    using (WizardSaleProduct wzdSalePrdRegistration = new WizardSaleProduct(CurrentUserContext, dataObjects, validationRequirements))
                    {
                        // The wizard gets the form's current sale, and its commands are routed to
                        // the handler that sets IsLeadRegistered.
                        wzdSalePrdRegistration.CurrentDataObject = CurrentDataObject;
                        wzdSalePrdRegistration.CommandInvoked += new CommandInvokedEventHandler(wdzSalePrdRegistration_CommandInvoked);
                        // Any result other than OK counts as stopped. An OK result falls through
                        // to return false.
                        if (wzdSalePrdRegistration.ShowDialog(this) != DialogResult.OK)
                        {
                            return true;
                        }
                    }
                }
                else 
                {
                    // Every product is Referred here, so they are registered directly in one call.
                    DTIProductQuote dtiProductQuote = bfDealerzone.RegisterSaleProducts(dataObjects, WorkflowAction.Register);
                    if (dtiProductQuote != null)
                    {
                        // The referral path runs only when the quote asks for referral and the
                        // user answers Yes. The quote's own message is shown above the standard
                        // text.
                        if (dtiProductQuote.RequiresReferral
                            && this.ShowMessage(Strings.MessageBox_Referred_Title, dtiProductQuote.ReferredMessage + Environment.NewLine + Environment.NewLine + Strings.MessageBox_Referred_Message, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // A null quote or product list makes the comparison false, so the
                            // amounts are zeroed only when the product list exists and is empty.
                            // Only the first Service-class product is affected.
                            if (dtiProductQuote?.MviQuote?.Products?.Count == 0)
                            {
                                DOSaleProduct protectionProduct = dataObjects.GetFirstItem<DOSaleProduct>(c => c.ProductClass == ProductClass.Service);
                                if (protectionProduct != null)
                                {
                                    protectionProduct.SaleAmount = (decimal)0;
                                    protectionProduct.SaleTaxAmount = (decimal)0;
                                }
                            }
                            // The products are sent again with the Refer action, and the new quote
                            // replaces the old one.
                            dtiProductQuote = bfDealerzone.RegisterSaleProducts(dataObjects, WorkflowAction.Refer);
                        }
                        // A general message on the final quote is shown and counts as stopped. A
                        // null quote has no message, so this returns false.
                        if (!string.IsNullOrWhiteSpace(dtiProductQuote?.GeneralMessage))
                        {
                            this.ShowMessage(Strings.RegisterSaleProducts_Failed_Title, dtiProductQuote.GeneralMessage, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return true;
                        }
                    }
                }
            }
            else
            {
                foreach (DOSaleProduct dataObject in dataObjects)
                {
                    bfDealerzone.RegisterSaleProduct(dataObject, WorkflowAction.Register);
                }
            }
            return false;
        }

        /// <summary>
        /// This particular event handler is for getting the results of submitting a lead from within the UW RPQ step that was triggered
        /// from attempted product registration through the UI.
        /// </summary>
        private void wdzSalePrdRegistration_CommandInvoked(object sender, CommandEventArgs e)
        {
            // The flag is set only when the form holds a DOSale and the command is the finance
            // step's lead update.
            var currSale = CurrentDataObject as DOSale;
            var currCmd = e.Command as string;
            if(currSale != null)
            {
                if(currCmd == Strings.WizardSaleProduct_FinanceStepCommand_UpdateLead)
                {
                    this.IsLeadRegistered = true;
                }
            }
        }

        /// <summary>
        /// Saves contacts and vehicles before the sale, and the form last. For an employee
        /// customer, each related second contact is saved before the customer.
        /// </summary>
        private void SaveSaleCustomerAndVehicle(DOSale leadApplication)
        {
            var companyBF = this.GetBFCompany(CurrentUserContext);
            foreach (DOSaleCustomer leadCustomer in leadApplication.SaleCustomers)
            {
                if (leadCustomer.Customer.ContactClass == ContactClass.Employee)
                {
                    foreach (DOContactRelation relation in leadCustomer.Customer.GetEmployeeRelations())
                    {
                        companyBF.SaveContactBase(null, relation.SecondContact);
                    }
                }
                companyBF.SaveContactBase(null, leadCustomer.Customer);
            }

            var vehicleBF = this.GetBFVehicle(CurrentUserContext);
            foreach (DOSaleVehicle leadVehicle in leadApplication.SaleVehicleSaleCol)
            {
                vehicleBF.SaveVehicle(null, leadVehicle.Vehicle);
            }

            BFTrade bfTrade = this.GetBFTrade(this.CurrentUserContext);
            // The sale is saved with the form's original object and the edited one as the two
            // arguments.
            bfTrade.SaveSale(OriginalDataObject as DOSale, leadApplication);
            Save();
        }
        #endregion

        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit dispose, never from a
            // finalizer call.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Builds a bottom panel holding the split button and Cancel, with a main panel filling the
        /// rest around the workflow control. Equal minimum and maximum sizes fix the window at 420
        /// by 520. Cancel doubles as CancelButton, so Escape closes the dialog with a Cancel
        /// result.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            bottomPanel = new System.Windows.Forms.Panel();
            AppSplitButton1 = new Welvorio.RichClient.MC3Controls.View.Base.AppSplitButton();
            contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(components);
            toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            Cancel = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            passengerSaleWorkflow1 = new Welvorio.RichClient.MC3Controls.View.Sale.PassengerSaleWorkflow();
            mainPanel = new System.Windows.Forms.Panel();
            bottomPanel.SuspendLayout();
            contextMenuStrip1.SuspendLayout();
            mainPanel.SuspendLayout();
            SuspendLayout();
            // 
            // bottomPanel
            // 
            bottomPanel.Controls.Add(AppSplitButton1);
            bottomPanel.Controls.Add(Cancel);
            bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            bottomPanel.Location = new System.Drawing.Point(3, 443);
            bottomPanel.Name = "bottomPanel";
            bottomPanel.Size = new System.Drawing.Size(398, 35);
            bottomPanel.TabIndex = 1;
            // 
            // PrintSplitButton
            // 
            AppSplitButton1.AlwaysDropDown = true;
            AppSplitButton1.ClickedImage = null;
            AppSplitButton1.ContextMenuStrip = contextMenuStrip1;
            AppSplitButton1.DisabledImage = null;
            AppSplitButton1.FocusedImage = null;
            AppSplitButton1.HoverImage = null;
            AppSplitButton1.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            AppSplitButton1.ImageKey = "SplitButtonNormal.png";
            AppSplitButton1.Location = new System.Drawing.Point(16, 3);
            AppSplitButton1.Name = "PrintSplitButton";
            AppSplitButton1.NormalImage = null;
            AppSplitButton1.Size = new System.Drawing.Size(120, 28);
            AppSplitButton1.TabIndex = 0;
            AppSplitButton1.Text = "Additional";
            AppSplitButton1.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            AppSplitButton1.UseVisualStyleBackColor = true;
            // 
            // contextMenuStrip1
            // 
            contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripSeparator1 });
            contextMenuStrip1.Name = "contextMenuStrip1";
            contextMenuStrip1.Size = new System.Drawing.Size(61, 10);
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new System.Drawing.Size(149, 6);
            // 
            // Cancel
            // 
            Cancel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            Cancel.Caption = "Cancel";
            Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Cancel.Location = new System.Drawing.Point(290, 3);
            Cancel.Name = "Cancel";
            Cancel.Size = new System.Drawing.Size(92, 28);
            Cancel.TabIndex = 1;
            // 
            // passengerSaleWorkflow1
            // 
            passengerSaleWorkflow1.Dock = System.Windows.Forms.DockStyle.Fill;
            passengerSaleWorkflow1.Location = new System.Drawing.Point(3, 3);
            passengerSaleWorkflow1.Name = "passengerSaleWorkflow1";
            passengerSaleWorkflow1.Size = new System.Drawing.Size(392, 434);
            passengerSaleWorkflow1.TabIndex = 0;
            passengerSaleWorkflow1.CommandInvoked += passengerSaleWorkflow1_CommandInvoked;
            // 
            // mainPanel
            // 
            mainPanel.Controls.Add(passengerSaleWorkflow1);
            mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            mainPanel.Location = new System.Drawing.Point(3, 3);
            mainPanel.Name = "mainPanel";
            mainPanel.Padding = new System.Windows.Forms.Padding(3);
            mainPanel.Size = new System.Drawing.Size(398, 440);
            mainPanel.TabIndex = 2;
            // 
            // PassengerSaleWorkflow
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = Cancel;
            ClientSize = new System.Drawing.Size(404, 481);
            Controls.Add(mainPanel);
            Controls.Add(bottomPanel);
            MaximizeBox = false;
            MaximumSize = new System.Drawing.Size(420, 520);
            MinimizeBox = false;
            MinimumSize = new System.Drawing.Size(420, 520);
            Name = "PassengerSaleWorkflow";
            Padding = new System.Windows.Forms.Padding(3);
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "PassengerSaleWorkflow";
            bottomPanel.ResumeLayout(false);
            contextMenuStrip1.ResumeLayout(false);
            mainPanel.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion


        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel bottomPanel;
        /// <summary>
        /// Raises the commands that HandleCommand processes, and is refreshed after each handled
        /// command.
        /// </summary>
        private Welvorio.RichClient.MC3Controls.View.Sale.PassengerSaleWorkflow passengerSaleWorkflow1;
        private Welvorio.RichClient.MC3Controls.View.Base.AppButton Cancel;
        private System.Windows.Forms.Panel mainPanel;
        /// <summary>
        /// Hidden in BindFormData for every sale, and also disabled when the sale is read-only.
        /// </summary>
        private Welvorio.RichClient.MC3Controls.View.Base.AppSplitButton AppSplitButton1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;        
    }
}
