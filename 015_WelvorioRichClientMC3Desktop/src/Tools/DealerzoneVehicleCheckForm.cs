/*
 * Lets a user work with vehicle checks for one vehicle. The user can download and view an existing
 * check report, buy a new check at one of up to two listed prices, or swap to a different
 * registration. Binding goes through BindFormData into BindVehicleCheck, which asks the
 * BFDealerzone facade for basic vehicle data, any existing check and the pricing list. It then
 * fills labels, stores the report name and reference, and enables panels according to the three
 * flags passed to the constructor. Button clicks become CommandEventArgs routed through
 * HandleCommand into HandleCommandMethod. Browse downloads the stored report reference, and Edit
 * buys the pricing held in the clicked button's Tag. When the facade reports that training is
 * needed, a training dialog is shown and, on OK, the same request is repeated once.
 */
using System;
using System.ComponentModel;
using Welvorio.RichClient.MC3Controls.View.Base;
using System.Windows.Forms;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.BusinessUtilities.Events;
using GarveRo.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Report;
using Welvorio.Utilities.Common.Exceptions;
using System.Drawing;

namespace Welvorio.RichClient.MC3Desktop.Tools
{
    public class DealerzoneVehicleCheckForm : AppFormBase
    {
        #region Constructors

        /// <summary>
        /// Builds only the designer controls: the three flags stay false, no button images are set
        /// and no user context or vehicle is attached.
        /// </summary>
        public DealerzoneVehicleCheckForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The flags are stored before any controls are created. enableNewPlateOrVIN shows the rego
        /// swap panel, enableExistingCheck enables View Check when a check exists, and
        /// enableNewCheck enables the purchase buttons.
        /// </summary>
        public DealerzoneVehicleCheckForm(ApplicationUserContext userContext, DOVehicle vehicle, bool enableNewPlateOrVIN, 
            bool enableExistingCheck, bool enableNewCheck)
            : base(userContext, vehicle)
        {
            EnableNewPlateOrVIN = enableNewPlateOrVIN;
            EnableExistingCheck = enableExistingCheck;
            EnableNewCheck = enableNewCheck;
            InitializeComponent();
            InitializeComponentApp();

            // Images and styles are applied only after InitializeComponent, because the buttons do
            // not exist before it runs.
            bSwap.SetImageSize(32, 32);
            bSwap.SetImage(Properties.Resources.swap32x32);
            bSwap.SetTextImageRelation(TextImageRelation.Overlay);
            bSwap.SetFlatStyle(FlatStyle.Flat);
            bViewReport.SetImageSize(48, 48);
            bViewReport.SetImageAlign(ContentAlignment.MiddleLeft);
            bViewReport.SetImage(Properties.Resources.html48x48);
            bUpdateReport.SetImageSize(48, 48);
            bUpdateReport.SetImageAlign(ContentAlignment.MiddleLeft);
            bUpdateReport.SetImage(Properties.Resources.browser48x48);
            bRegular.SetImageSize(48, 48);
            bRegular.SetImageAlign(ContentAlignment.MiddleLeft);
            bRegular.SetImage(Properties.Resources.CheckVehicleIcon);
            bBasic.SetImageSize(48, 48);
            bBasic.SetImageAlign(ContentAlignment.MiddleLeft);
            bBasic.SetImage(Properties.Resources.Basic);

            llContactSupport.SetLinkColor(Color.White);
        }

        #endregion

        #region Form ----------------------------------------------------------

        /// <summary>
        /// Adds no behaviour of its own to the base closing logic.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
        }

        /// <summary>
        /// IsBinding is cleared in finally, so a facade call that throws during the bind does not
        /// leave the flag set.
        /// </summary>
        protected override void BindFormData(DOBase dataObject)
        {
            try
            {
                IsBinding = true;
                BindVehicleCheck();
            }
            finally
            {
                IsBinding = false;
            }
        }

        #endregion Form

        #region New/Existing where visible condition

        /// <summary>
        /// Backing fields for the three Enable properties, all false by default. VisibleCost backs
        /// EnableNewPlateOrVIN.
        /// </summary>
        private bool VisibleNew = false;
        private bool VisibleExisting = false;
        private bool VisibleCost = false;

        private bool EnableNewCheck
        {
            get { return VisibleNew; }
            set { VisibleNew = value; }
        }

