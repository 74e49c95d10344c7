/*
 * A WinForms view that shows and edits trade valuation figures for an opportunity activity: an
 * initial estimate, four reconditioning costs, finance owing and RUC amounts, a resulting value
 * and valuer comments. Bind copies values from a DOOpportunityActivity into the boxes while
 * IsBinding is set, and Fill writes the editable boxes back. Editing the estimate or any cost runs
 * Fill and then Bind. That round trip makes Bind re-read the activity's total costs and re-derive
 * the valuation. Image helpers show, attach or clear pictures stored on the activity by zero-based
 * image number.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Welvorio.Package.Core.BusinessRules;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.Dialog;
using Welvorio.RichClient.MC3Controls.View.Base;
using System.IO;
using System.Drawing;

namespace Welvorio.RichClient.MC3Controls.View.Opportunity
{
    public class PriceMyTradeValuation : AppViewBase
    {
        private Panel whiteBase;
        private AppGroupBox gbxPriceMyTradeValuation;
        /// <summary>
        /// File picker used only by AttachImage, limited by its filter to JPEG, BMP and GIF files.
        /// </summary>
        private OpenFileDialog ofdImage1;
        private GroupBox gbxReconditioningCosts;
        private AppDecimalBox nbxElectrical;
        private AppDecimalBox nbxGrooming;
        private AppDecimalBox nbxPaintAndPanel;
        private AppDecimalBox nbxMechanical;
        private AppDecimalBox nbxTotalValue;
        private GroupBox gbxFinanceOwingBalance;
        private AppDecimalBox nbxFinanceOwingAmount;
        private AppDecimalBox nbxRucDue;
        private GroupBox gbxInitialEstimate;
        private AppDecimalBox nbxInitialEstimate;
        private GroupBox gbxTotalZeroValue;
        private AppDecimalBox nbxTotalEstimatedCost;
        private AppDecimalBox nbxZeroValueEstimate;
        private GroupBox gbxValuerNotes;
        private AppTextBox rbxValuerComments;
        private IContainer components;

        public PriceMyTradeValuation()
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

        /// <summary>
        /// Only the initial estimate, the four cost boxes and the comments box are enabled for
        /// editing. The finance, RUC, total cost, zero value and internal value boxes are disabled
        /// and serve as read-only displays refreshed by Bind.
        /// </summary>
        private void InitializeComponent()
        {
            this.whiteBase = new System.Windows.Forms.Panel();
            this.gbxPriceMyTradeValuation = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
            this.gbxValuerNotes = new System.Windows.Forms.GroupBox();
            this.rbxValuerComments = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
            this.gbxFinanceOwingBalance = new System.Windows.Forms.GroupBox();
            this.nbxFinanceOwingAmount = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
            this.nbxRucDue = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
            this.gbxInitialEstimate = new System.Windows.Forms.GroupBox();
            this.nbxInitialEstimate = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
            this.gbxTotalZeroValue = new System.Windows.Forms.GroupBox();
            this.nbxTotalEstimatedCost = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
            this.nbxZeroValueEstimate = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
            this.nbxTotalValue = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
            this.gbxReconditioningCosts = new System.Windows.Forms.GroupBox();
            this.nbxGrooming = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
            this.nbxElectrical = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
            this.nbxMechanical = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
            this.nbxPaintAndPanel = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
            this.ofdImage1 = new System.Windows.Forms.OpenFileDialog();
            this.whiteBase.SuspendLayout();
            this.gbxPriceMyTradeValuation.SuspendLayout();
            this.gbxValuerNotes.SuspendLayout();
            this.gbxFinanceOwingBalance.SuspendLayout();
            this.gbxInitialEstimate.SuspendLayout();
            this.gbxTotalZeroValue.SuspendLayout();
            this.gbxReconditioningCosts.SuspendLayout();
            this.SuspendLayout();
            // 
            // whiteBase
            // 
            this.whiteBase.Controls.Add(this.gbxPriceMyTradeValuation);
            this.whiteBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.whiteBase.Location = new System.Drawing.Point(0, 0);
            this.whiteBase.Name = "whiteBase";
            this.whiteBase.Size = new System.Drawing.Size(687, 497);
            this.whiteBase.TabIndex = 0;
            // 
            // gbxPriceMyTradeValuation
            // 
            this.gbxPriceMyTradeValuation.Controls.Add(this.gbxValuerNotes);
            this.gbxPriceMyTradeValuation.Controls.Add(this.gbxFinanceOwingBalance);
            this.gbxPriceMyTradeValuation.Controls.Add(this.gbxInitialEstimate);
            this.gbxPriceMyTradeValuation.Controls.Add(this.gbxTotalZeroValue);
            this.gbxPriceMyTradeValuation.Controls.Add(this.gbxReconditioningCosts);
            this.gbxPriceMyTradeValuation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbxPriceMyTradeValuation.Location = new System.Drawing.Point(0, 0);
            this.gbxPriceMyTradeValuation.Name = "gbxPriceMyTradeValuation";
            this.gbxPriceMyTradeValuation.Size = new System.Drawing.Size(687, 497);
            this.gbxPriceMyTradeValuation.TabIndex = 0;
            this.gbxPriceMyTradeValuation.TabStop = false;
            this.gbxPriceMyTradeValuation.Text = "Price My Trade Valuation";
            // 
            // gbxValuerNotes
            // 
            this.gbxValuerNotes.Controls.Add(this.rbxValuerComments);
            this.gbxValuerNotes.Location = new System.Drawing.Point(17, 219);
            this.gbxValuerNotes.Name = "gbxValuerNotes";
            this.gbxValuerNotes.Size = new System.Drawing.Size(437, 132);
            this.gbxValuerNotes.TabIndex = 4;
            this.gbxValuerNotes.TabStop = false;
            this.gbxValuerNotes.Text = "Valuer Notes";
            // 
            // rbxValuerComments
            // 
            this.rbxValuerComments.Caption = "";
            this.rbxValuerComments.CaptionWidth = 0;
            this.rbxValuerComments.Location = new System.Drawing.Point(11, 20);
            this.rbxValuerComments.Multiline = true;
            this.rbxValuerComments.Name = "rbxValuerComments";
            this.rbxValuerComments.Size = new System.Drawing.Size(415, 106);
            this.rbxValuerComments.TabIndex = 0;
            this.rbxValuerComments.TextBoxHeight = 100;
            // 
            // gbxFinanceOwingBalance
            // 
            this.gbxFinanceOwingBalance.Controls.Add(this.nbxFinanceOwingAmount);
            this.gbxFinanceOwingBalance.Controls.Add(this.nbxRucDue);
            this.gbxFinanceOwingBalance.Location = new System.Drawing.Point(241, 23);
            this.gbxFinanceOwingBalance.Name = "gbxFinanceOwingBalance";
            this.gbxFinanceOwingBalance.Size = new System.Drawing.Size(213, 78);
            this.gbxFinanceOwingBalance.TabIndex = 2;
            this.gbxFinanceOwingBalance.TabStop = false;
            this.gbxFinanceOwingBalance.Text = "Finance Owing Balance";
            // 
            // nbxFinanceOwingAmount
            // 
            this.nbxFinanceOwingAmount.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.nbxFinanceOwingAmount.BlankValue = 0;
            this.nbxFinanceOwingAmount.Caption = "Amount $:";
            this.nbxFinanceOwingAmount.CaptionWidth = 80;
            this.nbxFinanceOwingAmount.Enabled = false;
            this.nbxFinanceOwingAmount.Location = new System.Drawing.Point(6, 19);
            this.nbxFinanceOwingAmount.Name = "nbxFinanceOwingAmount";
            this.nbxFinanceOwingAmount.Precision = 0;
            this.nbxFinanceOwingAmount.Size = new System.Drawing.Size(191, 22);
            this.nbxFinanceOwingAmount.TabIndex = 0;
            // 
            // nbxRucDue
            // 
            this.nbxRucDue.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.nbxRucDue.BlankValue = 0;
            this.nbxRucDue.Caption = "RUC Due $:";
            this.nbxRucDue.CaptionWidth = 80;
            this.nbxRucDue.Enabled = false;
            this.nbxRucDue.Location = new System.Drawing.Point(6, 47);
            this.nbxRucDue.Name = "nbxRucDue";
            this.nbxRucDue.Precision = 0;
            this.nbxRucDue.Size = new System.Drawing.Size(191, 22);
            this.nbxRucDue.TabIndex = 1;
            // 
            // gbxInitialEstimate
            // 
            this.gbxInitialEstimate.Controls.Add(this.nbxInitialEstimate);
            this.gbxInitialEstimate.Location = new System.Drawing.Point(17, 23);
            this.gbxInitialEstimate.Name = "gbxInitialEstimate";
            this.gbxInitialEstimate.Size = new System.Drawing.Size(213, 48);
            this.gbxInitialEstimate.TabIndex = 0;
            this.gbxInitialEstimate.TabStop = false;
            this.gbxInitialEstimate.Text = "Initial Estimate";
            // 
            // nbxInitialEstimate
            // 
            this.nbxInitialEstimate.BlankValue = 0;
            this.nbxInitialEstimate.Caption = "Est $:";
            this.nbxInitialEstimate.CaptionWidth = 80;
            this.nbxInitialEstimate.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nbxInitialEstimate.Location = new System.Drawing.Point(6, 19);
            this.nbxInitialEstimate.Name = "nbxInitialEstimate";
            this.nbxInitialEstimate.Precision = 0;
            this.nbxInitialEstimate.Size = new System.Drawing.Size(191, 22);
            this.nbxInitialEstimate.TabIndex = 0;
            this.nbxInitialEstimate.ValueChanged += new System.EventHandler(this.UI_ValueChanged);
            // 
            // gbxTotalZeroValue
            // 
            this.gbxTotalZeroValue.Controls.Add(this.nbxTotalEstimatedCost);
            this.gbxTotalZeroValue.Controls.Add(this.nbxZeroValueEstimate);
            this.gbxTotalZeroValue.Controls.Add(this.nbxTotalValue);
            this.gbxTotalZeroValue.Location = new System.Drawing.Point(241, 107);
            this.gbxTotalZeroValue.Name = "gbxTotalZeroValue";
            this.gbxTotalZeroValue.Size = new System.Drawing.Size(213, 106);
            this.gbxTotalZeroValue.TabIndex = 3;
            this.gbxTotalZeroValue.TabStop = false;
            this.gbxTotalZeroValue.Text = "Total/Zero Value";
            // 
            // nbxTotalEstimatedCost
            // 
            this.nbxTotalEstimatedCost.BlankValue = 0;
            this.nbxTotalEstimatedCost.Caption = "Total $:";
            this.nbxTotalEstimatedCost.CaptionWidth = 80;
            this.nbxTotalEstimatedCost.Enabled = false;
            this.nbxTotalEstimatedCost.Location = new System.Drawing.Point(6, 45);
            this.nbxTotalEstimatedCost.Name = "nbxTotalEstimatedCost";
            this.nbxTotalEstimatedCost.Precision = 0;
            this.nbxTotalEstimatedCost.Size = new System.Drawing.Size(191, 22);
            this.nbxTotalEstimatedCost.TabIndex = 1;
            // 
            // nbxZeroValueEstimate
            // 
            this.nbxZeroValueEstimate.BlankValue = 0;
            this.nbxZeroValueEstimate.Caption = "Est $:";
            this.nbxZeroValueEstimate.CaptionWidth = 80;
            this.nbxZeroValueEstimate.Enabled = false;
            this.nbxZeroValueEstimate.Location = new System.Drawing.Point(6, 19);
            this.nbxZeroValueEstimate.Name = "nbxZeroValueEstimate";
            this.nbxZeroValueEstimate.Precision = 0;
            this.nbxZeroValueEstimate.Size = new System.Drawing.Size(191, 22);
            this.nbxZeroValueEstimate.TabIndex = 0;
            // 
            // nbxTotalValue
            // 
            this.nbxTotalValue.BlankValue = 0;
            this.nbxTotalValue.Caption = "Internal $:";
            this.nbxTotalValue.CaptionWidth = 80;
            this.nbxTotalValue.Enabled = false;
            this.nbxTotalValue.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nbxTotalValue.Location = new System.Drawing.Point(6, 73);
            this.nbxTotalValue.Name = "nbxTotalValue";
            this.nbxTotalValue.Precision = 0;
            this.nbxTotalValue.Size = new System.Drawing.Size(191, 22);
            this.nbxTotalValue.TabIndex = 2;
            this.nbxTotalValue.ValueChanged += new System.EventHandler(this.nbxTotalValue_ValueChanged);
            // 
            // gbxReconditioningCosts
            // 
            this.gbxReconditioningCosts.Controls.Add(this.nbxGrooming);
            this.gbxReconditioningCosts.Controls.Add(this.nbxElectrical);
            this.gbxReconditioningCosts.Controls.Add(this.nbxMechanical);
            this.gbxReconditioningCosts.Controls.Add(this.nbxPaintAndPanel);
            this.gbxReconditioningCosts.Location = new System.Drawing.Point(17, 77);
            this.gbxReconditioningCosts.Name = "gbxReconditioningCosts";
            this.gbxReconditioningCosts.Size = new System.Drawing.Size(213, 136);
            this.gbxReconditioningCosts.TabIndex = 1;
            this.gbxReconditioningCosts.TabStop = false;
            this.gbxReconditioningCosts.Text = "Reconditioning Costs";
            // 
            // nbxGrooming
            // 
            this.nbxGrooming.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.nbxGrooming.BlankValue = 0;
            this.nbxGrooming.Caption = "Grooming:";
            this.nbxGrooming.CaptionWidth = 80;
            this.nbxGrooming.Location = new System.Drawing.Point(6, 47);
            this.nbxGrooming.Name = "nbxGrooming";
            this.nbxGrooming.Precision = 0;
            this.nbxGrooming.Size = new System.Drawing.Size(191, 22);
            this.nbxGrooming.TabIndex = 2;
            this.nbxGrooming.ValueChanged += new System.EventHandler(this.nbxGrooming_ValueChanged);
            // 
            // nbxElectrical
            // 
            this.nbxElectrical.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.nbxElectrical.BlankValue = 0;
            this.nbxElectrical.Caption = "Electrical:";
            this.nbxElectrical.CaptionWidth = 80;
            this.nbxElectrical.Location = new System.Drawing.Point(6, 103);
            this.nbxElectrical.Name = "nbxElectrical";
            this.nbxElectrical.Precision = 0;
            this.nbxElectrical.Size = new System.Drawing.Size(191, 22);
            this.nbxElectrical.TabIndex = 0;
            this.nbxElectrical.ValueChanged += new System.EventHandler(this.nbxElectrical_ValueChanged);
            // 
            // nbxMechanical
            // 
            this.nbxMechanical.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.nbxMechanical.BlankValue = 0;
            this.nbxMechanical.Caption = "Mechanical:";
            this.nbxMechanical.CaptionWidth = 80;
            this.nbxMechanical.Location = new System.Drawing.Point(6, 75);
            this.nbxMechanical.Name = "nbxMechanical";
            this.nbxMechanical.Precision = 0;
            this.nbxMechanical.Size = new System.Drawing.Size(191, 22);
            this.nbxMechanical.TabIndex = 3;
            this.nbxMechanical.ValueChanged += new System.EventHandler(this.nbxMechanical_ValueChanged);
            // 
            // nbxPaintAndPanel
            // 
            this.nbxPaintAndPanel.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.nbxPaintAndPanel.BlankValue = 0;
            this.nbxPaintAndPanel.Caption = "Paint ☻ Panel:";
            this.nbxPaintAndPanel.CaptionWidth = 80;
            this.nbxPaintAndPanel.Location = new System.Drawing.Point(6, 19);
            this.nbxPaintAndPanel.Name = "nbxPaintAndPanel";
            this.nbxPaintAndPanel.Precision = 0;
            this.nbxPaintAndPanel.Size = new System.Drawing.Size(191, 22);
            this.nbxPaintAndPanel.TabIndex = 1;
            this.nbxPaintAndPanel.ValueChanged += new System.EventHandler(this.nbxPaintAndPanel_ValueChanged);
            // 
            // ofdImage1
            // 
            this.ofdImage1.Filter = "Image Files (JPEG, JPG, BMP, GIF)|*.jpeg;*.jpg;*.bmp;*.gif";
            // 
            // PriceMyTradeValuation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.whiteBase);
            this.Name = "PriceMyTradeValuation";
            this.Size = new System.Drawing.Size(687, 497);
            this.whiteBase.ResumeLayout(false);
            this.gbxPriceMyTradeValuation.ResumeLayout(false);
            this.gbxValuerNotes.ResumeLayout(false);
            this.gbxFinanceOwingBalance.ResumeLayout(false);
            this.gbxInitialEstimate.ResumeLayout(false);
            this.gbxTotalZeroValue.ResumeLayout(false);
            this.gbxReconditioningCosts.ResumeLayout(false);
            this.ResumeLayout(false);

        }


        private DOOpportunityActivity _Activity;
        /// <summary>
        /// Holds the activity last passed to Bind. The image helpers and value handlers read it, so
        /// Bind must run with a DOOpportunityActivity before any of them is used, or they
        /// dereference null.
        /// </summary>
        private DOOpportunityActivity Activity
        {
            get { return this._Activity; }
            set { this._Activity = value; }
        }


        /// <summary>
        /// Input that is not a DOOpportunityActivity is ignored and leaves the boxes and Activity
        /// unchanged.
        /// </summary>
        public override void Bind(DOBase doBase)
        {
            DOOpportunityActivity activity = doBase as DOOpportunityActivity;
            if (activity != null)
            {
                try
                {
                    // Suppresses the ValueChanged handlers while the assignments below fire them,
                    // so they don't recurse into Fill and Bind.
                    this.IsBinding = true;
                    this.Activity = activity;

                    this.nbxTotalValue.Value = activity.PriceMyTradeValuation;
                    this.rbxValuerComments.Value = activity.PriceMyTradeValuerComment;

                    this.nbxMechanical.Value = activity.PriceMyTradeReconditioningCostMechanical;
                    this.nbxPaintAndPanel.Value = activity.PriceMyTradeReconditioningCostPaintAndPanel;
                    this.nbxGrooming.Value = activity.PriceMyTradeReconditioningCostGrooming;
                    this.nbxElectrical.Value = activity.PriceMyTradeReconditioningCostElectrical;

                    // The owing amount is shown only when the owing flag is set, and the box shows
                    // 0 otherwise; RUC below follows the same rule.
                    if (activity.PriceMyTradeFinanceIsOwing)
                        this.nbxFinanceOwingAmount.Value = activity.PriceMyTradeFinanceOwingAmount;
                    else
                        this.nbxFinanceOwingAmount.Value = 0;

                    if (activity.PriceMyTradeRUCApply)
                        this.nbxRucDue.Value = activity.PriceMyTradeRUCDue;
                    else
                        this.nbxRucDue.Value = 0;

                    this.nbxTotalEstimatedCost.Value = activity.PriceMyTradeTotalCosts;
                    this.nbxInitialEstimate.Value = activity.PriceMyTradeInitialEstimate;
                    this.nbxZeroValueEstimate.Value = this.nbxInitialEstimate.Value;

                    // With a positive estimate the valuation becomes estimate minus costs, so
                    // 10000 and 1500 give 8500. Otherwise the activity's estimate becomes estimate
                    // plus costs (0 and 1500 give 1500) and the stored valuation is kept. The
                    // estimate box still shows the value read above.
                    if (activity.PriceMyTradeInitialEstimate > 0)
                    {
                        activity.PriceMyTradeValuation = activity.PriceMyTradeInitialEstimate - activity.PriceMyTradeTotalCosts;
                    }
                    else
                    {
                        activity.PriceMyTradeInitialEstimate = activity.PriceMyTradeInitialEstimate + activity.PriceMyTradeTotalCosts;
                    }
                    // Reloaded because the box was set from the activity before the valuation was
                    // recomputed.
                    this.nbxTotalValue.Value = activity.PriceMyTradeValuation;
                }
                finally
                {
                    // Runs even when a property read throws, so the handlers are never left
                    // disabled.
                    this.IsBinding = false;
                }
            }
        }

        /// <summary>
        /// Writes back only the valuation, comment, estimate and the four costs. Finance owing, RUC
        /// and total costs are never copied from the boxes.
        /// </summary>
        public override void Fill(DOBase doBase)
        {
            DOOpportunityActivity activity = doBase as DOOpportunityActivity;
            if (activity != null)
            {
                activity.PriceMyTradeValuation = this.nbxTotalValue.Value;
                activity.PriceMyTradeValuerComment = this.rbxValuerComments.Value;

                activity.PriceMyTradeInitialEstimate = this.nbxInitialEstimate.Value;

                activity.PriceMyTradeReconditioningCostMechanical = this.nbxMechanical.Value;
                activity.PriceMyTradeReconditioningCostPaintAndPanel = this.nbxPaintAndPanel.Value;
                activity.PriceMyTradeReconditioningCostGrooming = this.nbxGrooming.Value;
                activity.PriceMyTradeReconditioningCostElectrical = this.nbxElectrical.Value;
            }
        }

        /// <summary>
        /// Opens the viewer only when the thumbnail has an image, and disposes the dialog after its
        /// modal close.
        /// </summary>
        private void ShowImage(PictureBox picThumbnail)
        {
            if (picThumbnail.BackgroundImage != null)
            {
                using (ImageViewerDialog dlg = new ImageViewerDialog(this.CurrentUserContext, this.Activity, picThumbnail.BackgroundImage))
                {
                    dlg.ShowDialog(this);
                }
            }
        }

        /// <summary>
        /// Does nothing if the user cancels. Otherwise it reads the whole file into a byte array.
        /// </summary>
        private void AttachImage(PictureBox picThumbnail, int imageNumber)
        {
            if (this.ofdImage1.ShowDialog(this) == DialogResult.OK)
            {
                FileStream imageFile = null;
                try
                {
                    imageFile = new FileStream(this.ofdImage1.FileName, FileMode.Open, FileAccess.Read);
                    byte[] image = new byte[imageFile.Length];
                    imageFile.Read(image, 0, (int)imageFile.Length);

                    // The image is built from a separate MemoryStream over the bytes, so the file
                    // stream can still be closed in the finally block below.
                    picThumbnail.BackgroundImage = Image.FromStream(new MemoryStream(image));

                    // The same bytes are stored on the activity in slot imageNumber.
                    this.Activity.SetPriceMyTradeImage(image, imageNumber);
                }
                finally
                {
                    if (imageFile != null)
                        imageFile.Close();
                }
            }
        }

        private void RemoveImage(PictureBox picThumbnail, int imageNumber)
        {
            // imageNumber is zero-based, so slot 0 is presented to the user as Image 1.
            if (this.ShowMessage("Confirmation", String.Format("Are you sure you wish to remove Image {0}?", imageNumber + 1), 
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                picThumbnail.BackgroundImage = null;

                // An empty byte array is what marks the slot as cleared.
                this.Activity.SetPriceMyTradeImage(new byte[0], imageNumber);
            }
        }

        private void nbxTotalValue_ValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Pushes the edit into the activity, then rebinds so the derived boxes refresh. The
        /// IsBinding check stops the rebind's own value changes from starting another round.
        /// </summary>
        private void UI_ValueChanged(object sender, EventArgs e)
        {
            if (!this.IsBinding)
            {
                Fill(this.Activity);
                Bind(this.Activity);
            }
        }

        /// <summary>
        /// Fills only outside binding, but always recomputes the valuation as estimate minus costs
        /// without Bind's positive-estimate check: an estimate of 0 with costs of 500 gives a
        /// valuation of -500.
        /// </summary>
        private void PriceMyTrade_ValueChanged()
        {
            DOOpportunityActivity activity = this.Activity;
            if (!this.IsBinding)
                this.Fill(activity);

            activity.PriceMyTradeValuation = activity.PriceMyTradeInitialEstimate - activity.PriceMyTradeTotalCosts;
            this.nbxTotalValue.Value = activity.PriceMyTradeValuation;
        }

        /// <summary>
        /// The four cost handlers share this same guarded Fill-then-Bind round trip.
        /// </summary>
        private void nbxGrooming_ValueChanged(object sender, EventArgs e)
        {
            if (!this.IsBinding)
            {
                Fill(this.Activity);
                Bind(this.Activity);
            }
        }

        private void nbxElectrical_ValueChanged(object sender, EventArgs e)
        {
            if (!this.IsBinding)
            {
                Fill(this.Activity);
                Bind(this.Activity);
            }
        }

        private void nbxMechanical_ValueChanged(object sender, EventArgs e)
        {
            if (!this.IsBinding)
            {
                Fill(this.Activity);
                Bind(this.Activity);
            }
        }

        private void nbxPaintAndPanel_ValueChanged(object sender, EventArgs e)
        {
            if (!IsBinding)
            {
                Fill(Activity);
                Bind(Activity);
            }
        }
    }
}
