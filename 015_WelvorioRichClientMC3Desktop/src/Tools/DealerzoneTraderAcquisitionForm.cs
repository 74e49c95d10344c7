/*
 * A Windows Forms dialog that shows a vehicle's trader acquisition status and offers a reversal
 * product, getting all its data through the BFDealerzone facade. Binding runs RefreshForm, which
 * fetches basic vehicle data, any existing trader acquisition report and the pricing product list.
 * It then sets captions, the report fields and which panels are enabled, using three flags passed
 * to the constructor. The reverse button and the CommandInvoked event both pass through
 * DealerzoneForm_CommandInvoked into OnDealerzoneCommandInvoked, which asks for confirmation and
 * generates a report. Typing a reg number and pressing go replaces the data object, rebinds, and
 * then shows any Prompt that the refresh left on it.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Desktop;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.Common;
using Welvorio.Utilities.Common.Extensions;
using Welvorio.Utilities.Common.Exceptions;

namespace Welvorio.RichClient.MC3Desktop.Tools
{
    public class DealerzoneTraderAcquisitionForm : AppFormBase
    {
        #region Fields

        /// <summary>
        /// Set from the constructor's enableNewPlateOrVIN; RefreshForm uses it to show or hide the
        /// reg-no entry panel.
        /// </summary>
        bool isdealsheet;
        /// <summary>
        /// Set from enableExistingCheck; RefreshForm only enables ResultsButton when this is true
        /// and a non-reversal report exists.
        /// </summary>
        bool canrun;
        /// <summary>
        /// Set from enableNewCheck; this is one of three conditions RefreshForm requires before it
        /// enables pnlNewCheck.
        /// </summary>
        bool canreverse;
        string reportName;
        string reportReference;
        /// <summary>
        /// Holds the form's previous AcceptButton while txtRegNo has focus, so txtRegNo_Leave can
        /// put it back.
        /// </summary>
        IButtonControl acceptButton;

        #endregion

        #region Controls

        private System.ComponentModel.IContainer components = null;
        private AppButton btnCancel;
        private AppLabel lblHelpRun;
        private AppButton ResultsButton;
        private AppButton ReverseButton;
        private AppVehicleImageViewer vehicleImage;

        #endregion

        #region Constructors

        /// <summary>
        /// Only builds the controls; the base user context, InitializeComponentApp and the button
        /// images are skipped, and all three flags stay false.
        /// </summary>
        public DealerzoneTraderAcquisitionForm()
        {
            InitializeComponent();
        }

        public DealerzoneTraderAcquisitionForm(ApplicationUserContext userContext, DOVehicle vehicle, bool enableNewPlateOrVIN, bool enableExistingCheck, bool enableNewCheck) : base(userContext, vehicle)
        {
            // The flags are stored before any control setup so they are in place when a later bind
            // runs RefreshForm.
            this.isdealsheet = enableNewPlateOrVIN;
            this.canrun = enableExistingCheck;
            this.canreverse = enableNewCheck;

            InitializeComponent();

            InitializeComponentApp();

            btnGo.SetImageSize(32, 32);
            btnGo.SetImage(Properties.Resources.ResultsIcon);
            btnGo.SetTextImageRelation(TextImageRelation.Overlay);
            btnGo.SetFlatStyle(FlatStyle.Flat);

            ResultsButton.SetImageSize(48, 48);
            ResultsButton.SetImageAlign(ContentAlignment.MiddleLeft);
            ResultsButton.SetImage(Properties.Resources.ReverseIcon);

            ReverseButton.SetImageSize(48, 48);
            ReverseButton.SetImageAlign(ContentAlignment.MiddleLeft);
            ReverseButton.SetImage(Properties.Resources.RegularIcon);

            lblHelpRun.SetLinkColor(Color.White);
        }

        #endregion

        #region Events

        /// <summary>
        /// The empty override never calls the base method, so leaving the dialog shows no
        /// confirmation, and FormClosing handlers attached to this form are not raised.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // we do not need to confirm if the user wants to cancel or close.
        }

        #endregion

        #region Methods

        /// <summary>
        /// IsBinding is reset in the finally block, so it goes back to false even when a facade
        /// call in RefreshForm throws.
        /// </summary>
        protected override void BindFormData(DOBase dataObject)
        {
            try
            {
                this.IsBinding = true;

                RefreshForm();
            }
            finally
            {
                this.IsBinding = false;
            }
        }


        #endregion

        #region Properties

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string ReportName
        {
            get { return this.reportName; }
            set { this.reportName = value; }
        }

        public bool ReportIsReversal
        {
            // Null-safe: a null ReportName gives false; otherwise the result is true only if the
            // name contains StringResources.Reversal.
            get { return ReportName != null && ReportName.Contains(StringResources.Reversal); }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string ReportReference
        {
            get { return this.reportReference; }
            set { this.reportReference = value; }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Wired to the form's CommandInvoked event in InitializeComponent, so commands raised
        /// there take the same wait-cursor path as the reverse button.
        /// </summary>
        private void ProductInvokedHandler(object sender, CommandEventArgs e)
        {
            DealerzoneForm_CommandInvoked(sender, e);
        }

        /// <summary>
        /// The dialog closes with OK because of the button's DialogResult, set in
        /// InitializeComponent, not because of code in this handler.
        /// </summary>
        void ResultsButton_Click(object sender, EventArgs e)
        {
        }

        void ReverseButton_Click(object sender, EventArgs e)
        {
            AppButton button = sender as AppButton;
            DOLookupExternal product;

            try
            {
                // Disabling the button blocks a second click while the facade call runs; the
                // finally block re-enables it even if that call throws.
                button.Enabled = false;

                // RefreshForm puts the first trader acquisition pricing product in Tag and only
                // makes the button visible when such a product exists.
                product = button.Tag as DOLookupExternal;

                CommandEventArgs ce = new CommandEventArgs(StringResources.Create, product);

                DealerzoneForm_CommandInvoked(this, ce);
            }
            finally
            {
                button.Enabled = true;
            }
        }

        private void txtRegNo_Enter(object sender, EventArgs e)
        {
            // changes enter key action from 'cancel' to 'go'
            this.acceptButton = AcceptButton;
            // Enter must run before Leave. Otherwise the saved field is still null and Leave would
            // clear AcceptButton.
            AcceptButton = this.btnGo;
        }

        private void txtRegNo_Leave(object sender, EventArgs e)
        {
            // changes enter key action from 'go' back to 'cancel'
            AcceptButton = this.acceptButton;
        }

        private void BtnGo_OnClick(object sender, EventArgs e)
        {
            // go to vehicle
            ReExecute();
        }

        private void DealerzoneForm_CommandInvoked(object sender, CommandEventArgs e)
        {
            try
            {
                // The wait cursor is restored in the finally block, so an exception rethrown from
                // the command handler does not leave it showing.
                Cursor.Current = Cursors.WaitCursor;

                OnDealerzoneCommandInvoked(sender, e);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        void OnDealerzoneCommandInvoked(object sender, CommandEventArgs e)
        {
            BFDealerzone facade = this.GetBFDealerzone(this.CurrentUserContext);

            DOVehicle vehicle = (DOVehicle)CurrentDataObject;

            // Only the Create command does anything. Other commands fall through without calling
            // the facade.
            if (e.Command == StringResources.Create)
            {
                DOLookupExternal product = e.DataObject as DOLookupExternal;

                if (MessageBox.Show(string.Format(StringResources.ConfirmPerformVehicleCheck, product.Name, product.Comment), StringResources.ConfirmTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // If there is no vehicle, the user can still confirm, but nothing happens
                    // afterwards.
                    if (vehicle != null)
                    {
                        try
                        {
                            DOLookupExternal x = facade.GenerateVehicleCheckReport(product, vehicle);
                            ShowMessage(StringResources.Success, x.TemporaryFieldString1, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            // Setting DialogResult to OK closes the dialog when it is shown
                            // modally, and only after a successful generation.
                            this.DialogResult = DialogResult.OK;
                        }
                        catch (UserInterfaceException ex)
                        {
                            // The exception is matched on its exact message text. For a connection
                            // error, the user is offered to open CustomField2, and it is opened
                            // through Process.Start only on Yes.
                            if (ex.Message == StringResources.APIConnectionError)
                            {
                                if (ShowMessage(StringResources.Success, string.Format(StringResources.APIConnectionErrorPrompt, ex.CustomField1), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                                {
                                    System.Diagnostics.Process.Start(ex.CustomField2);
                                }
                            }
                            else if (ex.Message == StringResources.APIBusinessError)
                            {
                                ShowMessage(StringResources.Success, ex.CustomField1, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            else
                            {
                                // Any other UserInterfaceException goes up to
                                // DealerzoneForm_CommandInvoked and beyond.
                                throw ex;
                            }
                        }
                    }
                }
            }
        }

        private void ReExecute()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // Example: an entry of "ab12 cde" becomes RegNo "AB12 CDE". The new vehicle
                // replaces both the current and the original data object before the rebind.
                var vehicle = new DOVehicle { RegNo = txtRegNo.Value.ToUpper() };
                CurrentDataObject = OriginalDataObject = vehicle;
                Rebind(CurrentDataObject);
            }
            catch (Exception ex)
            {
                // An error during rebind is shown as a message and not rethrown. CurrentDataObject
                // may already point at the new vehicle by then.
                ShowMessage(StringResources.WarningPromptTitle, ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }

            // The prompt is shown after the finally block, so the cursor is back to default while
            // the message is open. RefreshForm sets this prompt.
            if (CurrentDataObject != null && !String.IsNullOrEmpty(CurrentDataObject.Prompt))
            {
                ShowMessage(StringResources.WarningPromptTitle, CurrentDataObject.Prompt, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Does nothing when there is no current vehicle. The panel states below depend on facade
        /// results and on the constructor flags.
        /// </summary>
        void RefreshForm()
        {
            DOVehicle vehicle = (DOVehicle)CurrentDataObject;
            
            if (vehicle != null)
            {
                BFDealerzone facade = this.GetBFDealerzone(this.CurrentUserContext);

                DOLookupExternal c = facade.GetBasicVehicleData(vehicle);

                if (!string.IsNullOrEmpty(c.Name))
                {
                    // Example: Reference "AB12" and Name "Ford Focus" give "AB12 - Ford Focus". An
                    // empty Name gives "AB12 - Unknown Make / Model".
                    lblVehicleInfo.Caption = c.Reference + " - " + c.Name;
                }
                else
                {
                    lblVehicleInfo.Caption = c.Reference + " - Unknown Make / Model";
                }

                if (!string.IsNullOrEmpty(c.TemporaryFieldString1))
                {
                    // A non-empty TemporaryFieldString1 both becomes the prompt and, further down,
                    // keeps pnlNewCheck disabled.
                    CurrentDataObject.Prompt = c.TemporaryFieldString1;
                }
                

                if (isdealsheet)
                {
                    pnlDetailsRegNo.Visible = true;
                }
                else
                {
                    pnlDetailsRegNo.Visible = false;
                }


                DOLookupExternal traderReport = facade.FindExistingTraderAcquisition(vehicle);

                if (traderReport != null)
                {
                    lblViewResults.Caption = traderReport.Description;
                    lblViewResults.ForeColor = Color.Red;

                    // ReportName must be set before ReportIsReversal is read, because that
                    // property is computed from it.
                    this.ReportName = traderReport.Name;
                    this.ReportReference = traderReport.Reference;

                    if (ReportIsReversal)
                    {
                        // The reversal text overwrites any prompt set from TemporaryFieldString1
                        // above.
                        CurrentDataObject.Prompt = "Reversal - press yes to proceed.";
                    }
                }
                else
                {
                    lblViewResults.Caption = "The acquisition price of the vehicle was not found.";
                    lblViewResults.ResetForeColor();

                    this.ReportName = null;
                    // Clearing both fields makes ReportIsReversal false for a vehicle with no
                    // report.
                    this.ReportReference = null;
                }

                // The results panel is enabled only for an existing report that is not a reversal.
                // Inside it, ResultsButton follows canrun.
                if (traderReport != null && !this.ReportIsReversal)
                {
                    pnlViewResults.Enabled = true;

                    if (canrun)
                    {
                        ResultsButton.Enabled = true;
                    }
                    else
                    {
                        ResultsButton.Enabled = false;
                    }
                }
                else
                {
                    pnlViewResults.Enabled = false;
                }

                // The button is hidden first so it stays hidden when the pricing collection is
                // empty. Only the first product is used.
                ReverseButton.Visible = false;

                DOBaseCollection products = facade.GetTraderAcquisitionPricing();
                DOLookupExternal product = products.Count > 0 ? (DOLookupExternal)products[0] : null;

                if (product != null)
                {
                    ReverseButton.Visible = true;
                    ReverseButton.Tag = product;
                    ReverseButton.Caption = "Click to reverse " + product.Name + Environment.NewLine + "Click to reverse " + product.Comment;
                    ReverseButton.ToolTip = product.Description;
                }

                // pnlNewCheck is enabled only when there is no prompt text from the basic data,
                // the report is not a reversal, and canreverse is true.
                if (c != null && string.IsNullOrEmpty(c.TemporaryFieldString1) && !this.ReportIsReversal)
                {
                    if (canreverse)
                    {
                        pnlNewCheck.Enabled = true;
                    }
                    else
                    {
                        pnlNewCheck.Enabled = false;
                    }
                }
                else
                {
                    pnlNewCheck.Enabled = false;
                }
            }
        }

        #endregion

        /// <summary>
        /// Builds the fixed-size layout (min and max are both 747x458) and wires the click, enter
        /// and leave handlers. It also makes btnCancel the CancelButton with DialogResult Cancel
        /// and hooks CommandInvoked to ProductInvokedHandler.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlButton = new System.Windows.Forms.Panel();
            this.lblHelpRun = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.btnCancel = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.pnlOuter = new System.Windows.Forms.Panel();
            this.pnlInner = new System.Windows.Forms.Panel();
            this.pnlVehicle = new System.Windows.Forms.Panel();
            this.pnlNewCheck = new System.Windows.Forms.Panel();
            this.lblNewCheck = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.ReverseButton = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.pnlViewResults = new System.Windows.Forms.Panel();
            this.lblViewResults = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.ResultsButton = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.pnlDetails = new System.Windows.Forms.Panel();
            this.pnlDetailsInner = new System.Windows.Forms.Panel();
            this.lblVehicleInfo = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.pnlDetailsRegNo = new System.Windows.Forms.Panel();
            this.btnGo = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.txtRegNo = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.lblHeader = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.vehicleImage = new Welvorio.RichClient.MC3Controls.View.Base.AppVehicleImageViewer();
            this.pnlButton.SuspendLayout();
            this.pnlOuter.SuspendLayout();
            this.pnlInner.SuspendLayout();
            this.pnlVehicle.SuspendLayout();
            this.pnlNewCheck.SuspendLayout();
            this.pnlViewResults.SuspendLayout();
            this.pnlDetails.SuspendLayout();
            this.pnlDetailsInner.SuspendLayout();
            this.pnlDetailsRegNo.SuspendLayout();
            this.pnlHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlButton
            // 
            this.pnlButton.Controls.Add(this.lblHelpRun);
            this.pnlButton.Controls.Add(this.btnCancel);
            this.pnlButton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButton.Location = new System.Drawing.Point(3, 419);
            this.pnlButton.Name = "pnlButton";
            this.pnlButton.Size = new System.Drawing.Size(741, 36);
            this.pnlButton.TabIndex = 0;
            // 
            // lblHelpRun
            // 
            this.lblHelpRun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblHelpRun.BackColor = System.Drawing.Color.Transparent;
            this.lblHelpRun.Caption = "Please note this program has to make a Web Service call, which could take up to t" +
    "wo minutes. Please be patient while requesting data.";
            this.lblHelpRun.HelpTopic = "A message like this sign?";
            this.lblHelpRun.Location = new System.Drawing.Point(23, 1);
            this.lblHelpRun.Name = "lblHelpRun";
            this.lblHelpRun.Size = new System.Drawing.Size(467, 20);
            this.lblHelpRun.TabIndex = 27;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Caption = "&Cancel";
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(626, 1);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(93, 25);
            this.btnCancel.TabIndex = 0;
            // 
            // pnlOuter
            // 
            this.pnlOuter.Controls.Add(this.pnlInner);
            this.pnlOuter.Controls.Add(this.pnlHeader);
            this.pnlOuter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlOuter.Location = new System.Drawing.Point(3, 3);
            this.pnlOuter.Name = "pnlOuter";
            this.pnlOuter.Size = new System.Drawing.Size(741, 416);
            this.pnlOuter.TabIndex = 0;
            // 
            // pnlInner
            // 
            this.pnlInner.Controls.Add(this.pnlVehicle);
            this.pnlInner.Controls.Add(this.pnlDetails);
            this.pnlInner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlInner.Location = new System.Drawing.Point(0, 67);
            this.pnlInner.Name = "pnlInner";
            this.pnlInner.Padding = new System.Windows.Forms.Padding(23, 10, 23, 10);
            this.pnlInner.Size = new System.Drawing.Size(741, 349);
            this.pnlInner.TabIndex = 1;
            // 
            // pnlVehicle
            // 
            this.pnlVehicle.BackColor = System.Drawing.Color.White;
            this.pnlVehicle.Controls.Add(this.pnlNewCheck);
            this.pnlVehicle.Controls.Add(this.pnlViewResults);
            this.pnlVehicle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlVehicle.Location = new System.Drawing.Point(23, 62);
            this.pnlVehicle.Name = "pnlVehicle";
            this.pnlVehicle.Padding = new System.Windows.Forms.Padding(12, 10, 12, 10);
            this.pnlVehicle.Size = new System.Drawing.Size(695, 277);
            this.pnlVehicle.TabIndex = 0;
            // 
            // pnlNewCheck
            // 
            this.pnlNewCheck.Controls.Add(this.lblNewCheck);
            this.pnlNewCheck.Controls.Add(this.ReverseButton);
            this.pnlNewCheck.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlNewCheck.Location = new System.Drawing.Point(12, 155);
            this.pnlNewCheck.Name = "pnlNewCheck";
            this.pnlNewCheck.Size = new System.Drawing.Size(671, 112);
            this.pnlNewCheck.TabIndex = 1;
            // 
            // lblNewCheck
            // 
            this.lblNewCheck.Caption = "Click the  button below (or select the relevant product from the panel above) t" +
    "o reverse the vehicle details back to its default purchase value.";
            this.lblNewCheck.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblNewCheck.Location = new System.Drawing.Point(12, 7);
            this.lblNewCheck.Name = "lblNewCheck";
            this.lblNewCheck.Size = new System.Drawing.Size(646, 23);
            this.lblNewCheck.TabIndex = 0;
            this.lblNewCheck.TabStop = false;
            // 
            // ReverseButton
            // 
            this.ReverseButton.Caption = "Product";
            this.ReverseButton.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ReverseButton.Location = new System.Drawing.Point(12, 37);
            this.ReverseButton.Name = "ReverseButton";
            this.ReverseButton.Size = new System.Drawing.Size(233, 65);
            this.ReverseButton.TabIndex = 1;
            this.ReverseButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ReverseButton.Click += new System.EventHandler(this.ReverseButton_Click);
            // 
            // pnlViewResults
            // 
            this.pnlViewResults.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlViewResults.Controls.Add(this.lblViewResults);
            this.pnlViewResults.Controls.Add(this.ResultsButton);
            this.pnlViewResults.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlViewResults.Location = new System.Drawing.Point(12, 10);
            this.pnlViewResults.Name = "pnlViewResults";
            this.pnlViewResults.Size = new System.Drawing.Size(671, 132);
            this.pnlViewResults.TabIndex = 0;
            // 
            // lblViewResults
            // 
            this.lblViewResults.Caption = "Click the  button below to open the most recent Mileage Audit Report";
            this.lblViewResults.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblViewResults.Location = new System.Drawing.Point(12, 7);
            this.lblViewResults.Name = "lblViewResults";
            this.lblViewResults.Size = new System.Drawing.Size(646, 45);
            this.lblViewResults.TabIndex = 0;
            this.lblViewResults.TabStop = false;
            // 
            // ResultsButton
            // 
            this.ResultsButton.Caption = "View Mileage Audit Report";
            this.ResultsButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ResultsButton.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ResultsButton.Location = new System.Drawing.Point(12, 58);
            this.ResultsButton.Name = "ResultsButton";
            this.ResultsButton.Size = new System.Drawing.Size(233, 65);
            this.ResultsButton.TabIndex = 1;
            this.ResultsButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ResultsButton.Click += new System.EventHandler(this.ResultsButton_Click);
            // 
            // pnlDetails
            // 
            this.pnlDetails.BackColor = System.Drawing.Color.Black;
            this.pnlDetails.Controls.Add(this.pnlDetailsInner);
            this.pnlDetails.Controls.Add(this.pnlDetailsRegNo);
            this.pnlDetails.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlDetails.Location = new System.Drawing.Point(23, 10);
            this.pnlDetails.Name = "pnlDetails";
            this.pnlDetails.Size = new System.Drawing.Size(695, 52);
            this.pnlDetails.TabIndex = 2;
            // 
            // pnlDetailsInner
            // 
            this.pnlDetailsInner.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.pnlDetailsInner.Controls.Add(this.lblVehicleInfo);
            this.pnlDetailsInner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDetailsInner.Location = new System.Drawing.Point(0, 0);
            this.pnlDetailsInner.Name = "pnlDetailsInner";
            this.pnlDetailsInner.Size = new System.Drawing.Size(508, 52);
            this.pnlDetailsInner.TabIndex = 0;
            // 
            // lblVehicleInfo
            // 
            this.lblVehicleInfo.BackColor = System.Drawing.Color.Transparent;
            this.lblVehicleInfo.Caption = "PRICING FOR";
            this.lblVehicleInfo.Font = new System.Drawing.Font("Arial", 16F);
            this.lblVehicleInfo.ForeColor = System.Drawing.Color.White;
            this.lblVehicleInfo.Location = new System.Drawing.Point(3, 1);
            this.lblVehicleInfo.Name = "lblVehicleInfo";
            this.lblVehicleInfo.Size = new System.Drawing.Size(506, 45);
            this.lblVehicleInfo.TabIndex = 0;
            this.lblVehicleInfo.TabStop = false;
            this.lblVehicleInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlDetailsRegNo
            // 
            this.pnlDetailsRegNo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.pnlDetailsRegNo.Controls.Add(this.btnGo);
            this.pnlDetailsRegNo.Controls.Add(this.txtRegNo);
            this.pnlDetailsRegNo.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlDetailsRegNo.Location = new System.Drawing.Point(508, 0);
            this.pnlDetailsRegNo.Name = "pnlDetailsRegNo";
            this.pnlDetailsRegNo.Size = new System.Drawing.Size(187, 52);
            this.pnlDetailsRegNo.TabIndex = 1;
            // 
            // btnGo
            // 
            this.btnGo.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnGo.Location = new System.Drawing.Point(140, 8);
            this.btnGo.Name = "btnGo";
            this.btnGo.Size = new System.Drawing.Size(37, 35);
            this.btnGo.TabIndex = 1;
            this.btnGo.TabStop = false;
            this.btnGo.ToolTip = "Click to run a check";
            this.btnGo.Click += new System.EventHandler(this.BtnGo_OnClick);
            // 
            // txtRegNo
            // 
            this.txtRegNo.Caption = "Enter Reg No.";
            this.txtRegNo.CaptionWidth = 163;
            this.txtRegNo.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtRegNo.Location = new System.Drawing.Point(9, 13);
            this.txtRegNo.Name = "txtRegNo";
            this.txtRegNo.ShowCaption = false;
            this.txtRegNo.Size = new System.Drawing.Size(124, 25);
            this.txtRegNo.TabIndex = 0;
            this.txtRegNo.TextBoxHeight = 25;
            this.txtRegNo.Transform = Welvorio.RichClient.MC3Controls.View.Base.InputTransform.Uppercase;
            this.txtRegNo.WatermarkText = "Reg No";
            this.txtRegNo.Enter += new System.EventHandler(this.txtRegNo_Enter);
            this.txtRegNo.Leave += new System.EventHandler(this.txtRegNo_Leave);
            // 
            // pnlHeader
            // 
            this.pnlHeader.Controls.Add(this.lblHeader);
            this.pnlHeader.Controls.Add(this.vehicleImage);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(741, 67);
            this.pnlHeader.TabIndex = 0;
            // 
            // lblHeader
            // 
            this.lblHeader.BackColor = System.Drawing.Color.Transparent;
            this.lblHeader.Caption = "Calculator";
            this.lblHeader.Font = new System.Drawing.Font("Arial Black", 26.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeader.ForeColor = System.Drawing.Color.White;
            this.lblHeader.Location = new System.Drawing.Point(19, 8);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(543, 45);
            this.lblHeader.TabIndex = 0;
            this.lblHeader.TabStop = false;
            // 
            // vehicleImage
            // 
            this.vehicleImage.BackColor = System.Drawing.Color.Transparent;
            this.vehicleImage.BackgroundImage = Properties.Resources.car_clear;
            this.vehicleImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.vehicleImage.Location = new System.Drawing.Point(568, 33);
            this.vehicleImage.Name = "vehicleImage";
            this.vehicleImage.Overlay = null;
            this.vehicleImage.Size = new System.Drawing.Size(152, 25);
            this.vehicleImage.TabIndex = 1;
            // 
            // DealerzoneTraderAcquisitionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(159)))), ((int)(((byte)(218)))));
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(747, 458);
            this.Controls.Add(this.pnlOuter);
            this.Controls.Add(this.pnlButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximumSize = new System.Drawing.Size(747, 458);
            this.MinimumSize = new System.Drawing.Size(747, 458);
            this.Name = "DealerzoneTraderAcquisitionForm";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Trade Acquisition";
            this.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.ProductInvokedHandler);
            this.pnlButton.ResumeLayout(false);
            this.pnlOuter.ResumeLayout(false);
            this.pnlInner.ResumeLayout(false);
            this.pnlVehicle.ResumeLayout(false);
            this.pnlNewCheck.ResumeLayout(false);
            this.pnlViewResults.ResumeLayout(false);
            this.pnlDetails.ResumeLayout(false);
            this.pnlDetailsInner.ResumeLayout(false);
            this.pnlDetailsRegNo.ResumeLayout(false);
            this.pnlHeader.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit dispose. The base form is
            // always disposed afterwards.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Controls

        private AppLabel lblVehicleInfo;
        private Panel pnlDetailsInner;
        private Panel pnlVehicle;
        private Panel pnlViewResults;
        private AppButton btnGo;
        /// <summary>
        /// ReExecute uppercases this value again, on top of the control's Uppercase transform,
        /// before building the vehicle.
        /// </summary>
        private AppTextBox txtRegNo;
        private Panel pnlDetails;
        private Panel pnlDetailsRegNo;
        private Panel pnlNewCheck;
        private Panel pnlButton;
        private AppLabel lblNewCheck;
        private AppLabel lblViewResults;
        private Panel pnlOuter;
        private Panel pnlInner;
        private Panel pnlHeader;
        private AppLabel lblHeader;

        #endregion
    }
}