        private bool EnableExistingCheck
        {
            get { return VisibleExisting; }
            set { VisibleExisting = value; }
        }

        private bool EnableNewPlateOrVIN
        {
            get { return VisibleCost; }
            set { VisibleCost = value; }
        }

        #endregion

        #region DOBase member properties

        /// <summary>
        /// Name and reference of the existing check found by the last bind, or null when none
        /// exists. HandleCommandMethod reads both on Browse to download and title the report.
        /// </summary>
        private string _reportName = null;
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string ReportName
        {
            get { return _reportName; }
            set { _reportName = value; }
        }

        private string _reportReference = null;
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string ReportReference
        {
            get { return _reportReference; }
            set { _reportReference = value; }
        }

        #endregion DOBase

        #region Event handling

        /// <summary>
        /// CommandInvoked from the base form goes through the same wait-cursor wrapper as the
        /// buttons.
        /// </summary>
        private void HandleCommandInvoked(object sender, CommandEventArgs e)
        {
            HandleCommand(sender, e);
        }

        private void bViewReport_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Update Check issues Browse, which downloads the existing check by ReportReference rather
        /// than buying a new one.
        /// </summary>
        private void bUpdateReport_Click(object sender, EventArgs e)
        {
            CommandEventArgs args = new CommandEventArgs(AppCommands.Browse);
            HandleCommand(this, args);
        }

        /// <summary>
        /// Shared by both price buttons: the DOLookupExternal that BindVehicleCheck put in the
        /// button's Tag becomes the Edit command's data object. The button is disabled while the
        /// command runs and re-enabled in finally, also when the command throws.
        /// </summary>
        private void button_Click(object sender, EventArgs e)
        {
            AppButton button = sender as AppButton;

            try
            {
                button.Enabled = false;

                // Order chosen
                DOLookupExternal chosenExternalPricing = button.Tag as DOLookupExternal;

                CommandEventArgs args = new CommandEventArgs(AppCommands.Edit, chosenExternalPricing);
                HandleCommand(this, args);
            }
            finally
            {
                button.Enabled = true;
            }
        }

        /// <summary>
        /// Holds the previous AcceptButton while the rego box has focus. While the box has focus,
        /// Enter triggers bSwap; leaving the box restores the earlier default button.
        /// </summary>
        IButtonControl savedAcceptButton;

        private void tbRegNo_Enter(object sender, EventArgs e)
        {
            savedAcceptButton = AcceptButton;
            AcceptButton = (IButtonControl)bSwap;
        }

        private void tbRegNo_Leave(object sender, EventArgs e)
        {
            AcceptButton = savedAcceptButton;
        }

        private void bSwap_Click(object sender, EventArgs e)
        {
            SwapPlates();
        }

