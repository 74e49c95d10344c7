/*
 * Provides a Windows Forms editor for one purchase order, showing the order's fields through an
 * embedded header control and a row of workflow buttons. Every button, menu item and command
 * raised by the header or the form funnels through uxWorkflowButton_Command into one dispatcher
 * that branches on the command constant. BindFormData enables Print and Email or Approve and
 * Reject by order status, then narrows each button by a security right. Persist collects warnings
 * about linked vehicle expenses and read-only vehicles, then saves through the accounting facade.
 * Repeat, approve and cancel commands replace CurrentDataObject and OriginalDataObject and rebind
 * the controls.
 */
namespace Welvorio.RichClient.MC3Controls.View.Accounting
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using GarveRo.Core.Common;
    using GarveRo.Core.DataObjects;
    using Welvorio.Package.Core.BusinessFacade;
    using Welvorio.Package.Core.DataObjects;
    using Welvorio.RichClient.MC3Controls.Dialog;
    using Welvorio.RichClient.MC3Controls.Dialog.LookupExternalBasic;
    using Welvorio.RichClient.MC3Controls.View.Base;
    using Welvorio.Utilities.BusinessUtilities;
    using Welvorio.Utilities.BusinessUtilities.Events;
    using Welvorio.Utilities.BusinessUtilities.Session;
    using Welvorio.Utilities.Common.Constants;
    using Welvorio.Utilities.Common.Resources;

    /// <summary>
    /// Holds its order in the base's CurrentDataObject and OriginalDataObject, casting both to
    /// DOAccPurchaseOrder wherever it reads them.
    /// </summary>
    public class PurchaseOrderForm : AppEditibleFormBase
    {
        private IContainer components;

        /// <summary>
        /// The header control's CommandInvoked and CreateFormCommandInvoked events are wired into
        /// this form's dispatcher, and Persist reads its SetAtSupplier flag.
        /// </summary>
        private PurchaseOrderHeader uxOrderHeader;

        private Panel uxOrderHeaderPanel;

        /// <summary>
        /// Replaces the standard save button at construction, and its context menu holds the three
        /// repeat-order items.
        /// </summary>
        private AppSplitButton uxWorkflowButton;

        private ContextMenuStrip uxWorkflowMenu;

        private ToolStripMenuItem uxWorkflowMenuItemRepeatForSupplier;

        private ToolStripMenuItem uxWorkflowMenuItemRepeatForVehicle;

        private ToolStripMenuItem uxWorkflowMenuItemRepeat;

        private AppButton uxPOButton;

        private AppButton uxEmailButton;

        private AppButton uxRejectButton;

        private AppButton uxApproveButton;

        /// <summary>
        /// Builds only the designer controls; no toolbar, menu, security or layout adjustment runs
        /// here.
        /// </summary>
        public PurchaseOrderForm()
        {
            this.InitializeComponent();
        }

        public PurchaseOrderForm(ApplicationUserContext userContext, DOAccPurchaseOrder order)
            : base(userContext, order)
        {
            // InitializeComponent must run first, because InitializeFormElements reads
            // uxOrderHeader and uxWorkflowButton and would hit null fields otherwise.
            this.InitializeComponent();
            this.InitializeFormElements();

            this.InitializeComponentApp();

            // The width is captured before ReplaceSaveButton so it can be restored after that call
            // has changed the button's size.
            int defaultWorkflowButtonWidth = this.uxWorkflowButton.Size.Width;

            // The header's right needs to be kept 20 pixels from the button,
            // this will cause the header to keep the button 20 pixels from the 
            // right side of the screen
            this.SetButtonRightAlignment(this.uxOrderHeader.Right - 20);

            // Use the workflow button as the default, hide the save button
            this.ReplaceSaveButton(this.uxWorkflowButton);

            // Resize and reposition the button
            this.uxWorkflowButton.Location = new Point(this.uxWorkflowButton.Location.X - (defaultWorkflowButtonWidth - this.uxWorkflowButton.Width), this.uxWorkflowButton.Location.Y);
            // With a width of 128 captured and 100 after replacement, X moves left by 28 and the
            // width returns to 128, so the right edge stays where the replacement put it.
            this.uxWorkflowButton.Size = new Size(defaultWorkflowButtonWidth, this.uxWorkflowButton.Height);
        }

        /// <summary>
        /// Adds a Save and a Print toolbar item with a separator between them, plus a File menu
        /// with Save on Ctrl+S, then applies security to the header and the workflow button.
        /// </summary>
        private void InitializeFormElements()
        {
            // Toolbar
            this.AddToolItem(this.mainTool.Items, ClientImages.IconSave, null, CommonConstants.toolSave, CommonConstants.commSave);
            this.mainTool.Items.Add(new ToolStripSeparator());
            this.AddToolItem(this.mainTool.Items, ClientImages.IconPrint, "Print", "Print", CommonConstants.comPrint);

            //// Menu
            ToolStripMenuItem fileMenu = this.AddMenuItem(this.mainMenu.Items, CommonConstants.menuFiles);

            this.AddMenuItem(fileMenu.DropDownItems, ClientImages.IconSave, CommonConstants.toolSave, Keys.S | Keys.Control, CommonConstants.commSave);

            /* Check Security - BEGIN */

            // Restrict the order header only when the order is not new
            if (this.CurrentDataObject.PersistenceStatus != ObjectPersistenceStatus.New)
            {
                // Only existing orders are restricted. Without the view right the whole header is
                // hidden; with view but no edit right it stays visible but disabled.
                if (!base.HasSecurityRight(SecurityRight.AccountingPurchaseOrdersTabsBasicsView))
                {
                    this.uxOrderHeader.Visible = false;
                }
                else if (!base.HasSecurityRight(SecurityRight.AccountingPurchaseOrdersTabsBasicsEdit))
                {
                    this.uxOrderHeader.Enabled = false;
                }
            }

            // Because this button also acts as the save button, a user without the functions right
            // loses both the workflow menu and that save path.
            this.uxWorkflowButton.Enabled = base.HasSecurityRight(SecurityRight.AccountingPurchaseOrdersFunctions);
            /* Check Security - END */
        }

        /// <summary>
        /// Objects that are not purchase orders are ignored. Status sets the first enabled state,
        /// and the security checks can then only turn buttons off, never on.
        /// </summary>
        protected override void BindFormData(DOBase dataObject)
        {
            if (dataObject is DOAccPurchaseOrder purchaseOrder)
            {
                PurchaseOrderStatus status = purchaseOrder.OrderStatus;

                // Enable the buttons
                if (status == PurchaseOrderStatus.Approved)
                {
                    this.uxPOButton.Enabled = true;
                    this.uxEmailButton.Enabled = true;

                    this.uxApproveButton.Enabled = false;
                    this.uxRejectButton.Enabled = false;
                }
                else
                {
                    this.uxPOButton.Enabled = false;
                    this.uxEmailButton.Enabled = false;

                    this.uxApproveButton.Enabled = true;
                    this.uxRejectButton.Enabled = true;
                }

                // Apply security
                this.uxPOButton.Enabled = this.uxPOButton.Enabled && base.HasSecurityRight(SecurityRight.AccountingPurchaseOrdersFunctionsPrint);
                // Email is gated by the same print right as Print, so a user who lacks it loses
                // both even on an approved order.
                this.uxEmailButton.Enabled = this.uxEmailButton.Enabled && base.HasSecurityRight(SecurityRight.AccountingPurchaseOrdersFunctionsPrint);
                this.uxApproveButton.Enabled = this.uxApproveButton.Enabled && base.HasSecurityRight(SecurityRight.AccountingPurchaseOrdersFunctionsApprove);
                this.uxRejectButton.Enabled = this.uxRejectButton.Enabled && base.HasSecurityRight(SecurityRight.AccountingPurchaseOrdersFunctionsCancel);
            }
        }

        /// <summary>
        /// Ignores both parameters and reads the form's own data objects instead. The wait cursor
        /// is restored in every case.
        /// </summary>
        protected override void Persist(DOBase originalDataObject, DOBase currentDataObject)
        {
            Cursor preCursor = Cursor.Current;
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                DOAccPurchaseOrder original = (DOAccPurchaseOrder)this.OriginalDataObject;
                DOAccPurchaseOrder current = (DOAccPurchaseOrder)this.CurrentDataObject;

                // Check if the purchase order is linked to a VehicleExp
                if (current.PersistenceStatus != ObjectPersistenceStatus.New)
                {
                    BFVehicle bfVehicle = this.GetBFVehicle(base.CurrentUserContext);
                    current.Vehicle = bfVehicle.SelectVehicle(current.VehicleId, false);
                    string message = string.Empty;

                    // Only an approved order with a vehicle expense that is not an estimate adds
                    // the attached-expense line.
                    if (current.OrderStatus == PurchaseOrderStatus.Approved)
                    {
                        DOVehicleExp vehicleExpense = bfVehicle.SelectVehicleExpense(DataObjectType.VehicleExpPurchaseOrder, current.Id);
                        if (vehicleExpense != null && !vehicleExpense.IsEstimate)
                        {
                            message = message + CommonConstants.commMessageErrPurchaseOrderAttachedToVecExp + Environment.NewLine;
                        }
                    }

                    if (bfVehicle.IsVehicleReadOnly(current.Vehicle))
                    {
                        message = message + CommonConstants.commMessageErrVeicleReadOnly + Environment.NewLine;
                    }

                    // Each failed check appends one line. The box offers only OK, after which
                    // execution continues on to the save below.
                    if (message.Length > 0)
                    {
                        this.ShowMessage(CommonConstants.commMessageTitleErrPurchaseOrderSave, CommonConstants.commMessageErrPurchaseOrderSave + Environment.NewLine + Environment.NewLine + message, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }

                // Manage workflows
                DOAccPurchaseOrderWorkflow workflow = new DOAccPurchaseOrderWorkflow();
                // Passes the header's SetAtSupplier flag to the save as part of the workflow
                // object.
                workflow.SetAtSupplier = this.uxOrderHeader.SetAtSupplier;

                // Save
                this.GetBFAccounting(base.CurrentUserContext).SavePurchaseOrder(original, current, workflow);
                this.SetStatusSummary(CommonConstants.commStateSaved);
            }
            catch
            {
                // Clears DialogResult so a modal form does not close on the failed save, then
                // rethrows the original exception to the caller.
                base.DialogResult = DialogResult.None;
                throw;
            }
            finally
            {
                Cursor.Current = preCursor;
            }
        }

        /// <summary>
        /// Commands raised on the form itself take the same path as header commands and button
        /// clicks.
        /// </summary>
        private void PurchaseOrderForm_CommandInvoked(object sender, CommandEventArgs e)
        {
            this.uxWorkflowButton_Command(sender, e);
        }

        /// <summary>
        /// Each click handler only wraps one command constant and passes the form as sender, so the
        /// dispatcher holds all the behavior.
        /// </summary>
        private void uxPOButton_Click(object sender, EventArgs e)
        {
            CommandEventArgs commandeventargs = new CommandEventArgs(CommonConstants.comPrint);
            this.uxWorkflowButton_Command(this, commandeventargs);
        }

        private void uxEmailButton_Click(object sender, EventArgs e)
        {
            CommandEventArgs commandeventargs = new CommandEventArgs(CommonConstants.commEmailPurchaseOrder);
            this.uxWorkflowButton_Command(this, commandeventargs);
        }

        private void uxApproveButton_Click(object sender, EventArgs e)
        {
            CommandEventArgs commandeventargs = new CommandEventArgs(CommonConstants.commApprovePurchaseOrder);
            this.uxWorkflowButton_Command(this, commandeventargs);
        }

        private void uxRejectButton_Click(object sender, EventArgs e)
        {
            CommandEventArgs commandeventargs = new CommandEventArgs(CommonConstants.commCancelPurchaseOrder);
            this.uxWorkflowButton_Command(this, commandeventargs);
        }

        private void uxWorkflowMenuItemRepeatForVehicle_Click(object sender, EventArgs e)
        {
            CommandEventArgs commandeventargs = new CommandEventArgs(CommonConstants.commCreateOrdRepeatForVehicle);
            this.uxWorkflowButton_Command(this, commandeventargs);
        }

        private void uxWorkflowMenuItemRepeatForSupplier_Click(object sender, EventArgs e)
        {
            CommandEventArgs commandeventargs = new CommandEventArgs(CommonConstants.commCreateOrdRepeatForSupplier);
            this.uxWorkflowButton_Command(this, commandeventargs);
        }

        private void uxWorkflowMenuItemRepeat_Click(object sender, EventArgs e)
        {
            CommandEventArgs commandeventargs = new CommandEventArgs(CommonConstants.commCreateOrdRepeat);
            this.uxWorkflowButton_Command(this, commandeventargs);
        }

        private void uxOrderHeader_CommandInvoked(object sender, CommandEventArgs e)
        {
            this.uxWorkflowButton_Command(sender, e);
        }

        /// <summary>
        /// Unlike Persist, this resets the cursor to Default rather than to whatever it was before
        /// the command ran.
        /// </summary>
        private void uxWorkflowButton_Command(object sender, CommandEventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                this.AppForm_WorkflowButtonCommandEx(sender, e);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Does nothing when the current object is not a purchase order; a command that matches
        /// none of the branches is silently ignored.
        /// </summary>
        private void AppForm_WorkflowButtonCommandEx(object sender, CommandEventArgs e)
        {
            DOAccPurchaseOrder order = this.CurrentDataObject as DOAccPurchaseOrder;

            if (order != null)
            {
                if (e.Command == CommonConstants.commSave)
                {
                    this.Save();
                }
                else if (e.Command == CommonConstants.commCreateOrdRepeatForVehicle)
                {
                    this.CreateNewVehicleOrder(order, true, false);
                }
                else if (e.Command == CommonConstants.commCreateOrdRepeatForSupplier)
                {
                    this.CreateNewVehicleOrder(order, false, true);
                }
                else if (e.Command == CommonConstants.commCreateOrdRepeat)
                {
                    this.CreateNewVehicleOrder(order, true, true);
                }
                else if (e.Command == CommonConstants.comPrint)
                {
                    this.PrintPurchaseOrder(order);
                }
                else if (e.Command == CommonConstants.commEmailPurchaseOrder)
                {
                    this.EmailPurchaseOrder(order);
                }
                else if (e.Command == CommonConstants.commApprovePurchaseOrder)
                {
                    this.ApprovePurchaseOrder(order);
                }
                else if (e.Command == CommonConstants.commCancelPurchaseOrder)
                {
                    this.CancelPurchaseOrder(order);
                }
                else if (e.Command == CommonConstants.commCreateFormSupplier)
                {
                    // Create form
                    CommandEventArgs eArgs = new CommandEventArgs(CommonConstants.commCreateFormSupplier);
                    // A null form or a dialog closed without OK leaves the order untouched. On OK
                    // the new supplier's Id is assigned and the header is rebound to show it.
                    AppFormBase parentForm = this.OnCreateFormCommandInvoked(this, eArgs);
                    if (parentForm != null)
                    {
                        if (parentForm.ShowDialog(this) == DialogResult.OK)
                        {
                            order.SupplierId = parentForm.CurrentDataObject.Id;
                            this.uxOrderHeader.Bind(order);
                        }
                    }
                }
                else if (e.Command == CommonConstants.commCreateFormCategory)
                {
                    BFEnvironment environment = this.GetBFEnvironment(base.CurrentUserContext);
                    // Builds an empty vehicle-expense category lookup and lets the user fill it in
                    // a dialog. Cancelling discards it unsaved and leaves the order as it was.
                    DOLookupExternal lookup = environment.CreateLookupExternal(VehicleClass.None, LookupExternalCollection.VehicleExpenseCategories);

                    EditLookupExternalDialog editLookupExternal = new EditLookupExternalDialog(this.CurrentUserContext, lookup);
                    if (editLookupExternal.ShowDialog(this) == DialogResult.OK)
                    {
                        // Save the lookup item first before it is referenced by the order
                        environment.SaveLookupExternal(null, lookup);

                        // Reference this from the order
                        order.CategoryId = lookup.LookupExternalId;
                        order.Category = lookup;

                        this.uxOrderHeader.Bind(order);
                    }
                }
            }
        }

        /// <summary>
        /// Saves the source order, then swaps in a freshly created order carrying the source's
        /// vehicle id, supplier id, or both. The (true,false), (false,true) and (true,true) calls
        /// correspond to the three repeat menu items.
        /// </summary>
        private void CreateNewVehicleOrder(DOAccPurchaseOrder source, bool useVehicle, bool useSupplier)
        {
            if (source != null)
            {
                // Save original
                this.Save();

                // Copy values
                Guid vehicleId = source.VehicleId;
                // Both ids are read before CurrentDataObject is replaced, because source is not
                // read again afterwards.
                Guid supplierId = source.SupplierId;

                // Set new values
                DOAccPurchaseOrder destination = this.GetBFAccounting(this.CurrentUserContext).CreatePurchaseOrder((DOVehicle)null, (DOContactBase)null);
                this.CurrentDataObject = destination;
                // The copy is taken before the ids are assigned, so OriginalDataObject keeps the
                // blank order and the carried ids differ from it.
                this.OriginalDataObject = destination.Copy();

                if (useVehicle)
                {
                    destination.VehicleId = vehicleId;
                }

                if (useSupplier)
                {
                    destination.SupplierId = supplierId;
                }

                this.Rebind(this.CurrentDataObject);
                // Focus moves to the header so the user can edit the new order straight away.
                this.uxOrderHeader.Focus();
            }
        }

        private void PrintPurchaseOrder(DOAccPurchaseOrder source)
        {
            if (source != null)
            {
                // Rejects orders that are not approved before any save. This path can be reached
                // by commands from the header or form even while the Print button is disabled.
                if (source.OrderStatus != PurchaseOrderStatus.Approved)
                {
                    this.ShowMessage(CommonConstants.commMessageErrTitleReport, CommonConstants.commMessageTextErrReportMfpOrderFormPrint, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                // Save original
                this.Save();

                // Run report
                DOReportSpec reportSpec = this.GetBFEnvironment(this.CurrentUserContext).SelectReportSpec(ExternalConstants.ReportSpecId_AccPurchaseOrder);
                this.CommandReportLaunchPurchaseOrder(reportSpec, source);
            }
        }

        /// <summary>
        /// Saves first, then opens an email dialog that attaches the purchase-order report for a
        /// one-item order list. It addresses the supplier, sets a reply-to address from the facade,
        /// and fills a body built from the order, its creator, its vehicle and its dealership.
        /// </summary>
        private void EmailPurchaseOrder(DOAccPurchaseOrder source)
        {
            if (source != null)
            {
                // Save original
                this.Save();

                // Create report param
                DOBaseCollection purchaseOrders = new DOBaseCollection();
                purchaseOrders.Add(source);

                DOBaseCollection reportParams = new DOBaseCollection();
                // The report receives the order list as a single parameter under the
                // purchase-order-list criteria name.
                reportParams.Add(new DOReportParam() { Name = CommonConstants.FieldCriteriaPurchaseOrderList, ParamValue = purchaseOrders });

                // Create data
                string supplierRelyTo = this.GetBFAccounting(this.CurrentUserContext).SelectPurchaseOrderReplyToEmailOverride(source);

                // Display 
                EmailMessageDialog emailDialog = new EmailMessageDialog(this.CurrentUserContext);
                emailDialog.AddAttachment(source.Caption, ExternalConstants.ReportSpecId_AccPurchaseOrder, reportParams);
                emailDialog.AddMailTo(source.SupplierId);
                emailDialog.AddMailReplyTo(supplierRelyTo);

                string orderDateStr = source.OrderDate.ToString(CommonConstants.FormatDate);
                // The contact of the user who created the order is named as point of contact in
                // the body, and the sign-off uses the current user's first name.
                DOContact userConact = this.GetBFCompany(this.CurrentUserContext).SelectUser(source.CreatedBy);
                string mailBody = "Hello, " +
                                  Environment.NewLine +
                                  Environment.NewLine +
                                  "Attached is Purchase Order number " + String.Format("{0:d}", source.OrderNo) + ", dated " + orderDateStr + ", for " + source.Description + ". The sum amount of this order is " + source.OrderAmount.ToString(CommonConstants.FormatMoneyWCurr) + ". Our point of contact is " + userConact.FirstName + " " + userConact.Name + " for the following vehicle: " +
                                  Environment.NewLine +
                                  Environment.NewLine +
                                  source.Vehicle.YearManuModelCaption +
                                  Environment.NewLine +
                                  string.Format("S# {0} - ", source.Vehicle.StockNo) + "C# " + source.Vehicle.ChassisNo + " - VIN " + source.Vehicle.VIN + " - Reg " + source.Vehicle.RegNo +
                                  Environment.NewLine +
                                  Environment.NewLine +
                                  "If you have any questions regarding this or any other order, please contact me at your convenience. " +
                                  Environment.NewLine +
                                  Environment.NewLine +
                                  this.CurrentUserContext.OwnerContact.FirstName + " " + source.Dealership.LegalName +
                                  Environment.NewLine +
                                  (string.IsNullOrWhiteSpace(source.Dealership.Phone) ? string.Empty : "Phone " + source.Dealership.Phone + Environment.NewLine) +
                                  (string.IsNullOrWhiteSpace(source.Dealership.Website) ? string.Empty : "Web " + source.Dealership.Website);

                // Dealership phone and website lines are left out when blank. A phone line ends
                // with a newline, while a website line ends the body.
                emailDialog.AddMailBody(mailBody);
                emailDialog.AddMailSubject("Purchase Order " + String.Format("{0:d}", source.OrderNo) + ", " + source.Dealership.LegalName);

                // The confirmation appears only when the dialog returns OK.
                if (emailDialog.ShowDialog(this) == DialogResult.OK)
                {
                    this.ShowMessage(CommonConstants.commEmailSendPurchaseOrder, CommonConstants.commEmailSendPurchaseOrderConfirm, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// Fills the source, passes the stored original and the source to the facade's approve
        /// call, then resets the original to a fresh copy so the form shows no pending edits before
        /// rebinding.
        /// </summary>
        private void ApprovePurchaseOrder(DOAccPurchaseOrder source)
        {
            if (source != null)
            {
                // Re-Read Original data for updated settings
                this.Fill(source);

                // Persist at database
                this.GetBFAccounting(this.CurrentUserContext).ApprovePurchaseOrder((DOAccPurchaseOrder)this.OriginalDataObject, source);

                // Set to current
                this.CurrentDataObject = source;
                this.OriginalDataObject = source.Copy();

                // Re-Bind controls
                this.Rebind(source);
            }
        }

        /// <summary>
        /// Reached from the Reject button. It follows the same fill, facade call, original reset
        /// and rebind steps as approval, but calls CancelPurchaseOrder.
        /// </summary>
        private void CancelPurchaseOrder(DOAccPurchaseOrder source)
        {
            if (source != null)
            {
                // Re-Read Original data for updated settings
                this.Fill(source);

                // Persist at database
                this.GetBFAccounting(this.CurrentUserContext).CancelPurchaseOrder((DOAccPurchaseOrder)this.OriginalDataObject, source);

                // Set to current
                this.CurrentDataObject = source;
                this.OriginalDataObject = source.Copy();

                // Re-Bind controls
                this.Rebind(source);
            }
        }

        /// <summary>
        /// Passes the header's create-form request on to the base and returns the resulting form,
        /// or null, to the header.
        /// </summary>
        private AppFormBase PurchaseOrderForm_CreateFormCommandInvoked(object sender, CommandEventArgs e)
        {
            return this.OnCreateFormCommandInvoked(sender, e);
        }

        /// <summary>
        /// Disposes the container that owns the workflow context menu before the base disposes the
        /// form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the five buttons sit in the inherited bottom panel and are brought to
        /// the front, and equal minimum and maximum sizes fix the form at 960 by 640.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.uxOrderHeader = new PurchaseOrderHeader();
            this.uxOrderHeaderPanel = new System.Windows.Forms.Panel();
            this.uxWorkflowButton = new Welvorio.RichClient.MC3Controls.View.Base.AppSplitButton();
            this.uxWorkflowMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.uxWorkflowMenuItemRepeatForVehicle = new System.Windows.Forms.ToolStripMenuItem();
            this.uxWorkflowMenuItemRepeatForSupplier = new System.Windows.Forms.ToolStripMenuItem();
            this.uxWorkflowMenuItemRepeat = new System.Windows.Forms.ToolStripMenuItem();
            this.uxApproveButton = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.uxRejectButton = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.uxEmailButton = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.uxPOButton = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.pnlBottom.SuspendLayout();
            this.uxOrderHeaderPanel.SuspendLayout();
            this.uxWorkflowMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.uxWorkflowButton);
            this.pnlBottom.Controls.Add(this.uxApproveButton);
            this.pnlBottom.Controls.Add(this.uxPOButton);
            this.pnlBottom.Controls.Add(this.uxRejectButton);
            this.pnlBottom.Controls.Add(this.uxEmailButton);
            this.pnlBottom.Location = new System.Drawing.Point(0, 546);
            this.pnlBottom.Size = new System.Drawing.Size(944, 33);
            this.pnlBottom.TabIndex = 3;
            this.pnlBottom.Controls.SetChildIndex(this.uxEmailButton, 0);
            this.pnlBottom.Controls.SetChildIndex(this.uxRejectButton, 0);
            this.pnlBottom.Controls.SetChildIndex(this.uxPOButton, 0);
            this.pnlBottom.Controls.SetChildIndex(this.uxApproveButton, 0);
            this.pnlBottom.Controls.SetChildIndex(this.uxWorkflowButton, 0);
            // 
            // uxOrderHeader
            // 
            this.uxOrderHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uxOrderHeader.Location = new System.Drawing.Point(3, 3);
            this.uxOrderHeader.Name = "uxOrderHeader";
            this.uxOrderHeader.SetAtSupplier = false;
            this.uxOrderHeader.Size = new System.Drawing.Size(938, 524);
            this.uxOrderHeader.TabIndex = 0;
            this.uxOrderHeader.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.uxOrderHeader_CommandInvoked);
            this.uxOrderHeader.CreateFormCommandInvoked += new Welvorio.RichClient.MC3Controls.View.Base.CreateFormCommandInvokedEventHandler(this.PurchaseOrderForm_CreateFormCommandInvoked);
            // 
            // uxOrderHeaderPanel
            // 
            this.uxOrderHeaderPanel.Controls.Add(this.uxOrderHeader);
            this.uxOrderHeaderPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uxOrderHeaderPanel.Location = new System.Drawing.Point(0, 49);
            this.uxOrderHeaderPanel.Name = "uxOrderHeaderPanel";
            this.uxOrderHeaderPanel.Padding = new System.Windows.Forms.Padding(3);
            this.uxOrderHeaderPanel.Size = new System.Drawing.Size(944, 530);
            this.uxOrderHeaderPanel.TabIndex = 2;
            // 
            // uxWorkflowButton
            // 
            this.uxWorkflowButton.AlwaysDropDown = true;
            this.uxWorkflowButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.uxWorkflowButton.ClickedImage = Welvorio.Utilities.Common.Resources.ClientImages.ImageArrowDownBlack;
            this.uxWorkflowButton.ContextMenuStrip = this.uxWorkflowMenu;
            this.uxWorkflowButton.DisabledImage = Welvorio.Utilities.Common.Resources.ClientImages.ImageArrowDownDisabled;
            this.uxWorkflowButton.FocusedImage = Welvorio.Utilities.Common.Resources.ClientImages.ImageArrowDownBlue;
            this.uxWorkflowButton.HoverImage = Welvorio.Utilities.Common.Resources.ClientImages.ImageArrowDownWhite;
            this.uxWorkflowButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.uxWorkflowButton.ImageKey = "(SPLIT_BUTTON_NORMAL)";
            this.uxWorkflowButton.Location = new System.Drawing.Point(577, 3);
            this.uxWorkflowButton.Name = "uxWorkflowButton";
            this.uxWorkflowButton.NormalImage = Welvorio.Utilities.Common.Resources.ClientImages.ImageArrowDownBlack;
            this.uxWorkflowButton.Size = new System.Drawing.Size(128, 26);
            this.uxWorkflowButton.TabIndex = 4;
            this.uxWorkflowButton.Text = "Workflow ";
            this.uxWorkflowButton.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.uxWorkflowButton.UseVisualStyleBackColor = true;
            // 
            // uxWorkflowMenu
            // 
            this.uxWorkflowMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uxWorkflowMenuItemRepeatForVehicle,
            this.uxWorkflowMenuItemRepeatForSupplier,
            this.uxWorkflowMenuItemRepeat});
            this.uxWorkflowMenu.Name = "uxBindingMenu";
            this.uxWorkflowMenu.Size = new System.Drawing.Size(204, 70);
            // 
            // uxWorkflowMenuItemRepeatForSupplier
            // 
            this.uxWorkflowMenuItemRepeatForSupplier.Name = "uxWorkflowMenuItemRepeatForSupplier";
            this.uxWorkflowMenuItemRepeatForSupplier.Size = new System.Drawing.Size(203, 22);
            this.uxWorkflowMenuItemRepeatForSupplier.Text = "Repeat Order for Supplier";
            this.uxWorkflowMenuItemRepeatForSupplier.Click += new System.EventHandler(this.uxWorkflowMenuItemRepeatForSupplier_Click);
            // 
            // uxWorkflowMenuItemRepeatForVehicle
            // 
            this.uxWorkflowMenuItemRepeatForVehicle.Name = "uxWorkflowMenuItemRepeatForVehicle";
            this.uxWorkflowMenuItemRepeatForVehicle.Size = new System.Drawing.Size(203, 22);
            this.uxWorkflowMenuItemRepeatForVehicle.Text = "Repeat Order for Vehicle";
            this.uxWorkflowMenuItemRepeatForVehicle.Click += new System.EventHandler(this.uxWorkflowMenuItemRepeatForVehicle_Click);
            // 
            // uxWorkflowMenuItemRepeat
            // 
            this.uxWorkflowMenuItemRepeat.Name = "uxWorkflowMenuItemRepeat";
            this.uxWorkflowMenuItemRepeat.Size = new System.Drawing.Size(203, 22);
            this.uxWorkflowMenuItemRepeat.Text = "Repeat Order";
            this.uxWorkflowMenuItemRepeat.Click += new System.EventHandler(this.uxWorkflowMenuItemRepeat_Click);
            // 
            // uxApproveButton
            // 
            this.uxApproveButton.Caption = "Approve";
            this.uxApproveButton.Location = new System.Drawing.Point(243, 3);
            this.uxApproveButton.Name = "uxApproveButton";
            this.uxApproveButton.Size = new System.Drawing.Size(107, 26);
            this.uxApproveButton.TabIndex = 2;
            this.uxApproveButton.Click += new System.EventHandler(this.uxApproveButton_Click);
            // 
            // uxRejectButton
            // 
            this.uxRejectButton.Caption = "Reject";
            this.uxRejectButton.Location = new System.Drawing.Point(357, 3);
            this.uxRejectButton.Name = "uxRejectButton";
            this.uxRejectButton.Size = new System.Drawing.Size(107, 26);
            this.uxRejectButton.TabIndex = 3;
            this.uxRejectButton.Click += new System.EventHandler(this.uxRejectButton_Click);
            // 
            // uxEmailButton
            // 
            this.uxEmailButton.Caption = "Email";
            this.uxEmailButton.Location = new System.Drawing.Point(128, 3);
            this.uxEmailButton.Name = "uxEmailButton";
            this.uxEmailButton.Size = new System.Drawing.Size(107, 26);
            this.uxEmailButton.TabIndex = 1;
            this.uxEmailButton.Click += new System.EventHandler(this.uxEmailButton_Click);
            // 
            // uxPOButton
            // 
            this.uxPOButton.Caption = "Print";
            this.uxPOButton.Location = new System.Drawing.Point(14, 3);
            this.uxPOButton.Name = "uxPOButton";
            this.uxPOButton.Size = new System.Drawing.Size(107, 26);
            this.uxPOButton.TabIndex = 0;
            this.uxPOButton.Click += new System.EventHandler(this.uxPOButton_Click);
            // 
            // PurchaseOrderForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(944, 601);
            this.Controls.Add(this.uxOrderHeaderPanel);
            this.MaximumSize = new System.Drawing.Size(960, 640);
            this.MinimumSize = new System.Drawing.Size(960, 640);
            this.Name = "PurchaseOrderForm";
            this.Text = "PurchaseOrderForm";
            this.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.PurchaseOrderForm_CommandInvoked);
            this.Controls.SetChildIndex(this.uxOrderHeaderPanel, 0);
            this.Controls.SetChildIndex(this.pnlBottom, 0);
            this.pnlBottom.ResumeLayout(false);
            this.uxOrderHeaderPanel.ResumeLayout(false);
            this.uxWorkflowMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
