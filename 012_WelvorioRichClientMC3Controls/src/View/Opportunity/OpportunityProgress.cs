/*
 * A WinForms view for editing an opportunity's status, closed date, closed reason, comment,
 * estimated value and probability, topped by three coloured summary panels. Bind keeps the
 * caller's object in binding and a copy in opport, fills the lookup lists and editors, and then
 * runs UpdateStatus and UpdateSummary. After Bind, each editor change writes every editor back
 * into binding through Fill and repaints the summary. A status change also runs UpdateStatus,
 * which compares the new status with the snapshot in opport and then replaces that snapshot. While
 * IsBinding is set, the change handlers do nothing.
 */
namespace Welvorio.RichClient.MC3Controls.View.Opportunity
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using GarveRo.Core.Common.Constants;
    using GarveRo.Core.DataObjects;
    using Welvorio.Package.Core.BusinessFacade;
    using Welvorio.Package.Core.DataObjects;
    using Welvorio.RichClient.MC3Controls.View.Base;
    using Welvorio.Utilities.BusinessUtilities.Events;
    using Welvorio.Utilities.BusinessUtilities.Session;
    using Welvorio.Utilities.Common.Resources;

    public class OpportunityProgress : AppViewBase
    {
        private AppGroupBox groupBox;
        private Panel panel;
        private AppComboBox status;
        private AppDateTimeBox closedDate;
        private AppTextBox comment;
        private AppPanel statusHeader;
        private AppLabel statusLabel;
        private AppLabel statusCaption;
        private AppComboBox closedReason;
        private AppComboBox probability;
        private AppDecimalBox value;
        private AppPanel valueHeader;
        private AppLabel valueCaption;
        private AppPanel valuePanel;
        private AppLabel valueLabel;
        private AppLabel valueLabelCaption;
        private PictureBox probabilityPictureBox;
        private IContainer components;
        /// <summary>
        /// Snapshot of the opportunity as of the last UpdateStatus. Its StatusEnum is the status
        /// before the current edit, which is how UpdateStatus detects a change.
        /// </summary>
        private DOOpportunity opport;
        /// <summary>
        /// The caller's own object, as passed to Bind. The change handlers Fill it directly, so
        /// edits reach it immediately rather than on save.
        /// </summary>
        private DOOpportunity binding;

        public OpportunityProgress()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox = new AppGroupBox();
            this.valueHeader = new AppPanel();
            this.probabilityPictureBox = new PictureBox();
            this.valueCaption = new AppLabel();
            this.valuePanel = new AppPanel();
            this.valueLabelCaption = new AppLabel();
            this.valueLabel = new AppLabel();
            this.value = new AppDecimalBox();
            this.closedReason = new AppComboBox();
            this.closedDate = new AppDateTimeBox();
            this.statusHeader = new AppPanel();
            this.statusCaption = new AppLabel();
            this.statusLabel = new AppLabel();
            this.comment = new AppTextBox();
            this.status = new AppComboBox();
            this.probability = new AppComboBox();
            this.panel = new System.Windows.Forms.Panel();
            this.groupBox.SuspendLayout();
            this.valueHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.probabilityPictureBox)).BeginInit();
            this.valuePanel.SuspendLayout();
            this.statusHeader.SuspendLayout();
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.valueHeader);
            this.groupBox.Controls.Add(this.valuePanel);
            this.groupBox.Controls.Add(this.value);
            this.groupBox.Controls.Add(this.probability);
            this.groupBox.Controls.Add(this.closedReason);
            this.groupBox.Controls.Add(this.statusHeader);
            this.groupBox.Controls.Add(this.comment);
            this.groupBox.Controls.Add(this.closedDate);
            this.groupBox.Controls.Add(this.status);
            this.groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.Name = "groupBox";
            this.groupBox.Size = new System.Drawing.Size(640, 242);
            this.groupBox.TabIndex = 0;
            this.groupBox.TabStop = false;
            this.groupBox.Text = "Status";
            // 
            // valueHeader
            // 
            this.valueHeader.BackColor = System.Drawing.Color.Gainsboro;
            this.valueHeader.BorderColor = System.Drawing.Color.Black;
            this.valueHeader.Controls.Add(this.probabilityPictureBox);
            this.valueHeader.Controls.Add(this.valueCaption);
            this.valueHeader.Curvature = 8;
            this.valueHeader.Location = new System.Drawing.Point(320, 24);
            this.valueHeader.Name = "valueHeader";
            this.valueHeader.Size = new System.Drawing.Size(130, 50);
            this.valueHeader.TabIndex = 0;
            // 
            // probabilityPictureBox
            // 
            this.probabilityPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.probabilityPictureBox.Location = new System.Drawing.Point(0, 22);
            this.probabilityPictureBox.Name = "probabilityPictureBox";
            this.probabilityPictureBox.Size = new System.Drawing.Size(130, 28);
            this.probabilityPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.probabilityPictureBox.TabIndex = 26;
            this.probabilityPictureBox.TabStop = false;
            // 
            // valueCaption
            // 
            this.valueCaption.BackColor = System.Drawing.Color.Transparent;
            this.valueCaption.Caption = "Probability";
            this.valueCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.valueCaption.Location = new System.Drawing.Point(0, 0);
            this.valueCaption.Name = "valueCaption";
            this.valueCaption.Size = new System.Drawing.Size(130, 22);
            this.valueCaption.TabIndex = 0;
            this.valueCaption.TabStop = false;
            this.valueCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // valuePanel
            // 
            this.valuePanel.BackColor = System.Drawing.Color.Gainsboro;
            this.valuePanel.BorderColor = System.Drawing.Color.Black;
            this.valuePanel.Controls.Add(this.valueLabelCaption);
            this.valuePanel.Controls.Add(this.valueLabel);
            this.valuePanel.Curvature = 8;
            this.valuePanel.Location = new System.Drawing.Point(170, 24);
            this.valuePanel.Name = "valuePanel";
            this.valuePanel.Size = new System.Drawing.Size(130, 50);
            this.valuePanel.TabIndex = 0;
            // 
            // valueLabelCaption
            // 
            this.valueLabelCaption.BackColor = System.Drawing.Color.Transparent;
            this.valueLabelCaption.Caption = "OpportunityTotalValue";
            this.valueLabelCaption.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.valueLabelCaption.Location = new System.Drawing.Point(0, 17);
            this.valueLabelCaption.Name = "valueLabelCaption";
            this.valueLabelCaption.Padding = new System.Windows.Forms.Padding(0, 0, 0, 4);
            this.valueLabelCaption.Size = new System.Drawing.Size(130, 33);
            this.valueLabelCaption.TabIndex = 1;
            this.valueLabelCaption.TabStop = false;
            this.valueLabelCaption.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // valueLabel
            // 
            this.valueLabel.BackColor = System.Drawing.Color.Transparent;
            this.valueLabel.Caption = "Value";
            this.valueLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.valueLabel.Location = new System.Drawing.Point(0, 0);
            this.valueLabel.Name = "valueLabel";
            this.valueLabel.Size = new System.Drawing.Size(130, 22);
            this.valueLabel.TabIndex = 0;
            this.valueLabel.TabStop = false;
            this.valueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // value
            // 
            this.value.BlankValue = 0;
            this.value.Caption = "Value";
            this.value.CaptionWidth = 100;
            this.value.Location = new System.Drawing.Point(20, 168);
            this.value.Name = "value";
            this.value.Precision = 0;
            this.value.Size = new System.Drawing.Size(280, 22);
            this.value.TabIndex = 4;
            this.value.ValueChanged += new System.EventHandler(this.OnValueChanged);
            // 
            // closedReason
            // 
            this.closedReason.Caption = "ClosedReason";
            this.closedReason.CaptionWidth = 100;
            this.closedReason.IncludeAddNew = true;
            this.closedReason.Location = new System.Drawing.Point(20, 112);
            this.closedReason.Name = "closedReason";
            this.closedReason.Size = new System.Drawing.Size(280, 22);
            this.closedReason.TabIndex = 1;
            this.closedReason.AddNewSelected += new System.EventHandler(this.OnHowWonHowLostAddNewSelected);
            // 
            // closedDate
            // 
            this.closedDate.Caption = "ClosedDate";
            this.closedDate.CaptionWidth = 100;
            this.closedDate.Location = new System.Drawing.Point(20, 140);
            this.closedDate.Name = "closedDate";
            this.closedDate.Size = new System.Drawing.Size(280, 22);
            this.closedDate.TabIndex = 2;
            // 
            // statusHeader
            // 
            this.statusHeader.BackColor = System.Drawing.Color.Gainsboro;
            this.statusHeader.BorderColor = System.Drawing.Color.Black;
            this.statusHeader.Controls.Add(this.statusCaption);
            this.statusHeader.Controls.Add(this.statusLabel);
            this.statusHeader.Curvature = 8;
            this.statusHeader.Location = new System.Drawing.Point(20, 24);
            this.statusHeader.Name = "statusHeader";
            this.statusHeader.Size = new System.Drawing.Size(130, 50);
            this.statusHeader.TabIndex = 0;
            // 
            // statusCaption
            // 
            this.statusCaption.BackColor = System.Drawing.Color.Transparent;
            this.statusCaption.Caption = "Status";
            this.statusCaption.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.statusCaption.Location = new System.Drawing.Point(0, 17);
            this.statusCaption.Name = "statusCaption";
            this.statusCaption.Padding = new System.Windows.Forms.Padding(0, 0, 0, 4);
            this.statusCaption.Size = new System.Drawing.Size(130, 33);
            this.statusCaption.TabIndex = 1;
            this.statusCaption.TabStop = false;
            this.statusCaption.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // statusLabel
            // 
            this.statusLabel.BackColor = System.Drawing.Color.Transparent;
            this.statusLabel.Caption = "Status";
            this.statusLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.statusLabel.Location = new System.Drawing.Point(0, 0);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(130, 22);
            this.statusLabel.TabIndex = 0;
            this.statusLabel.TabStop = false;
            this.statusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // comment
            // 
            this.comment.Caption = "Comment";
            this.comment.CaptionWidth = 100;
            this.comment.Location = new System.Drawing.Point(320, 84);
            this.comment.Multiline = true;
            this.comment.Name = "comment";
            this.comment.Size = new System.Drawing.Size(280, 78);
            this.comment.TabIndex = 3;
            this.comment.TextBoxHeight = 76;
            // 
            // status
            // 
            this.status.Caption = "Status";
            this.status.CaptionWidth = 100;
            this.status.Location = new System.Drawing.Point(20, 84);
            this.status.Name = "status";
            this.status.Size = new System.Drawing.Size(280, 22);
            this.status.TabIndex = 0;
            this.status.ValueChanged += new System.EventHandler(this.OnStatusValueChanged);
            // 
            // probability
            // 
            this.probability.Caption = "Probability";
            this.probability.CaptionWidth = 100;
            this.probability.Location = new System.Drawing.Point(320, 168);
            this.probability.Name = "probability";
            this.probability.Size = new System.Drawing.Size(280, 22);
            this.probability.TabIndex = 5;
            this.probability.ValueChanged += new System.EventHandler(this.OnProbabilityChanged);
            // 
            // panel
            // 
            this.panel.Controls.Add(this.groupBox);
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Location = new System.Drawing.Point(0, 0);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(640, 242);
            this.panel.TabIndex = 0;
            // 
            // OpportunityProgress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.panel);
            this.Name = "OpportunityProgress";
            this.Size = new System.Drawing.Size(640, 242);
            this.groupBox.ResumeLayout(false);
            this.valueHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.probabilityPictureBox)).EndInit();
            this.valuePanel.ResumeLayout(false);
            this.statusHeader.ResumeLayout(false);
            this.panel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        public override void Initialize(ApplicationUserContext userContext)
        {
            base.Initialize(userContext);

            // Only the two large summary captions, status and total value, get this bold font. The
            // other labels keep their designer fonts.
            this.statusCaption.Font = this.GetFont(FontStyle.Bold, 1.5f);
            this.valueLabelCaption.Font = this.GetFont(FontStyle.Bold, 1.5f);
        }

        public override void Bind(DOBase doBase)
        {
            DOOpportunity opport = doBase as DOOpportunity;
            // Null, or anything that is not a DOOpportunity, is ignored and leaves the previous
            // binding in place.
            if (opport != null)
            {
                try
                {
                    // Setting the editors below raises their ValueChanged events. While this flag
                    // is set, the handlers skip Fill, so binding is not overwritten from half-set
                    // editors. The finally block clears the flag even if a lookup throws.
                    this.IsBinding = true;
                    this.binding = opport;
                    // The snapshot must exist before UpdateStatus, which reads its StatusEnum.
                    // Because it is a copy of the same object, the first UpdateStatus sees no
                    // status change and keeps the stored closed date and reason.
                    this.opport = (DOOpportunity)opport.Copy();

                    BFEnvironment bfE = this.GetBFEnvironment(this.CurrentUserContext);
                    
                    Guid statusGuid = bfE.SelectLookupInternal(LookupInternalCollection.OpportunityStatus, (int)(opport.StatusEnum)).Id;
                    // The status list is filtered to OPEN, WON and LOST, so those three are the
                    // only statuses the user can pick here.
                    this.status.SetItems(bfE.FilterLookupInternalCollection(bfE.SelectLookupInternalCollection(LookupInternalCollection.OpportunityStatus, statusGuid, false), new int[] { (int)OpportunityStatus.OPEN, (int)OpportunityStatus.WON, (int)OpportunityStatus.LOST }));

                    Guid probabilityGuid = bfE.SelectLookupInternal(LookupInternalCollection.OpportunityProbability, (int)(opport.Probability)).Id;
                    this.probability.SetItems(bfE.SelectLookupInternalCollection(LookupInternalCollection.OpportunityProbability, probabilityGuid, false));

                    this.status.SelectedMember = (int)opport.StatusEnum;
                    this.comment.Value = opport.Comment;
                    this.value.Value = opport.EstValue;
                    this.probability.SelectedMember = (int)opport.Probability;
                    // Sets the closed-date and reason editors for the bound status. Their values
                    // are not assigned anywhere else in Bind.
                    this.UpdateStatus(opport);
                    this.UpdateSummary(opport);
                }
                finally
                {
                    this.IsBinding = false;
                }
            }
        }

        /// <summary>
        /// Recolours the three summary panels from the opportunity. Each panel is invalidated so it
        /// repaints with its new colours. WON fills the status panel lime green and LOST fills it
        /// orange-red. Any other status gets a white panel with a 3-pixel lime-green border.
        /// </summary>
        private void UpdateSummary(DOOpportunity opport)
        {
            this.statusCaption.Caption = opport.StatusEnum.ToString();
            if (opport.StatusEnum == OpportunityStatus.WON)
            {
                statusHeader.BackColor = Color.LimeGreen;
                statusHeader.BorderColor = Color.Black;
                statusHeader.BorderStyle = System.Windows.Forms.BorderStyle.None;
                statusHeader.BorderWidth = 1;
            }
            else if (opport.StatusEnum == OpportunityStatus.LOST)
            {
                statusHeader.BackColor = Color.OrangeRed;
                statusHeader.BorderColor = Color.Black;
                statusHeader.BorderStyle = System.Windows.Forms.BorderStyle.None;
                statusHeader.BorderWidth = 1;
            }
            else
            {
                statusHeader.BackColor = Color.White;
                statusHeader.BorderColor = Color.LimeGreen;
                statusHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                statusHeader.BorderWidth = 3;
            }
            statusHeader.Invalidate();

            this.valueLabelCaption.Caption = opport.EstValue.ToString(GeneralConstants.FORMAT_CURRENCY_FULL);
            // A zero or negative estimated value shows orange-red. Only a positive value shows
            // green.
            if (opport.EstValue > 0)
            {
                valuePanel.BackColor = Color.LimeGreen;
            }
            else
            {
                valuePanel.BackColor = Color.OrangeRed;
            }
            valuePanel.Invalidate();

            // A probability that matches none of the six cases leaves the image null, which clears
            // the picture.
            Bitmap probImage = null;
            if (opport.Probability == OpportunityProbabilityEnum.NONE)
            {
                probImage = ClientImages.IconStar0;
            }
            else if (opport.Probability == OpportunityProbabilityEnum.VERY_LOW)
            {
                probImage = ClientImages.IconStar1;
            }
            else if (opport.Probability == OpportunityProbabilityEnum.LOW)
            {
                probImage = ClientImages.IconStar2;
            }
            else if (opport.Probability == OpportunityProbabilityEnum.MEDIUM)
            {
                probImage = ClientImages.IconStar3;
            }
            else if (opport.Probability == OpportunityProbabilityEnum.HIGH)
            {
                probImage = ClientImages.IconStar4;
            }
            else if (opport.Probability == OpportunityProbabilityEnum.VERY_HIGH)
            {
                probImage = ClientImages.IconStar5;
            }

            this.probabilityPictureBox.Image = probImage;
            // Compares the enum's numeric value, so a value of exactly 50 still shows orange-red.
            if ((int)opport.Probability > 50)
            {
                valueHeader.BackColor = Color.LimeGreen;
            }
            else
            {
                valueHeader.BackColor = Color.OrangeRed;
            }
            valueHeader.Invalidate();
        }

        /// <summary>
        /// Copies every editor into the object, not just the one that changed. The two enum fields
        /// are cast straight from the combo boxes' SelectedMember values.
        /// </summary>
        public override void Fill(DOBase doBase)
        {
            DOOpportunity opport = doBase as DOOpportunity;
            if (opport != null)
            {
                opport.StatusEnum = (OpportunityStatus)this.status.SelectedMember;
                opport.ClosedDate = this.closedDate.Value;
                opport.ClosedReasonId = this.closedReason.SelectedGuid;
                opport.Comment = this.comment.Value;
                opport.EstValue = this.value.Value;
                opport.Probability = (OpportunityProbabilityEnum)this.probability.SelectedMember;
            }
        }

        /// <summary>
        /// Reconciles the closed-date and reason editors with the status, and may reset those
        /// fields on the object itself. Visibility from the previous call tells it what the old
        /// status allowed. For example, OPEN to WON: the date editor was hidden, so ClosedDate
        /// becomes now; the old status was OPEN, so the reason is kept. WON to LOST: the date
        /// editor was visible, so the date is kept, but the reason is cleared.
        /// </summary>
        private void UpdateStatus(DOOpportunity opport)
        {
            if (opport.StatusEnum == OpportunityStatus.OPEN || opport.StatusEnum == OpportunityStatus.WON || opport.StatusEnum == OpportunityStatus.LOST)
            {
                BFEnvironment bfE = this.GetBFEnvironment(this.CurrentUserContext);
                if (opport.StatusEnum != this.opport.StatusEnum)
                {
                    if (!this.closedDate.Visible)
                    {
                        // A hidden date editor means the previous status had no closed date, so
                        // the current time is stamped in.
                        opport.ClosedDate = bfE.GetCurrentDateTime();
                    }
                    // A hidden reason means the previous status was outside the three handled
                    // values, and a move between won and lost switches the reason list. In both
                    // cases any stale reason is dropped.
                    if (!this.closedReason.Visible || (opport.StatusEnum != OpportunityStatus.OPEN && this.opport.StatusEnum != OpportunityStatus.OPEN))
                    {
                        opport.ClosedReasonId = Guid.Empty;
                    }
                }
                // For OPEN, the list starts with a "None" entry whose id is Guid.Empty, matching
                // the empty reason id, and adding new reasons is switched off.
                if (opport.StatusEnum == OpportunityStatus.OPEN)
                {
                    DOLookupExternal opportunityClosedReasonNone = new DOLookupExternal();
                    opportunityClosedReasonNone.LookupExternalId = Guid.Empty;
                    opportunityClosedReasonNone.Name = "None";

                    DOBaseCollection closedReasons = new DOBaseCollection();
                    closedReasons.Add(opportunityClosedReasonNone);
                    closedReasons.Add(bfE.SelectLookupExternalCollection(0, LookupExternalCollection.OpportunityClosedReason, opport.ClosedReasonId, false));

                    this.closedReason.IncludeAddNew = false;
                    this.closedReason.SetItems(closedReasons);
                    this.closedReason.Caption = "OpportunityClosedReason";
                }
                else if (opport.StatusEnum == OpportunityStatus.WON)
                {
                    this.closedReason.IncludeAddNew = true;
                    this.closedReason.SetItems(bfE.SelectLookupExternalCollection(0, LookupExternalCollection.OpportunityClosedReasonWon, opport.ClosedReasonId, true));
                    this.closedDate.Caption = "OpportunityClosedDateWon";
                    this.closedReason.Caption = "OpportunityClosedReasonWon";
                }
                else if (opport.StatusEnum == OpportunityStatus.LOST)
                {
                    this.closedReason.IncludeAddNew = true;
                    this.closedReason.SetItems(bfE.SelectLookupExternalCollection(0, LookupExternalCollection.OpportunityClosedReasonLost, opport.ClosedReasonId, true));
                    this.closedDate.Caption = "OpportunityClosedDateLost";
                    this.closedReason.Caption = "OpportunityClosedReasonLost";
                }

                // The closed date is shown only for WON and LOST. For OPEN it is hidden but keeps
                // its stored value.
                if (opport.StatusEnum == OpportunityStatus.WON || opport.StatusEnum == OpportunityStatus.LOST)
                {
                    this.closedDate.Value = opport.ClosedDate;
                    this.closedDate.Visible = true;
                }
                else
                {
                    this.closedDate.Visible = false;
                }

                // A reason is selected only when its id is in the freshly loaded list. A reason
                // kept from OPEN that is missing from the won or lost list is left unselected.
                if (this.closedReason.Contains(opport.ClosedReasonId))
                {
                    this.closedReason.SelectedGuid = opport.ClosedReasonId;
                }
                this.closedReason.Visible = true;
            }
            else
            {
                // The status is outside the three handled values. A visible editor means the old
                // status used that field, so the stored date or reason is reset before both
                // editors are hidden.
                if (opport.StatusEnum != this.opport.StatusEnum)
                {
                    if (this.closedDate.Visible)
                    {
                        opport.ClosedDate = GeneralConstants.MinimumDate;
                    }
                    if (this.closedReason.Visible)
                    {
                        opport.ClosedReasonId = Guid.Empty;
                    }
                }
                this.closedDate.Value = opport.ClosedDate;
                this.closedDate.Visible = false;
                if (this.closedReason.Contains(opport.ClosedReasonId))
                {
                    this.closedReason.SelectedGuid = opport.ClosedReasonId;
                }
                this.closedReason.Visible = false;
            }
            // Refreshing the snapshot makes the next call compare against this status. Without it,
            // every later change would be measured against the status from Bind.
            this.opport = (DOOpportunity)opport.Copy();
        }

        /// <summary>
        /// Makes sure the opportunity's reason is in the list before selecting it, because
        /// UpdateStatus selects only ids the list already contains.
        /// </summary>
        public void BindClosedReason(DOOpportunity opport)
        {
            if (!this.closedReason.Contains(opport.ClosedReasonId))
            {
                this.closedReason.AddItem(opport.ClosedReason);
            }

            if (this.closedReason.SelectedGuid != opport.ClosedReasonId)
            {
                this.closedReason.SelectedGuid = opport.ClosedReasonId;
            }
        }

        private void OnStatusValueChanged(object sender, EventArgs e)
        {
            // Skipped during Bind, and before any Bind has run.
            if (!this.IsBinding && this.binding != null)
            {
                // Fill has to come first, so that binding carries the new status when UpdateStatus
                // compares it with the snapshot.
                this.Fill(this.binding);
                this.UpdateStatus(this.binding);
                this.UpdateSummary(this.binding);
            }
        }

        private void OnValueChanged(object sender, EventArgs e)
        {
            // The value affects only the summary, so UpdateStatus is not run.
            if (!this.IsBinding && this.binding != null)
            {
                this.Fill(this.binding);
                this.UpdateSummary(this.binding);
            }
        }

        private void OnProbabilityChanged(object sender, EventArgs e)
        {
            if (!this.IsBinding && this.binding != null)
            {
                this.Fill(this.binding);
                this.UpdateSummary(this.binding);
            }
        }

        /// <summary>
        /// Raised when the add-new entry of the reason combo is chosen. UpdateStatus offers that
        /// entry only for WON and LOST. Any other status raises no command.
        /// </summary>
        private void OnHowWonHowLostAddNewSelected(object sender, EventArgs e)
        {
            if (!this.IsBinding && this.binding != null)
            {
                // Binding is filled before the command is raised, so it holds the current editor
                // values by then.
                this.Fill(this.binding);
                string reason = null;
                if (this.binding.StatusEnum == OpportunityStatus.WON)
                {
                    reason = "How Won";
                }
                else if (this.binding.StatusEnum == OpportunityStatus.LOST)
                {
                    reason = "How Lost";
                }

                if (reason != null)
                {
                    CommandEventArgs commandEventArgs = new CommandEventArgs(reason);
                    this.OnCommandInvoked(sender, commandEventArgs);
                }
            }
        }
    }
}