        /// <summary>
        /// The cursor is reset in finally, so an exception from the command still restores the
        /// default cursor.
        /// </summary>
        private void HandleCommand(object sender, CommandEventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                HandleCommandMethod(sender, e);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// The facade and current vehicle are fetched for every command. Browse downloads by
        /// ReportReference. Edit asks for confirmation, then buys a report for the chosen pricing.
        /// A UserInterfaceException with any message other than the training-needed constant is
        /// rethrown to the caller.
        /// </summary>
        private void HandleCommandMethod(object sender, CommandEventArgs e)
        {
            BFDealerzone bf = GetBFDealerzone(CurrentUserContext);
            DOVehicle vehicle = (DOVehicle)CurrentDataObject;

            if (e.Command == AppCommands.Browse)
            {
                try
                {
                    // Report bytes come back in TemporaryFieldObject1; the as cast gives null if
                    // that field is not a byte array.
                    DOLookupExternal getExistingCheck = bf.DownloadCheck(ReportReference);

                    ShowReport(ReportName, getExistingCheck.TemporaryFieldObject1 as byte[]);
                }
                catch (UserInterfaceException exception)
                {
                    // On the training-needed message, CarCheckTrainingForm is shown. Only an OK
                    // result records training and repeats the download once; any other result ends
                    // the command with no report.
                    if (exception.Message == AppCommands.CarCheckTrainingNeeded)
                    {
                        // The cursor active before the dialog is restored after OK, so the
                        // repeated request runs under it.
                        Cursor savedCursor = Cursor.Current;

                        using (CarCheckTrainingForm carCheckTrainingForm = new CarCheckTrainingForm(CurrentUserContext,
                            CurrentUserContext.OwnerContact))
                        if (carCheckTrainingForm.ShowDialog(this) == DialogResult.OK)
                        {
                            Cursor.Current = savedCursor;

                            // Training is recorded through the facade before the request is
                            // repeated.
                            bf.CarcheckTrainingComplete();

                            DOLookupExternal getExistingCheck = bf.DownloadCheck(ReportReference);

                            ShowReport(ReportName, getExistingCheck.TemporaryFieldObject1 as byte[]);
                        }
                    }
                    else
                    {
                        throw exception;
                    }
                }
            }
            else if (e.Command == AppCommands.Edit)
            {
                // Order chosen
                DOLookupExternal chosenExternalPricing = e.DataObject as DOLookupExternal;

                // The question is built from the chosen pricing's Name and Comment; answering No
                // ends the command with nothing bought.
                DialogResult response = MessageBox.Show(
                    String.Format(AppCommands.ConfirmPurchaseCheckYesOrNo, chosenExternalPricing.Name, chosenExternalPricing.Comment),
                        AppCommands.CheckVehicleYesOrNo, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (response == DialogResult.Yes)
                {
                    // With no current vehicle nothing is purchased, even after Yes.
                    if (vehicle != null)
                    {
                        // The report title comes from the returned check's Name, not from
                        // ReportName. Rebinding afterwards reloads the existing-check panel,
                        // ReportName and ReportReference from the facade.
                        try
                        {
                            // Purchase a report
                            DOLookupExternal externalCheck = bf.GenerateVehicleCheckReport(chosenExternalPricing, vehicle);

                            // A new report has actually been generated so let'sd show it
                            ShowReport(externalCheck.Name, externalCheck.TemporaryFieldObject1 as byte[]);

                            // Rebind the form
                            BindFormData(CurrentDataObject);
                        }
                        catch (UserInterfaceException exception)
                        {
                            // Same training path as for Browse: after OK and recording training,
                            // the purchase is tried once more.
                            if (exception.Message == AppCommands.CarCheckTrainingNeeded)
                            {
                                Cursor savedCursor = Cursor.Current;

                                using (CarCheckTrainingForm carCheckTrainingForm = new CarCheckTrainingForm(CurrentUserContext,
                                    CurrentUserContext.OwnerContact))
                                if (carCheckTrainingForm.ShowDialog(this) == DialogResult.OK)
                                {
                                    Cursor.Current = savedCursor;

                                    bf.CarcheckTrainingComplete();

                                    // Purchase a report
                                    DOLookupExternal externalCheck = bf.GenerateVehicleCheckReport(chosenExternalPricing, vehicle);

                                    // A new report has actually been generated so let'sd show it
                                    ShowReport(externalCheck.Name, externalCheck.TemporaryFieldObject1 as byte[]);

                                    // Rebind the form
                                    BindFormData(CurrentDataObject);
                                }
                            }
                            else
                            {
                                throw exception;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Replaces both CurrentDataObject and OriginalDataObject with a new vehicle holding only
        /// the upper-cased rego, then rebinds. Any exception is shown to the user instead of
        /// propagating. The prompt check then uses whatever CurrentDataObject holds, which is still
        /// the previous vehicle if the failure came before the assignment.
        /// </summary>
        private void SwapPlates()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                DOVehicle newDOVehicle = new DOVehicle(); 
                // For example, a box value of "abc123" gives RegNo "ABC123".
                newDOVehicle.RegNo = tbRegNo.Value.ToUpper();

                CurrentDataObject = newDOVehicle;
                OriginalDataObject = newDOVehicle;

                Rebind(CurrentDataObject);
            }
            catch (Exception exception)
            {
                // A failed swap is reported to the user.
                ShowMessage(exception);
            }
            finally
            {
                // The cursor is reset whether or not the swap succeeds.
                Cursor.Current = Cursors.Default;
            }

            // A prompt set during binding from the basic data's TemporaryFieldString1 is shown as
            // a warning, after the cursor has been reset.
            if ((CurrentDataObject != null) && !String.IsNullOrEmpty(CurrentDataObject.Prompt))
            {
                ShowMessage(Welvorio.Utilities.Common.Constants.GeneralConstants.ApplicationName, CurrentDataObject.Prompt,
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Does nothing when there is no current vehicle, leaving the controls as they were.
        /// Otherwise it calls the facade in order for basic data, the existing check and pricing,
        /// and then sets panel states.
        /// </summary>
        private void BindVehicleCheck()
        {
            DOVehicle vehicle = (DOVehicle)CurrentDataObject;

            if (vehicle != null)
            {
                BFDealerzone bf = GetBFDealerzone(CurrentUserContext);

                DOLookupExternal photoCheck = bf.GetBasicVehicleData(vehicle);

                // lRego shows Reference and Name joined by AppCommands.Spaces3. When Name is
                // empty, the Reference is followed by AppCommands.SelectedRegistrationRemoved
                // instead.
                if (!String.IsNullOrEmpty(photoCheck.Name))
                {
                    lRego.Caption = photoCheck.Reference + AppCommands.Spaces3 + photoCheck.Name;
                }
                else
                {
                    lRego.Caption = photoCheck.Reference + AppCommands.SelectedRegistrationRemoved; 
                }

                // A non-empty value becomes the Prompt and later disables purchasing; an empty one
                // leaves any earlier Prompt in place.
                if (!String.IsNullOrEmpty(photoCheck.TemporaryFieldString1))
                {
                    CurrentDataObject.Prompt = photoCheck.TemporaryFieldString1;
                }
                
                if (EnableNewPlateOrVIN)
                {
                    panelNewRegistration.Visible = true;
                }
                else
                {
                    panelNewRegistration.Visible = false;
                }

                DOLookupExternal existingCheck = bf.FindExistingCheck(vehicle);

                lPrice.ResetForeColor();
                
                if (existingCheck != null)
                {
                    lPrice.Caption = existingCheck.Description;
                    ReportName = existingCheck.Name;
                    ReportReference = existingCheck.Reference;

                    BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);

                    // An existing check older than 30 days is shown in red. For example, a check
                    // created on day 0 turns red once the current time passes day 30. The server's
                    // date is used, not the local clock; the colour is reset to its default
                    // earlier in each bind.
                    if (existingCheck.CreatedDate.AddDays(30) < bfEnvironment.GetCurrentDateTime())
                    {
                        lPrice.ForeColor = Color.Red;
                    }
                }
                else
                {
                    lPrice.Caption = AppCommands.NoExistingCheckOnVehicle;
                    ReportName = null;
                    ReportReference = null;
                }

                // The existing-check panel is enabled only when a check exists. Inside it, View
                // Check also needs EnableExistingCheck, while Update Check follows the panel
                // alone.
                if (existingCheck != null)
                {
                    panelExistingCheck.Enabled = true;

                    if (EnableExistingCheck)
                    {
                        bViewReport.Enabled = true;
                    }
                    else
                    {
                        bViewReport.Enabled = false;
                    }
                }
                else
                {
                    panelExistingCheck.Enabled = false;
                }
                
                // Both price buttons are hidden first, so a pricing list shorter than on the last
                // bind hides the unused button.
                bRegular.Visible = false;

                bBasic.Visible = false;

                // Pricing is positional: index 0 fills bRegular and index 1 fills bBasic, and any
                // further entries are ignored. A one-item list shows only bRegular.
                DOBaseCollection pricing = bf.GetVehicleCheckPricing();

                DOLookupExternal priceRego = (pricing.Count > 0) ? (DOLookupExternal)pricing[0] : null;
                DOLookupExternal priceBasic = (pricing.Count > 1) ? (DOLookupExternal)pricing[1] : null;

                if (priceRego != null)
                {
                    bRegular.Visible = true;
                    bRegular.Tag = priceRego;
                    // The caption has two lines, each prefixed with
                    // AppCommands.RegularCheckComment: the Name, then the Comment. The Description
                    // becomes the tooltip.
                    bRegular.Caption = AppCommands.RegularCheckComment + priceRego.Name +
                        Environment.NewLine + AppCommands.RegularCheckComment + priceRego.Comment;
                    bRegular.ToolTip = priceRego.Description;
                }

                if (priceBasic != null)
                {
                    bBasic.Visible = true;
                    bBasic.Tag = priceBasic;
                    bBasic.Caption = AppCommands.RegularCheckComment + priceBasic.Name +
                        Environment.NewLine + AppCommands.RegularCheckComment + priceBasic.Comment;
                    bBasic.ToolTip = priceBasic.Description;
                }

                // Purchasing is enabled only when the basic data carried no prompt and
                // EnableNewCheck is set. Otherwise the pricing panel is disabled, although its
                // buttons may still be visible.
                if ((photoCheck != null) && string.IsNullOrEmpty(photoCheck.TemporaryFieldString1))
                {
                    if (EnableNewCheck)   // 1161-3 New check, can choose one to purchase 
                    {
                        panelExternalCheckPricing.Enabled = true;
                    }
                    else
                    {
                        panelExternalCheckPricing.Enabled = false;
                    }
                }
                else
                {
                    panelExternalCheckPricing.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Wraps the bytes in a DOReportSpec with the report MIME type constant. It opens a
        /// ReportForm with Show rather than ShowDialog, so this form stays usable while the report
        /// is open.
        /// </summary>
        private void ShowReport(string reportName, byte[] report)
        {
            DOReportSpec reportSpec = new DOReportSpec();
            reportSpec.Name = reportName;
            reportSpec.TemporaryFieldString1 = AppCommands.ReportMimeType;
            reportSpec.TemporaryFieldObject1 = report;

            ReportForm rf = new ReportForm(CurrentUserContext, reportSpec);
            rf.Show();
        }

        #endregion Event handling

        #region Disposable

        /// <summary>
        /// Disposes the designer container only when disposing is true, then lets the base form
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Designer layout: a fixed 747 by 458 borderless form with bBack as CancelButton, a
        /// header, the rego bar with the swap panel docked right, and the existing-check and
        /// pricing panels. It also wires the click, Enter/Leave and CommandInvoked handlers, so a
        /// renamed handler must be updated here. bViewReport carries DialogResult.OK, so clicking
        /// it closes the form when it is shown as a dialog.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelFooter = new System.Windows.Forms.Panel();
            this.llContactSupport = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.bBack = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.panelBack = new System.Windows.Forms.Panel();
            this.panelMain = new System.Windows.Forms.Panel();
            this.panelBackBottomDrag = new System.Windows.Forms.Panel();
            this.panelExternalCheckPricing = new System.Windows.Forms.Panel();
            this.bgExternalChecks = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.bRegular = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.bBasic = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.panelExistingCheck = new System.Windows.Forms.Panel();
            this.lPrice = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.bUpdateReport = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.bViewReport = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.panelTitle = new System.Windows.Forms.Panel();
            this.panelRego = new System.Windows.Forms.Panel();
            this.lRego = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.panelNewRegistration = new System.Windows.Forms.Panel();
            this.bSwap = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.tbRegNo = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
            this.panelHeader = new System.Windows.Forms.Panel();
            this.lTitle = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.pTitleImage = new Welvorio.RichClient.MC3Controls.View.Base.AppVehicleImageViewer();
            this.panelFooter.SuspendLayout();
            this.panelBack.SuspendLayout();
            this.panelMain.SuspendLayout();
            this.panelBackBottomDrag.SuspendLayout();
            this.panelExternalCheckPricing.SuspendLayout();
            this.panelExistingCheck.SuspendLayout();
            this.panelTitle.SuspendLayout();
            this.panelRego.SuspendLayout();
            this.panelNewRegistration.SuspendLayout();
            this.panelHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelFooter
            // 
            this.panelFooter.Controls.Add(this.llContactSupport);
            this.panelFooter.Controls.Add(this.bBack);
            this.panelFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelFooter.Location = new System.Drawing.Point(3, 419);
            this.panelFooter.Name = "panelFooter";
            this.panelFooter.Size = new System.Drawing.Size(741, 36);
            this.panelFooter.TabIndex = 0;
            // 
            // llContactSupport
            // 
            this.llContactSupport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.llContactSupport.BackColor = System.Drawing.Color.Transparent;
            this.llContactSupport.Caption = "Contact Assist & Co at 0418 939 983 or email us at service@assistandco.com.au f" +
    "or help with these external checks.";
            this.llContactSupport.HelpTopic = "DealerzoneVehicleCheckForm.ExternalCheckHelpful";
            this.llContactSupport.Location = new System.Drawing.Point(23, 1);
            this.llContactSupport.Name = "llContactSupport";
            this.llContactSupport.Size = new System.Drawing.Size(467, 20);
            this.llContactSupport.TabIndex = 27;
            // 
            // bBack
            // 
            this.bBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bBack.Caption = "&Back";
            this.bBack.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bBack.Location = new System.Drawing.Point(626, 1);
            this.bBack.Name = "bBack";
            this.bBack.Size = new System.Drawing.Size(93, 25);
            this.bBack.TabIndex = 0;
            // 
            // panelBack
            // 
            this.panelBack.Controls.Add(this.panelMain);
            this.panelBack.Controls.Add(this.panelHeader);
            this.panelBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBack.Location = new System.Drawing.Point(3, 3);
            this.panelBack.Name = "panelBack";
            this.panelBack.Size = new System.Drawing.Size(741, 416);
            this.panelBack.TabIndex = 0;
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.panelBackBottomDrag);
            this.panelMain.Controls.Add(this.panelTitle);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 67);
            this.panelMain.Name = "panelMain";
            this.panelMain.Padding = new System.Windows.Forms.Padding(23, 10, 23, 10);
            this.panelMain.Size = new System.Drawing.Size(741, 349);
            this.panelMain.TabIndex = 1;
            // 
            // panelBackBottomDrag
            // 
            this.panelBackBottomDrag.BackColor = System.Drawing.Color.White;
            this.panelBackBottomDrag.Controls.Add(this.panelExternalCheckPricing);
            this.panelBackBottomDrag.Controls.Add(this.panelExistingCheck);
            this.panelBackBottomDrag.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBackBottomDrag.Location = new System.Drawing.Point(23, 62);
            this.panelBackBottomDrag.Name = "panelBackBottomDrag";
            this.panelBackBottomDrag.Padding = new System.Windows.Forms.Padding(12, 10, 12, 10);
            this.panelBackBottomDrag.Size = new System.Drawing.Size(695, 277);
            this.panelBackBottomDrag.TabIndex = 0;
            // 
            // panelExternalCheckPricing
            // 
            this.panelExternalCheckPricing.Controls.Add(this.bgExternalChecks);
            this.panelExternalCheckPricing.Controls.Add(this.bRegular);
            this.panelExternalCheckPricing.Controls.Add(this.bBasic);
            this.panelExternalCheckPricing.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelExternalCheckPricing.Location = new System.Drawing.Point(12, 155);
            this.panelExternalCheckPricing.Name = "panelExternalCheckPricing";
            this.panelExternalCheckPricing.Size = new System.Drawing.Size(671, 112);
            this.panelExternalCheckPricing.TabIndex = 1;
            // 
            // bgExternalChecks
            // 
            this.bgExternalChecks.Caption = "Purchase a new check with these services";
            this.bgExternalChecks.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.bgExternalChecks.Location = new System.Drawing.Point(12, 7);
            this.bgExternalChecks.Name = "bgExternalChecks";
            this.bgExternalChecks.Size = new System.Drawing.Size(646, 23);
            this.bgExternalChecks.TabIndex = 0;
            this.bgExternalChecks.TabStop = false;
            // 
            // bRegular
            // 
            this.bRegular.Caption = "100 Point Check";
            this.bRegular.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.bRegular.Location = new System.Drawing.Point(12, 37);
            this.bRegular.Name = "bRegular";
            this.bRegular.Size = new System.Drawing.Size(233, 65);
            this.bRegular.TabIndex = 1;
            this.bRegular.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bRegular.Click += new System.EventHandler(this.button_Click);
            // 
            // bBasic
            // 
            this.bBasic.Caption = "50 Point Check";
            this.bBasic.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.bBasic.Location = new System.Drawing.Point(257, 37);
            this.bBasic.Name = "bBasic";
            this.bBasic.Size = new System.Drawing.Size(233, 65);
            this.bBasic.TabIndex = 2;
            this.bBasic.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bBasic.Click += new System.EventHandler(this.button_Click);
            // 
            // panelExistingCheck
            // 
            this.panelExistingCheck.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelExistingCheck.Controls.Add(this.lPrice);
            this.panelExistingCheck.Controls.Add(this.bUpdateReport);
            this.panelExistingCheck.Controls.Add(this.bViewReport);
            this.panelExistingCheck.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelExistingCheck.Location = new System.Drawing.Point(12, 10);
            this.panelExistingCheck.Name = "panelExistingCheck";
            this.panelExistingCheck.Size = new System.Drawing.Size(671, 132);
            this.panelExistingCheck.TabIndex = 0;
            // 
            // lPrice
            // 
            this.lPrice.Caption = "Display the existing report from [Existing Check] generated on [X].";
            this.lPrice.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lPrice.Location = new System.Drawing.Point(12, 7);
            this.lPrice.Name = "lPrice";
            this.lPrice.Size = new System.Drawing.Size(646, 45);
            this.lPrice.TabIndex = 0;
            this.lPrice.TabStop = false;
            // 
            // bUpdateReport
            // 
            this.bUpdateReport.Caption = "Update Check";
            this.bUpdateReport.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.bUpdateReport.Location = new System.Drawing.Point(257, 58);
            this.bUpdateReport.Name = "bUpdateReport";
            this.bUpdateReport.Size = new System.Drawing.Size(233, 65);
            this.bUpdateReport.TabIndex = 2;
            this.bUpdateReport.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bUpdateReport.Click += new System.EventHandler(this.bUpdateReport_Click);
            // 
            // bViewReport
            // 
            this.bViewReport.Caption = "View Check";
            this.bViewReport.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bViewReport.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.bViewReport.Location = new System.Drawing.Point(12, 58);
            this.bViewReport.Name = "bViewReport";
            this.bViewReport.Size = new System.Drawing.Size(233, 65);
            this.bViewReport.TabIndex = 1;
            this.bViewReport.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bViewReport.Click += new System.EventHandler(this.bViewReport_Click);
            // 
            // panelTitle
            // 
            this.panelTitle.BackColor = System.Drawing.Color.Black;
            this.panelTitle.Controls.Add(this.panelRego);
            this.panelTitle.Controls.Add(this.panelNewRegistration);
            this.panelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTitle.Location = new System.Drawing.Point(23, 10);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new System.Drawing.Size(695, 52);
            this.panelTitle.TabIndex = 2;
            // 
            // panelRego
            // 
            this.panelRego.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.panelRego.Controls.Add(this.lRego);
            this.panelRego.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRego.Location = new System.Drawing.Point(0, 0);
            this.panelRego.Name = "panelRego";
            this.panelRego.Size = new System.Drawing.Size(508, 52);
            this.panelRego.TabIndex = 0;
            // 
            // lRego
            // 
            this.lRego.BackColor = System.Drawing.Color.Transparent;
            this.lRego.Caption = "1HZT73567 - ";
            this.lRego.Font = new System.Drawing.Font("Arial", 16F);
            this.lRego.ForeColor = System.Drawing.Color.White;
            this.lRego.Location = new System.Drawing.Point(3, 1);
            this.lRego.Name = "lRego";
            this.lRego.Size = new System.Drawing.Size(506, 45);
            this.lRego.TabIndex = 0;
            this.lRego.TabStop = false;
            this.lRego.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelNewRegistration
            // 
            this.panelNewRegistration.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.panelNewRegistration.Controls.Add(this.bSwap);
            this.panelNewRegistration.Controls.Add(this.tbRegNo);
            this.panelNewRegistration.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelNewRegistration.Location = new System.Drawing.Point(508, 0);
            this.panelNewRegistration.Name = "panelNewRegistration";
            this.panelNewRegistration.Size = new System.Drawing.Size(187, 52);
            this.panelNewRegistration.TabIndex = 1;
            // 
            // bSwap
            // 
            this.bSwap.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.bSwap.Location = new System.Drawing.Point(140, 8);
            this.bSwap.Name = "bSwap";
            this.bSwap.Size = new System.Drawing.Size(37, 35);
            this.bSwap.TabIndex = 1;
            this.bSwap.TabStop = false;
            this.bSwap.ToolTip = "Click to swap Rego";
            this.bSwap.Click += new System.EventHandler(this.bSwap_Click);
            // 
            // tbRegNo
            // 
            this.tbRegNo.Caption = "New Rego";
            this.tbRegNo.CaptionWidth = 163;
            this.tbRegNo.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tbRegNo.Location = new System.Drawing.Point(9, 13);
            this.tbRegNo.Name = "tbRegNo";
            this.tbRegNo.ShowCaption = false;
            this.tbRegNo.Size = new System.Drawing.Size(124, 25);
            this.tbRegNo.TabIndex = 0;
            this.tbRegNo.TextBoxHeight = 25;
            this.tbRegNo.Transform = Welvorio.RichClient.MC3Controls.View.Base.InputTransform.Uppercase;
            this.tbRegNo.WatermarkText = "(Enter Rego)";
            this.tbRegNo.Enter += new System.EventHandler(this.tbRegNo_Enter);
            this.tbRegNo.Leave += new System.EventHandler(this.tbRegNo_Leave);
            // 
            // panelHeader
            // 
            this.panelHeader.Controls.Add(this.lTitle);
            this.panelHeader.Controls.Add(this.pTitleImage);
            this.panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelHeader.Location = new System.Drawing.Point(0, 0);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new System.Drawing.Size(741, 67);
            this.panelHeader.TabIndex = 0;
            // 
            // lTitle
            // 
            this.lTitle.BackColor = System.Drawing.Color.Transparent;
            this.lTitle.Caption = "DriveAway Check";
            this.lTitle.Font = new System.Drawing.Font("Arial Black", 26.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lTitle.ForeColor = System.Drawing.Color.White;
            this.lTitle.Location = new System.Drawing.Point(19, 8);
            this.lTitle.Name = "lTitle";
            this.lTitle.Size = new System.Drawing.Size(471, 45);
            this.lTitle.TabIndex = 0;
            this.lTitle.TabStop = false;
            // 
            // pTitleImage
            // 
            this.pTitleImage.BackColor = System.Drawing.Color.Transparent;
            this.pTitleImage.BackgroundImage = global::Welvorio.RichClient.MC3Desktop.Properties.Resources.drivewaycheck;
            this.pTitleImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pTitleImage.Location = new System.Drawing.Point(568, 33);
            this.pTitleImage.Name = "pTitleImage";
            this.pTitleImage.Overlay = null;
            this.pTitleImage.Size = new System.Drawing.Size(152, 25);
            this.pTitleImage.TabIndex = 1;
            // 
            // DealerzoneVehicleCheckForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(159)))), ((int)(((byte)(218)))));
            this.CancelButton = this.bBack;
            this.ClientSize = new System.Drawing.Size(747, 458);
            this.Controls.Add(this.panelBack);
            this.Controls.Add(this.panelFooter);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximumSize = new System.Drawing.Size(747, 458);
            this.MinimumSize = new System.Drawing.Size(747, 458);
            this.Name = "DealerzoneVehicleCheckForm";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Check Vehicle";
            this.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.HandleCommandInvoked);
            this.panelFooter.ResumeLayout(false);
            this.panelBack.ResumeLayout(false);
            this.panelMain.ResumeLayout(false);
            this.panelBackBottomDrag.ResumeLayout(false);
            this.panelExternalCheckPricing.ResumeLayout(false);
            this.panelExistingCheck.ResumeLayout(false);
            this.panelTitle.ResumeLayout(false);
            this.panelRego.ResumeLayout(false);
            this.panelNewRegistration.ResumeLayout(false);
            this.panelHeader.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Controls created in InitializeComponent. components is never assigned in the code here,
        /// so Dispose skips it while it stays null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panelFooter;
        private AppButton bBack;
        private System.Windows.Forms.Panel panelBack;
        private System.Windows.Forms.Panel panelHeader;
        private AppLabel lTitle;
        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.Panel panelBackBottomDrag;
        private System.Windows.Forms.Panel panelTitle;
        private System.Windows.Forms.Panel panelRego;
        private AppLabel lRego;
        private AppVehicleImageViewer pTitleImage;
        private AppButton bViewReport;
        private AppButton bUpdateReport;
        private System.Windows.Forms.Panel panelExternalCheckPricing;
        private AppLabel bgExternalChecks;
        private AppButton bBasic;
        private AppButton bRegular;
        private System.Windows.Forms.Panel panelExistingCheck;
        private AppLabel lPrice;
        private System.Windows.Forms.Panel panelNewRegistration;
        private AppButton bSwap;
        private AppTextBox tbRegNo;
        private AppLabel llContactSupport;
    }
}
